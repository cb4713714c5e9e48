/*
 * Checks small control components in a scene built by hand. Each test creates objects, adds the
 * component under test, then drives it by stepping the engine, holding keys or sending messages,
 * and asserts on the state that results.
 */
using System.Reflection;
using EVP;
using UnityEngine;
using Xunit;

public class ControlTests : SceneTest
{
	[Fact]
	public void Camera_height_and_distance_are_held_every_frame()
	{
		VehicleCameraController view = Obj("Main Camera", "MainCamera").AddComponent<VehicleCameraController>();
		cameraHeight height = Obj("Car").AddComponent<cameraHeight>();
		height.cameraHeightValue = 4f;
		height.camdistance = 9f;
		// The first step runs cameraHeight, and the camera's follow settings are expected to take
		// its 4 and 9.
		Engine.Step();
		Assert.Equal(4f, view.smoothFollowSettings.height);
		Assert.Equal(9f, view.smoothFollowSettings.distance);
		// Overwriting the height and stepping again shows that the values are copied on every
		// frame, not only at start.
		view.smoothFollowSettings.height = 1f;
		Engine.Step();
		Assert.Equal(4f, view.smoothFollowSettings.height);
	}

	[Fact]
	public void Walk_buttons_start_the_robot_that_each_panel_has_found()
	{
		Animator robot = Obj("Robot", "Robot").AddComponent<Animator>();
		Animator robot2 = Obj("Robot2", "Robot2").AddComponent<Animator>();
		Animator robot3 = Obj("Robot3", "Robot3").AddComponent<Animator>();
		GameObject panel = Obj("Panel");
		StartControl2 first = panel.AddComponent<StartControl2>();
		StartControl1 second = panel.AddComponent<StartControl1>();
		StartControl third = panel.AddComponent<StartControl>();
		// This step lets each panel component start, which is when, by these asserts, it finds its
		// robot.
		Engine.Step();
		first.StartRobot1();
		Assert.True(robot.GetBool("walk"));
		Assert.False(robot2.GetBool("walk"));
		second.StartRobot2();
		Assert.True(robot2.GetBool("walk"));
		Assert.False(robot3.GetBool("walk"));
		// Robot3 is deactivated only after the panels have started, so StartRobot3 still reaches
		// it.
		robot3.gameObject.SetActive(false);
		Engine.Step();
		third.StartRobot3();
		Assert.True(robot3.GetBool("walk"));
	}

	/// <summary>
	/// Reads the private anim field by reflection, so the test can see which builder's Animator was
	/// chosen.
	/// </summary>
	static Animator Picked(StopCarScript stop)
	{
		return (Animator)typeof(StopCarScript).GetField("anim", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(stop);
	}

	[Fact]
	public void The_builder_is_picked_by_the_key_held_at_start()
	{
		StopCarScript stop = Obj("Builders").AddComponent<StopCarScript>();
		stop.BridgeBuilder = Obj("BridgeBuilder");
		stop.BridgeBuilder.AddComponent<Animator>();
		stop.FenceBuilder = Obj("FenceBuilder");
		stop.FenceBuilder.AddComponent<Animator>();
		// The key is held across the start step only, so the choice reflects the key held at start
		// and does not leak into the next case.
		Input.Press(KeyCode.Alpha1);
		Engine.Step();
		Input.Release(KeyCode.Alpha1);
		Assert.Same(stop.BridgeBuilder.GetComponent<Animator>(), Picked(stop));

		StopCarScript both = Obj("Builders2").AddComponent<StopCarScript>();
		both.BridgeBuilder = stop.BridgeBuilder;
		both.FenceBuilder = stop.FenceBuilder;
		// With both keys held, the fence builder is expected to win over the bridge builder.
		Input.Press(KeyCode.Alpha1);
		Input.Press(KeyCode.Alpha2);
		Engine.Step();
		Input.Release(KeyCode.Alpha1);
		Input.Release(KeyCode.Alpha2);
		Assert.Same(stop.FenceBuilder.GetComponent<Animator>(), Picked(both));
	}

	[Fact]
	public void Collisions_are_logged_as_they_start_and_end()
	{
		ColissionExit log = Obj("Truck").AddComponent<ColissionExit>();
		Collision wall = new Collision(Body("Wall"));
		// Collision callbacks arrive by SendMessage. The enter line is expected to end with a
		// newline right after the two names.
		log.gameObject.SendMessage("OnCollisionEnter", wall);
		Assert.Contains("Truck and Wall" + System.Environment.NewLine, Printed);
		log.gameObject.SendMessage("OnCollisionExit", wall);
		Assert.Contains("Truck and Wall are no longer colliding", Printed);
	}
}
