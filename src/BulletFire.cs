using UnityEngine;

/// <summary>
/// On the player's child "BulletFirePoint".
/// </summary>
public class BulletFire : MonoBehaviour {
	public static bool slowMotionActive;
	public Camera actionCamera;

	/// <summary>
	/// Keeps the action camera of the target hit in slow motion; DestroyController sends it.
	/// </summary>
	void AssignGameObject(Camera cam){
		actionCamera = cam;
	}
}
