/*
 * When an object named "SecondLoaderW" enters, shows BridgeOnHeadW and hides BridgeOnGround; every
 * entering name is printed.
 */
using UnityEngine;

public class LoadCollider2 : MonoBehaviour {

	public GameObject BridgeOnHeadW;
	public GameObject BridgeOnGround;

	void OnTriggerEnter(Collider other){
		print ("name:" + other.gameObject.name);

		if (other.gameObject.name == "SecondLoaderW") {
			print ("cba");
			BridgeOnHeadW.SetActive (true);
			BridgeOnGround.SetActive (false);
		}



	}
}
