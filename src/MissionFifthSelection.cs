/*
 * Level-select screen for four levels whose unlock count is saved under "enemy1". Start clamps
 * that value into 1..4 and copies it to levelOpen, and Update unlocks that many entries of
 * levelsContent each frame. Level buttons show the loading object and load their scene by name;
 * back goes to scene index 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionFifthSelection : MonoBehaviour
{
	public GameObject loading;
	public AudioClip buttonSound;

	private void Awake()
	{
		GoogleAnalytics.instance.SendlogForView (GameAnalytics_Views.W05);

	}

	public int levelOpen;
	public GameObject[] levelsContent;

	// Use this for initialization
	void Start ()
	{
		Debug.Log("Open enemy1 Level: " + PlayerPrefs.GetInt("enemy1"));
		// Values of 0 or less become 1 and values of 5 or more become 4, so the first level is
		// always open and levelsContent needs at least four entries.
		if(PlayerPrefs.GetInt("enemy1") <= 0)
		{
			PlayerPrefs.SetInt("enemy1", 1);
		}
		if(PlayerPrefs.GetInt("enemy1") >= 5)
		{
			PlayerPrefs.SetInt("enemy1", 4);
		}
		levelOpen = PlayerPrefs.GetInt("enemy1");
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Runs every frame, making the first levelOpen buttons interactable and hiding each one's
		// first child.
		for (int i = 0; i < levelOpen; i++) 
		{
			levelsContent[i].transform.GetComponent<Button>().interactable = true;
			levelsContent[i].transform.GetChild (0).gameObject.SetActive (false);
		}

		if (Input.GetKeyUp(KeyCode.Escape))
		{
			GetComponent<AudioSource>().PlayOneShot(buttonSound);

			// The back key acts only on Android and loads scene index 1, not the index 2 used by
			// OnBtnBack.
			if(Application.platform == RuntimePlatform.Android){

				Application.LoadLevel(1);
			}
		}

	}

	public void OnBtnBack()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
        Application.LoadLevel(2);
	}

	public void OnBtnLevel1()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
		OnLoading ();
		Application.LoadLevel ("Enemies1");
	}

	public void OnBtnLevel2()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
		OnLoading ();
		Application.LoadLevel ("Enemies2");
	}

	public void OnBtnLevel3()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
		OnLoading ();
		Application.LoadLevel ("Enemies3");
	}

	public void OnBtnLevel4()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
		OnLoading ();
		Application.LoadLevel ("Enemies4");
	}

	public void OnLoading()
	{
		loading.gameObject.SetActive (true);
	}
}
