/*
 * Exercises the course flow: checkpoints shown in order, a reset, vehicle damage and health
 * purchases, robot wrecking goals and an enemy kill goal. Helpers build each scene part and step
 * once so start methods run. Vehicle also keeps the car and dialogs in fields for later asserts.
 * Timed effects are reached by running the engine for set seconds. Several asserts read static
 * values, such as CheckpointController.currentcheckpoint, HurdleDetection.isDead,
 * GameController.Dolar and Destroycounter.count, so what a test sees depends on what earlier code
 * left there.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CourseTests : SceneTest
{
	/// <summary>
	/// Builds count inactive checkpoints on the dialogs object, with an AudioSource for the
	/// checkpoint sound. The step lets the controller start and show the first checkpoint.
	/// </summary>
	CheckpointController Course(int count)
	{
		GameDialogs dialogs = Dialogs();
		dialogs.gameObject.AddComponent<AudioSource>();
		CheckpointController course = dialogs.gameObject.AddComponent<CheckpointController>();
		course.checkpointsound = new AudioClip { name = "checkpoint" };
		course.checkpoints = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// Every checkpoint starts hidden, so only the controller can make checkpoints[0]
			// visible.
			course.checkpoints[i] = Obj("Checkpoint" + i, active: false);
			course.checkpoints[i].AddComponent<DestroyCheckpoint>();
		}
		Engine.Step();
		return course;
	}

	[Fact]
	public void Checkpoints_show_one_after_another_up_to_the_finish()
	{
		CheckpointController course = Course(2);
		Collider car = Body("Car");
		Assert.True(course.checkpoints[0].activeSelf);
		// Entering checkpoint 0 hides it, shows checkpoint 1 and moves the static index from 0 to
		// 1.
		Enter(course.checkpoints[0].transform, car);
		Assert.False(course.checkpoints[0].activeSelf);
		Assert.True(course.checkpoints[1].activeSelf);
		Assert.Equal(1, CheckpointController.currentcheckpoint);
		// Passing the last of two checkpoints moves the index to 2, equal to the count, and prints
		// the success text.
		Enter(course.checkpoints[1].transform, car);
		Assert.Equal(2, CheckpointController.currentcheckpoint);
		Assert.Contains("sucess", Printed);

		LiftCheckpoint lift = Obj("LiftCheckpoint").AddComponent<LiftCheckpoint>();
		Enter(lift, car);
		Assert.False(lift.gameObject.activeSelf);
		FinishLine line = Obj("FinishLine").AddComponent<FinishLine>();
		line.gameObject.AddComponent<AudioSource>();
		line.clip = new AudioClip { name = "finish" };
		// The finish line reacts to a collision, not a trigger, and plays its clip through its own
		// AudioSource.
		Collide(line, car);
		Assert.Contains("Sound: finish", Printed);
		Finish finish = Obj("Finish").AddComponent<Finish>();
		// Hitting Finish shows the success dialog and hides the game UI, both held by GameDialogs.
		Collide(finish, car);
		Assert.True(course.GetComponent<GameDialogs>().successDialog.activeSelf);
		Assert.False(course.GetComponent<GameDialogs>().gameUI.activeSelf);
	}

	[Fact]
	public void A_reset_shows_the_first_checkpoint()
	{
		CheckpointController course = Course(3);
		Collider car = Body("Car");
		Enter(course.checkpoints[0].transform, car);
		Enter(course.checkpoints[1].transform, car);
		// After two of three checkpoints, the reset sets the index back to 0 and shows
		// checkpoints[0] again, while checkpoints[2] stays hidden.
		Enter(Obj("Reset").AddComponent<pointresetscript>(), car);
		Assert.Equal(0, CheckpointController.currentcheckpoint);
		Assert.True(course.checkpoints[0].activeSelf);
		Assert.False(course.checkpoints[2].activeSelf);
	}

	/// <summary>
	/// Set by Vehicle so that each test can reach the car and the dialogs it created.
	/// </summary>
	HurdleDetection vehicle;
	GameDialogs dialogs;

	/// <summary>
	/// Builds a Player-tagged car with a Rigidbody, an AudioSource, inactive Fire and Explosion
	/// children, a full health bar and a crash clip, then steps so its start runs.
	/// </summary>
	HurdleDetection Vehicle()
	{
		dialogs = Dialogs();
		GameObject car = Obj("Car", "Player");
		car.AddComponent<Rigidbody>();
		car.AddComponent<AudioSource>();
		// The exact child names matter, because the death test looks them up with FindChild.
		Obj("Fire", active: false, parent: car);
		Obj("Explosion", active: false, parent: car);
		vehicle = car.AddComponent<HurdleDetection>();
		vehicle.healthBar = Obj("HealthBar").AddComponent<Image>();
		vehicle.crashS = new AudioClip { name = "crash" };
		Engine.Step();
		return vehicle;
	}

	[Fact]
	public void Hits_lower_health_and_a_dolar_pickup_adds_50()
	{
		Vehicle();
		// GameController.Dolar is read first because it holds its value between tests, so only the
		// rise of 50 is checked.
		int dolars = GameController.Dolar;
		Collide(vehicle, Body("Missile", "Missile"));
		// Each Missile or Bullet hit removes 0.05 of the bar, 1.0 to 0.95 to 0.90, and plays the
		// crash sound.
		Assert.Equal(0.95f, vehicle.healthBar.fillAmount, 3);
		Assert.Contains("Sound: crash", Printed);
		Collide(vehicle, Body("Bullet", "Bullet"));
		Assert.Equal(0.90f, vehicle.healthBar.fillAmount, 3);
		Collider dolar = Body("Dolar");
		Collide(vehicle, dolar);
		Assert.Equal(50, PlayerPrefs.GetInt("Dolar"));
		Assert.Equal(dolars + 50, GameController.Dolar);
		Assert.False(dolar.gameObject.activeSelf);
		// An untagged wall leaves health at 0.90.
		Collide(vehicle, Body("Wall"));
		Assert.Equal(0.90f, vehicle.healthBar.fillAmount, 3);
	}

	[Fact]
	public void Health_reaching_zero_wrecks_the_car_and_fails_2_seconds_later()
	{
		Vehicle();
		// Nineteen hits take the bar from 1.0 to 0.05 without death. The twentieth, a missile,
		// reaches zero and makes the twentieth crash sound.
		for (int i = 0; i < 19; i++)
			vehicle.Hit(vehicle.theDamage);
		Assert.False(HurdleDetection.isDead);
		Collide(vehicle, Body("Missile", "Missile"));
		Assert.Equal(20, System.Text.RegularExpressions.Regex.Matches(Printed, "Sound: crash").Count);
		Assert.True(HurdleDetection.isDead);
		Assert.True(vehicle.transform.FindChild("Fire").gameObject.activeSelf);
		Assert.True(vehicle.transform.FindChild("Explosion").gameObject.activeSelf);
		Assert.False(vehicle.GetComponent<AudioSource>().enabled);
		Assert.False(dialogs.gameUI.activeSelf);
		// The failed dialog is still hidden at 1 plus 0.98 seconds and appears on the next step,
		// about 2 seconds after death. The extra hit in between neither delays it nor adds a
		// second one.
		Engine.Run(1f);
		vehicle.Hit(vehicle.theDamage);
		Engine.Run(0.98f);
		Assert.False(dialogs.failedDialog.activeSelf);
		Engine.Step();
		Assert.True(dialogs.failedDialog.activeSelf);
		// With 70 cash, _25Health revives the car, and the failed dialog stays hidden after the
		// delay has passed.
		PlayerPrefs.SetInt("Cash", 70);
		vehicle._25Health();
		Engine.Run(1f);
		Assert.False(dialogs.failedDialog.activeSelf);
	}

	[Fact]
	public void Health_is_bought_with_cash_only_when_there_is_enough()
	{
		Vehicle();
		// The failed dialog is opened first so the test can see whether a purchase closes it.
		dialogs.Dia_Failed();
		PlayerPrefs.SetInt("Cash", 99);
		Time.timeScale = 0f;
		// With 99 cash the 50 purchase is refused. Cash, health, the open dialog and the paused
		// time scale all stay unchanged.
		vehicle._50Health();
		Assert.Equal(99, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(1f, vehicle.healthBar.fillAmount);
		Assert.True(dialogs.failedDialog.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		// The 25 purchase costs 70, taking cash from 99 to 29. It sets the bar to 0.25, closes the
		// dialog, shows the game UI and resumes time at 1.
		vehicle._25Health();
		Assert.Equal(29, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(0.25f, vehicle.healthBar.fillAmount);
		Assert.False(dialogs.failedDialog.activeSelf);
		Assert.True(dialogs.gameUI.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		// From 0.25, four hits of 0.05 leave 0.05 and the car is still alive. The fifth hit
		// reaches zero and kills it.
		for (int i = 0; i < 4; i++)
			vehicle.Hit(vehicle.theDamage);
		Assert.False(HurdleDetection.isDead);
		vehicle.Hit(vehicle.theDamage);
		Assert.True(HurdleDetection.isDead);
	}

	[Fact]
	public void A_collision_levels_the_car_and_pauses_its_physics_briefly_and_water_fails()
	{
		Vehicle();
		// The car is tilted to 30, 90, 10. The collision is expected to zero x and z but keep the
		// 90 yaw.
		vehicle.transform.eulerAngles = new Vector3(30f, 90f, 10f);
		// Water fails the level at once and makes the body kinematic. The body is non-kinematic
		// again within 0.1 seconds.
		Collide(vehicle, Body("Daylight Water"));
		Assert.True(dialogs.failedDialog.activeSelf);
		Assert.True(vehicle.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(0f, vehicle.transform.eulerAngles.x, 2);
		Assert.Equal(90f, vehicle.transform.eulerAngles.y, 2);
		Assert.Equal(0f, vehicle.transform.eulerAngles.z, 2);
		Engine.Run(0.1f);
		Assert.False(vehicle.GetComponent<Rigidbody>().isKinematic);
		// The refresh button is expected to put the car at a height of 3.
		vehicle.OnRefreshBtn();
		Assert.Equal(3f, vehicle.transform.position.y, 3);
	}

	/// <summary>
	/// Player control with a robot panel, a robot and an inactive car. The goal tests read their
	/// active states after success.
	/// </summary>
	ThirdPersonPlayerControl Player()
	{
		ThirdPersonPlayerControl player = Obj("char_shadow").AddComponent<ThirdPersonPlayerControl>();
		player.RobotPanel = Obj("RobotPanel");
		player.Robot = Obj("Robot");
		player.Car = Obj("PlayerCar", active: false);
		return player;
	}

	/// <summary>A car with CarDestruction, struck by the robot's arms at that many contact points.</summary>
	CarDestruction Strike(Collider arms, int contacts)
	{
		// Each call adds a fresh traffic car and steps once, so its start runs before it is
		// struck.
		CarDestruction wreck = Obj("Traffic").AddComponent<CarDestruction>();
		wreck.Car = wreck.gameObject;
		wreck.ParticleSystem = Obj("Sparks", active: false);
		wreck.ParticleSystemTwo = Obj("Blast", active: false);
		Engine.Step();
		ContactPoint[] points = new ContactPoint[contacts];
		for (int i = 0; i < contacts; i++)
			points[i] = new ContactPoint(Vector3.up, Vector3.up, arms);
		Collide(wreck, arms, points);
		return wreck;
	}

	[Fact]
	public void Robot_arms_wreck_cars_and_210_wrecks_succeed()
	{
		// On level 3, 29 wrecks of 19 contacts give no success and the 30th does.
		Application.LoadLevel(3);
		GameDialogs dialogs = Dialogs();
		ThirdPersonPlayerControl player = Player();
		Collider arms = Body("Arms", "RobotArms");
		for (int i = 0; i < 29; i++)
			Strike(arms, 19);
		Assert.False(dialogs.successDialog.activeSelf);
		CarDestruction last = Strike(arms, 19);
		Assert.True(last.ParticleSystemTwo.activeSelf);
		// After this step the wrecked car is destroyed, so last.Car converts to false. Success
		// hides the robot panel, keeps the robot active and leaves the player car inactive.
		Engine.Step();
		Assert.False((bool)last.Car);
		Assert.True(dialogs.successDialog.activeSelf);
		Assert.False(player.RobotPanel.activeSelf);
		Assert.True(player.Robot.activeSelf);
		Assert.False(player.Car.activeSelf);
	}

	[Fact]
	public void A_first_hit_sparks_briefly_and_the_count_succeeds_only_on_levels_3_and_4()
	{
		Application.LoadLevel(5);
		GameDialogs dialogs = Dialogs();
		Player();
		Collider arms = Body("Arms", "RobotArms");
		// Twelve contacts light the short sparks and leave the car in place. The sparks are off
		// again after 1.5 seconds.
		CarDestruction first = Strike(arms, 12);
		Assert.True(first.ParticleSystem.activeSelf);
		Assert.True((bool)first.Car);
		Engine.Run(1.5f);
		Assert.False(first.ParticleSystem.activeSelf);
		Strike(Body("Wall"), 19);
		// On level 5 these wrecks still raise the count, but no success dialog follows.
		for (int i = 0; i < 30; i++)
			Strike(arms, 19);
		Engine.Step();
		Assert.False(dialogs.successDialog.activeSelf);

		// Level 4 counts the same 210 wrecks, which resets the count for the other tests.
		Application.LoadLevel(4);
		dialogs = Dialogs();
		Player();
		// A new CarDestruction on level 4, stepped once, finds the count built up on level 5 and
		// shows success without any strike.
		Obj("Counter").AddComponent<CarDestruction>();
		Engine.Step();
		Assert.True(dialogs.successDialog.activeSelf);
	}

	[Fact]
	public void Enemy_kill_goal_of_the_level_succeeds_8_seconds_later()
	{
		Application.LoadLevel(5);
		GameDialogs dialogs = Dialogs();
		ThirdPersonPlayerControl player = Player();
		Obj("Counter").AddComponent<Destroycounter>();
		// The count is static and is set directly here. Values 2 and 4 cause nothing on the
		// following step.
		Destroycounter.count = 2;
		Engine.Step();
		Destroycounter.count = 4;
		Engine.Step();
		Assert.Equal(4, Destroycounter.count);
		// A count of exactly 3 is cleared to 0 on the step. Success follows 8 seconds later, even
		// though the count is set to 1 in between, and the count ends at 0.
		Destroycounter.count = 3;
		Engine.Step();
		Assert.Equal(0, Destroycounter.count);
		Destroycounter.count = 1;
		Engine.Run(7.9f);
		Assert.False(dialogs.successDialog.activeSelf);
		Engine.Run(0.1f);
		Assert.True(dialogs.successDialog.activeSelf);
		Assert.Contains("Ad: show interstitialOnGpEnd", Printed);
		Assert.Equal(0, Destroycounter.count);
		Assert.False(player.RobotPanel.activeSelf);
		Assert.True(player.Robot.activeSelf);
	}
}
