using UnityEngine;

public class LiftCheckpoint : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any collider entering hides this checkpoint, because nothing filters by tag or name.
	/// </summary>
	void OnTriggerEnter(Collider col){

		gameObject.SetActive (false);
	}
}
