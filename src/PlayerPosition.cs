using UnityEngine;

public class PlayerPosition : MonoBehaviour {
	/// <summary>
	/// True while the player drives the car rather than walks as the robot.
	/// </summary>
	public static bool isCar;
}
