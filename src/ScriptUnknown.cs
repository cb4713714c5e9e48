/*
 * Counts collisions with an object named Sport Coupe and shows Message for ten seconds once the
 * count reaches four.
 */
using UnityEngine;
using System.Collections;

public class ScriptUnknown : MonoBehaviour {

	public GameObject Message;

	private int count = 0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision other){

		if (other.gameObject.name == "Sport Coupe") {
			MessageOfLove ();
			// count is incremented after MessageOfLove reads it, so Message appears on the fifth
			// collision, when the check sees 4.
			count++;
		}
	}

	void MessageOfLove(){
		if (count <= 0) {
			print ("nothing yet");
		}
		if (count == 1) {
			print ("nothing yet");
		}
		if (count == 2) {
			print ("nothing yet");
		}
		if (count == 4) {
			Message.SetActive(true);
			StartCoroutine("Wait");
		}
		}

	IEnumerator Wait(){
		yield return new WaitForSeconds (10);
		Message.SetActive(false);

	}

}
