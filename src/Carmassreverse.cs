/*
 * When something enters this trigger, it stops the car's run script, frees and halts car1's
 * physics, and points the main camera at a fixed spot while a parachute camera rotator runs.
 * Twelve seconds later DelayStart undoes the camera and rotator changes, hides the parachute and
 * shows the start dialog.
 */
using UnityEngine;
using System.Collections;

public class Carmassreverse : MonoBehaviour {
	public GameObject car1;
	public GameObject Parachute1;
	public GameObject Rotatecam;
	public GameObject Enterbutton;
	public GameObject Startdialog;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider car)
	{ 
		
		// The entering collider must sit two levels below the object that holds Start_Run, or this
		// line throws.
		car.transform.parent.parent.GetComponent<Start_Run> ().enabled = false;
		car1.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		car1.GetComponent<Rigidbody> ().mass = 1200;
		car.GetComponentInParent<Rigidbody>().velocity = new Vector3(0,0,0);

		GameObject.FindWithTag ("MainCamera").GetComponent<EVP.VehicleCameraController>().mode=EVP.VehicleCameraController.Mode.Fixed;
		GameObject.FindWithTag ("MainCamera").GetComponent<EVP.VehicleCameraController>().targetFixedPosition= Rotatecam.transform;

		StartCoroutine ("DelayStart");
	





		gameObject.GetComponent<Parachutecamrotator> ().enabled = true;





	}

	IEnumerator DelayStart()
	{
		yield return new WaitForSeconds(12);

		gameObject.GetComponent<Parachutecamrotator> ().enabled = false;
		Parachute1.SetActive (false);
		GameObject.FindWithTag ("MainCamera").GetComponent<EVP.VehicleCameraController>().mode=EVP.VehicleCameraController.Mode.SmoothFollow;
		GameObject.FindWithTag ("MainCamera").GetComponent<EVP.VehicleCameraController>().targetFixedPosition= null;
		Startdialog.SetActive (true);
	}

}
