using UnityEngine;

/// <summary>
/// Drives enemy robots, the helicopter and traffic cars forward while enabled.
/// </summary>
public class CharterScript : MonoBehaviour {
	public float speed = 5.0f;

	void Update () {
		transform.Translate(Vector3.forward*speed*Time.deltaTime);
	}
}
