/*
 * Checks the traffic, pedestrian, loading and crash scripts: each test builds the objects a script
 * exposes, sends it trigger or collision messages from bodies with chosen names or tags, and
 * asserts which models are shown or hidden, what was moved, and what happens after timed delays.
 * Model swaps are keyed on the name of the body that enters, and many of them wrap back to the
 * first model of their set. Models and Wire build numbered model sets and hand them to the
 * script's numbered fields by reflection.
 */
using EVP;
using UnityEngine;
using Xunit;

public class TrafficTests : SceneTest
{
	static GameObject[] Models(string name, int count, bool firstActive = true)
	{
		GameObject[] models = new GameObject[count];
		for (int i = 0; i < count; i++)
			models[i] = Obj(name + (i + 1), active: firstActive && i == 0);
		return models;
	}

	static void Wire(object script, GameObject[] models, string prefix, int first = 1)
	{
		for (int i = 0; i < models.Length; i++)
			script.GetType().GetField(prefix + (first + i)).SetValue(script, models[i]);
	}

	[Fact]
	public void Traffic_and_people_models_swap_by_the_name_that_enters()
	{
		car3Colliders loop = Obj("Loop").AddComponent<car3Colliders>();
		GameObject[] cars = Models("Car", 13);
		Wire(loop, cars, "Car");
		// "Car3" swaps Car1 for Car2, and "Car3-5" hides Car6 and shows Car7, so the suffix k
		// hides model k+1 and shows the one after it.
		Enter(loop, Body("Car3"));
		Assert.True(cars[1].activeSelf);
		Assert.False(cars[0].activeSelf);
		Enter(loop, Body("Car3-5"));
		Assert.True(cars[6].activeSelf);
		Assert.False(cars[5].activeSelf);

		Civilian1Colliders people = Obj("People").AddComponent<Civilian1Colliders>();
		people.Civilian1 = Obj("Civilian1");
		people.Civilian2 = Obj("Civilian2", active: false);
		// "Civilian5" swaps the first person model for the second, and "Civilian_Male01-2" swaps
		// them back.
		Enter(people, Body("Civilian5"));
		Assert.True(people.Civilian2.activeSelf);
		Assert.False(people.Civilian1.activeSelf);
		Enter(people, Body("Civilian_Male01-2"));
		Assert.True(people.Civilian1.activeSelf);
		Assert.False(people.Civilian2.activeSelf);
	}

	[Fact]
	public void Each_swap_loop_wraps_back_to_its_first_model()
	{
		car3Colliders loop = Obj("Loop").AddComponent<car3Colliders>();
		GameObject[] cars = Models("Car", 13, false);
		Wire(loop, cars, "Car");
		cars[12].SetActive(true);
		// "Car3-12" hides Car13, the last model, and wraps round to Car1.
		Enter(loop, Body("Car3-12"));
		Assert.True(cars[0].activeSelf);
		Assert.False(cars[12].activeSelf);

		Colliders4Prefab prefab = Obj("Prefab").AddComponent<Colliders4Prefab>();
		foreach (string group in new[] { "42", "43", "44", "45" })
			Wire(prefab, Models("Car" + group, 4), "Car" + group);
		foreach (string group in new[] { "46", "47" })
			Wire(prefab, Models("Car" + group, 5), "Car" + group);
		// The prefab groups follow the same pattern with their own sizes: "Car4.3" goes from
		// Car431 to Car432, "Car4.6-4" wraps the five-model group 46 from Car465 to Car461, and
		// "Car4.2-3" wraps the four-model group 42 from Car424 to Car421.
		Enter(prefab, Body("Car4.3"));
		Assert.True(prefab.Car432.activeSelf);
		Assert.False(prefab.Car431.activeSelf);
		prefab.Car465.SetActive(true);
		Enter(prefab, Body("Car4.6-4"));
		Assert.True(prefab.Car461.activeSelf);
		Assert.False(prefab.Car465.activeSelf);
		Enter(prefab, Body("Car4.2-3"));
		Assert.True(prefab.Car421.activeSelf);
		Assert.False(prefab.Car424.activeSelf);
	}

