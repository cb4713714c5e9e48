using UnityEngine;

/// <summary>
/// On the main camera: the in-game UI and the end-of-level dialogs.
/// </summary>
public class GameDialogs : MonoBehaviour {
	public GameObject gameUI;
	public GameObject successDialog;
	public GameObject failedDialog;

	public void ClearUI(){
		gameUI.SetActive (false);
	}

	public void ShowUI(){
		gameUI.SetActive (true);
	}

	public void Dia_Success(){
		ClearUI ();
		successDialog.SetActive (true);
	}

	public void Dia_Failed(){
		ClearUI ();
		failedDialog.SetActive (true);
	}

	public void GameResume(){
		failedDialog.SetActive (false);
		ShowUI ();
	}
}
