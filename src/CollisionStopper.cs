/*
 * Disables Car's CharterScript when a collision with a Player-tagged object begins, and re-enables
 * it when any other collision begins.
 */
using UnityEngine;

public class CollisionStopper : MonoBehaviour
{
	public GameObject Car;
	
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
	
	void OnCollisionEnter(Collision other)
{
	if (other.gameObject.tag == "Player")
	{
		print ("collision detected");
		Car.GetComponent<CharterScript>().enabled = false;
	}
	else
	{
		Car.GetComponent<CharterScript>().enabled = true;
	}

}
}
