using UnityEngine;

public class Parachutecamrotator : MonoBehaviour {
    public float Rotationspeed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns by Rotationspeed degrees each frame, not each second, so spin speed follows frame
        // rate.
        transform.Rotate(0,-Rotationspeed,0);
	}
}
