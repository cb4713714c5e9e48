using UnityEngine;
using EVP;


public class cameraHeight : MonoBehaviour {

	public float cameraHeightValue;
	public float camdistance;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rewrites the follow height and distance every frame, so while this is enabled any other
		// change to them is overwritten.
		GameObject.FindWithTag ("MainCamera").GetComponent<VehicleCameraController> ().smoothFollowSettings.height = cameraHeightValue;
		GameObject.FindWithTag ("MainCamera").GetComponent<VehicleCameraController> ().smoothFollowSettings.distance = camdistance;
	}
}
