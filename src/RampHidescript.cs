/*
 * Any collider entering this trigger hides both ramps, and a coroutine shows them again five
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class RampHidescript : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public GameObject Ramp1;
    public GameObject Ramp2;                

    void OnTriggerEnter(Collider collider)
    {
        Ramp1.SetActive(false);
        Ramp2.SetActive(false);

        // Entering again within five seconds starts another coroutine, but the first one still
        // restores the ramps five seconds after the first entry.
        StartCoroutine("delay10seconds");
    }

    IEnumerator delay10seconds()
    {

        yield return new WaitForSeconds(5f);

        Ramp1.SetActive(true);
        Ramp2.SetActive(true);
    } 
}
