/*
 * Checks the level and player selection screens: each test builds ten locked level buttons, puts a
 * selection script of the chosen type on them and presses its buttons or keys. The four screen
 * types are set up through one generic builder that fills their same-named fields by reflection.
 * After a step each screen reads saved progress, clamps it, writes it back and unlocks that many
 * levels.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectionTests : SceneTest
{
	/// <summary>A selection screen with ten locked level buttons, each with its lock as first child.</summary>
	static T Screen<T>() where T : MonoBehaviour, new()
	{
		// Exactly ten buttons are made, so index `open` still exists when `open` is at most 9.
		GameObject[] levels = new GameObject[10];
		for (int i = 0; i < levels.Length; i++)
		{
			levels[i] = Obj("Level" + (i + 1));
			levels[i].AddComponent<Button>().interactable = false;
			Obj("Lock", parent: levels[i]);
		}
		GameObject screen = Obj("Selection");
		screen.AddComponent<AudioSource>();
		T selection = screen.AddComponent<T>();
		// The four screen types are unrelated classes, so their public levelsContent and loading
		// fields are set by name; a type without those fields fails here.
		typeof(T).GetField("levelsContent").SetValue(selection, levels);
		typeof(T).GetField("loading").SetValue(selection, Obj("Loading", active: false));
		return selection;
	}

	static bool Unlocked(GameObject level)
	{
		// A level counts as open only when its button is clickable and its lock child, at index 0,
		// is hidden.
		return level.GetComponent<Button>().interactable && !level.transform.GetChild(0).gameObject.activeSelf;
	}

	[Fact]
	public void Levels_unlock_from_saved_progress_and_level_buttons_load_their_scenes()
	{
		// Saved progress of 2 opens levels 1 and 2, and level 3 stays locked.
		PlayerPrefs.SetInt("Truck1", 2);
		MissionTwoSelection selection = Screen<MissionTwoSelection>();
		Engine.Step();
		Assert.Contains("Analytics: view jet", Printed);
		Assert.True(Unlocked(selection.levelsContent[0]) && Unlocked(selection.levelsContent[1]));
		Assert.False(Unlocked(selection.levelsContent[2]));
		GameObject loading = selection.loading;
		selection.OnBtnLevel3();
		Assert.True(loading.activeSelf);
		Assert.Equal("Truck3", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(typeof(MissionOneSelection), "MissionOpen", 0, 1)]
	[InlineData(typeof(MissionOneSelection), "MissionOpen", 12, 9)]
	[InlineData(typeof(MissionTwoSelection), "Truck1", 0, 1)]
	[InlineData(typeof(MissionTwoSelection), "Truck1", 6, 4)]
	[InlineData(typeof(MissionFourSelection), "jet1", 0, 1)]
	[InlineData(typeof(MissionFourSelection), "jet1", 7, 4)]
	[InlineData(typeof(MissionFifthSelection), "enemy1", 0, 1)]
	[InlineData(typeof(MissionFifthSelection), "enemy1", 5, 4)]
	public void Saved_progress_is_clamped_and_that_many_levels_open(Type screen, string key, int saved, int open)
	{
		PlayerPrefs.SetInt(key, saved);
		// The screen type is only known at run time, so the private static generic Screen is
		// closed over it by reflection.
		MonoBehaviour selection = (MonoBehaviour)typeof(SelectionTests).GetMethod("Screen", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
			.MakeGenericMethod(screen).Invoke(null, null);
		Engine.Step();
		// Progress is clamped and saved back: for example 12 becomes 9, 6 becomes 4, and 0 is
		// raised to 1.
		Assert.Equal(open, PlayerPrefs.GetInt(key));
		GameObject[] levels = (GameObject[])screen.GetField("levelsContent").GetValue(selection);
		Assert.True(Unlocked(levels[open - 1]));
		Assert.False(Unlocked(levels[open]));
	}

	[Fact]
	public void Escape_leaves_to_scene_1_only_on_android()
	{
		Application.LoadLevel(5);
		Screen<MissionFifthSelection>();
		Engine.Step();
		// On the editor platform Escape plays a sound and stays on level 5; only after the
		// platform is switched to Android does it load scene 1.
		Input.Press(KeyCode.Escape);
		Input.Release(KeyCode.Escape);
		Engine.Step();
		Assert.Equal(5, Application.loadedLevel);
		Assert.Contains("Sound:", Printed);
		Application.platform = RuntimePlatform.Android;
		Input.Press(KeyCode.Escape);
		Input.Release(KeyCode.Escape);
		Engine.Step();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Back_returns_to_the_scene_before()
	{
		Application.LoadLevel(3);
		Screen<MissionOneSelection>().OnBtnBack();
		// Back from either screen, loaded at level 3 or level 4, lands on scene 2.
		Assert.Equal(2, Application.loadedLevel);
		Application.LoadLevel(4);
		Screen<MissionFourSelection>().OnBtnBack();
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Player_choice_is_saved_and_leads_to_level_selection()
	{
		MissionOneSelection selection = Screen<MissionOneSelection>();
		selection.OnBtnLevel2();
		// The player index is one less than the button number, and it is both held in the static
		// field and saved in prefs.
		Assert.Equal(1, MissionOneSelection.SelectedPlayer);
		selection.OnBtnLevel3();
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedPlayer"));
		Assert.Equal(2, MissionOneSelection.SelectedPlayer);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void First_player_loads_level_selection_after_the_loading_circle()
	{
		MissionOneSelection selection = Screen<MissionOneSelection>();
		GameObject circlebar = Obj("Circlebar", "Healthbar", false);
		Healthbar bar = circlebar.AddComponent<Healthbar>();
		bar.circularSilder = selection.circleimg = circlebar.AddComponent<Image>();
		bar.time = 12f;
		bar.enabled = false;
		selection.Circlebar = circlebar;
		selection.loading1 = Obj("Loading1", active: false);
		PlayerPrefs.SetInt("SelectedPlayer", 3);
		Engine.Step();
		selection.OnBtnLevel1();
		Assert.True(circlebar.activeSelf && bar.enabled);
		Engine.Run(11.9f);
		// No level is loaded until the 12 s set on the circle bar has passed; then LevelSelection
		// loads and SelectedPlayer goes from 3 to 0.
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.1f);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedPlayer"));
	}
}
