using UnityEngine;

/// <summary>
/// While enabled, turns this object to face the object tagged Player.
/// </summary>
public class lookatplayer : MonoBehaviour {

	void Update () {
		transform.LookAt(GameObject.FindWithTag("Player").transform);
	}
}
