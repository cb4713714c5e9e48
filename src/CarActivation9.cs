/*
 * Switches off every car in the five Inspector-assigned groups when a Player-tagged collider
 * enters this trigger, then switches Car2 slot 3 back on; each call sits in its own try so empty
 * or destroyed slots are skipped.
 */
using UnityEngine;

public class CarActivation9 : MonoBehaviour {

	/// <summary>
	/// These sizes are defaults that Inspector values replace; Car2 needs at least four entries for
	/// the slot re-enabled below.
	/// </summary>
	public GameObject[] Car1= new GameObject[8];
	public GameObject[] Car2= new GameObject[14];
	public GameObject[] Car3= new GameObject[6];
	public GameObject[] Car4= new GameObject[9];
	public GameObject[] Car5= new GameObject[18];
	#region Start & Update & OntriggerEnter

	void Start ()
	{
	
	
	}
	

	void Update ()
	{
	
	
	}



	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			
			print ("playerrrrrrrrrrr");
			

			foreach(GameObject car in Car1)
			{
				print ("inn the loop");
				
				try
				{
					car.SetActive(false);
					
				}
				catch{}
			}
			
			foreach(GameObject car in Car2)
			{
				try
				{
					car.SetActive(false);
					
				}
				catch{}
			}
			
			foreach(GameObject car in Car3)
			{
				try
				{
					car.SetActive(false);
					
				}
				catch{}
			}
			
			
			foreach(GameObject car in Car4)
			{
				try
				{
					car.SetActive(false);
					
				}
				catch{}
			}
			
			foreach(GameObject car in Car5)
			{
				try
				{
					car.SetActive(false);
					
				}
				catch{}
			}
			

			try
			{
				Car2[3].SetActive(true);



			}
			catch{}



			

			
			
		}
	}



	#endregion

}
