// The start: does the engine's part for the game's first scene, the main menu, on the engine
// stand-in, then presses Play as the button would.
using System;
using UnityEngine;
using UnityEngine.UI;

class Program
{
	static void Main()
	{
		// Loading a scene clears every object, so it must come before the menu's objects are made;
		// afterwards loadedLevel reads 1.
		Application.LoadLevel(1);

		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<AudioSource>();
		GameObject circlebar = new GameObject("Circlebar");
		circlebar.tag = "Healthbar";
		Image circle = circlebar.AddComponent<Image>();
		Healthbar healthbar = circlebar.AddComponent<Healthbar>();
		healthbar.circularSilder = circle;
		healthbar.time = 12f;
		healthbar.enabled = false;
		circlebar.SetActive(false);

		MainMenu menu = camera.AddComponent<MainMenu>();
		menu.buttonSound = new AudioClip { name = "button" };
		menu.dialogexit = new GameObject("DialogExit");
		menu.dialogexit.SetActive(false);
		menu.play = new GameObject("Play");
		menu.moreapps = new GameObject("MoreApps");
		menu.feedback = new GameObject("Feedback");
		menu.exitbt = new GameObject("Exit");
		menu.miniadicon = new GameObject("MiniAdIcon");
		menu.panel = new GameObject("Panel");
		menu.loading = new GameObject("Loading");
		menu.loading.SetActive(false);
		menu.Circlebar = circlebar;
		menu.circleimg = circle;

		// One frame first, so Start runs on the enabled behaviours of active objects before Play;
		// Awake already ran as each was added to an active object.
		Engine.Step();
		Console.WriteLine("-- Play pressed");
		menu.Play();
		// Each Run(6f) is Math.Round(6 / 0.02) = 300 frames; the two runs make 12 s at timeScale
		// 1, the healthbar.time set above.
		Engine.Run(6f);
		Console.WriteLine("-- Loading circle after 6 s: " + circle.fillAmount.ToString("F2"));
		Engine.Run(6f);
		Console.WriteLine("-- Scene loaded: " + Application.loadedLevel);
	}
}