	[Fact]
	public void Other_people_swap_their_models_both_ways()
	{
		Civilian3Colliders civilians = Obj("Civilians").AddComponent<Civilian3Colliders>();
		civilians.Civilian1 = Obj("A");
		civilians.Civilian2 = Obj("B", active: false);
		CivSecurityColliders security = Obj("Security").AddComponent<CivSecurityColliders>();
		security.Officer1 = Obj("Officer1");
		security.Officer2 = Obj("Officer2", active: false);
		Male4Colliders males = Obj("Males").AddComponent<Male4Colliders>();
		males.Male1 = Obj("Male1");
		males.Male2 = Obj("Male2", active: false);
		SalesmanCollider sales = Obj("Sales").AddComponent<SalesmanCollider>();
		sales.Saleman1 = Obj("Saleman1");
		sales.Saleman2 = Obj("Saleman2", active: false);
		// A first name from each script swaps its first model for its second, and a second name
		// swaps back.
		Enter(civilians, Body("Civilian_Male03"));
		Enter(security, Body("Security_officer_Male01"));
		Enter(males, Body("Civilian40"));
		Enter(sales, Body("Model_M_Salesman"));
		Assert.True(civilians.Civilian2.activeSelf && security.Officer2.activeSelf && males.Male2.activeSelf && sales.Saleman2.activeSelf);
		Assert.False(civilians.Civilian1.activeSelf || security.Officer1.activeSelf || males.Male1.activeSelf || sales.Saleman1.activeSelf);
		Enter(civilians, Body("Civilian_Male03-2"));
		Enter(security, Body("Security_officer_Male02"));
		Enter(males, Body("Civilian4"));
		Enter(sales, Body("Model_M_Salesman2"));
		Assert.True(civilians.Civilian1.activeSelf && security.Officer1.activeSelf && males.Male1.activeSelf && sales.Saleman1.activeSelf);
		Assert.False(civilians.Civilian2.activeSelf || security.Officer2.activeSelf || males.Male2.activeSelf || sales.Saleman2.activeSelf);
	}

	[Fact]
	public void The_player_entering_a_zone_hides_all_traffic_but_the_chosen_cars()
	{
		CarActivation8 zone = Obj("Zone8").AddComponent<CarActivation8>();
		zone.Car1 = Models("CarA", 8);
		zone.Car2 = Models("CarB", 14);
		zone.Car4 = Models("CarD", 9);
		zone.Car5 = Models("CarE", 16);
		// Car3 is given six empty slots.
		zone.Car3 = new GameObject[6];
		// The body is untagged, so nothing changes; only a body tagged Player switches the zone.
		Enter(zone, Body("Truck"));
		Assert.True(zone.Car1[0].activeSelf);
		Enter(zone, Body("Player", "Player"));
		// Zone 8 hides the usual traffic but keeps chosen cars visible, for example Car2[12] and
		// Car2[13], Car4[8] and Car5[15]; zone 9 then hides those again and shows Car2[3].
		Assert.False(zone.Car1[0].activeSelf || zone.Car2[0].activeSelf || zone.Car5[14].activeSelf);
		Assert.True(zone.Car2[12].activeSelf && zone.Car2[13].activeSelf && zone.Car4[8].activeSelf && zone.Car5[15].activeSelf);

		CarActivation9 next = Obj("Zone9").AddComponent<CarActivation9>();
		next.Car1 = zone.Car1;
		next.Car2 = zone.Car2;
		next.Car4 = zone.Car4;
		next.Car5 = zone.Car5;
		Enter(next, Body("Player", "Player"));
		Assert.True(next.Car2[3].activeSelf);
		Assert.False(next.Car2[12].activeSelf || next.Car4[8].activeSelf || next.Car5[15].activeSelf);
	}

