/*
 * When a collider enters this trigger, the script puts ten tagged lift objects back at fixed local
 * positions and re-enables the ten checkpoint objects. It then checks the name of the object
 * carrying this script. For six of those names, it also shows Adstatement, stops the entering
 * body, clears the dialog UI and hides one lift-down object. The resets run before any name check,
 * so they happen on every entry, whatever the host is called.
 */
using UnityEngine;

public class LiftDownScript : MonoBehaviour {
	public GameObject Adstatement;
	public GameObject LiftDown1;
	public GameObject LiftDown4;

	public GameObject CheckpointL1;
	public GameObject CheckpointL2;
	public GameObject CheckpointL3;
	public GameObject CheckpointL4;
	public GameObject CheckpointL5;
	public GameObject CheckpointL6;
	public GameObject CheckpointL7;
	public GameObject CheckpointL8;
	public GameObject CheckpointL9;
	public GameObject CheckpointL10;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// FindWithTag returns null when no active object has the tag, so each of the ten tags must be
	/// on an active object in the scene, or the transform access throws and the later steps never
	/// run.
	/// </summary>
	void OnTriggerEnter(Collider car){
		GameObject.FindWithTag ("Lift1UP").transform.localPosition=new Vector3(0.4289551f, -15.82066f, 10.7f);
		CheckpointL1.SetActive (true);
		GameObject.FindWithTag ("Lift1_2UP").transform.localPosition=new Vector3(0.4289551f, -15.82066f, 10.7f);
		CheckpointL2.SetActive (true);
		GameObject.FindWithTag ("Lift1_3UP").transform.localPosition=new Vector3(0.4289551f, -15.82066f, 10.7f);
		CheckpointL3.SetActive (true);
		GameObject.FindWithTag ("Lift2_1UP").transform.localPosition=new Vector3(0.4289551f, -15.81f, 10.7f);
		CheckpointL4.SetActive (true);
		GameObject.FindWithTag ("Lift2_2UP").transform.localPosition=new Vector3(0.4289551f, -15.81f, 10.7f);
		CheckpointL5.SetActive (true);
		GameObject.FindWithTag("Lift2_3UP").transform.localPosition = new Vector3(0.4289551f, -15.81f, 10.7f);
		CheckpointL6.SetActive (true);
		GameObject.FindWithTag("Lift3UP").transform.localPosition = new Vector3(0.4289551f, -15.67066f, 10.7f);
		CheckpointL7.SetActive (true);
		// Only this lift uses z 10.93 instead of 10.7; otherwise the lifts differ just in y, from
		// -15.82066 up to -15.52066.
		GameObject.FindWithTag("Lift4_1UP").transform.localPosition = new Vector3(0.4289551f, -15.62f, 10.93f);
		CheckpointL8.SetActive (true);
		GameObject.FindWithTag("Lift5_1UP").transform.localPosition = new Vector3(0.4289551f, -15.52066f, 10.7f);
		CheckpointL9.SetActive (true);
		GameObject.FindWithTag("Lift6_1UP").transform.localPosition = new Vector3(0.4289551f, -15.59066f, 10.7f);
		CheckpointL10.SetActive (true);





		// The hosts with no suffix, (1) and (2) hide LiftDown1, and the hosts (9), (10) and (11)
		// hide LiftDown4; any other host name gets only the resets above.
		if (gameObject.name == "LiftDownCollider") {
				Adstatement.SetActive (true);
			// GetComponentInParent checks the collider's own object first and then its ancestors,
			// so the rigidbody may sit on a parent of the collider; a zero velocity stops the car
			// at the lift.
			car.GetComponentInParent<Rigidbody>().velocity=new Vector3(0f,0f,0f);
			// The object tagged MainCamera must carry a GameDialogs component, or this line
			// throws.
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().ClearUI ();
			LiftDown1.SetActive (false);
		}
			
		if (gameObject.name == "LiftDownCollider (1)") {
			Adstatement.SetActive (true);
			car.GetComponentInParent<Rigidbody>().velocity=new Vector3(0f,0f,0f);
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().ClearUI ();
			LiftDown1.SetActive (false);
		}
			
		if (gameObject.name == "LiftDownCollider (2)") {
			Adstatement.SetActive (true);
			car.GetComponentInParent<Rigidbody>().velocity=new Vector3(0f,0f,0f);
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().ClearUI ();
			LiftDown1.SetActive (false);
		}
			
		// These three hosts repeat the steps above but hide LiftDown4 instead of LiftDown1.
		if (gameObject.name == "LiftDownCollider (9)") {
			Adstatement.SetActive (true);
			car.GetComponentInParent<Rigidbody>().velocity=new Vector3(0f,0f,0f);
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().ClearUI ();
			LiftDown4.SetActive (false);
		}

		if (gameObject.name == "LiftDownCollider (10)") {
			Adstatement.SetActive (true);
			car.GetComponentInParent<Rigidbody>().velocity=new Vector3(0f,0f,0f);
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().ClearUI ();
			LiftDown4.SetActive (false);
		}

		if (gameObject.name == "LiftDownCollider (11)") {
			Adstatement.SetActive (true);
			car.GetComponentInParent<Rigidbody>().velocity=new Vector3(0f,0f,0f);
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().ClearUI ();
			LiftDown4.SetActive (false);
		}
			
	}
}
