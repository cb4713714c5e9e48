using UnityEngine;

public class Fires : MonoBehaviour {
    public GameObject Explosion;
    public AudioClip ExplosionClip;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Any collision sets it off. Each new hit replays the clip, which needs an AudioSource on this
    /// object.
    /// </summary>
    void OnCollisionEnter(Collision car)
    {
        Explosion.SetActive(true);
        GetComponent<AudioSource>().PlayOneShot(ExplosionClip);
    }
}