	[Fact]
	public void The_truck_loads_bridges_fences_and_soldiers()
	{
		LoadCollider loader = Obj("Loader").AddComponent<LoadCollider>();
		loader.BridgeOnHead = Obj("BridgeOnHead", active: false);
		loader.BridgeOnGround = Obj("BridgeOnGround");
		// Bridge White leaves the first loader unchanged; only Bridge Black moves the bridge from
		// the ground onto the truck.
		Enter(loader, Body("Bridge White"));
		Assert.False(loader.BridgeOnHead.activeSelf);
		Enter(loader, Body("Bridge Black"));
		Assert.True(loader.BridgeOnHead.activeSelf);
		Assert.False(loader.BridgeOnGround.activeSelf);

		LoadCollider2 loader2 = Obj("Loader2").AddComponent<LoadCollider2>();
		loader2.BridgeOnHeadW = Obj("BridgeOnHeadW", active: false);
		loader2.BridgeOnGround = Obj("BridgeOnGroundW");
		Enter(loader2, Body("SecondLoaderW"));
		Assert.True(loader2.BridgeOnHeadW.activeSelf);
		Assert.False(loader2.BridgeOnGround.activeSelf);

		FenceColl fences = Obj("Fences").AddComponent<FenceColl>();
		fences.FenceOnTruck = Obj("FenceOnTruck", active: false);
		fences.Fence3OnTruck = Obj("Fence3OnTruck", active: false);
		fences.carriedFence = Obj("CarriedFence");
		fences.carriedFence3 = Obj("CarriedFence3");
		// All four steering buttons share one object, so a single activeSelf covers them all.
		fences.Up = fences.Down = fences.Left = fences.Right = Obj("Steering", active: false);
		// The first fence is loaded with the steering still hidden; loading the third fence also
		// brings back the steering.
		Enter(fences, Body("FenceOnHead1"));
		Assert.True(fences.FenceOnTruck.activeSelf);
		Assert.False(fences.carriedFence.activeSelf || fences.Up.activeSelf);
		Enter(fences, Body("FenceOnHead3"));
		Assert.True(fences.Fence3OnTruck.activeSelf && fences.Up.activeSelf);
		Assert.False(fences.carriedFence3.activeSelf);

		SoldierColl soldiers = Obj("Soldiers").AddComponent<SoldierColl>();
		string[] bridges = { "Bridge White", "Bridge Black", "Bridge White 2", "Bridge Black 2", "Bridge White 3", "Bridge Black 3" };
		for (int i = 0; i < bridges.Length; i++)
		{
			// The first soldier's fields carry no number (SoldierOnTruck, carriedSoldier), and the
			// rest run from 2 to 6.
			string number = i == 0 ? "" : (i + 1).ToString();
			typeof(SoldierColl).GetField("Soldier" + number + "OnTruck").SetValue(soldiers, Obj("OnTruck" + i, active: false));
			typeof(SoldierColl).GetField("carriedSoldier" + number).SetValue(soldiers, Obj("Carried" + i));
		}
		soldiers.Up = soldiers.Down = soldiers.Left = soldiers.Right = Obj("SoldierSteering", active: false);
		// The first five bridge names each load one soldier while the steering stays hidden; the
		// sixth loads the last soldier and shows the steering.
		for (int i = 0; i < 5; i++)
			Enter(soldiers, Body(bridges[i]));
		Assert.True(soldiers.Soldier5OnTruck.activeSelf && soldiers.SoldierOnTruck.activeSelf);
		Assert.False(soldiers.carriedSoldier5.activeSelf || soldiers.Soldier6OnTruck.activeSelf || soldiers.Up.activeSelf);
		Enter(soldiers, Body(bridges[5]));
		Assert.True(soldiers.Soldier6OnTruck.activeSelf && soldiers.Up.activeSelf);
		Assert.False(soldiers.carriedSoldier6.activeSelf);
	}

