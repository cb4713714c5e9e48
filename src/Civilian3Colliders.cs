/*
 * Toggles between two civilian objects on trigger entry: a collider named Civilian_Male03 hides
 * Civilian1 and shows Civilian2, while Civilian_Male03-2 switches back to Civilian1.
 */
using UnityEngine;

public class Civilian3Colliders : MonoBehaviour {
    public GameObject Civilian1;
    public GameObject Civilian2;

    // Use this for initialization
    void Start () {
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Civilian_Male03")
        {
            Civilian1.SetActive(false);
            Civilian2.SetActive(true);
        }

        if (other.gameObject.name == "Civilian_Male03-2")
        {
            Civilian2.SetActive(false);
            Civilian1.SetActive(true);
        }
    }
}
