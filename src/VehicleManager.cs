using UnityEngine;
using EVP;

/// <summary>
/// On the object tagged VManager: the level's vehicles.
/// </summary>
public class VehicleManager : MonoBehaviour {
	public GameObject[] vehicles;

	/// <summary>
	/// Switches off every vehicle's controller, so no vehicle is driven.
	/// </summary>
	public void selectoffvehicle(){
		foreach (GameObject vehicle in vehicles) {
			vehicle.GetComponent<VehicleController>().enabled = false;
		}
	}
}