	[Fact]
	public void A_traffic_car_hit_by_the_player_is_pushed_back_explodes_and_goes()
	{
		Cardestroy car = Obj("Traffic").AddComponent<Cardestroy>();
		car.gameObject.AddComponent<Rigidbody>().mass = 1000f;
		CharterScript driving = car.gameObject.AddComponent<CharterScript>();
		car.explosion = Obj("Explosion", active: false);
		car.explosionsmoke = Obj("Smoke", active: false);
		// A body tagged "bolt" leaves the car driving and unexploded; only the Player tag sets it
		// off.
		Collide(car, Body("Bolt", "bolt"));
		Assert.True(driving.enabled);
		Assert.False(car.explosion.activeSelf);
		Collide(car, Body("Player", "Player"));
		// A Player hit sets the car's speed to -10 along z, stops its driving and shows the
		// explosion.
		Assert.Equal(-10f, car.GetComponent<Rigidbody>().velocity.z, 2);
		Assert.False(driving.enabled);
		Assert.True(car.explosion.activeSelf);
		// Smoke is showing by 1.5 s; the car is still active at 3.48 s (1.5 + 1.98), and one more
		// step, at 3.5 s, hides the car and both effects.
		Engine.Run(1.5f);
		Assert.True(car.explosionsmoke.activeSelf);
		Engine.Run(1.98f);
		Assert.True(car.gameObject.activeSelf);
		Engine.Step();
		Assert.False(car.gameObject.activeSelf || car.explosion.activeSelf || car.explosionsmoke.activeSelf);
	}

	[Fact]
	public void Traffic_stops_for_the_player_and_resumes_driving_on_any_other_collision()
	{
		CollisionStopper bumper = Obj("Bumper").AddComponent<CollisionStopper>();
		bumper.Car = Obj("Traffic");
		CharterScript driving = bumper.Car.AddComponent<CharterScript>();
		driving.speed = 10f;
		// A Player collision stops the traffic car at z = 0; any other collision, here a wall,
		// lets it drive 10 units in a second at speed 10.
		Collide(bumper, Body("Player", "Player"));
		Engine.Run(1f);
		Assert.Equal(0f, bumper.Car.transform.position.z);
		Collide(bumper, Body("Wall"));
		Engine.Run(1f);
		Assert.Equal(10f, bumper.Car.transform.position.z, 2);

		CarForward rolling = Obj("Rolling").AddComponent<CarForward>();
		// With no settings changed, CarForward moves its object 10 units along z in 2 s, that is 5
		// units per second.
		Engine.Run(2f);
		Assert.Equal(10f, rolling.transform.position.z, 2);
	}

	[Fact]
	public void Crashes_set_off_fire_push_cars_and_launch_them()
	{
		Fires fire = Obj("Tanker").AddComponent<Fires>();
		fire.gameObject.AddComponent<AudioSource>();
		fire.Explosion = Obj("Explosion", active: false);
		fire.ExplosionClip = new AudioClip { name = "boom" };
		Collide(fire, Body("Car"));
		Assert.True(fire.Explosion.activeSelf);
		// The sound is printed with its clip name.
		Assert.Contains("Sound: boom", Printed);

		Force push = Obj("Pusher").AddComponent<Force>();
		Collider pushed = Body("NewCar", "NewCars");
		// Only bodies tagged NewCars are pushed, here to a speed of 20 along z in spite of a mass
		// of 1e9; the untagged car keeps a speed of 0.
		pushed.gameObject.AddComponent<Rigidbody>().mass = 1e9f;
		Collider other = Body("OldCar");
		other.gameObject.AddComponent<Rigidbody>();
		Collide(push, other);
		Collide(push, pushed);
		Assert.Equal(0f, other.GetComponent<Rigidbody>().velocity.z);
		Assert.Equal(20f, pushed.GetComponent<Rigidbody>().velocity.z, 1);

		NewForce kick = Obj("Kicked").AddComponent<NewForce>();
		kick.car = kick.gameObject;
		Rigidbody flying = kick.gameObject.AddComponent<Rigidbody>();
		flying.mass = 0.02f;
		Collider shin = Body("shin_R");
		// The kick depends on the contact's collider: hand_L changes nothing, while shin_R turns
		// gravity off and sets a speed of 40 along z until gravity returns at 9 s (8.9 + 0.1).
		Collide(kick, Body("Robot"), new ContactPoint(Vector3.up, Vector3.up, Body("hand_L")));
		Assert.True(flying.useGravity);
		Collide(kick, Body("Robot"), new ContactPoint(Vector3.up, Vector3.up, shin));
		Assert.False(flying.useGravity);
		Assert.Equal(40f, flying.velocity.z, 2);
		Engine.Run(8.9f);
		Assert.False(flying.useGravity);
		Engine.Run(0.1f);
		Assert.True(flying.useGravity);
	}

