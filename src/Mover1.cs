using UnityEngine;
using UnityEngine.UI;


public class Mover1 : MonoBehaviour {

	public float Speed;


	Rigidbody rb;

	// Use this for initialization
	void Start () {

		rb = GetComponent<Rigidbody> ();
		// Velocity is set only once, so physics governs the motion afterward. This requires a
		// Rigidbody.
		rb.velocity = transform.forward * Speed;



		}
	
	// Update is called once per frame
	void Update () {

	}

}
