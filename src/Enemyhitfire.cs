/*
 * Drives up to six enemy robots from trigger zones, with this zone's own GameObject name
 * (enemyhitfire, enemyhitfire2 to enemyhitfire6) choosing which robot reacts when the player or
 * char_shadow_child enters. Entry shows the health bar, sets the robot's shot animator flag, swaps
 * its CharterScript for lookatplayer, picks lookatcar or the fire point's lookatplayer from
 * PlayerPosition.isCar, and starts a coroutine that enables Mover1 on the fire point two seconds
 * later. Exit cancels pending coroutines and restores every robot and the helicopter, each inside
 * its own try block.
 */
using UnityEngine;
using System.Collections;

public class Enemyhitfire : MonoBehaviour {

    public Transform enemy;
    public Transform target;
    public float raydistance = 100;
    public int rotationSpeed;
   
    /// <summary>
    /// A single health bar for this zone: shown by whichever entry branch runs and hidden again on
    /// exit.
    /// </summary>
    public GameObject Enemyhealthbar;

    /// <summary>
    /// Helicopter whose helilocalrotation is re-enabled on exit; the entry handler never touches
    /// it.
    /// </summary>
    public GameObject helicopter;

    Transform myTransform;
    Transform _t;
    


    /// <summary>
    /// Holds the Animator of the robot being handled; every branch and every reset block reassigns
    /// it before use, so no value carries over between calls.
    /// </summary>
    private Animator anim;
    public AnimationClip deathclip;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


     /// <summary>
     /// The outer tag test admits only Player and char_shadow_child; the name tests that follow
     /// match at most one branch, because the names compared are all distinct and a GameObject has
     /// one name.
     /// </summary>
     void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player" || hit.gameObject.tag == "char_shadow_child")

