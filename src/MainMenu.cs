/*
 * Drives the main menu: preloads and shows ads, handles the play, store, feedback and exit
 * buttons, and loads the next scene after a fixed wait. Awake requests the banner and the
 * interstitials that Play, Exit, Start and the back key later show. Start configures the other ad
 * SDK only while its initialized flag is false, with this object as network delegate; the delegate
 * callbacks then pass the fetched data, or null on failure, to its init. Play shows a loading
 * indicator and starts delay1, which after 12 seconds sets isBackToMainMenu and loads the
 * following scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GssAdSdk;
/// <summary>
/// Derives from the ad SDK's network delegate base so that NetworkCallSuccess and
/// NetworkCallFailure receive the result of the configuration request.
/// </summary>
public class MainMenu : GSSNetworkHandlerDelegate
{
	public GameObject dialogexit;
	AndroidJavaClass exitClass;
	AndroidJavaObject exitClassObject;
	public GameObject play;
	public GameObject moreapps;
	public GameObject feedback;
	public GameObject exitbt;
	public GameObject miniadicon;
	public GameObject Circlebar;
	public GameObject panel;
	public GameObject loading;
	public Image circleimg;
	public AudioClip buttonSound;
    public static bool isBackToMainMenu;
    bool Exitadd;
    private void Awake()
    {
		MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);
		MoPubAds.loadAd (MoPubAds._interstitialOnExit);
		MoPubAds.loadAd (MoPubAds._interstitialOnSelectionId);
		MoPubAds.loadAd (MoPubAds._VideoOnRewardId);
    }
	public void Play(){
		Circlebar.SetActive (true);
        loading.SetActive(true);
		panel.SetActive (false);
		// FindWithTag returns null when no object carries the "Healthbar" tag, so this line needs
		// that object in the scene.
		GameObject.FindWithTag ("Healthbar").GetComponent<Healthbar> ().enabled = true;
		StartCoroutine ("delay1");
		 
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		MoPubAds.showBanner ();
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
		}
                                                            
	public void MoreApps(){
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Works");
		}
    
	public void FeedBack(){
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
        Application.OpenURL("market://details?id=com.sampleworks.police.robotcar.transformsim");
		}
    
	public void Exit()
    {
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		MoPubAds.showAd (MoPubAds._interstitialOnExit);
		// Exit and ButtonNo switch the same six objects in opposite directions, so a change to one
		// list needs the same change in the other.
		dialogexit.SetActive (true);
		play.SetActive (false);
		moreapps.SetActive (false);
		feedback.SetActive (false);
		exitbt.SetActive (false);
		miniadicon.SetActive (false);
	}

	public void ButtonYes(){
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		Application.Quit();
	}

	public void ButtonNo(){
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		Debug.Log ("quit");
				dialogexit.SetActive (false);
				play.SetActive (true);
				moreapps.SetActive (true);
				feedback.SetActive (true);
				exitbt.SetActive (true);
				miniadicon.SetActive (true);
		}
    
	void Start () {
		if(!TenlogixAds.tenlogixAdsSdk_initialized)
		{
			// Keeps the screen from dimming; set only on the first configuration.
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			
			NetworkHandler _networkHandlerDelegate = new NetworkHandler(this);
			TenlogixAds.setConfig(false,string.Empty,string.Empty,"1",_networkHandlerDelegate,TenlogixAds.ScreenOrientation_Landscape);
		}

		MoPubAds.showBanner ();
		MoPubAds.showAd (MoPubAds._interstitialOnSelectionId);
		Exitadd = false;
        }

    public static bool ads = false;
	void Update ()
	{
        if (Input.GetKeyDown(KeyCode.Escape))
        {
		    GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		    MoPubAds.showAd (MoPubAds._interstitialOnExit);
            // ads is static, so the first back press in the app only shows the interstitial and
            // sets the flag; every later press also opens the exit dialog, even after returning to
            // this menu.
            if (!ads)
            {
                ads = true;
            }
            else
            {
				dialogexit.SetActive (true);
				play.SetActive (false);
				moreapps.SetActive (false);
				feedback.SetActive (false);
				exitbt.SetActive (false);
				miniadicon.SetActive (false);
                ads = true;
            }
        }
	}

	public override void NetworkCallFailure(string errorMsg)
		{
		// Passing null lets the SDK start without fetched data.
		TenlogixAds.init(null);
		}
	
	public override void NetworkCallSuccess(string data)
		{
		TenlogixAds.init(data);
		}
        IEnumerator delay1()
        {
		yield return new WaitForSeconds (12.0f);
		isBackToMainMenu=true;
		Circlebar.SetActive (false);
        loading.SetActive(false);
		circleimg.fillAmount = 0.0f;
		// Depends on build order: loads the scene whose index is one past the current one.
		Application.LoadLevel (Application.loadedLevel+1);
        }
}
