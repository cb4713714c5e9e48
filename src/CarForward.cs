using UnityEngine;

public class CarForward : MonoBehaviour {

	float speed = 5.0f;
	
	void Start () {
		// Called once, so the car moves only speed×deltaTime, e.g. 5×0.02 = 0.1 units.
		Moving ();
	}

	void Update () {
		
	}
	
	void Moving()
	{
		transform.Translate(Vector3.forward*speed*Time.deltaTime);
	}
}
