using UnityEngine;

public class StartControl1 : MonoBehaviour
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
        // This runs every frame with no guard, so it throws on each frame while nothing is tagged
        // "Robot2".
        animator2 = GameObject.FindWithTag("Robot2").GetComponent<Animator>();
    }

    public void StartRobot1()
    {
        animator.SetBool("walk", true);

    }

    public void StartRobot2()
    {

        // animator2 is set only in Update, so at least one frame must run first.
        animator2.SetBool("walk", true);
    }

    public void StartRobot3()
    {

        animator3.SetBool("walk", true);
    }
}
