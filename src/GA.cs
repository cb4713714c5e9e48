using UnityEngine;

public class GA : MonoBehaviour
{
	public GoogleAnalyticsV3 ga;

	// Use this for initialization
	void Start () {
		// Sent once per Start, so each time this object starts logs one view.
		ga.LogEvent ("MyScene", "Shown", "MainMenu", 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
