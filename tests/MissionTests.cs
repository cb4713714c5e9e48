/*
 * Drives the mission scripts through built scenes: each test creates the objects a script expects,
 * sends it trigger or collision messages, advances the engine clock and asserts on what was shown,
 * hidden, moved or saved. Camera() must run before any script that touches the main camera or the
 * in-game UI, because it creates the dialogs object and the vehicle camera on it. The parking,
 * parachute and lift tests share builders that keep the built components in fields for the
 * asserts. Each timed step is checked just short of its deadline and again once it is reached.
 */
using EVP;
using UnityEngine;
using Xunit;

public class MissionTests : SceneTest
{
	GameDialogs dialogs;
	VehicleCameraController view;

	/// <summary>
	/// Puts the vehicle camera on the same object as the dialogs, so GetComponent calls on the view
	/// also find the SmoothFollow and AudioSource that ParkingLevel adds there.
	/// </summary>
	void Camera()
	{
		dialogs = Dialogs();
		view = dialogs.gameObject.AddComponent<VehicleCameraController>();
	}

	/// <summary>
	/// These three are filled by ParkingLevel and read by the parking tests' asserts.
	/// </summary>
	Parking parking;
	CheckpointController course;
	VehicleController otherVehicle;

	/// <summary>The parking level: its camera work, the next passengers and the parking spot.</summary>
	Parking ParkingLevel(int level)
	{
		// Level 3 and level 10 are loaded by different tests, and each expects a different level
		// object to appear (P2_L1 against P3_L8).
		Application.LoadLevel(level);
		Camera();
		// SmoothFollow starts disabled, so the cut scene enabling it and later disabling it can
		// both be observed.
		dialogs.gameObject.AddComponent<SmoothFollow>().enabled = false;
		dialogs.gameObject.AddComponent<AudioSource>();
		course = dialogs.gameObject.AddComponent<CheckpointController>();
		// Both checkpoints start inactive; the first test expects the first one to be switched
		// back on when the passenger is done.
		course.checkpoints = new[] { Obj("Checkpoint1", active: false), Obj("Checkpoint2", active: false) };
		foreach (string tag in new[] { "truckCam1", "truckCam2" })
		{
			TweenPosition tween = Obj(tag, tag).AddComponent<TweenPosition>();
			// Each truck camera's tween targets z = 10; the first test reads that position after
			// five seconds to see that the tween was played.
			tween.to = new Vector3(0f, 0f, 10f);
			tween.enabled = false;
		}
		VehicleManager vehicles = Obj("VehicleManager", "VManager").AddComponent<VehicleManager>();
		otherVehicle = Obj("Truck").AddComponent<VehicleController>();
		vehicles.vehicles = new[] { otherVehicle.gameObject };
		parking = Obj("ParkingSpot").AddComponent<Parking>();
		parking.cam11 = Obj("Cam11").transform;
		parking.cam22 = Obj("Cam22").transform;
		parking.civilian2 = Obj("Civilian2", "civilian2", false);
		parking.civilian3 = Obj("Civilian3", "civilian3", false);
		parking.civilian4 = Obj("Civilian4", "civilian4", false);
		foreach (GameObject civilian in new[] { parking.civilian2, parking.civilian3, parking.civilian4 })
			civilian.AddComponent<Animator>();
		parking.dummy1 = Obj("Dummy1", active: false);
		parking.dummy2 = Obj("Dummy2", active: false);
		parking.dummy4 = Obj("Dummy4", active: false);
		parking.P2_L1 = Obj("P2_L1");
		parking.P3_L8 = Obj("P3_L8");
		parking.P3_L1 = Obj("P3_L1");
		// One engine step lets the new components run their first frame before the test sends them
		// a collision.
		Engine.Step();
		return parking;
	}

