/*
 * On a collision that touches a collider named shin_R, the assigned car flies forward without
 * gravity, and a coroutine gives its gravity back nine seconds later.
 */
using UnityEngine;

using System.Collections;

public class NewForce : MonoBehaviour{
	public GameObject car;
	public bool useGravity;
	private float speed = 40.0f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision other) {
		// Each matching contact adds another push and starts another coroutine.
		foreach (ContactPoint contact in other.contacts) {
			if (contact.otherCollider.name == "shin_R") {
				car.GetComponent<Rigidbody>().useGravity = false;
				car.GetComponent<Rigidbody>().AddForce (Vector3.forward * speed);
				StartCoroutine("CarFly");
			}
		}
	}
	
	IEnumerator CarFly() {
		yield return new WaitForSeconds(9);
		car.GetComponent<Rigidbody>().useGravity = true;
	}
}
