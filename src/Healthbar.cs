using UnityEngine;
using UnityEngine.UI;

public class Healthbar : MonoBehaviour {
    public Image circularSilder;
    public float time;

	// Use this for initialization
	void Start () {
        circularSilder.fillAmount = 0;
	}
	
	// Update is called once per frame
	void Update () {
        // Fills from 0 over time seconds. With time 4, each second adds 0.25.
        circularSilder.fillAmount = circularSilder.fillAmount + (Time.deltaTime / time);
	}


}
