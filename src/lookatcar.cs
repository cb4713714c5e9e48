using UnityEngine;

/// <summary>
/// While enabled, turns this object to face the player's car.
/// </summary>
public class lookatcar : MonoBehaviour {

	void Update () {
		transform.LookAt(GameObject.Find("char_shadow").GetComponent<ThirdPersonPlayerControl>().Car.transform);
	}
}
