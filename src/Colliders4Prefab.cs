/*
 * Cycles six independent groups of scene objects through their stages, one stage visible at a
 * time, whenever a collider with a matching name enters this object's trigger. Each group is a
 * ring: a match shows the group's next object and hides the current one, and the last stage wraps
 * back to the first. Groups 4.2 to 4.5 have four stages and groups 4.6 and 4.7 have five. The
 * Inspector-assigned fields are the only state, and nothing runs outside OnTriggerEnter.
 */
using UnityEngine;

public class Colliders4Prefab : MonoBehaviour
{
	/// <summary>
	/// Fields are read only through the trigger handler. Any field left unassigned throws a
	/// NullReferenceException when its branch matches.
	/// </summary>
	public GameObject Car421;
	public GameObject Car422;
	public GameObject Car423;
	public GameObject Car424;
	public GameObject Car431;
	public GameObject Car432;
	public GameObject Car433;
	public GameObject Car434;
	public GameObject Car441;
	public GameObject Car442;
	public GameObject Car443;
	public GameObject Car444;
	public GameObject Car451;
	public GameObject Car452;
	public GameObject Car453;
	public GameObject Car454;
	public GameObject Car461;
	public GameObject Car462;
	public GameObject Car463;
	public GameObject Car464;
	public GameObject Car465;
	public GameObject Car471;
	public GameObject Car472;
	public GameObject Car473;
	public GameObject Car474;
	public GameObject Car475;

	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	
	/// <summary>
	/// Every check is a separate if, so all names are tested on each entry. Names are compared
	/// exactly and are case-sensitive, and a name with no match changes nothing.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		// For example, "Car4.2" shows Car422 and hides Car421, and "Car4.2-1" then moves to
		// Car423. Each branch activates before it deactivates.
		if (other.gameObject.name == "Car4.2")
		{
			Car422.SetActive(true);
			Car421.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.2-1")
		{
			Car423.SetActive(true);
			Car422.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.2-2")
		{
			Car424.SetActive(true);
			Car423.SetActive(false);
		}
		
		// The last name of the group closes the ring, returning from Car424 to Car421.
		if (other.gameObject.name == "Car4.2-3")
		{
			Car421.SetActive(true);
			Car424.SetActive(false);
		}
		

		
		
		if (other.gameObject.name == "Car4.3")
		{
			
			Car432.SetActive(true);
			Car431.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.3-1")
		{
			Car433.SetActive(true);
			Car432.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.3-2")
		{
			Car434.SetActive(true);
			Car433.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.3-3")
		{
			Car431.SetActive(true);
			Car434.SetActive(false);
		}

	






		
		
		if (other.gameObject.name == "Car4.4")
		{
			
			Car442.SetActive(true);
			Car441.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.4-1")
		{
			Car443.SetActive(true);
			Car442.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.4-2")
		{
			Car444.SetActive(true);
			Car443.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.4-3")
		{
			Car441.SetActive(true);
			Car444.SetActive(false);
		}










		
		
		if (other.gameObject.name == "Car4.5")
		{
			
			Car452.SetActive(true);
			Car451.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.5-1")
		{
			Car453.SetActive(true);
			Car452.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.5-2")
		{
			Car454.SetActive(true);
			Car453.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.5-3")
		{
			Car451.SetActive(true);
			Car454.SetActive(false);
		}








		
		if (other.gameObject.name == "Car4.6")
		{
			
			Car462.SetActive(true);
			Car461.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.6-1")
		{
			Car463.SetActive(true);
			Car462.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.6-2")
		{
			Car464.SetActive(true);
			Car463.SetActive(false);
		}
		
		// This group has five stages, so "-3" still moves forward to Car465 instead of wrapping.
		if (other.gameObject.name == "Car4.6-3")
		{
			Car465.SetActive(true);
			Car464.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.6-4")
		{
			Car461.SetActive(true);
			Car465.SetActive(false);
		}






		if (other.gameObject.name == "Car4.7")
		{
			
			Car472.SetActive(true);
			Car471.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.7-1")
		{
			Car473.SetActive(true);
			Car472.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.7-2")
		{
			Car474.SetActive(true);
			Car473.SetActive(false);
		}
		
		if (other.gameObject.name == "Car4.7-3")
		{
			Car475.SetActive(true);
			Car474.SetActive(false);
		}
		
		// The fifth stage wraps back to Car471, just as "Car4.6-4" does for its own group.
		if (other.gameObject.name == "Car4.7-4")
		{
			Car471.SetActive(true);
			Car475.SetActive(false);
		}
		

		

		




	}
	
}
