using UnityEngine;

public class Finish : MonoBehaviour
{
	public GameObject success;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnCollisionEnter(Collision other)
	{
		// Any collision shows the dialog; the camera tagged MainCamera must carry GameDialogs.
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
	}
}
