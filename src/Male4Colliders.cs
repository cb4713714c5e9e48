/*
 * Swaps two character objects by exact entering name: Civilian40 shows Male2 and hides Male1, and
 * Civilian4 does the reverse.
 */
using UnityEngine;

public class Male4Colliders : MonoBehaviour {
	public GameObject Male1;
	public GameObject Male2;
	// Use this for initialization
	void Start () {
	
	}


	void OnTriggerEnter(Collider other){
		
		if (other.gameObject.name == "Civilian40") {
			Male1.SetActive (false);
			Male2.SetActive (true);
		}
		
		if (other.gameObject.name == "Civilian4") {
			Male2.SetActive (false);
			Male1.SetActive (true);
		}
		
		
		
	}

}
