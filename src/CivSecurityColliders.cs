/*
 * Swaps which of two officer objects is active on trigger entry: an object named
 * Security_officer_Male01 shows Officer2 in place of Officer1, and Security_officer_Male02 swaps
 * them back.
 */
using UnityEngine;


public class CivSecurityColliders : MonoBehaviour {
    public GameObject Officer1;
    public GameObject Officer2;
    
    // Use this for initialization
    void Start () {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Security_officer_Male01")
        {
            Officer1.SetActive(false);
            Officer2.SetActive(true);
        }

        if (other.gameObject.name == "Security_officer_Male02")
        {
            Officer2.SetActive(false);
            Officer1.SetActive(true);
        }
    }
}
