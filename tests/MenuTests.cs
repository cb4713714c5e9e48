/*
 * Checks the main menu, the loading circle, analytics and the intro sequence. Menu builds scene
 * 1's camera, a hidden loading circle and every object the menu component toggles. Tests then call
 * its button methods or press Escape, and read printed lines for sounds, ads, store links and
 * quitting. The static flags MainMenu.ads and the ad SDK's initialized flag are set before the
 * tests that depend on them.
 */
using GssAdSdk;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	MainMenu menu;
	GameObject circlebar;

	/// <summary>The main menu as scene 1 holds it.</summary>
	MainMenu Menu()
	{
		// Loading scene 1 first makes loadedLevel 1, so Play's load shows up as a change from 1 to
		// 2.
		Application.LoadLevel(1);
		GameObject camera = Obj("Main Camera", "MainCamera");
		camera.AddComponent<AudioSource>();
		circlebar = Obj("Circlebar", "Healthbar");
		Image circle = circlebar.AddComponent<Image>();
		Healthbar healthbar = circlebar.AddComponent<Healthbar>();
		healthbar.circularSilder = circle;
		// The circle's time of 12 matches the delay before Play loads the next scene.
		healthbar.time = 12f;
		healthbar.enabled = false;
		circlebar.SetActive(false);
		menu = camera.AddComponent<MainMenu>();
		menu.buttonSound = new AudioClip { name = "button" };
		menu.dialogexit = Obj("DialogExit", active: false);
		menu.play = Obj("Play");
		menu.moreapps = Obj("MoreApps");
		menu.feedback = Obj("Feedback");
		menu.exitbt = Obj("Exit");
		menu.miniadicon = Obj("MiniAdIcon");
		menu.panel = Obj("Panel");
		menu.loading = Obj("Loading", active: false);
		menu.Circlebar = circlebar;
		menu.circleimg = circle;
		return menu;
	}

	[Fact]
	public void Play_loads_the_next_scene_after_the_loading_circle()
	{
		Menu();
		Engine.Step();
		menu.Play();
		// The scene is still 1 at 11.9 seconds and becomes 2 at 12, with isBackToMainMenu set.
		Engine.Run(11.9f);
		Assert.True(circlebar.activeSelf);
		Assert.False(menu.panel.activeSelf);
		Assert.Equal(1, Application.loadedLevel);
		Engine.Run(0.1f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(MainMenu.isBackToMainMenu);
		Assert.Contains("Sound: button", Printed);
		Assert.Contains("Ad: show interstitialOnGpEnd", Printed);
	}

	[Fact]
	public void First_menu_start_configures_the_ad_sdk_once_through_the_failure_path()
	{
		// The flag is cleared so that the first start runs the ad setup. A second menu start
		// prints the no-server line only once, while the selection ad shows on both starts.
		TenlogixAds.tenlogixAdsSdk_initialized = false;
		Menu();
		Engine.Step();
		Assert.True(TenlogixAds.tenlogixAdsSdk_initialized);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Contains("Ad: load interstitialOnExit", Printed);
		Menu();
		Engine.Step();
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(Printed, "no ad server"));
		Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(Printed, "Ad: show interstitialOnSelection").Count);
	}

	[Fact]
	public void More_apps_and_feedback_open_the_store()
	{
		Menu();
		// Both buttons are expected to print Open URL lines for the app store.
		menu.MoreApps();
		menu.FeedBack();
		Assert.Contains("Open URL https://play.google.com/store/apps/developer", Printed);
		Assert.Contains("Open URL market://details?id=", Printed);
	}

	[Fact]
	public void Exit_dialog_no_returns_to_the_menu_and_yes_quits()
	{
		Menu();
		// Exit opens the dialog, hides the menu buttons and shows the exit ad. No brings the
		// buttons back, and only Yes quits.
		menu.Exit();
		Assert.True(menu.dialogexit.activeSelf);
		Assert.False(menu.play.activeSelf);
		Assert.Contains("Ad: show interstitialOnExit", Printed);
		menu.ButtonNo();
		Assert.False(menu.dialogexit.activeSelf);
		Assert.True(menu.play.activeSelf && menu.moreapps.activeSelf && menu.feedback.activeSelf && menu.exitbt.activeSelf);
		Assert.DoesNotContain("Quit", Printed);
		menu.ButtonYes();
		Assert.Contains("Quit", Printed);
	}

	[Fact]
	public void First_escape_shows_only_the_ad_and_the_next_opens_the_exit_dialog()
	{
		// With ads cleared, the first Escape only shows the exit ad and the second opens the
		// dialog. Each key is held across one step so that Update sees it.
		MainMenu.ads = false;
		Menu();
		Engine.Step();
		Input.Press(KeyCode.Escape);
		Engine.Step();
		Input.Release(KeyCode.Escape);
		Assert.False(menu.dialogexit.activeSelf);
		Assert.Contains("Ad: show interstitialOnExit", Printed);
		Input.Press(KeyCode.Escape);
		Engine.Step();
		Input.Release(KeyCode.Escape);
		Assert.True(menu.dialogexit.activeSelf);
		Assert.False(menu.exitbt.activeSelf);
	}

	[Fact]
	public void Menu_start_sends_its_analytics_event()
	{
		GA ga = Obj("GA").AddComponent<GA>();
		ga.ga = ga.gameObject.AddComponent<GoogleAnalyticsV3>();
		// Two steps still give a single event, so the event is sent once, not every frame.
		Engine.Step();
		Engine.Step();
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(Printed, "Analytics: event MyScene/Shown/MainMenu 1"));
	}

	[Fact]
	public void Loading_circle_fills_over_its_time()
	{
		Healthbar bar = Obj("Circlebar").AddComponent<Healthbar>();
		bar.circularSilder = bar.gameObject.AddComponent<Image>();
		bar.time = 4f;
		// With a time of 4, 2 seconds give a fill of 0.5, and a longer run stops at 1.
		Engine.Run(2f);
		Assert.Equal(0.5f, bar.circularSilder.fillAmount, 2);
		Engine.Run(3f);
		Assert.Equal(1f, bar.circularSilder.fillAmount);
	}

	/// <summary>
	/// Intro scene: an orbit camera, three disabled animators found by tag, the play button and the
	/// hidden mission dialog.
	/// </summary>
	Start_Run Intro()
	{
		Obj("Main Camera", "MainCamera").AddComponent<ThirdPersonOrbitCam>();
		Obj("Walk", "walkonly").AddComponent<Animator>().enabled = false;
		Obj("Player", "Player").AddComponent<Animator>().enabled = false;
		Obj("Shadow", "char_shadow_child").AddComponent<Animator>().enabled = false;
		Start_Run intro = Obj("char_shadow").AddComponent<Start_Run>();
		intro.playbutton = Obj("PlayButton");
		intro.diamission = Obj("Mission", active: false);
		return intro;
	}

	[Fact]
	public void Intro_walks_with_the_camera_back_then_play_starts_after_33_seconds()
	{
		Start_Run intro = Intro();
		Engine.Step();
		ThirdPersonOrbitCam cam = GameObject.FindWithTag("MainCamera").GetComponent<ThirdPersonOrbitCam>();
		// At start the camera's z offset becomes -20 and the walk animator runs.
		Assert.Equal(-20f, cam.camOffset.z);
		Assert.True(GameObject.FindWithTag("walkonly").GetComponent<Animator>().enabled);
		// The intro still runs at 32.9 seconds. At 33 the mission shows, the button hides, the
		// camera's z goes to -12.9, and the player animators take over from the walk one.
		Engine.Run(32.9f);
		Assert.False(intro.diamission.activeSelf);
		Engine.Run(0.1f);
		Assert.True(intro.diamission.activeSelf);
		Assert.False(intro.playbutton.activeSelf);
		Assert.Equal(-12.9f, cam.camOffset.z);
		Assert.False(GameObject.FindWithTag("walkonly").GetComponent<Animator>().enabled);
		Assert.True(GameObject.FindWithTag("Player").GetComponent<Animator>().enabled);
		Assert.True(GameObject.FindWithTag("char_shadow_child").GetComponent<Animator>().enabled);
	}

	[Fact]
	public void Play_button_hands_over_at_once_and_the_timed_handover_no_longer_runs()
	{
		Start_Run intro = Intro();
		Engine.Step();
		// The play button hands over at once. The dialog is then hidden by hand and stays hidden
		// 34 seconds later, so the timed handover does not run again.
		intro.playbtn();
		Assert.True(intro.diamission.activeSelf);
		Assert.True(GameObject.FindWithTag("Player").GetComponent<Animator>().enabled);
		intro.diamission.SetActive(false);
		Engine.Run(34f);
		Assert.False(intro.diamission.activeSelf);
	}
}
