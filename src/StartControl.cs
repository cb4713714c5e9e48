using UnityEngine;

public class StartControl : MonoBehaviour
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
        // This runs every frame. If nothing carries the "Robot3" tag, the lookup throws and the
        // catch keeps the previous reference.
        try 
        {
            animator3 = GameObject.FindWithTag("Robot3").GetComponent<Animator>();
        }
        catch 
        {
            // nothing to do
        }
    }

    public void StartRobot1()
    {
         animator.SetBool("walk", true);
       
    }

    public void StartRobot2()
    {

        animator2.SetBool("walk", true);
    }
    
    public void StartRobot3()
    {

        animator3.SetBool("walk", true);
    }
  }
