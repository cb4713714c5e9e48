/*
 * When a Player-tagged collider enters this trigger, switches off every car in the five groups,
 * then switches six back on: Car5 slots 15 to 17, Car2 slots 12 and 13, and Car4 slot 8. The name
 * and tag of every entering collider are printed first, whatever its tag.
 */
using UnityEngine;

public class CarActivation8 : MonoBehaviour {

	/// <summary>
	/// These sizes are only defaults, since Unity serializes public arrays and Inspector lengths
	/// replace them; the fixed slots below need Car5 of at least 18, Car2 of 14 and Car4 of 9.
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
		print ("Name:" + other.gameObject.name);
		print ("tag:" + other.gameObject.tag);
	
		if (other.gameObject.tag == "Player")
		{
	
		   print ("playerrrrrrrrrrr");
			
			
			foreach(GameObject car in Car1)
			{
				print ("inn the loop");
				
				try
				{
					// An empty or destroyed slot throws here, and the empty catch skips it so the
					// remaining cars are still hidden.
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
			
			
			// Runs after all five loops, so these slots end up active; each has its own try so one
			// bad slot does not block the others.
			try
			{
				Car5[15].SetActive(true);
			}
			catch{}
			
			
			
			try{
			
				Car2 [13].SetActive (true);
			
			}
						catch{}
		
			try{
			
				Car5 [16].SetActive (true);
			
			}
						catch{}
			
			try
			{
				Car2[12].SetActive(true);
				
				
			}
			catch{}
			
			
			try
			{
				Car5[17].SetActive(true);
				
			}
			catch{}
			
			
			try
			{
				Car4[8].SetActive(true);
				
			}
			catch{}
		
		

		
}
	}



	#endregion

}
