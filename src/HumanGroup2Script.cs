/*
 * Each frame, casts a 50-unit forward ray against layer 8; on a hit, slides this object along
 * world +x and logs whether the car's controller reports speed below 1.
 */
using UnityEngine;
using EVP;

public class HumanGroup2Script : MonoBehaviour {
	public GameObject Car;
	private Animator anim;
	EVP.VehicleController VC = new VehicleController ();
	public float movementSpeed = 1.0f;

	// Use this for initialization
	void Start () {
		VC = Car.GetComponent<VehicleController> ();
	}
	void OnCollisionEnter(Collision collision){


	}
	
	// Update is called once per frame
	void Update () {
		// 1 << 8 is 256, a mask selecting only layer 8.
		int layerMask = 1 << 8;

		RaycastHit hit;
		if(Physics.Raycast(transform.position,transform.TransformDirection(Vector3.forward),out hit,50.0f,layerMask)){

			// Uses world right, not the ray's direction.
			transform.position += Vector3.right * Time.deltaTime * movementSpeed;
			Debug.Log ("Car Found2");

			if (VC.speed < 1f) {
				Debug.Log ("Need to Ride");
			}



		} else {
			Debug.Log ("Car not found");
		}

	}
}
