/*
 * Swaps each carried fence for its truck copy when an object named FenceOnHead1, FenceOnHead2 or
 * FenceOnHead3 enters this trigger, and the third also enables the four direction objects.
 */
using UnityEngine;

public class FenceColl : MonoBehaviour {

	public GameObject FenceOnTruck;
	public GameObject Fence2OnTruck;
	public GameObject Fence3OnTruck;

	public GameObject carriedFence;
	public GameObject carriedFence2;
	public GameObject carriedFence3;

	public GameObject Up;
	public GameObject Down;
	public GameObject Left;
	public GameObject Right;

	 void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "FenceOnHead1") {
			print ("First Fence");
			FenceOnTruck.SetActive(true);
			carriedFence.SetActive(false);
		}
		if (other.gameObject.name == "FenceOnHead2") {
			print ("second Fence came");
			Fence2OnTruck.SetActive(true);
			carriedFence2.SetActive(false);
		}
		if (other.gameObject.name == "FenceOnHead3") {
			print ("Third bridge came");
			Fence3OnTruck.SetActive(true);
			carriedFence3.SetActive(false);
			
			// Only the third fence enables these, whether or not the first two were delivered.
			Up.SetActive(true);
			Down.SetActive(true);
			Left.SetActive(true);
			Right.SetActive(true);
		}
	}
}
