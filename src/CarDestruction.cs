/*
 * Counts hits this car takes from colliders tagged RobotArms, shows a particle effect on the first
 * hit and destroys the car after enough more. A static counter shared by every instance totals
 * destroyed cars; in level 3 or 4 each frame checks it, and at 210 it swaps the player's robot for
 * the car, shows the success dialog, swaps back and resets the count.
 */
using UnityEngine;
using System.Collections;

public class CarDestruction : MonoBehaviour 
{
	private int Hit;

	/// <summary>
	/// Static, so every car's component adds to one count, which lasts across scene loads until
	/// reset below.
	/// </summary>
	static  int DestroyedCar=0;
		public GameObject  SuccessDialog;
	public GameObject Car;

	public GameObject ParticleSystem;
	public GameObject ParticleSystemTwo;
	#region Start & OntriggerEnter

	void Start ()
	{
		Hit=0;
	}

	void Update() {

	
		if(Application.loadedLevel==3)
		{
			if(DestroyedCar>=210)
			{

				GameObject.Find("char_shadow").GetComponent<ThirdPersonPlayerControl>().RobotPanel.SetActive(false);
				GameObject.Find("char_shadow").GetComponent<ThirdPersonPlayerControl>().Robot.SetActive(false);
				GameObject.Find("char_shadow").GetComponent<ThirdPersonPlayerControl>().Car.SetActive(true);

				GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
				GameObject.Find("char_shadow").GetComponent<ThirdPersonPlayerControl>().Robot.SetActive(true);
				GameObject.Find("char_shadow").GetComponent<ThirdPersonPlayerControl>().Car.SetActive(false);
				DestroyedCar=0;
			}
		}

		if(Application.loadedLevel==4)
		{
			if(DestroyedCar>=210)
			{
				
				GameObject.Find("char_shadow").GetComponent<ThirdPersonPlayerControl>().RobotPanel.SetActive(false);
				GameObject.Find("char_shadow").GetComponent<ThirdPersonPlayerControl>().Robot.SetActive(false);
				GameObject.Find("char_shadow").GetComponent<ThirdPersonPlayerControl>().Car.SetActive(true);
				
				GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
				GameObject.Find("char_shadow").GetComponent<ThirdPersonPlayerControl>().Robot.SetActive(true);
				GameObject.Find("char_shadow").GetComponent<ThirdPersonPlayerControl>().Car.SetActive(false);
				DestroyedCar=0;
			}
		}



	
	
	}

	
	void OnCollisionEnter (Collision other)
	{
			
				foreach (ContactPoint contact in other.contacts	) {
			if(contact.otherCollider.tag=="RobotArms")
			{
				print ("arms");	
				Destruction ();
				print ("Hit Count:" + Hit);
				// Raised after Destruction runs, and once per RobotArms contact point, so one
				// collision touching at several points counts several hits.
				Hit ++;
			}

		}
		
		}
	


	#endregion

	#region Destruction

	void Destruction ()
	{
		if (Hit <= 0) 
		{
			print ("First Hit");
			ParticleSystem.SetActive (true);
				ParticleSystem.transform.position = Car.transform.position;
			StartCoroutine ("ParticleOne");
		} 

		// Hit counts contacts before the current one, so the 13th arms contact (Hit 12) is the
		// first that destroys the car and raises DestroyedCar.
		if (Hit>=12 && Hit <=18 ) 
		{
				Destroy (Car);
			ParticleSystemTwo.SetActive (true);
			// Destroy takes effect at the end of the frame, so Car still tests true here and the
			// second effect is placed where the car was.
			if (Car)
				ParticleSystemTwo.transform.position = Car.transform.position;
			DestroyedCar++;
		}


	}

	#endregion



	#region CoRoutine
	/// <summary>
	/// Started by name on the first hit; hides the first effect 1.5 seconds later.
	/// </summary>
	IEnumerator ParticleOne ()
	{
	
	yield return new WaitForSeconds (1.5f);
			ParticleSystem.SetActive (false);
	}

	IEnumerator ParticleTwo ()
	{
		
		yield return new WaitForSeconds (3f);
		ParticleSystem.SetActive (false);
	}

	IEnumerator ParticleThree ()
	{
		
		yield return new WaitForSeconds (5f);
		ParticleSystem.SetActive (false);
	}
	#endregion

}
