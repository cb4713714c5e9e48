/*
 * Shows the checkpoint at the shared static index currentcheckpoint and hides the rest, playing a
 * sound each time updatecheckpoint is called with the index in range or equal to the count.
 */
using UnityEngine;

public class CheckpointController : MonoBehaviour {

	public GameObject [] checkpoints;
    public static int currentcheckpoint;
	public TextMesh checkpointtxt;
	public TextMesh speedtxt;
    public AudioClip checkpointsound;
    public GameObject finish_ef;
    public GameObject sucess_ef;
    private float digitalspeedvelo;
    // Use this for initialization
    void Start () {
	    currentcheckpoint = 0;
		checkpoints [0].SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		
			
	}
	public void updatecheckpoint(){
		// With three checkpoints and currentcheckpoint 1, only checkpoints[1] ends up active. At 3
		// the success branch runs, and above 3 nothing happens.
		if (currentcheckpoint < checkpoints.Length ) {
			for (int a= 0; a<checkpoints.Length ; a++) {
				if (a == currentcheckpoint) { 
					checkpoints [a].SetActive (true);
				    GetComponent<AudioSource>().PlayOneShot(checkpointsound);
				} 
				
				else { 
					checkpoints [a].SetActive (false);
				
				}
			}
		
		} 
		else if (currentcheckpoint == checkpoints.Length ) {

            Debug.Log("sucess");
            GetComponent<AudioSource>().PlayOneShot(checkpointsound);

			}
		
	}

}
