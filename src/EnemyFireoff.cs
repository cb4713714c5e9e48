/*
 * When any collider enters this trigger, CharterScript and Animator are re-enabled and
 * lookatplayer disabled on enemyRobot and enemyRobot2, and Mover1 is disabled on the matching Fire
 * Enemy objects.
 */
using UnityEngine;

public class EnemyFireoff : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter( Collider hit)
    {
        
        // Each robot has its own try block, so a missing tag or component for the first robot does
        // not stop the second from being reset.
        try
        {
            GameObject.FindWithTag("enemyRobot").GetComponent<CharterScript>().enabled = true;
            GameObject.FindWithTag("enemyRobot").GetComponent<Animator>().enabled = true;
            GameObject.FindWithTag("enemyRobot").GetComponent<lookatplayer>().enabled = false;
            GameObject.FindWithTag("Fire Enemy").GetComponent<Mover1>().enabled = false;
        }
        catch
        {

        }

        try 
        {
        GameObject.FindWithTag("enemyRobot2").GetComponent<CharterScript>().enabled = true;
        GameObject.FindWithTag("enemyRobot2").GetComponent<Animator>().enabled = true;
        GameObject.FindWithTag("enemyRobot2").GetComponent<lookatplayer>().enabled = false;
        GameObject.FindWithTag("Fire Enemy2").GetComponent<Mover1>().enabled = false;
            }
        catch
        {
          
        }
       
    }
}
