using UnityEngine;

/// <summary>
/// On the main camera for cut-scenes: while enabled, keeps the camera distance behind and height
/// above its target, looking at it.
/// </summary>
public class SmoothFollow : MonoBehaviour {
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;

	public void CameraSwitch(Transform target, float distance, float height){
		this.target = target;
		this.distance = distance;
		this.height = height;
	}

	void LateUpdate () {
		if (!target)
			return;
		transform.position = target.position - target.forward*distance + Vector3.up*height;
		transform.LookAt(target);
	}
}
