// Stand-in for an orbit camera package's ThirdPersonOrbitCam (not its code): the offset that the
// intro sets, and no camera work of its own.
using UnityEngine;

public class ThirdPersonOrbitCam : MonoBehaviour
{
	public Vector3 camOffset;
}
