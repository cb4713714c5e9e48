/*
 * ShowAD hides the AdStatement object, calls ShowUI on the main camera's GameDialogs, then shows
 * an interstitial with the selection id and a banner.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShowAd : MonoBehaviour {


	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public GameObject AdStatement;

   public void ShowAD()
    {
        AdStatement.SetActive(false);
    
   GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ShowUI();
   MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
        MoPubAds.showBanner();
    }
}
