/*
 * Handles car crashes: a collision with an object tagged hit_car1, hit_car2 or Player pushes this
 * car backward, disables its CharterScript and shows the explosion. Two chained coroutines then
 * add smoke after 1.5 seconds and deactivate both effects and the car two seconds after that.
 */
using UnityEngine;
using System.Collections;

public class Cardestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public GameObject explosion;
    public GameObject explosionsmoke;

    public void OnCollisionEnter(Collision collision)
    {
               
     print("collider nameeeee=" + collision.gameObject.name);
        if (collision.gameObject.tag == "bolt")
        {
            print("collider nameee=" +  collision.gameObject.name);
        }

        if (collision.gameObject.tag == "hit_car1" || collision.gameObject.tag == "hit_car2" || collision.gameObject.tag == "Player")
        {
            gameObject.GetComponent<Rigidbody>().AddForce(-transform.forward * 500000);
            gameObject.GetComponent<CharterScript>().enabled = false; 
            explosion.SetActive(true);
            StartCoroutine("delay5seconds");
        }

    }


    IEnumerator delay5seconds()
    {

        yield return new WaitForSeconds(1.5f);
        explosion.SetActive(true);
        explosionsmoke.SetActive(true);
        // Started only from delay5seconds, so the car disappears about 3.5 seconds after the
        // qualifying hit.
        StartCoroutine("delaycardeactive");

    }

    IEnumerator delaycardeactive()
    {
        yield return new WaitForSeconds(2);
        explosion.SetActive(false);
        explosionsmoke.SetActive(false);
        gameObject.SetActive(false);
    }

}
