/*
 * Spawns the explosion prefab at the first contact point of any collision, then destroys this
 * object and, two seconds later, the spawned copy.
 */
using UnityEngine;

public class BulletDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

    public GameObject explosion; 


    void OnCollisionEnter(Collision collision)
    {

        print("Player col name=" + collision.gameObject.name);
        print("player tag=" + collision.gameObject.tag);

            ContactPoint contact = collision.contacts[0];
                // Rotating Vector3.up onto the contact normal aligns the explosion's up axis with
                // the surface normal at the hit point.
                Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);

                GameObject cloneexplo = Instantiate(explosion, contact.point, rotation) as GameObject;

                Destroy(this.gameObject);
                Destroy(cloneexplo, 2);

    }
}
