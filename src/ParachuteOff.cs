/*
 * When a collider enters this trigger, the object two levels above it is matched by name against
 * four cars. The matching car's parachute is hidden, its rigidbody constraints are cleared and its
 * mass is set to 1200. Whatever entered, the main camera then goes back to smooth follow with no
 * fixed target, and the dialogs are shown again. This undoes what ParachuteOn sets.
 */
using UnityEngine;


public class ParachuteOff : MonoBehaviour {
	
	public GameObject Parachute;
	public GameObject Parachute2;
	public GameObject Parachute3;
	public GameObject Parachute4;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider collider){
		// The collider must sit two levels below the car root; with no parent or grandparent this
		// line throws before the camera is reset.
		if(collider.transform.parent.parent.gameObject.name == "Car blue_1"){
			Parachute.SetActive(false);
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().mass = 1200;
		}
		if(collider.transform.parent.parent.gameObject.name == "Car blue_2"){
			Parachute2.SetActive(false);
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().mass = 1200;
		}
		if(collider.transform.parent.parent.gameObject.name == "Car blue_3"){
			Parachute3.SetActive(false);
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().mass = 1200;
		}
		if(collider.transform.parent.parent.gameObject.name == "Car blue_4"){
			Parachute4.SetActive(false);
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().mass = 1200;
		}
		
		// These three camera steps run for any entering collider, not only the four named cars.
		GameObject.FindWithTag("MainCamera").GetComponent<EVP.VehicleCameraController>().mode = EVP.VehicleCameraController.Mode.SmoothFollow;
		GameObject.FindWithTag("MainCamera").GetComponent<EVP.VehicleCameraController>().targetFixedPosition = null;
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ShowUI();
	}
}
