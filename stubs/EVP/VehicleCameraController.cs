// Stand-in for the vehicle camera of the EVP vehicle physics package (not its code): the settings
// that the game's scripts switch, and no camera work of its own.
using UnityEngine;

namespace EVP
{
	public class VehicleCameraController : MonoBehaviour
	{
		public enum Mode { SmoothFollow, Fixed }

		public class SmoothFollowSettings
		{
			public float height;
			public float distance;
		}

		public Mode mode = Mode.SmoothFollow;
		public Transform targetFixedPosition;
		public SmoothFollowSettings smoothFollowSettings = new SmoothFollowSettings();
	}
}
