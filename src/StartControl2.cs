using UnityEngine;

public class StartControl2 : MonoBehaviour
{
    private Animator animator;     // Ref to Animator 
    private Animator animator2;
    private Animator animator3;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // This runs every frame with no guard, so it throws while nothing is tagged "Robot".
        animator = GameObject.FindWithTag("Robot").GetComponent<Animator>();
    }

    public void StartRobot1()
    {
        // animator is set only in Update.
        animator.SetBool("walk", true);

    }

    public void StartRobot2()
    {

        animator2.SetBool("walk", true);
    }

    public void StartRobot3()
    {

        animator.SetBool("walk", true);
    }
}
