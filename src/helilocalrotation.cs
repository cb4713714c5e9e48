using UnityEngine;

/// <summary>
/// While enabled, turns the helicopter about its own up axis by speed degrees each frame.
/// </summary>
public class helilocalrotation : MonoBehaviour {
	public float speed;

	void Update () {
		transform.Rotate(0,speed,0);
	}
}
