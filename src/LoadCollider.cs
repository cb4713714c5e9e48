/*
 * When an object named "Bridge Black" enters, shows BridgeOnHead and hides BridgeOnGround; every
 * entering name is printed.
 */
using UnityEngine;

public class LoadCollider : MonoBehaviour {

	public GameObject BridgeOnHead;
	public GameObject BridgeOnGround;

	void OnTriggerEnter(Collider other){
		print ("name:" + other.gameObject.name);

		//Bridge Black

		if (other.gameObject.name == "Bridge Black") {
			print ("cba");
			BridgeOnHead.SetActive (true);
			BridgeOnGround.SetActive (false);
		}



	}
}
