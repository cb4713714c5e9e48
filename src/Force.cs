using UnityEngine;

public class Force : MonoBehaviour
{

	float speed = 1000000;
	float speed2 = 1000000;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnCollisionEnter (Collision other)
	{
		if (other.gameObject.tag == "NewCars") {
			// Pushes along world forward, not the car's heading, with speed times speed2 (1e12).
			other.rigidbody.AddForce (Vector3.forward * speed * speed2);
		}
	}

}
