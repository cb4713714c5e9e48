/*
 * Any object entering this trigger switches the lifts off and returns control to driving. Arrows
 * appear, and RoofParking is disabled on each lift found by tag. Some lifts also show a lift-down
 * object. Then the up buttons hide, and the main camera goes back to smooth follow and shows the
 * game UI.
 */
using UnityEngine;
using EVP;

public class SwitchoffLift : MonoBehaviour {

    public GameObject Upbutton;
    public GameObject Upbutton2;
    public GameObject Arrow1; 
    public GameObject Arrow2;
    public GameObject Arrow3;
    public GameObject Arrow4;

    public GameObject LiftDown1;
    public GameObject LiftDown4;

    // Use this for initialization
    void Start ()
    {
        
    }

    // Update is called once per frame
    void Update ()
    {

	}

    void OnTriggerEnter(Collider col)
    {
        print("col name is: " + col.gameObject.name);
        // Each step has its own try with an empty catch, so an unassigned field or a tag with no
        // object (FindWithTag returns null) skips only that step.
        try
        {
        Arrow1.SetActive(true);
        } catch{}
        try
        {
            Arrow2.SetActive(true);
        }
        catch { }
        try
        {
            Arrow3.SetActive(true);
        }
        catch { }
        try
        {
            Arrow4.SetActive(true);
        }
        catch { }
        // If this lift has no AudioSource, the exception also skips disabling RoofParking and
        // showing LiftDown1.
        try
        {
            GameObject.FindWithTag("Lift1UP").GetComponent<AudioSource>().enabled = false;
            GameObject.FindWithTag("Lift1UP").GetComponent<RoofParking>().enabled = false;
           
            LiftDown1.SetActive(true);
        }
        
        catch
        {
            
        }

        // LiftDown1 is shown for all three Lift1 tags; setting it active when it is already active
        // changes nothing.
        try
        {
            GameObject.FindWithTag("Lift1_2UP").GetComponent<RoofParking>().enabled = false;
            LiftDown1.SetActive(true);
        }
        catch { }

        try
        {
            GameObject.FindWithTag("Lift1_3UP").GetComponent<RoofParking>().enabled = false;
            LiftDown1.SetActive(true);
        }
        catch { }
        try
        {
           

            GameObject.FindWithTag("Lift2_1UP").GetComponent<RoofParking>().enabled = false;
        }
        catch
        {
          
        }
        try
        {
            GameObject.FindWithTag("Lift2_2UP").GetComponent<RoofParking>().enabled = false;
        }
        catch 
        {
          
        }
        try
        {
            GameObject.FindWithTag("Lift2_3UP").GetComponent<RoofParking>().enabled = false;
        }
        catch
        {
            
        }
        try
        {

            GameObject.FindWithTag("Lift3UP").GetComponent<RoofParking>().enabled = false;
        }
        catch 
        {
           
        }
        // Only this lift shows LiftDown4.
        try
        {
            GameObject.FindWithTag("Lift4_1UP").GetComponent<RoofParking>().enabled = false;
            LiftDown4.SetActive(true);
        }
        catch
        { 
            
        }
        try
        {
            GameObject.FindWithTag("Lift5_1UP").GetComponent<RoofParking>().enabled = false;
        }
        catch
        { 
            
        }
        try
        {
            GameObject.FindWithTag("Lift6_1UP").GetComponent<RoofParking>().enabled = false;
        }
        catch
        {
          
        }

        // These lines run outside any try, so a missing reference here stops the remaining lines,
        // including the camera reset.
        Upbutton.SetActive(false);
        Upbutton2.SetActive(false);
        // Each line looks the camera up again by tag; the mode switch and the cleared fixed
        // position come before ShowUI is called.
        GameObject.FindWithTag("MainCamera").GetComponent<VehicleCameraController>().mode = VehicleCameraController.Mode.SmoothFollow;
        GameObject.FindWithTag("MainCamera").GetComponent<VehicleCameraController>().targetFixedPosition = null;
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ShowUI();

    }
}