	[Fact]
	public void Stops_ramps_and_the_fifth_bump_message()
	{
		Collider wheel = Obj("Wheel", parent: Obj("Car")).AddComponent<Collider>();
		Rigidbody car = wheel.transform.parent.gameObject.AddComponent<Rigidbody>();
		car.velocity = new Vector3(1f, 2f, 3f);
		// The stop clears the whole velocity of the wheel's parent Rigidbody.
		Enter(Obj("Stop").AddComponent<Velocityzero>(), wheel);
		Assert.Equal(0f, car.velocity.magnitude);

		RampHidescript ramps = Obj("Ramps").AddComponent<RampHidescript>();
		ramps.Ramp1 = Obj("Ramp1");
		ramps.Ramp2 = Obj("Ramp2");
		Enter(ramps, wheel);
		Assert.False(ramps.Ramp1.activeSelf || ramps.Ramp2.activeSelf);
		// Both ramps are hidden on entry and come back at 5 s (4.98 + one step).
		Engine.Run(4.98f);
		Assert.False(ramps.Ramp1.activeSelf);
		Engine.Step();
		Assert.True(ramps.Ramp1.activeSelf && ramps.Ramp2.activeSelf);

		ScriptUnknown bumps = Obj("Bumps").AddComponent<ScriptUnknown>();
		bumps.Message = Obj("Message", active: false);
		Collider coupe = Body("Sport Coupe");
		// The Sedan hit does not count: only the fifth Sport Coupe hit shows the message, which
		// hides again at 10 s (9.98 + one step).
		Collide(bumps, Body("Sedan"));
		for (int i = 0; i < 4; i++)
			Collide(bumps, coupe);
		Assert.False(bumps.Message.activeSelf);
		Collide(bumps, coupe);
		Assert.True(bumps.Message.activeSelf);
		Engine.Run(9.98f);
		Assert.True(bumps.Message.activeSelf);
		Engine.Step();
		Assert.False(bumps.Message.activeSelf);
	}

	[Fact]
	public void A_pedestrian_walks_aside_only_when_a_car_is_ahead()
	{
		HumanGroup2Script walker = Obj("Walker").AddComponent<HumanGroup2Script>();
		walker.movementSpeed = 2f;
		Collider car = Body("Car");
		// The pedestrian only reacts to a car on layer 8; moving it to layer 0 later changes the
		// walker's behaviour.
		car.gameObject.layer = 8;
		car.transform.position = new Vector3(0f, 0f, 60f);
		walker.Car = car.gameObject;
		VehicleController driving = car.gameObject.AddComponent<VehicleController>();
		driving.speed = 15f;
		// At 60 units ahead the car counts as not found and the walker stays at x = 0; at 40
		// units, with x = 1, it is found and the walker is at x = 1 after half a second.
		Engine.Run(1f);
		Assert.Equal(0f, walker.transform.position.x);
		Assert.Contains("Car not found", Printed);
		car.transform.position = new Vector3(1f, 0f, 40f);
		Engine.Run(0.5f);
		Assert.Equal(1f, walker.transform.position.x, 2);
		Assert.Contains("Car Found2", Printed);
		Assert.DoesNotContain("Need to Ride", Printed);
		driving.speed = 0f;
		// "Need to Ride" is printed only once the car's speed drops to 0.
		Engine.Step();
		Assert.Contains("Need to Ride", Printed);
		car.gameObject.layer = 0;
		Engine.Run(1f);
		// Once the car is off layer 8, a further second moves the walker by only 0.04, to x =
		// 1.04.
		Assert.Equal(1.04f, walker.transform.position.x, 2);
	}
}
