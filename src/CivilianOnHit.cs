/*
 * Reacts to salesman models entering this trigger. Each of the four salesman names hides its
 * matching civilian object and asks the main camera's GameDialogs to show its UI, after Start has
 * cleared that UI once.
 */
using UnityEngine;
using EVP;

public class CivilianOnHit : MonoBehaviour {
	public GameObject civilian1;
	public GameObject civilian2;
	public GameObject civilian3;
	public GameObject civilian4;
	public GameObject gameControls;
    public GameObject Enterbutton;
	// Use this for initialization
	void Start () {
		// The empty catch lets the scene start even when no MainCamera-tagged object or
		// GameDialogs component is found.
		try{
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ClearUI();
		}catch{
		}
	}

	// Update is called once per frame
	void Update () {


	}

    void OnTriggerEnter(Collider col)
    {
		print("sss"+transform.gameObject.name);
		print ("collider name222:" + col.gameObject.name);
		print ("civilian1 is trigger");
        if (col.gameObject.name == "Model_M_Salesman1")
        {
            // Only the first salesman also hides the Enterbutton object; the other three leave it
            // as it is.
            Enterbutton.SetActive(false);
            print ("salesman1 is entered");
			civilian1.SetActive(false);
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ShowUI();
        }
        if (col.gameObject.name == "Model_M_Salesman2")
        {
			
			print ("salesman2 is entered");
			civilian2.SetActive(false);
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ShowUI();
		}
        if (col.gameObject.name == "Model_M_Salesman3")
        {
			print ("salesman3 is entered");
			civilian3.SetActive(false);
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ShowUI();
		}
        if (col.gameObject.name == "Model_M_Salesman4")
        {
			print ("salesman3 is entered");
			civilian4.SetActive(false);
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ShowUI();
		}
    }
}
