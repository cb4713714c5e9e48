using UnityEngine;

public class CarForward : MonoBehaviour {

	float speed = 5.0f;
	
	void Start () {
	}

	void Update () {
		// Moves speed units per second, a frame's share each frame.
		Moving ();
	}
	
	void Moving()
	{
		transform.Translate(Vector3.forward*speed*Time.deltaTime);
	}
}
