/*
 * Holds scene references set in the Inspector: a mission dialog, a button object, five camera
 * transforms, and audio clips with a source; Start and Update do nothing.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Start_game : MonoBehaviour {
    public GameObject dialogmission;
    public GameObject animationstopbt; 
    public Transform cam;
    public Transform cam1;
    public Transform cam2;
    public Transform cam3;
    public Transform cam4;
    
    public AudioClip metalsound;
    public AudioSource audio;
    public AudioClip buttonSound;
    
    // Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame
    void Update() 
    {
    }
}
