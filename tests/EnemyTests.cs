/*
 * Covers enemy behaviour: trigger zones that make tagged robots shoot at the player and stop when
 * the player leaves, a fire-off zone, bullets, missiles, contact explosions, a forward mover, and
 * a robot that turns into a car. Enemies and fire points are found by tag, so Robot builds each
 * tag from the robot's number to match what a zone looks up. Some tests set the static flags
 * PlayerPosition.isCar and BulletFire.slowMotionActive by hand, and the car test sets isCar back
 * to false when it ends.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
	/// <summary>Enemy robot n (1 has no number in its tags) with its fire point.</summary>
	static GameObject Robot(int n)
	{
		// Robot 1 is tagged enemyRobot and its fire point Enemy1_hit_fire. Robot 3 gets
		// enemyRobot3 and Enemy3_hit_fire.
		string number = n == 1 ? "" : n.ToString();
		GameObject robot = Obj("Robot" + n, "enemyRobot" + number);
		robot.AddComponent<Animator>();
		robot.AddComponent<CharterScript>();
		// The aiming components start disabled, so a test can see a zone turn them on.
		robot.AddComponent<lookatplayer>().enabled = false;
		robot.AddComponent<lookatcar>().enabled = false;
		GameObject fire = Obj("FirePoint" + n, "Enemy" + n + "_hit_fire");
		fire.AddComponent<Rigidbody>();
		fire.AddComponent<lookatplayer>().enabled = false;
		// Mover1 starts disabled. The zone test expects it to come on about two seconds after the
		// player enters.
		fire.AddComponent<Mover1>().enabled = false;
		return robot;
	}

	/// <summary>
	/// Builds a zone with a hidden enemy health bar and a helicopter whose rotation starts
	/// disabled. The tests pair the name enemyhitfire with robot 1 and enemyhitfire3 with robot 3.
	/// </summary>
	static Enemyhitfire Zone(string name)
	{
		Enemyhitfire zone = Obj(name).AddComponent<Enemyhitfire>();
		zone.Enemyhealthbar = Obj("EnemyHealth", active: false);
		zone.helicopter = Obj("Helicopter");
		zone.helicopter.AddComponent<helilocalrotation>().enabled = false;
		return zone;
	}

	/// <summary>
	/// Places the player's car at (10, 0, 0), the point robot 3 is expected to face in the car
	/// test.
	/// </summary>
	static ThirdPersonPlayerControl PlayerCar()
	{
		ThirdPersonPlayerControl player = Obj("char_shadow").AddComponent<ThirdPersonPlayerControl>();
		player.Car = Obj("PlayerCar");
		player.Car.transform.position = new Vector3(10f, 0f, 0f);
		return player;
	}

	[Fact]
	public void Entering_a_zone_aims_and_fires_and_leaving_resets()
	{
		PlayerPosition.isCar = false;
		GameObject robot = Robot(1);
		GameObject fire = GameObject.FindWithTag("Enemy1_hit_fire");
		// The fire point's velocity is later checked against this speed of 10.
		fire.GetComponent<Mover1>().Speed = 10f;
		Enemyhitfire zone = Zone("enemyhitfire");
		Collider player = Body("Player", "Player");
		// The player stands 10 units back on z. Facing it gives the robot a yaw of 180 and sends
		// the fire point off at -10 on z.
		player.transform.position = new Vector3(0f, 0f, -10f);
		GameObject heli = Obj("Heli", "Heli_1");
		heli.AddComponent<CharterScript>().enabled = false;
		heli.AddComponent<lookatplayer>();
		Obj("HeliFire", "Heli1_hitfire").AddComponent<lookatplayer>();
		Enter(zone, player);
		Assert.True(zone.Enemyhealthbar.activeSelf);
		Assert.True(robot.GetComponent<Animator>().GetBool("shot"));
		Assert.False(robot.GetComponent<CharterScript>().enabled);
		Assert.True(robot.GetComponent<lookatplayer>().enabled);
		Assert.True(fire.GetComponent<lookatplayer>().enabled);
		// The mover is still off at 1.98 seconds and comes on with the next step, so firing starts
		// about 2 seconds after entry. The step after that gives it velocity.
		Engine.Run(1.98f);
		Assert.False(fire.GetComponent<Mover1>().enabled);
		Engine.Step();
		Assert.True(fire.GetComponent<Mover1>().enabled);
		Engine.Step();
		Assert.Equal(-10f, fire.GetComponent<Rigidbody>().velocity.z, 2);
		Assert.Equal(180f, robot.transform.eulerAngles.y, 1);

		// Leaving undoes the entry for the robot, its fire point and the health bar. It also turns
		// the Heli_1 CharterScript back on, its lookatplayer off, and the helicopter rotation on.
		zone.gameObject.SendMessage("OnTriggerExit", player);
		Assert.False(robot.GetComponent<Animator>().GetBool("shot"));
		Assert.True(robot.GetComponent<CharterScript>().enabled);
		Assert.False(robot.GetComponent<lookatplayer>().enabled);
		Assert.False(fire.GetComponent<Mover1>().enabled);
		Assert.False(zone.Enemyhealthbar.activeSelf);
		Assert.True(heli.GetComponent<CharterScript>().enabled);
		Assert.False(heli.GetComponent<lookatplayer>().enabled);
		Assert.True(zone.helicopter.GetComponent<helilocalrotation>().enabled);
		// One step at speed 3 is expected to turn the helicopter to a yaw of 3.
		zone.helicopter.GetComponent<helilocalrotation>().speed = 3f;
		Engine.Step();
		Assert.Equal(3f, zone.helicopter.transform.eulerAngles.y, 1);
		// Entering and then leaving at once cancels the pending shot, so the mover is still off
		// 2.1 seconds later.
		Enter(zone, player);
		zone.gameObject.SendMessage("OnTriggerExit", player);
		Engine.Run(2.1f);
		Assert.False(fire.GetComponent<Mover1>().enabled);
	}

	[Fact]
	public void A_player_in_the_car_is_aimed_at_by_the_robot_not_the_fire_point()
	{
		// With isCar set, the robot aims with lookatcar instead of lookatplayer, and the fire
		// point's lookatplayer stays off.
		PlayerPosition.isCar = true;
		PlayerCar();
		GameObject robot = Robot(3);
		Enter(Zone("enemyhitfire3"), Body("Shadow", "char_shadow_child"));
		Assert.True(robot.GetComponent<lookatcar>().enabled);
		Assert.False(GameObject.FindWithTag("Enemy3_hit_fire").GetComponent<lookatplayer>().enabled);
		// Turning the robot's lookatplayer off leaves lookatcar as the only thing setting its
		// rotation, toward the car at x 10, which gives a yaw of 90.
		robot.GetComponent<lookatplayer>().enabled = false;
		Engine.Step();
		Assert.Equal(90f, robot.transform.eulerAngles.y, 1);
		PlayerPosition.isCar = false;
	}

	[Fact]
	public void Other_colliders_neither_start_nor_stop_an_attack()
	{
		GameObject robot = Robot(2);
		Enemyhitfire zone = Zone("enemyhitfire2");
		// Only the Player tag starts an attack. A NewCars collider leaving does not stop one.
		Enter(zone, Body("Traffic", "NewCars"));
		Assert.False(robot.GetComponent<Animator>().GetBool("shot"));
		Enter(zone, Body("Player", "Player"));
		zone.gameObject.SendMessage("OnTriggerExit", Body("Traffic", "NewCars"));
		Assert.True(robot.GetComponent<Animator>().GetBool("shot"));
	}

	[Fact]
	public void Leaving_any_zone_resets_every_enemy_present_even_with_one_missing()
	{
		GameObject robot1 = Robot(1);
		GameObject robot2 = Robot(2);
		GameObject robot4 = Robot(4);
		Collider player = Body("Player", "Player");
		Enter(Zone("enemyhitfire"), player);
		Enter(Zone("enemyhitfire2"), player);
		Enter(Zone("enemyhitfire4"), player);
		// Robot 1 is deactivated before the exit and keeps its shot flag. Robots 2 and 4 are reset
		// by zone 6 even though robot 3 does not exist.
		robot1.SetActive(false);
		Zone("enemyhitfire6").gameObject.SendMessage("OnTriggerExit", player);
		Assert.True(robot1.GetComponent<Animator>().GetBool("shot"));
		Assert.False(robot2.GetComponent<Animator>().GetBool("shot"));
		Assert.True(robot2.GetComponent<CharterScript>().enabled);
		Assert.False(robot4.GetComponent<Animator>().GetBool("shot"));
		Assert.False(robot4.GetComponent<lookatplayer>().enabled);
	}

	[Fact]
	public void Fire_off_zone_returns_robots_1_and_2_to_patrol()
	{
		GameObject robot1 = Robot(1);
		GameObject robot2 = Robot(2);
		// The fire-off zone is expected to turn off the Mover1 components on the objects tagged
		// Fire Enemy and Fire Enemy2.
		Obj("FireEnemy", "Fire Enemy").AddComponent<Mover1>();
		Obj("FireEnemy2", "Fire Enemy2").AddComponent<Mover1>();
		robot1.GetComponent<CharterScript>().enabled = false;
		robot1.GetComponent<Animator>().enabled = false;
		robot1.GetComponent<lookatplayer>().enabled = true;
		robot2.GetComponent<CharterScript>().enabled = false;
		// Any collider, here an untagged one, sets off the fire-off zone.
		Enter(Obj("FireOff").AddComponent<EnemyFireoff>(), Body("Anything"));
		Assert.True(robot1.GetComponent<CharterScript>().enabled);
		Assert.True(robot1.GetComponent<Animator>().enabled);
		Assert.False(robot1.GetComponent<lookatplayer>().enabled);
		Assert.False(GameObject.FindWithTag("Fire Enemy").GetComponent<Mover1>().enabled);
		Assert.True(robot2.GetComponent<CharterScript>().enabled);
		Assert.False(GameObject.FindWithTag("Fire Enemy2").GetComponent<Mover1>().enabled);
	}

	[Fact]
	public void A_bullet_explodes_where_it_hits_and_both_go()
	{
		BulletDestroy bullet = Obj("Bullet").AddComponent<BulletDestroy>();
		bullet.explosion = Obj("Explosion");
		// The contact's point places the explosion clone. Its +x normal gives a z rotation of 270,
		// which reads as -90 once 360 is taken off.
		Collide(bullet, Body("Wall"), new ContactPoint(new Vector3(1f, 2f, 3f), Vector3.right, null));
		GameObject clone = GameObject.Find("Explosion(Clone)");
		Assert.Equal(new Vector3(1f, 2f, 3f), clone.transform.position);
		Assert.Equal(-90f, clone.transform.rotation.eulerAngles.z - 360f, 1);
		// The bullet is gone after one step. The clone is still there after 1.96 more seconds and
		// is gone one step later.
		Engine.Step();
		Assert.False((bool)bullet.gameObject);
		Engine.Run(1.96f);
		Assert.True((bool)clone);
		Engine.Step();
		Assert.False((bool)clone);
	}

	/// <summary>
	/// Adds a missile with an explosion to clone, and steps once so its start runs.
	/// </summary>
	DestroyController Missile()
	{
		DestroyController missile = Obj("Missile").AddComponent<DestroyController>();
		missile.Expolision = Obj("Explosion");
		Engine.Step();
		return missile;
	}

	[Fact]
	public void A_missile_outside_slow_motion_explodes_for_a_second_on_a_target()
	{
		BulletFire.slowMotionActive = false;
		DestroyController missile = Missile();
		// An opponent hit sets the static canPlayerAttack and clones the explosion, which is gone
		// after a second. The missile is destroyed on the next step.
		Collide(missile, Body("Enemy", "opponent"));
		Assert.True(DestroyController.canPlayerAttack);
		GameObject clone = GameObject.Find("Explosion(Clone)");
		Engine.Step();
		Assert.False((bool)missile.gameObject);
		Engine.Run(1f);
		Assert.False((bool)clone);

		missile = Missile();
		// An untagged target makes no explosion clone.
		Collide(missile, Body("Wall"));
		Assert.Null(GameObject.Find("Explosion(Clone)"));
		missile = Missile();
		// An untouched missile lasts about 5 seconds: it is still there at 4.98 and gone one step
		// later.
		Engine.Run(4.98f);
		Assert.True((bool)missile.gameObject);
		Engine.Step();
		Assert.False((bool)missile.gameObject);
	}

	[Fact]
	public void A_missile_in_slow_motion_hands_the_target_camera_over_then_ends_slow_motion()
	{
		// The main camera sits on the dialogs object and is disabled with the UI cleared, so the
		// test can see the end of slow motion bring both back.
		GameDialogs dialogs = Dialogs();
		Camera main = dialogs.gameObject.AddComponent<Camera>();
		main.enabled = false;
		dialogs.ClearUI();
		GameObject player = Obj("Player", "Player");
		BulletFire firePoint = Obj("BulletFirePoint", parent: player).AddComponent<BulletFire>();
		Collider enemy = Body("Enemy", "opponent");
		// The action camera and the hidden Explosion are placed as children of the enemy.
		Camera action = Obj("ActionCamera", parent: enemy.gameObject).AddComponent<Camera>();
		action.enabled = false;
		GameObject blast = Obj("Explosion", active: false, parent: enemy.gameObject);
		BulletFire.slowMotionActive = true;
		Time.timeScale = 0.2f;
		// An opponent hit in slow motion enables its child camera, hands it to the player's
		// BulletFire and shows its blast. It also sets endSlowMotion, while slow motion itself
		// stays on.
		Collide(Missile(), enemy);
		Assert.True(action.enabled);
		Assert.Same(action, firePoint.actionCamera);
		Assert.True(blast.activeSelf);
		Assert.True(DestroyController.endSlowMotion);
		Assert.True(BulletFire.slowMotionActive);

		// A second hit, on a Missile-tagged object, ends slow motion: timeScale goes back to 1,
		// fixedDeltaTime goes from 0.004 to 0.02, and the main camera and game UI come back.
		Time.fixedDeltaTime = 0.004f;
		Collide(Missile(), Body("Rocket", "Missile"));
		Assert.False(BulletFire.slowMotionActive);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0.02f, Time.fixedDeltaTime);
		Assert.True(main.enabled);
		Assert.True(dialogs.gameUI.activeSelf);
	}

	[Fact]
	public void Contact_explodes_on_all_but_the_boundary_and_takes_a_player_with_it()
	{
		DestroyByContact rock = Obj("Rock").AddComponent<DestroyByContact>();
		rock.Explosions = Obj("Explosion");
		rock.PlayerExplosions = Obj("PlayerExplosion");
		// A Boundary-tagged collider leaves the rock in place and spawns nothing.
		Enter(rock, Body("Boundary", "Boundary"));
		Engine.Step();
		Assert.True((bool)rock.gameObject);
		Assert.Null(GameObject.Find("Explosion(Clone)"));
		Collider player = Body("Player", "Player");
		// The player entering clones both explosions, and both objects are gone after one step.
		Enter(rock, player);
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Assert.NotNull(GameObject.Find("PlayerExplosion(Clone)"));
		Engine.Step();
		Assert.False((bool)rock.gameObject);
		Assert.False((bool)player.gameObject);

		Collider stray = Body("Stray");
		// An object leaving the boundary trigger is destroyed on the next step.
		Obj("Boundary").AddComponent<DestroyByBoundary>().gameObject.SendMessage("OnTriggerExit", stray);
		Engine.Step();
		Assert.False((bool)stray.gameObject);
	}

	[Fact]
	public void A_mover_flies_forward_at_its_speed()
	{
		Mover1 shot = Obj("Shot").AddComponent<Mover1>();
		shot.gameObject.AddComponent<Rigidbody>();
		shot.Speed = 20f;
		// At a yaw of 90, forward is +x, so a speed of 20 gives an x velocity of 20. After 1
		// second the position is expected at 19.6 rather than 20.
		shot.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		Engine.Run(1f);
		Assert.Equal(new Vector3(20f, 0f, 0f).x, shot.GetComponent<Rigidbody>().velocity.x, 2);
		Assert.Equal(19.6f, shot.transform.position.x, 1);
	}

	[Fact]
	public void A_robot_hit_by_the_car_turns_into_its_car()
	{
		// Level 9 is loaded first. The first collider turns robot 1 into car 1, shows the controls
		// and hides the collider, and the component stays. A second collider swaps robot 2 for car
		// 2, and the component is then destroyed.
		Application.LoadLevel(9);
		RobotOnHit front = Obj("Front").AddComponent<RobotOnHit>();
		front.MobileInputControlPanel = Obj("Controls", active: false);
		front.car1 = Obj("Car1", active: false);
		front.robot1 = Obj("Robot1");
		front.car2 = Obj("Car2", active: false);
		front.robot2 = Obj("Robot2");
		Collider first = Body("Collider1");
		Enter(front, first);
		Assert.True(front.car1.activeSelf);
		Assert.False(front.robot1.activeSelf);
		Assert.True(front.MobileInputControlPanel.activeSelf);
		Assert.False(first.gameObject.activeSelf);
		Engine.Step();
		Assert.True((bool)front.gameObject);
		Enter(front, Body("Collider2"));
		Assert.True(front.car2.activeSelf);
		Assert.False(front.robot2.activeSelf);
		Engine.Step();
		Assert.False((bool)front.gameObject);
	}
}
