/*
 * Checks a shared static kill count every frame against a per-scene target, which is the scene
 * index minus 2 for scenes 3 to 8 (scene 3 needs 1, scene 8 needs 6). On a match it resets the
 * count and starts delay1. Eight seconds later delay1 shows an interstitial ad, swaps the
 * char_shadow player's Robot and Car objects around the success dialog, and resets the count
 * again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Destroycounter : MonoBehaviour {

    public static int count = 0; 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        print("Destroy enemy" + count);
        

        if (Application.loadedLevel == 3 && count == 1 )
        {
            // Resetting before starting delay1 stops the same check from matching on the next
            // frame and starting a second coroutine.
            count = 0;
            StartCoroutine("delay1");
        }

        if (Application.loadedLevel == 4 && count == 2 )
        {
            count = 0;
            StartCoroutine("delay1");
        }

        if (Application.loadedLevel == 5 && count == 3)
        {
            count = 0;
            StartCoroutine("delay1");
        }

        if (Application.loadedLevel == 6 && count == 4)
        {
            count = 0;
            StartCoroutine("delay1");
        }

        if (Application.loadedLevel == 7 && count == 5)
        {
            count = 0;
            StartCoroutine("delay1");
        }

        if (Application.loadedLevel == 8 && count == 6)
        {
            count = 0;
            StartCoroutine("delay1");
        }
        
            }


    IEnumerator delay1()
    {
        
        yield return new WaitForSeconds(8);
        MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
        GameObject.Find("char_shadow").GetComponent < ThirdPersonPlayerControl >().RobotPanel.SetActive(false);
            GameObject.Find("char_shadow").GetComponent < ThirdPersonPlayerControl > ().Robot.SetActive(false);
            GameObject.Find("char_shadow").GetComponent < ThirdPersonPlayerControl > ().Car.SetActive(true);

        // Dia_Success runs while Car is active and Robot inactive; both are swapped back right
        // after the call.
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
        GameObject.Find("char_shadow").GetComponent<ThirdPersonPlayerControl>().Robot.SetActive(true);
            GameObject.Find("char_shadow").GetComponent < ThirdPersonPlayerControl > ().Car.SetActive(false);


        count = 0;
        print("Destroy Enemy=" + count);
    
    }

    

}
