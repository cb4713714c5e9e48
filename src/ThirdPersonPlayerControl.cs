using UnityEngine;

/// <summary>
/// On "char_shadow": the robot's control panel and the robot and car forms of the player.
/// </summary>
public class ThirdPersonPlayerControl : MonoBehaviour {
	public GameObject RobotPanel;
	public GameObject Robot;
	public GameObject Car;
}
