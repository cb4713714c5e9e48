using UnityEngine;

public class FinishLine : MonoBehaviour {
	
	public AudioClip clip;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision col)
	{
		// Plays on every collision from any object; needs an AudioSource here.
		GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
