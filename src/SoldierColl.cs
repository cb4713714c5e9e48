/*
 * When this object's trigger collider meets one of six bridge objects, matched by exact name, the
 * matching carried soldier is hidden and its counterpart on the truck is shown. The checks are
 * separate ifs, so every name is tested on each entry, and touching the same bridge again repeats
 * the swap and the log line. Only the sixth bridge also turns on the four direction objects.
 */
using UnityEngine;


public class SoldierColl : MonoBehaviour
{

    /// <summary>
    /// Truck soldier n is shown at the same time as carried soldier n is hidden, for the n-th
    /// bridge name tested in OnTriggerEnter.
    /// </summary>
    public GameObject SoldierOnTruck;
    public GameObject Soldier2OnTruck;
    public GameObject Soldier3OnTruck;
    public GameObject Soldier4OnTruck;
    public GameObject Soldier5OnTruck;
    public GameObject Soldier6OnTruck;

    public GameObject carriedSoldier;
    public GameObject carriedSoldier2;
    public GameObject carriedSoldier3;
    public GameObject carriedSoldier4;
    public GameObject carriedSoldier5;
    public GameObject carriedSoldier6;

    /// <summary>
    /// These four objects are shown only by the sixth bridge.
    /// </summary>
    public GameObject Up;
    public GameObject Down;
    public GameObject Left;
    public GameObject Right;




    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Bridge White")
        {
            print("First Soldier");
            SoldierOnTruck.SetActive(true);
            carriedSoldier.SetActive(false);
            
        }

        if (other.gameObject.name == "Bridge Black")
        {
            print("second Soldier");
            Soldier2OnTruck.SetActive(true);
            carriedSoldier2.SetActive(false);
        }

        if (other.gameObject.name == "Bridge White 2")
        {
            print("Third Soldier");
            Soldier3OnTruck.SetActive(true);
            carriedSoldier3.SetActive(false);
        }

        if (other.gameObject.name == "Bridge Black 2")
        {
            print("Fourth Soldier");
            Soldier4OnTruck.SetActive(true);
            carriedSoldier4.SetActive(false);
        }

        if (other.gameObject.name == "Bridge White 3")
        {
            print("Fifth Soldier");
            Soldier5OnTruck.SetActive(true);
            carriedSoldier5.SetActive(false);
        }

        if (other.gameObject.name == "Bridge Black 3")
        {
            print("Sixth Soldier");
            Soldier6OnTruck.SetActive(true);
            carriedSoldier6.SetActive(false);
            Up.SetActive(true);
            Down.SetActive(true);
            Left.SetActive(true);
            Right.SetActive(true);
            
        }
    }
}