        {

            // Robot 1 branch. The tags enemyRobot and Enemy1_hit_fire are looked up with
            // FindWithTag on every call, so both objects must be active in the scene or a
            // NullReferenceException ends the handler before the coroutine starts.
            if (gameObject.name == "enemyhitfire")
            {
                Enemyhealthbar.SetActive(true);
                anim = GameObject.FindWithTag("enemyRobot").GetComponent<Animator>();
                // The shot bool stays true until OnTriggerExit sets it back to false.
                anim.SetBool("shot", true);
                // CharterScript off and lookatplayer on are set on the robot in both movement
                // modes; only the aiming below depends on isCar.
                GameObject.FindWithTag("enemyRobot").GetComponent<CharterScript>().enabled = false;
                GameObject.FindWithTag("enemyRobot").GetComponent<lookatplayer>().enabled = true;

                // The two ifs test opposite values of PlayerPosition.isCar. In a car the robot's
                // lookatcar is on and the fire point's lookatplayer off; on foot the robot's
                // lookatcar is off and the fire point's lookatplayer on.
                if (PlayerPosition.isCar)
                {
                    GameObject.FindWithTag("enemyRobot").GetComponent<lookatcar>().enabled = true;
                    GameObject.FindWithTag("Enemy1_hit_fire").GetComponent<lookatplayer>().enabled = false;
                }
                if (!PlayerPosition.isCar)
                {
                    GameObject.FindWithTag("enemyRobot").GetComponent<lookatcar>().enabled = false;
                    GameObject.FindWithTag("Enemy1_hit_fire").GetComponent<lookatplayer>().enabled = true;
                }
                

                // Re-entering before the two seconds pass starts a second shotDelay1, and both
                // enable the same Mover1.
                StartCoroutine("shotDelay1");
            }

            // Branches 2 to 6 repeat the robot 1 steps with tags enemyRobotN and EnemyN_hit_fire
            // and coroutine shotDelayN; only the number differs.
            if (gameObject.name == "enemyhitfire2")
            {
                Enemyhealthbar.SetActive(true);
                // Each branch reassigns anim from its own robot, so the shared field only points
                // at the last robot handled.
                anim = GameObject.FindWithTag("enemyRobot2").GetComponent<Animator>();
                anim.SetBool("shot", true);
                GameObject.FindWithTag("enemyRobot2").GetComponent<CharterScript>().enabled = false;
                GameObject.FindWithTag("enemyRobot2").GetComponent<lookatplayer>().enabled = true;

                if (PlayerPosition.isCar)
                {
                    GameObject.FindWithTag("enemyRobot2").GetComponent<lookatcar>().enabled = true;
                    GameObject.FindWithTag("Enemy2_hit_fire").GetComponent<lookatplayer>().enabled = false;
                }
                if (!PlayerPosition.isCar)
                {
                    GameObject.FindWithTag("enemyRobot2").GetComponent<lookatcar>().enabled = false;
                    GameObject.FindWithTag("Enemy2_hit_fire").GetComponent<lookatplayer>().enabled = true;
                }

                StartCoroutine("shotDelay2");
            }


            // Robot 3: the same sequence with enemyRobot3, Enemy3_hit_fire and shotDelay3.
            if (gameObject.name == "enemyhitfire3")
            {
                Enemyhealthbar.SetActive(true);
                anim = GameObject.FindWithTag("enemyRobot3").GetComponent<Animator>();
                anim.SetBool("shot", true);
                GameObject.FindWithTag("enemyRobot3").GetComponent<CharterScript>().enabled = false;
                GameObject.FindWithTag("enemyRobot3").GetComponent<lookatplayer>().enabled = true;

                if (PlayerPosition.isCar)
                {
                    GameObject.FindWithTag("enemyRobot3").GetComponent<lookatcar>().enabled = true;
                    GameObject.FindWithTag("Enemy3_hit_fire").GetComponent<lookatplayer>().enabled = false;
                }
                if (!PlayerPosition.isCar)
                {
                    GameObject.FindWithTag("enemyRobot3").GetComponent<lookatcar>().enabled = false;
                    GameObject.FindWithTag("Enemy3_hit_fire").GetComponent<lookatplayer>().enabled = true;
                }

                StartCoroutine("shotDelay3");
            }


            // Robot 4: the same sequence with enemyRobot4, Enemy4_hit_fire and shotDelay4.
            if (gameObject.name == "enemyhitfire4")
            {
                Enemyhealthbar.SetActive(true);
                anim = GameObject.FindWithTag("enemyRobot4").GetComponent<Animator>();
                anim.SetBool("shot", true);
                GameObject.FindWithTag("enemyRobot4").GetComponent<CharterScript>().enabled = false;
                GameObject.FindWithTag("enemyRobot4").GetComponent<lookatplayer>().enabled = true;

                if (PlayerPosition.isCar)
                {
                    GameObject.FindWithTag("enemyRobot4").GetComponent<lookatcar>().enabled = true;
                    GameObject.FindWithTag("Enemy4_hit_fire").GetComponent<lookatplayer>().enabled = false;
                }
                if (!PlayerPosition.isCar)
                {
                    GameObject.FindWithTag("enemyRobot4").GetComponent<lookatcar>().enabled = false;
                    GameObject.FindWithTag("Enemy4_hit_fire").GetComponent<lookatplayer>().enabled = true;
                }

                StartCoroutine("shotDelay4");
            }


            // Robot 5: the same sequence with enemyRobot5, Enemy5_hit_fire and shotDelay5.
            if (gameObject.name == "enemyhitfire5")
            {
                Enemyhealthbar.SetActive(true);
                anim = GameObject.FindWithTag("enemyRobot5").GetComponent<Animator>();
                anim.SetBool("shot", true);
                GameObject.FindWithTag("enemyRobot5").GetComponent<CharterScript>().enabled = false;
                GameObject.FindWithTag("enemyRobot5").GetComponent<lookatplayer>().enabled = true;

                if (PlayerPosition.isCar)
                {
                    GameObject.FindWithTag("enemyRobot5").GetComponent<lookatcar>().enabled = true;
                    GameObject.FindWithTag("Enemy5_hit_fire").GetComponent<lookatplayer>().enabled = false;
                }
                if (!PlayerPosition.isCar)
                {
                    GameObject.FindWithTag("enemyRobot5").GetComponent<lookatcar>().enabled = false;
                    GameObject.FindWithTag("Enemy5_hit_fire").GetComponent<lookatplayer>().enabled = true;
                }

                StartCoroutine("shotDelay5");
            }


            // Robot 6: the same sequence with enemyRobot6, Enemy6_hit_fire and shotDelay6.
            if (gameObject.name == "enemyhitfire6")
            {
                Enemyhealthbar.SetActive(true);
                anim = GameObject.FindWithTag("enemyRobot6").GetComponent<Animator>();
                anim.SetBool("shot", true);
                GameObject.FindWithTag("enemyRobot6").GetComponent<CharterScript>().enabled = false;
                GameObject.FindWithTag("enemyRobot6").GetComponent<lookatplayer>().enabled = true;

                if (PlayerPosition.isCar)
                {
                    GameObject.FindWithTag("enemyRobot6").GetComponent<lookatcar>().enabled = true;
                    GameObject.FindWithTag("Enemy6_hit_fire").GetComponent<lookatplayer>().enabled = false;
                }
                if (!PlayerPosition.isCar)
                {
                    GameObject.FindWithTag("enemyRobot6").GetComponent<lookatcar>().enabled = false;
                    GameObject.FindWithTag("Enemy6_hit_fire").GetComponent<lookatplayer>().enabled = true;
                }

                StartCoroutine("shotDelay6");
            }
            if (gameObject.name == "Helihitfire1")
            {
            }


            
        }

    }

    /// <summary>
    /// Turns on the Mover at fire point 1 after 2 s. OnTriggerExit stops this zone's coroutines, so
    /// firing does not turn on after the player has left.
    /// </summary>
    IEnumerator shotDelay1()
    {
        yield return new WaitForSeconds(2);
        // The lookup runs after the wait and only finds active objects; if none carries the tag,
        // the exception ends only this coroutine.
        GameObject.FindWithTag("Enemy1_hit_fire").GetComponent<Mover1>().enabled = true;

    }
    /// <summary>
    /// shotDelay2 to shotDelay6 mirror shotDelay1 for fire points 2 to 6; each is started only by
    /// its own entry branch and cancelled by the same StopAllCoroutines.
    /// </summary>
    IEnumerator shotDelay2()
    {
        yield return new WaitForSeconds(2);
        GameObject.FindWithTag("Enemy2_hit_fire").GetComponent<Mover1>().enabled = true;

    }

    IEnumerator shotDelay3()
    {
        yield return new WaitForSeconds(2);
        GameObject.FindWithTag("Enemy3_hit_fire").GetComponent<Mover1>().enabled = true;

    }

    IEnumerator shotDelay4()
    {
        yield return new WaitForSeconds(2);
        GameObject.FindWithTag("Enemy4_hit_fire").GetComponent<Mover1>().enabled = true;

    }

    IEnumerator shotDelay5()
    {
        yield return new WaitForSeconds(2);
        GameObject.FindWithTag("Enemy5_hit_fire").GetComponent<Mover1>().enabled = true;

    }

    IEnumerator shotDelay6()
    {
        yield return new WaitForSeconds(2);
        GameObject.FindWithTag("Enemy6_hit_fire").GetComponent<Mover1>().enabled = true;

    }

    /// <summary>
    /// For Player or char_shadow_child, cancels pending shot delays and resets all six robots and
    /// the helicopter, not just the robot this zone engaged.
    /// </summary>
    void OnTriggerExit(Collider hit)
    { if (hit.gameObject.tag == "Player" || hit.gameObject.tag == "char_shadow_child")
        {
            // Stopping first means no pending shotDelay can enable Mover1 after the reset below
            // has disabled it.
            StopAllCoroutines();

            // Robots or fire points whose tags are absent from the scene throw here, and the empty
            // catch lets the remaining reset blocks still run.
            try
            {
                anim = GameObject.FindWithTag("enemyRobot").GetComponent<Animator>();
                // Clears the shot flag that OnTriggerEnter set.
                anim.SetBool("shot", false);
                GameObject.FindWithTag("enemyRobot").GetComponent<CharterScript>().enabled = true;
                // Entry never disables the Animator here; EnemyFireoff also re-enables it for
                // robots 1 and 2.
                GameObject.FindWithTag("enemyRobot").GetComponent<Animator>().enabled = true;
                GameObject.FindWithTag("enemyRobot").GetComponent<lookatplayer>().enabled = false;
                // Turns off the Mover1 that the matching shotDelay turned on.
                GameObject.FindWithTag("Enemy1_hit_fire").GetComponent<Mover1>().enabled = false;
                // Car aiming and foot aiming are both disabled whatever isCar is now, since either
                // may have been chosen on entry.
                GameObject.FindWithTag("enemyRobot").GetComponent<lookatcar>().enabled = false;
                GameObject.FindWithTag("Enemy1_hit_fire").GetComponent<lookatplayer>().enabled = false;
                // The bar is hidden inside each block, so it is turned off as long as at least one
                // robot's reset runs to its end.
                Enemyhealthbar.SetActive(false);
            }
            catch
            {

            }

            // Robot 2 reset: the same steps with enemyRobot2 and Enemy2_hit_fire.
            try
            {
                anim = GameObject.FindWithTag("enemyRobot2").GetComponent<Animator>();
                anim.SetBool("shot", false);
                GameObject.FindWithTag("enemyRobot2").GetComponent<CharterScript>().enabled = true;
                GameObject.FindWithTag("enemyRobot2").GetComponent<Animator>().enabled = true;
                GameObject.FindWithTag("enemyRobot2").GetComponent<lookatplayer>().enabled = false;
                GameObject.FindWithTag("Enemy2_hit_fire").GetComponent<Mover1>().enabled = false;
                GameObject.FindWithTag("enemyRobot2").GetComponent<lookatcar>().enabled = false;
                GameObject.FindWithTag("Enemy2_hit_fire").GetComponent<lookatplayer>().enabled = false;
                Enemyhealthbar.SetActive(false);
            }
            catch
            {

            }

            // Robot 3 reset: the same steps with enemyRobot3 and Enemy3_hit_fire.
            try
            {
                anim = GameObject.FindWithTag("enemyRobot3").GetComponent<Animator>();
                anim.SetBool("shot", false);
                GameObject.FindWithTag("enemyRobot3").GetComponent<CharterScript>().enabled = true;
                GameObject.FindWithTag("enemyRobot3").GetComponent<Animator>().enabled = true;
                GameObject.FindWithTag("enemyRobot3").GetComponent<lookatplayer>().enabled = false;
                GameObject.FindWithTag("Enemy3_hit_fire").GetComponent<Mover1>().enabled = false;
                GameObject.FindWithTag("enemyRobot3").GetComponent<lookatcar>().enabled = false;
                GameObject.FindWithTag("Enemy3_hit_fire").GetComponent<lookatplayer>().enabled = false;
                Enemyhealthbar.SetActive(false);
            }
            catch
            {

            }

            // Robot 4 reset: the same steps with enemyRobot4 and Enemy4_hit_fire.
            try
            {
                anim = GameObject.FindWithTag("enemyRobot4").GetComponent<Animator>();
                anim.SetBool("shot", false);
                GameObject.FindWithTag("enemyRobot4").GetComponent<CharterScript>().enabled = true;
                GameObject.FindWithTag("enemyRobot4").GetComponent<Animator>().enabled = true;
                GameObject.FindWithTag("enemyRobot4").GetComponent<lookatplayer>().enabled = false;
                GameObject.FindWithTag("Enemy4_hit_fire").GetComponent<Mover1>().enabled = false;
                GameObject.FindWithTag("enemyRobot4").GetComponent<lookatcar>().enabled = false;
                GameObject.FindWithTag("Enemy4_hit_fire").GetComponent<lookatplayer>().enabled = false;
                Enemyhealthbar.SetActive(false);
            }
            catch
            {

            }

            // Robot 5 reset: the same steps with enemyRobot5 and Enemy5_hit_fire.
            try
            {
                anim = GameObject.FindWithTag("enemyRobot5").GetComponent<Animator>();
                anim.SetBool("shot", false);
                GameObject.FindWithTag("enemyRobot5").GetComponent<CharterScript>().enabled = true;
                GameObject.FindWithTag("enemyRobot5").GetComponent<Animator>().enabled = true;
                GameObject.FindWithTag("enemyRobot5").GetComponent<lookatplayer>().enabled = false;
                GameObject.FindWithTag("Enemy5_hit_fire").GetComponent<Mover1>().enabled = false;
                GameObject.FindWithTag("enemyRobot5").GetComponent<lookatcar>().enabled = false;
                GameObject.FindWithTag("Enemy5_hit_fire").GetComponent<lookatplayer>().enabled = false;
                Enemyhealthbar.SetActive(false);
            }
            catch
            {

            }

            // Robot 6 reset: the same steps with enemyRobot6 and Enemy6_hit_fire.
            try
            {
                anim = GameObject.FindWithTag("enemyRobot6").GetComponent<Animator>();
                anim.SetBool("shot", false);
                GameObject.FindWithTag("enemyRobot6").GetComponent<CharterScript>().enabled = true;
                GameObject.FindWithTag("enemyRobot6").GetComponent<Animator>().enabled = true;
                GameObject.FindWithTag("enemyRobot6").GetComponent<lookatplayer>().enabled = false;
                GameObject.FindWithTag("Enemy6_hit_fire").GetComponent<Mover1>().enabled = false;
                GameObject.FindWithTag("enemyRobot6").GetComponent<lookatcar>().enabled = false;
                GameObject.FindWithTag("Enemy6_hit_fire").GetComponent<lookatplayer>().enabled = false;
                Enemyhealthbar.SetActive(false);
            }
            catch
            {

            }


            // Helicopter reset: Heli_1 gets CharterScript back, lookatplayer is turned off on
            // Heli_1 and Heli1_hitfire, and helilocalrotation is re-enabled.
            try
            {
                GameObject.FindWithTag("Heli_1").GetComponent<CharterScript>().enabled = true;
                GameObject.FindWithTag("Heli_1").GetComponent<lookatplayer>().enabled = false;
                GameObject.FindWithTag("Heli1_hitfire").GetComponent<lookatplayer>().enabled = false;
                // Uses the inspector-assigned helicopter field instead of a tag lookup; if it is
                // unassigned, the exception is caught like the others.
                helicopter.GetComponent<helilocalrotation>().enabled = true;
            }
            catch
            {

            }

        }
        
    }
}
