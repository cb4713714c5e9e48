using UnityEngine;
using UnityEngine.UI;
using GUIAnimator; 

public class pointresetscript : MonoBehaviour {
   
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    

    /// <summary>
    /// Any entering collider triggers this. currentcheckpoint is reset to 0 before updatecheckpoint
    /// runs, so it starts from the first checkpoint.
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        CheckpointController.currentcheckpoint = 0;
        GameObject.FindWithTag("MainCamera").GetComponent<CheckpointController>().updatecheckpoint();

    }


}
