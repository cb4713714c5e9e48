using UnityEngine;

public class ColissionExit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Logs the start and end of each collision with both object names; it changes no game state.
    /// </summary>
    void OnCollisionEnter(Collision collisionInfo)
    {
        print("b");
        print(this.gameObject.name + " and " + collisionInfo.collider.name);
    }

    void OnCollisionExit(Collision collisionInfo)
    {
        print("a");
        print(this.gameObject.name + " and " + collisionInfo.collider.name + " are no longer colliding");
    }

}
