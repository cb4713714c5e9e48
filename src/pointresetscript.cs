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
    /// Any entering collider triggers this. updatecheckpoint runs before currentcheckpoint is reset
    /// to 0.
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        GameObject.FindWithTag("MainCamera").GetComponent<CheckpointController>().updatecheckpoint();
        CheckpointController.currentcheckpoint = 0;

    }


}
