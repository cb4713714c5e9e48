/*
 * Drives a selection screen for four levels and calls GoogleAnalytics.instance.SendlogForView when
 * the object wakes. Start reads the saved unlock count from the PlayerPrefs key "Truck1", clamps
 * it into 1–4 and keeps it in levelOpen, and Update unlocks that many entries of levelsContent
 * every frame. Level buttons play the click sound, show the loading object and load the scenes
 * "Truck1" to "Truck4" by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MissionTwoSelection : MonoBehaviour
{
	
	/// <summary>
	/// For loading after button
	/// </summary>
	public GameObject loading;
	
	public AudioClip buttonSound;

	public int levelOpen;
	public GameObject[] levelsContent;

	/// <summary>
	/// Awake
	/// </summary>
	void Awake ()
	{
		GoogleAnalytics.instance.SendlogForView (GameAnalytics_Views.jet);
	}

	/// <summary>
	/// Start
	/// </summary>
	void Start ()
	{

		Debug.Log ("Open Truck1 Level: " + PlayerPrefs.GetInt ("Truck1"));


		// A missing key reads as 0 and becomes 1; a stored 6 is rewritten to 4 by the next check.
		if (PlayerPrefs.GetInt ("Truck1") <= 0) {
			PlayerPrefs.SetInt ("Truck1", 1);
		}
		if(PlayerPrefs.GetInt("Truck1")>= 5)
		{
			PlayerPrefs.SetInt ("Truck1", 4);
		}
		levelOpen = PlayerPrefs.GetInt ("Truck1");


	}

	void Update ()
	{

		// With levelOpen 2, entries 0 and 1 become interactable and lose their first child;
		// levelsContent needs at least levelOpen entries.
		for (int i = 0; i < levelOpen; i=i+1){
			
			levelsContent[i].transform.GetComponent<Button>().interactable=true;
			levelsContent [i].transform.GetChild (0).gameObject.SetActive (false);
		} 
		if(Input.GetKeyUp(KeyCode.Escape)){
			GetComponent<AudioSource>().PlayOneShot(buttonSound);
			// The click sound plays on every platform, but the scene only changes on Android.
			if(Application.platform == RuntimePlatform.Android)
				Application.LoadLevel(1);
		}
	}

	/// <summary>
	/// Back button
	/// </summary>
	public void OnBtnBack ()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
		// Always loads build index 2, whatever scene is current.
		Application.LoadLevel(2);
	}

	
	/// <summary>
	/// Loading 1
	/// </summary>
	public void OnBtnLevel1 ()
	{



		GetComponent<AudioSource>().PlayOneShot(buttonSound);

		OnLoading();
		Application.LoadLevel("Truck1");

	}

	/// <summary>
	/// Loading 2
	/// </summary>
	public void OnBtnLevel2 ()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
		OnLoading();
		Application.LoadLevel("Truck2");
	}

	/// <summary>
	/// Loading 3
	/// </summary>
	public void OnBtnLevel3 ()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
		OnLoading();
		Application.LoadLevel("Truck3");
	}

	/// <summary>
	/// Loading 4
	/// </summary>
	public void OnBtnLevel4 ()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
		OnLoading();
		Application.LoadLevel("Truck4");
	}

	/// <summary>
	/// For loading after button pressed
	/// </summary>
	public void OnLoading ()
	{
		loading.gameObject.SetActive (true);
	}
}
