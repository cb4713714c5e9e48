/*
 * Runs a level intro. On start the orbit camera's z offset is set to -20 and the walkonly Animator
 * plays. After 33 seconds, or as soon as playbtn is called, the Player and char_shadow_child
 * Animators take over, the offset becomes -12.9, the play button hides and the mission dialog
 * appears.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GUIAnimator; 

public class Start_Run : MonoBehaviour {
    public GameObject Parachutecam;
    public GameObject introcamera;
  /// <summary>
  /// Shown at the end of the intro by either path.
  /// </summary>
  public GameObject diamission;
  public GameObject playbutton;


    // Use this for initialization
    void Start () {
        GameObject.FindWithTag("MainCamera").GetComponent<ThirdPersonOrbitCam>().camOffset.z = -20f;

       GameObject.FindWithTag("walkonly").GetComponent<Animator>().enabled = true;

        StartCoroutine("Delay1");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator Delay1()
    {
        yield return new WaitForSeconds(33);

        GameObject.FindWithTag("walkonly").GetComponent<Animator>().enabled = false;
        GameObject.FindWithTag("Player").GetComponent<Animator>().enabled = true;
        GameObject.FindWithTag("char_shadow_child").GetComponent<Animator>().enabled = true;

        GameObject.FindWithTag("MainCamera").GetComponent<ThirdPersonOrbitCam>().camOffset.z = -12.9f;
        playbutton.SetActive(false);
        diamission.SetActive(true);
    }

    public void playbtn()
    {
        // Cancels the pending Delay1 so its 33-second handover does not repeat these steps later.
        StopAllCoroutines();
        playbutton.SetActive(false);
        GameObject.FindWithTag("walkonly").GetComponent<Animator>().enabled = false;

        GameObject.FindWithTag("Player").GetComponent<Animator>().enabled = true;
        GameObject.FindWithTag("char_shadow_child").GetComponent<Animator>().enabled = true;

        GameObject.FindWithTag("MainCamera").GetComponent<ThirdPersonOrbitCam>().camOffset.z = -12.9f;

        diamission.SetActive(true);
    }
}
