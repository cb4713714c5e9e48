/*
 * Swaps which of two salesman objects is active, depending on which salesman model, matched by
 * exact GameObject name, enters this trigger.
 */
using UnityEngine;

public class SalesmanCollider : MonoBehaviour {

    public GameObject Saleman1;
    public GameObject Saleman2;


	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerEnter(Collider other)
    {

        // Names are compared exactly, so an instantiated copy carrying the (Clone) suffix does not
        // match.
        if (other.gameObject.name == "Model_M_Salesman")
        {
            Saleman1.SetActive(false);
            Saleman2.SetActive(true);
        }
        if (other.gameObject.name == "Model_M_Salesman2")
        {
            Saleman2.SetActive(false);
            Saleman1.SetActive(true);
        }


    }
	
}
