using UnityEngine;

public class Velocityzero : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider car)
    {
        // Zeroes the velocity of the rigidbody above the entering collider, halting it.
        car.GetComponentInParent<Rigidbody>().velocity = new Vector3(0, 0, 0);
    }
}
