/*
 * When a collider enters this trigger, all four arrows are hidden, and the object two levels above
 * the collider is matched by name against four cars. The matching car's parachute is shown, its
 * mass is lowered and its rotation is frozen. The main camera switches to a fixed view at that
 * car's end camera transform, and the dialogs are cleared. ParachuteOff reverses these changes.
 */
using UnityEngine;


public class ParachuteOn : MonoBehaviour {
	
	public GameObject Parachute;
	public GameObject Parachute2;
	public GameObject Parachute3;
	public GameObject Parachute4;
	
	public GameObject endcamera;
	public GameObject endcamera2;
	public GameObject endcamera3;
	public GameObject endcamera4;
	
	public GameObject Arrow1;
	public GameObject Arrow2;
	public GameObject Arrow3;
	public GameObject Arrow4;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider collider){
		// Each arrow is hidden inside its own try, so an exception from one arrow, such as from an
		// unassigned field, does not stop the other arrows or the parachute handling.
		try {
		Arrow1.SetActive(false);
		}
		catch{}
		try {
		Arrow2.SetActive(false);
		}
		catch{}
		try {
		Arrow3.SetActive(false);
		}
		catch{}
		try {
		Arrow4.SetActive(false);
		}
		catch{
		}
		
			// Logs the grandparent's name on every entry, before any car is matched.
			print("parachute on, parent name:" + collider.transform.parent.parent.gameObject.name);
		if(collider.transform.parent.parent.gameObject.name == "Car blue_1"){
			print("parachute on, parent name:" + collider.transform.parent.parent.gameObject.name);
			Parachute.SetActive(true);
			// Car blue_1 gets mass 0.2 and the other three get 8. Mass changes how strongly forces
			// and collisions move the body.
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().mass = 0.2f;
			// Freezing rotation keeps the car from turning while it descends. ParachuteOff sets
			// the constraints back to None.
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
			// The camera stays fixed at this car's end camera transform until ParachuteOff
			// switches it back to smooth follow.
			GameObject.FindWithTag("MainCamera").GetComponent<EVP.VehicleCameraController>().mode = EVP.VehicleCameraController.Mode.Fixed;
			GameObject.FindWithTag("MainCamera").GetComponent<EVP.VehicleCameraController>().targetFixedPosition = endcamera.transform;
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ClearUI();
		}
		if(collider.transform.parent.parent.gameObject.name == "Car blue_2"){
			Parachute2.SetActive(true);
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().mass = 8;
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
			GameObject.FindWithTag("MainCamera").GetComponent<EVP.VehicleCameraController>().mode = EVP.VehicleCameraController.Mode.Fixed;
			GameObject.FindWithTag("MainCamera").GetComponent<EVP.VehicleCameraController>().targetFixedPosition = endcamera2.transform;
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ClearUI();
		}
		if(collider.transform.parent.parent.gameObject.name == "Car blue_3"){
			Parachute3.SetActive(true);
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().mass = 8;
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
			GameObject.FindWithTag("MainCamera").GetComponent<EVP.VehicleCameraController>().mode = EVP.VehicleCameraController.Mode.Fixed;
			GameObject.FindWithTag("MainCamera").GetComponent<EVP.VehicleCameraController>().targetFixedPosition = endcamera3.transform;
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ClearUI();
		}
		if(collider.transform.parent.parent.gameObject.name == "Car blue_4"){
			Parachute4.SetActive(true);
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().mass = 8;
			collider.transform.parent.parent.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
			GameObject.FindWithTag("MainCamera").GetComponent<EVP.VehicleCameraController>().mode = EVP.VehicleCameraController.Mode.Fixed;
			GameObject.FindWithTag("MainCamera").GetComponent<EVP.VehicleCameraController>().targetFixedPosition = endcamera4.transform;
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ClearUI();
		}
	}
}
