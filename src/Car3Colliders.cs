using UnityEngine;

public class car3Colliders : MonoBehaviour {

	/// <summary>
	/// Car1 through Car13 form a ring that the trigger below walks one step at a time, each step
	/// showing the next object and hiding the current one.
	/// </summary>
	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	public GameObject Car5;
	public GameObject Car6;
	public GameObject Car7;
	public GameObject Car8;
	public GameObject Car9;
	public GameObject Car10;
	public GameObject Car11;
	public GameObject Car12;
	public GameObject Car13;

	void Start () {
	
	}
	
	void Update () {
	}
	/// <summary>
	/// Runs when another collider enters this trigger. The entering object's name picks the step,
	/// so a name not listed here changes nothing. Exact string comparison means at most one branch
	/// matches.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{


		// Example: "Car3" shows Car2 and hides Car1; "Car3-1" then shows Car3 and hides Car2. In
		// general, "Car3-n" moves from Car(n+1) to Car(n+2).
		if (other.gameObject.name == "Car3")
		{
			Car2.SetActive(true);
			Car1.SetActive(false);
		}

		if (other.gameObject.name == "Car3-1")
		{
			Car3.SetActive(true);
			Car2.SetActive(false);
		}
		if (other.gameObject.name == "Car3-2")
		{
			Car4.SetActive(true);
			Car3.SetActive(false);
		}
		if (other.gameObject.name == "Car3-3")
		{
			Car5.SetActive(true);
			Car4.SetActive(false);
		}
		if (other.gameObject.name == "Car3-4")
		{
			Car6.SetActive(true);
			Car5.SetActive(false);
		}
		if (other.gameObject.name == "Car3-5")
		{
			Car7.SetActive(true);
			Car6.SetActive(false);
		}

		if (other.gameObject.name == "Car3-6")
		{
			Car8.SetActive(true);
			Car7.SetActive(false);
		}
		if (other.gameObject.name == "Car3-7")
		{
			Car9.SetActive(true);
			Car8.SetActive(false);
		}
		if (other.gameObject.name == "Car3-8")
		{
			Car10.SetActive(true);
			Car9.SetActive(false);
		}
		if (other.gameObject.name == "Car3-9")
		{
			Car11.SetActive(true);
			Car10.SetActive(false);
		}
		if (other.gameObject.name == "Car3-10")
		{
			Car12.SetActive(true);
			Car11.SetActive(false);
		}
		if (other.gameObject.name == "Car3-11")
		{
			Car13.SetActive(true);
			Car12.SetActive(false);
		}

		// The last name wraps the ring back to Car1.
		if (other.gameObject.name == "Car3-12")
		{
			Car1.SetActive(true);
			Car13.SetActive(false);
		}
	}		
}
