/*
 * On any trigger entry, hides this checkpoint, increments the shared static counter, then calls
 * updatecheckpoint on the camera's controller.
 */
using UnityEngine;

public class DestroyCheckpoint : MonoBehaviour
{

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		print ("name is:"+this.gameObject.name);


		this.gameObject.SetActive(false);
		CheckpointController.currentcheckpoint++;
		GameObject.FindWithTag("MainCamera").GetComponent<CheckpointController>().updatecheckpoint();
	}

}
