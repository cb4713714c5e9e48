using UnityEngine;

public class RoofParking : MonoBehaviour {

    public float Movespeed = 1;

    public AudioClip craneSound;


    /// <summary>
    /// This script operates a 3D roof asset that moves up and down through its transform.
    /// The roof rises every frame until its local height reaches Maxheight, and UI buttons can lift
    /// or lower it.
    /// </summary>

    public float Maxheight;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
        //Raise the roof every frame below Maxheight and keep the crane sound playing.
        if (transform.localPosition.y < Maxheight)
            transform.Translate(new Vector3(0, Time.deltaTime * Movespeed, 0));
        // Needs an AudioSource on this object. Restarting it whenever it stops keeps the crane
        // sound continuous.
        AudioSource source = GetComponent<AudioSource>();
        if (!source.isPlaying)
        {
            source.Play();
        }
	}

    //Delegate for UI button - Button Press
    public void UPLIFT1()
    {
        // Each call moves by one frame's step, about 0.0167 units at 60 fps with Movespeed 1.
        // Press and release both raise the roof.
        transform.Translate(new Vector3(0, Time.deltaTime * Movespeed, 0));
    }

    //Delegate for UI Button- Button Release
    public void UPLIFT1Release()
    {
        transform.Translate(new Vector3(0, Time.deltaTime * Movespeed, 0));
    }

    //Delegate for lowering the roof
    public void DOWNLIFT()
    {
        transform.Translate(new Vector3(0, -Time.deltaTime * Movespeed, 0));
    }


}