	/// <summary>A car as the scene holds it: its Rigidbody on the root, its collider on "Colliders/Body".</summary>
	static Collider Car(string name)
	{
		// The Rigidbody sits on the root with a forward speed of 5, and the collider is two levels
		// down, so the test finds the car with GetComponentInParent, as the scene's layout
		// requires.
		GameObject car = Obj(name);
		car.AddComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 5f);
		return Obj("Body", parent: Obj("Colliders", parent: car)).AddComponent<Collider>();
	}

	[Fact]
	public void Parking_a_passenger_runs_the_cut_scene_then_an_ad_and_the_next_passenger()
	{
		ParkingLevel(3);
		Assert.False(parking.P2_L1.activeSelf);
		// Set to 2 so that the reset to 0 checked at the end can be seen.
		CheckpointController.currentcheckpoint = 2;
		Collider body = Car("Car blue_1");
		GameObject car = body.GetComponentInParent<Rigidbody>().gameObject;
		Collide(parking, body);
		Assert.False(car.activeSelf);
		Assert.True(parking.dummy1.activeSelf && parking.civilian2.activeSelf && parking.P2_L1.activeSelf);
		Assert.False(dialogs.gameUI.activeSelf);
		Assert.False(view.enabled);
		SmoothFollow follow = view.GetComponent<SmoothFollow>();
		Assert.True(follow.enabled);
		Assert.Same(parking.cam11, follow.target);
		// The cut scene is timed from the collision: at 5 s the follow target moves from cam11 to
		// cam22, and at 10 s (5 + 4.9 + 0.1) the ad shows and the next passenger starts walking.
		Engine.Run(5f);
		Assert.Same(parking.cam22, follow.target);
		Assert.Equal(10f, GameObject.FindWithTag("truckCam1").transform.localPosition.z, 2);
		Engine.Run(4.9f);
		Assert.DoesNotContain("Ad: show", Printed);
		Engine.Run(0.1f);
		Assert.Contains("Ad: show interstitialOnGpEnd", Printed);
		Assert.True(parking.civilian2.GetComponent<Animator>().GetBool("isWalking"));
		Assert.True(view.enabled);
		Assert.False(follow.enabled);
		Assert.Equal(VehicleCameraController.Mode.SmoothFollow, view.mode);
		// Parking Car blue_1 selects player 1; the second test expects Car blue_2 to select player
		// 2.
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedPlayer"));
		Assert.Equal(0, CheckpointController.currentcheckpoint);
		Assert.True(course.checkpoints[0].activeSelf);
	}

	[Fact]
	public void The_second_passenger_shows_the_object_of_its_level_and_stops_the_vehicles()
	{
		ParkingLevel(10);
		Collide(parking, Car("Car blue_2"));
		Assert.True(parking.P3_L8.activeSelf);
		Assert.False(parking.P3_L1.activeSelf);
		// Parking stops the vehicle listed in the VehicleManager by disabling its controller.
		Assert.False(otherVehicle.enabled);
		Engine.Run(10f);
		Assert.True(parking.civilian3.GetComponent<Animator>().GetBool("isWalking"));
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedPlayer"));
	}

	[Fact]
	public void The_last_car_ends_the_level_with_success_at_25_seconds()
	{
		ParkingLevel(3);
		// Both player keys start at 3 so the test can see that the last car resets them to 0.
		PlayerPrefs.SetInt("SelectedPlayer", 3);
		PlayerPrefs.SetInt("PreviousPlayer", 3);
		Collide(parking, Car("Car blue_4"));
		Assert.True(parking.dummy4.activeSelf);
		Assert.False(otherVehicle.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedPlayer"));
		Assert.Equal(0, PlayerPrefs.GetInt("PreviousPlayer"));
		// The success dialog appears at 25 s (24.9 + 0.1), and up to then the camera stays on
		// cam22 with the vehicle camera off; unlike the other passengers, no ad is shown.
		Engine.Run(24.9f);
		Assert.False(dialogs.successDialog.activeSelf);
		Assert.False(view.enabled);
		Assert.Same(parking.cam22, view.GetComponent<SmoothFollow>().target);
		Engine.Run(0.1f);
		Assert.True(dialogs.successDialog.activeSelf);
		Assert.DoesNotContain("Ad: show", Printed);
	}

	[Fact]
	public void A_salesman_reaching_his_civilian_takes_him_and_brings_the_ui_back()
	{
		Camera();
		CivilianOnHit stop = Obj("Stop").AddComponent<CivilianOnHit>();
		stop.civilian1 = Obj("Civilian1");
		stop.civilian3 = Obj("Civilian3");
		stop.Enterbutton = Obj("Enter");
		// After the first step the game UI is hidden; it only comes back when the right salesman
		// arrives.
		Engine.Step();
		Assert.False(dialogs.gameUI.activeSelf);
		// Salesman3 takes civilian3 away and brings out civilian1 and the enter button; Salesman1
		// then hides both of those.
		Enter(stop, Body("Model_M_Salesman3"));
		Assert.False(stop.civilian3.activeSelf);
		Assert.True(stop.civilian1.activeSelf && stop.Enterbutton.activeSelf);
		Assert.True(dialogs.gameUI.activeSelf);
		Enter(stop, Body("Model_M_Salesman1"));
		Assert.False(stop.civilian1.activeSelf || stop.Enterbutton.activeSelf);
	}

	/// <summary>
	/// Like Car, but the collider is a wheel under Body and the mass is 1200, which the parachute
	/// tests compare against.
	/// </summary>
	static Collider Wheel(string carName)
	{
		GameObject car = Obj(carName);
		car.AddComponent<Rigidbody>().mass = 1200f;
		GameObject body = Obj("Body", parent: car);
		Collider wheel = Obj("Wheel", parent: body).AddComponent<Collider>();
		return wheel;
	}

	ParachuteOn drop;
	ParachuteOff landing;

	/// <summary>
	/// Both parachute scripts share the same two parachute objects, so the landing can hide the
	/// parachute that the drop showed.
	/// </summary>
	void Parachutes()
	{
		Camera();
		drop = Obj("Drop").AddComponent<ParachuteOn>();
		landing = Obj("Landing").AddComponent<ParachuteOff>();
		drop.Parachute = landing.Parachute = Obj("Parachute", active: false);
		drop.Parachute2 = landing.Parachute2 = Obj("Parachute2", active: false);
		drop.endcamera = Obj("EndCamera");
		drop.endcamera2 = Obj("EndCamera2");
		drop.Arrow1 = Obj("Arrow1");
		drop.Arrow3 = Obj("Arrow3");
	}

	[Fact]
	public void A_car_drops_by_parachute_and_lands()
	{
		Parachutes();
		Collider wheel = Wheel("Car blue_1");
		Rigidbody car = wheel.GetComponentInParent<Rigidbody>();
		Enter(drop, wheel);
		Assert.False(drop.Arrow1.activeSelf || drop.Arrow3.activeSelf);
		Assert.True(drop.Parachute.activeSelf);
		// For Car blue_1 the drop lowers the mass to 0.2, freezes rotation and fixes the camera on
		// endcamera with the UI hidden; landing brings back mass 1200, free rotation, the follow
		// camera and the UI.
		Assert.Equal(0.2f, car.mass);
		Assert.Equal(RigidbodyConstraints.FreezeRotation, car.constraints);
		Assert.Equal(VehicleCameraController.Mode.Fixed, view.mode);
		Assert.Same(drop.endcamera.transform, view.targetFixedPosition);
		Assert.False(dialogs.gameUI.activeSelf);
		Enter(landing, wheel);
		Assert.False(drop.Parachute.activeSelf);
		Assert.Equal(1200f, car.mass);
		Assert.Equal(RigidbodyConstraints.None, car.constraints);
		Assert.Equal(VehicleCameraController.Mode.SmoothFollow, view.mode);
		Assert.Null(view.targetFixedPosition);
		Assert.True(dialogs.gameUI.activeSelf);
	}

	[Fact]
	public void Other_cars_drop_heavier_under_their_own_parachute_and_strangers_only_hide_arrows()
	{
		Parachutes();
		// A name the drop does not know only hides the arrow: no parachute opens and the UI stays.
		Enter(drop, Wheel("Sport Coupe"));
		Assert.False(drop.Arrow1.activeSelf);
		Assert.False(drop.Parachute.activeSelf || drop.Parachute2.activeSelf);
		Assert.True(dialogs.gameUI.activeSelf);
		Collider wheel = Wheel("Car blue_2");
		Enter(drop, wheel);
		Assert.True(drop.Parachute2.activeSelf);
		Assert.False(drop.Parachute.activeSelf);
		// Car blue_2 uses the second parachute, a mass of 8 and the second end camera.
		Assert.Equal(8f, wheel.GetComponentInParent<Rigidbody>().mass);
		Assert.Same(drop.endcamera2.transform, view.targetFixedPosition);
	}

	[Fact]
	public void Release_from_the_plane_turns_the_camera_round_for_12_seconds_then_starts()
	{
		Camera();
		Carmassreverse release = Obj("Release").AddComponent<Carmassreverse>();
		Parachutecamrotator rotator = release.gameObject.AddComponent<Parachutecamrotator>();
		rotator.Rotationspeed = 2f;
		rotator.enabled = false;
		release.car1 = Obj("Car1");
		Rigidbody car1 = release.car1.AddComponent<Rigidbody>();
		// Car1 starts in the dropped state (mass 0.2, rotation frozen) so the release can be seen
		// restoring mass 1200 and free rotation.
		car1.mass = 0.2f;
		car1.constraints = RigidbodyConstraints.FreezeRotation;
		release.Parachute1 = Obj("Parachute1");
		release.Rotatecam = Obj("Rotatecam");
		release.Startdialog = Obj("StartDialog", active: false);
		Collider wheel = Wheel("Player");
		// wheel.transform.parent.parent is the car root, the object holding the Rigidbody.
		Start_Run intro = wheel.transform.parent.parent.gameObject.AddComponent<Start_Run>();
		Rigidbody falling = wheel.GetComponentInParent<Rigidbody>();
		// A downward speed of 9 is given so the test can check that the release zeroes the
		// vertical speed.
		falling.velocity = new Vector3(0f, -9f, 0f);
		Enter(release, wheel);
		Assert.False(intro.enabled);
		Assert.Equal(RigidbodyConstraints.None, car1.constraints);
		Assert.Equal(1200f, car1.mass);
		Assert.Equal(0f, falling.velocity.y);
		Assert.Same(release.Rotatecam.transform, view.targetFixedPosition);
		Assert.True(rotator.enabled);
		Engine.Step();
		// With Rotationspeed 2, one step turns the release object from 0 to 358 degrees of yaw,
		// that is 2 degrees backwards per step.
		Assert.Equal(358f, release.transform.eulerAngles.y, 2);
		// The spin lasts 12 s (11.9 + 0.1); then the rotator and parachute are off, the camera
		// follows again and the start dialog appears.
		Engine.Run(11.9f);
		Assert.False(release.Startdialog.activeSelf);
		Engine.Run(0.1f);
		Assert.False(rotator.enabled);
		Assert.False(release.Parachute1.activeSelf);
		Assert.Equal(VehicleCameraController.Mode.SmoothFollow, view.mode);
		Assert.Null(view.targetFixedPosition);
		Assert.True(release.Startdialog.activeSelf);
	}

	/// <summary>
	/// Every lift object is both named and tagged with its entry; the tests rely on this order,
	/// using index 0 for Lift1UP, 7 for Lift4_1UP and 9 for Lift6_1UP.
	/// </summary>
	static readonly string[] liftTags = { "Lift1UP", "Lift1_2UP", "Lift1_3UP", "Lift2_1UP", "Lift2_2UP", "Lift2_3UP", "Lift3UP", "Lift4_1UP", "Lift5_1UP", "Lift6_1UP" };

	static RoofParking[] Lifts()
	{
		RoofParking[] lifts = new RoofParking[liftTags.Length];
		for (int i = 0; i < lifts.Length; i++)
		{
			lifts[i] = Obj(liftTags[i], liftTags[i]).AddComponent<RoofParking>();
			lifts[i].gameObject.AddComponent<AudioSource>();
			// Each lift's height is capped at 5.
			lifts[i].Maxheight = 5f;
		}
		return lifts;
	}

	LiftDownScript LiftDown(string name)
	{
		LiftDownScript down = Obj(name).AddComponent<LiftDownScript>();
		down.Adstatement = Obj("AdStatement", active: false);
		down.LiftDown1 = Obj("LiftDown1");
		down.LiftDown4 = Obj("LiftDown4");
		down.CheckpointL1 = Obj("CheckpointL1", active: false);
		// Checkpoints 2 to 5 share one object, as do 6 to 9, so a single object shows whether each
		// group was switched on.
		down.CheckpointL2 = down.CheckpointL3 = down.CheckpointL4 = down.CheckpointL5 = Obj("Checkpoints2to5", active: false);
		down.CheckpointL6 = down.CheckpointL7 = down.CheckpointL8 = down.CheckpointL9 = Obj("Checkpoints6to9", active: false);
		down.CheckpointL10 = Obj("CheckpointL10", active: false);
		return down;
	}

	[Fact]
	public void Roof_lifts_rise_are_switched_off_at_the_top_come_down_and_offer_an_ad()
	{
		Camera();
		RoofParking[] lifts = Lifts();
		// A cap of 0.5 lets the test see that a lift stops at its Maxheight.
		lifts[9].Maxheight = 0.5f;
		Engine.Run(1f);
		// In one second the first lift rises to y = 1, which is under its cap of 5, while the last
		// lift is held at 0.5; the lift sound is printed exactly once in that time.
		Assert.Equal(1f, lifts[0].transform.position.y, 3);
		Assert.Equal(0.5f, lifts[9].transform.position.y, 1);
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(Printed, "Sound playing on Lift1UP"));

		SwitchoffLift top = Obj("Top").AddComponent<SwitchoffLift>();
		top.Upbutton = Obj("Up");
		top.Upbutton2 = Obj("Up2");
		top.Arrow1 = Obj("Arrow1", active: false);
		top.Arrow4 = Obj("Arrow4", active: false);
		top.LiftDown1 = Obj("LiftDown1", active: false);
		top.LiftDown4 = Obj("LiftDown4", active: false);
		// The camera is set to fixed and the UI cleared first, so that the switch-off can be seen
		// restoring SmoothFollow and the game UI.
		view.mode = VehicleCameraController.Mode.Fixed;
		dialogs.ClearUI();
		Enter(top, Body("Car"));
		Assert.True(top.Arrow1.activeSelf && top.Arrow4.activeSelf && top.LiftDown1.activeSelf && top.LiftDown4.activeSelf);
		Assert.False(lifts[0].enabled || lifts[0].GetComponent<AudioSource>().enabled || lifts[9].enabled);
		Assert.False(top.Upbutton.activeSelf || top.Upbutton2.activeSelf);
		Assert.Equal(VehicleCameraController.Mode.SmoothFollow, view.mode);
		Assert.True(dialogs.gameUI.activeSelf);
		Engine.Step();
		// Once switched off, a lift no longer rises: it is still at y = 1 after another step.
		Assert.Equal(1f, lifts[0].transform.position.y, 3);

		// The plain collider name is the case that offers the ad and hides LiftDown1 but leaves
		// LiftDown4; the "(10)" and "(5)" names act differently in the next test.
		LiftDownScript down = LiftDown("LiftDownCollider");
		Collider wheel = Wheel("Car blue_1");
		wheel.GetComponentInParent<Rigidbody>().velocity = new Vector3(0f, 0f, 3f);
		Enter(down, wheel);
		// Coming down puts lifts back at fixed local positions, and lift index 7 gets its own
		// position.
		Assert.Equal(new Vector3(0.4289551f, -15.82066f, 10.7f), lifts[0].transform.localPosition);
		Assert.Equal(new Vector3(0.4289551f, -15.62f, 10.93f), lifts[7].transform.localPosition);
		Assert.True(down.CheckpointL1.activeSelf && down.CheckpointL10.activeSelf);
		Assert.True(down.Adstatement.activeSelf);
		Assert.Equal(0f, wheel.GetComponentInParent<Rigidbody>().velocity.z);
		Assert.False(dialogs.gameUI.activeSelf);
		Assert.False(down.LiftDown1.activeSelf);
		Assert.True(down.LiftDown4.activeSelf);

		ShowAd ad = Obj("AdButton").AddComponent<ShowAd>();
		ad.AdStatement = down.Adstatement;
		// Showing the ad closes the ad statement, brings the game UI back and prints the selection
		// interstitial.
		ad.ShowAD();
		Assert.False(down.Adstatement.activeSelf);
		Assert.True(dialogs.gameUI.activeSelf);
		Assert.Contains("Ad: show interstitialOnSelection", Printed);
	}

	[Fact]
	public void Lift_buttons_move_the_roof_by_a_frame_step()
	{
		RoofParking lift = Lifts()[0];
		lift.Movespeed = 2f;
		lift.UPLIFT1();
		lift.UPLIFT1Release();
		// Each button call moves the lift by 0.04, that is speed 2 times 0.02, so press and
		// release give 0.08 and DOWNLIFT brings it back to 0.04.
		Assert.Equal(0.08f, lift.transform.position.y, 4);
		lift.DOWNLIFT();
		Assert.Equal(0.04f, lift.transform.position.y, 4);
	}

	[Fact]
	public void Lower_lifts_reset_everything_but_hide_the_down_button_of_their_own_lift_only()
	{
		Camera();
		Lifts();
		LiftDownScript down = LiftDown("LiftDownCollider (10)");
		Enter(down, Wheel("Car blue_1"));
		// "(10)" hides LiftDown4 and keeps LiftDown1, the opposite of the plain name; "(5)" still
		// switches on the checkpoints but offers no ad and hides neither button.
		Assert.True(down.LiftDown1.activeSelf);
		Assert.False(down.LiftDown4.activeSelf);

		LiftDownScript other = LiftDown("LiftDownCollider (5)");
		Enter(other, Wheel("Car blue_2"));
		Assert.True(other.CheckpointL10.activeSelf);
		Assert.False(other.Adstatement.activeSelf);
		Assert.True(other.LiftDown1.activeSelf && other.LiftDown4.activeSelf);
	}

	[Fact]
	public void Switching_off_with_a_lift_missing_still_switches_off_the_rest()
	{
		Camera();
		RoofParking[] lifts = Lifts();
		// The first lift is made inactive. The expected result is that its component stays enabled
		// while the switch-off carries on to disable the other lifts.
		lifts[0].gameObject.SetActive(false);
		SwitchoffLift top = Obj("Top").AddComponent<SwitchoffLift>();
		top.Upbutton = Obj("Up");
		top.Upbutton2 = Obj("Up2");
		top.LiftDown1 = Obj("LiftDown1", active: false);
		top.LiftDown4 = Obj("LiftDown4", active: false);
		Enter(top, Body("Car"));
		Assert.True(top.LiftDown1.activeSelf);
		Assert.False(lifts[1].enabled || lifts[6].enabled);
		Assert.True(lifts[0].enabled);
		Assert.False(top.Upbutton.activeSelf);
	}
}
