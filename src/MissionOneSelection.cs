/*
 * Drives a screen whose four buttons pick a player index and then open the LevelSelection scene.
 * Start clamps the saved PlayerPrefs value "MissionOpen" into 1–9 and copies it to the static
 * MissionOpen, which Update uses every frame to unlock that many entries of levelsContent. Buttons
 * 2 to 4 store their index in PlayerPrefs and in SelectedPlayer, then load at once. Button 1 shows
 * a progress bar and enables the Healthbar component, and the delay1 coroutine stores index 0 and
 * loads the scene later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.Xml.Serialization;
using UnityEngine.UI;

public class MissionOneSelection : MonoBehaviour
{
	
	/// <summary>
	/// For loading after button
	/// </summary>
	public GameObject loading;
	
	public AudioClip buttonSound;
	
    public GameObject Circlebar;
    public GameObject panel;
    public GameObject loading1;

    public Image circleimg;

    public int levelOpen;
    public GameObject[] GOList;

    /// <summary>
    /// Being static, the chosen index stays readable from other scripts after this object is
    /// destroyed; PlayerPrefs keeps the same value across sessions.
    /// </summary>
    public static int SelectedPlayer = 0;
    public GameObject[] levelsContent;
	public static int MissionOpen;

	/// <summary>
	/// Awake
	/// </summary>
	void Awake ()
	{
		
	}

	/// <summary>
	/// Start
	/// </summary>
	void Start ()
	{
		
        MissionOpen = 1;
        
        Debug.Log ("Open Tanks1 Level: " + PlayerPrefs.GetInt ("Tank1"));
        

		// A missing key reads as 0 and becomes 1; a stored 12 is rewritten to 9 by the next check.
		if (PlayerPrefs.GetInt ("MissionOpen") <= 1) {
			PlayerPrefs.SetInt ("MissionOpen", 1);
		}
		if(PlayerPrefs.GetInt("MissionOpen")>= 9)
		{
			PlayerPrefs.SetInt ("MissionOpen", 9);
		}
        MissionOpen = PlayerPrefs.GetInt ("MissionOpen");

    }
    
	public void Update ()
	{
			
		for (int i = 0; i < MissionOpen; i=i+1){
			
			levelsContent[i].transform.GetComponent<Button>().interactable=true;
			levelsContent [i].transform.GetChild (0).gameObject.SetActive (false);
		} 
	    if(Input.GetKeyUp(KeyCode.Escape)){
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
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
		// Goes to the scene one build index before the current one, unlike the fixed index 1 used
		// for Escape.
		Application.LoadLevel(Application.loadedLevel-1);
	}

	
	/// <summary>
	/// Loading 1
	/// </summary>
	public void OnBtnLevel1 ()
	{
        Circlebar.SetActive(true);
        loading1.SetActive(true);
        // FindWithTag returns null when no active object has the tag, so this line throws unless
        // such an object with a Healthbar component is present.
        GameObject.FindWithTag("Healthbar").GetComponent<Healthbar>().enabled = true;
        // The scene change happens 12 seconds later inside delay1, not here.
        StartCoroutine("delay1");
	}

	/// <summary>
	/// Loading 2
	/// </summary>
	public void OnBtnLevel2 ()
	{
		OnLoading ();
		PlayerPrefs.SetInt("SelectedPlayer", 1);
		SelectedPlayer = 1;
         SceneManager.LoadScene("LevelSelection");
    }

	/// <summary>
	/// Loading 3
	/// </summary>
	public void OnBtnLevel3 ()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
		OnLoading ();
        PlayerPrefs.SetInt("SelectedPlayer", 2);
        SelectedPlayer = 2;
        SceneManager.LoadScene("LevelSelection");
    }

	/// <summary>
	/// Loading 4
	/// </summary>
	public void OnBtnLevel4 ()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
		OnLoading ();
        PlayerPrefs.SetInt("SelectedPlayer", 3);
        SelectedPlayer = 3;
        SceneManager.LoadScene("LevelSelection");
    }

	/// <summary>
	/// For loading after button pressed
	/// </summary>
	public void OnLoading ()
	{
		loading.gameObject.SetActive (true);
	}

	IEnumerator delay1()
    {
        // WaitForSeconds counts scaled time, so with Time.timeScale at 0 the coroutine never
        // resumes and the scene never loads.
        yield return new WaitForSeconds(12.0f);
        PlayerPrefs.SetInt("SelectedPlayer", 0);
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        SelectedPlayer = 0;
        Circlebar.SetActive(false);
        loading1.SetActive(false);
        circleimg.fillAmount = 0;
        SceneManager.LoadScene("LevelSelection");
    }
}
