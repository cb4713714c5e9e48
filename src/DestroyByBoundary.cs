/*
 * Destroys every object whose collider leaves this trigger volume.
 */
using UnityEngine;

public class DestroyByBoundary : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
    }

    void OnTriggerExit(Collider other)
    {
        Destroy(other.gameObject);

    }

}
