// The driving scenes, Jungle, Snow and "City Test scaled": one builder serves the three. Missions
// start 100 apart along x, each turned a quarter more than the one before, with the parking spot 25
// ahead, the taxi's pick-up point 12 ahead and its drop-off point 50 ahead; the checkpoints lie 60,
// 120 and 180 ahead of mission 1. The player car's prefab is kept out of the live scene.
using System.Linq;
using Pathfinding;
using TalroDor.VSRATE;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Vehicles.Car;

static partial class Scenes
{
	/// <summary>
	/// The number of missions. The levels, start positions, start rotations, pick-up points,
	/// drop-off points and passengers are all built as arrays of this length and indexed by the
	/// same mission number, 0 to 19.
	/// </summary>
	const int Missions = 20;

	/// <summary>
	/// Builds the driving scene and links every script to the others. The engine only wakes scripts
	/// after the build returns, so every field set here is in place before any Awake runs.
	/// </summary>
	static void Driving ()
	{
		// Every parking spot built below shares these two materials.
		Material yellow = Asset<Material>("Yellow"), blue = Asset<Material>("Blue");
		GameManager gm = Add<GameManager>("GameManager");
		GameObject ui = Make("UI");

		Sounds sounds = Add<Sounds>("Sounds");
		sounds.gameObject.AddComponent<AudioSource>();
		sounds.GameLose = Asset<AudioClip>("GameLose");
		sounds.Three = Asset<AudioClip>("Three");
		sounds.Two = Asset<AudioClip>("Two");
		sounds.One = Asset<AudioClip>("One");
		sounds.Go = Asset<AudioClip>("Go");
		sounds.EngineSound = Asset<AudioClip>("Engine");
		gm.S = sounds;

		gm.MainPanel = Add<UIPanel>("MainPanel", ui);
		gm.pause = Add<UIPanel>("PausePanel", ui, false);
		gm.LoseGame = Add<UIPanel>("LosePanel", ui, false);
		gm.ReasonMissionFail = Label("Reason", gm.LoseGame.gameObject);
		gm.Wingame = Add<UIPanel>("WinPanel", ui, false);
		gm.MainScore = Label("Score", ui);
		gm.Lading = Make("Loading", ui, false);
		gm.DashBoardVector = Make("DashBoard", ui, false);
		GameObject lives = Make("Lives", ui);
		// Life1 to Life3 fill the array in that order, all under one "Lives" parent.
		gm.Lives = Enumerable.Range(1, 3).Select(i => Add<UITexture>("Life" + i, lives)).ToArray();
		gm.BlastParticles = Make("Blast", null, false);
		GameObject mirrors = Make("Mirrors", ui);
		// Three inactive mirror buttons, each given a "View" texture child. Their cameras on the
		// next lines are inactive roots of their own, outside the UI.
		gm.BackMirror = Enumerable.Range(1, 3).Select(i => Add<RearCamerasClick>("Mirror" + i, mirrors, false).gameObject).ToArray();
		foreach (GameObject mirror in gm.BackMirror)
			Add<UITexture>("View", mirror);
		gm.BackMirrorCamera = Enumerable.Range(1, 3).Select(i => Add<Camera>("RearCamera" + i, null, false).gameObject).ToArray();

		Camera intro = Add<Camera>("IntroCamera");
		intro.gameObject.tag = "MainCamera";
		// Mission 1 starts at the origin facing +z, so its parking spot lies at (0,0,25). The
		// intro camera sits behind and above at (0,10,-20) and circles that point.
		At(intro.gameObject, 0, 10, -20);
		intro.gameObject.AddComponent<IntroCamera>().Center = At(Make("Center"), 0, 0, 25).transform;
		intro.gameObject.AddComponent<ScreenAdjust>().Cam = intro;
		gm.IntroCamera = intro.gameObject;

		// The HUD: ten elements that GameManager shows and hides, the gear (index 8) among them.
		InputOptions options = Add<InputOptions>("InputOptions");
		options.GM = gm;
		gm.IOP = options;
		options.HUD = Make("HUD", ui);
		string[] elements = { "Pause", "SwitchCamera", "Refresh", "RearMirror", "Park", "Break", "Nitro", "Speedometer", "Gear", "Health" };
		// The HUD elements get array indices in the order of the names: Park is 4, Break 5, Nitro
		// 6, Gear 8 and Health 9. The lines below use these numbers, so reordering the names would
		// break them.
		gm.HudElements = elements.Select(n => Add<UIButton>(n, options.HUD, false).gameObject).ToArray();
		gm.ParkingBtn = gm.HudElements[4];
		options.Gear = gm.HudElements[8];
		gm.Gear_InputButtons = new[] { options.Gear };
		EnergyBar health = gm.HudElements[9].AddComponent<EnergyBar>();
		// Both player cars built below get this one bar, and clones of the prefab keep it, since
		// it lies outside the prefab. The car's health therefore starts at 10 of 10.
		health.valueCurrent = health.valueMax = 10;
		options.RaceBtn = Add<UIButton>("Race", options.HUD, false).gameObject;
		options.NoGear = Make("NoGear", options.HUD, false);
		options.Navigators = new[] { Add<UIButton>("Left", options.HUD, false).gameObject, Add<UIButton>("Right", options.HUD, false).gameObject };
		ParticleManagement particles = Add<ParticleManagement>("ParticleManagement");
		particles.GM = gm;
		particles.brakePos = new GameObject[2];
		// One emitter serves as both the normal and the brake particle, and it is kept out of the
		// scene as an asset. The two brake positions are left empty.
		particles.NormParticle = particles.brakeParticle = Add<ParticleEmitter>("WheelParticle").gameObject;
		Engine.MakeAsset(particles.NormParticle);
		// Eight controls take input: race, forward and reverse (under the inactive NoGear), brake,
		// left, right, nitro and gear. Each gets its own InputButtons, wired to the same manager,
		// sounds and particles.
		GameObject[] pedals = { options.RaceBtn, Add<UIButton>("For", options.NoGear).gameObject, Add<UIButton>("Rev", options.NoGear).gameObject,
			gm.HudElements[5], options.Navigators[0], options.Navigators[1], gm.HudElements[6], options.Gear };
		foreach (GameObject pedal in pedals)
		{
			InputButtons buttons = pedal.AddComponent<InputButtons>();
			buttons.GM = gm;
			buttons.S = sounds;
			buttons.PM = particles;
		}
		// This must follow the loop, because the gear only has its InputButtons from there on.
		options.Gear.GetComponent<InputButtons>().GBtn = Make("Knob", options.Gear).transform;
		SteeringWheel wheel = Add<SteeringWheel>("SteeringWheel", options.HUD, false);
		wheel.GM = gm;
		options.SteeringWheel = wheel.gameObject;
		DebugInfo info = wheel.gameObject.AddComponent<DebugInfo>();
		info.debugLabel = Label("Debug", wheel.gameObject);
		info.steeringWheelController = wheel;
		Add<Turning>("Turning", options.HUD).GM = gm;

		options.Controls = Make("Controls", ui, false);
		options.SL = Add<UISlider>("Intensity", options.Controls);
		options.UseG = Add<UIToggle>("UseGear", options.Controls);
		// The order matters: steering wheel, tilt, buttons.
		options.Offs = new[] { Make("SteerOn", options.Controls), Make("TiltOn", options.Controls), Make("ButtonsOn", options.Controls) };
		options.Challenges = Make("Challenges", ui, false);

		// The live car's root starts inactive. The prefab's root is built active, so that Clone,
		// which copies the active flag, yields an active car that Wake can wake.
		GameObject car = PlayerCar(gm, health, false);
		gm.CarsToDisplay = new[] { car };
		// The three camera rigs under "Cameras", in the order PlayerCar makes them.
		gm.CarCameras = car.transform.FindChild("Cameras").Cast<Transform>().Select(t => t.gameObject).ToArray();
		GameObject prefab = PlayerCar(gm, health, true);
		Engine.MakeAsset(prefab);

		GameTimer timer = Add<GameTimer>("GameTimer");
		GameObject win = gm.Wingame.gameObject;
		timer.GM = gm;
		timer.S = sounds;
		timer.ScoreLabel = Label("Points", ui);
		timer.CountDownLabel = Label("CountDown", ui);
		timer.CurrentTimeLabel = Label("Time", ui);
		timer.Parkingtime = Add<EnergyBar>("ParkingTime", ui);
		timer.FinalL = Label("Final", win);
		timer.ScoreWin = Label("Score", win);
		timer.ScoreBestWin = Label("BestScore", win);
		timer.TimerWin = Label("Time", win);
		timer.TimerBestWin = Label("BestTime", win);
		// The checkpoint loop below counts up to this value, so changing it changes how many
		// checkpoints are built.
		timer.TotalCPs = 3;
		gm.GT = timer;
		options.GT = timer;

		MissionHandler missions = Add<MissionHandler>("MissionHandler");
		missions.GM = gm;
		gm.MH = missions;
		missions.Player = car;
		missions.PlayercarPrefab = prefab;
		missions.CurrentMissLabel = Label("Mission", gm.MainPanel.gameObject);
		missions.Lock = Make("Lock", gm.MainPanel.gameObject, false);
		missions.CurrentLevel = Label("Level", ui);
		// Mission i starts at x = 100i, and its turn repeats every four missions. Mission 6 (index
		// 5), for example, starts at (500,0,0) turned 90 * (5 % 4) = 90 degrees.
		missions.PlayerPositions = Enumerable.Range(0, Missions).Select(i => new Vector3(100 * i, 0, 0)).ToArray();
		missions.PlayerRotations = Enumerable.Range(0, Missions).Select(i => new Vector3(0, 90 * (i % 4), 0)).ToArray();
		GameObject levels = Make("Levels");
		missions.Levels = Enumerable.Range(0, Missions).Select(i =>
		{
			// These lines need the positions and rotations above, because Ahead reads them.
			// Mission 2 (index 1) starts at (100,0,0) turned 90 degrees, so its level lies at
			// (125,0,0). Each level starts inactive and holds a spot under "park 1".
			GameObject level = Ahead(Make("Level " + (i + 1), levels, false), missions, i, 25);
			Spot("yellow aerrow", Make("park 1", level), gm, yellow, blue);
			return level;
		}).ToArray();

		ParkingStretagy taxi = Add<ParkingStretagy>("ParkingStretagy");
		taxi.GM = gm;
		// Points to the live car's PickNDrop, not the prefab's.
		taxi.PD = car.transform.FindChild("Car").GetComponent<PickNDrop>();
		taxi.Anims = new[] { Asset<RuntimeAnimatorController>("Idle"), Asset<RuntimeAnimatorController>("Walk") };
		// Pick-up and drop-off points start inactive, as children of the taxi object.
		taxi.PickingPoints = Enumerable.Range(0, Missions).Select(i => Ahead(Spot("PickUp" + (i + 1), taxi.gameObject, gm, yellow, blue, false).gameObject, missions, i, 12)).ToArray();
		taxi.DroppingPoints = Enumerable.Range(0, Missions).Select(i => Ahead(Spot("DropOff" + (i + 1), taxi.gameObject, gm, yellow, blue, false).gameObject, missions, i, 50)).ToArray();
		GameObject people = Make("Passengers");
		// This must follow PickingPoints, which it reads.
		taxi.Passengers = Enumerable.Range(0, Missions).Select(i =>
		{
			GameObject passenger = Add<PassengerMoving>("Passenger" + (i + 1), people).gameObject;
			passenger.tag = "Passenger";
			passenger.AddComponent<Animator>().runtimeAnimatorController = taxi.Anims[0];
			// Each passenger stands 4 units to the right of its pick-up point, in that point's
			// frame. Mission 1's point is at (0,0,12), so its passenger is at (4,0,12). Mission
			// 2's point is at (112,0,0) turned 90 degrees, so its passenger is at (112,0,-4).
			passenger.transform.position = taxi.PickingPoints[i].transform.position + taxi.PickingPoints[i].transform.rotation * new Vector3(4, 0, 0);
			return passenger;
		}).ToArray();

		// The arrow follows the live car's "Car" child.
		DirectionArrow arrow = Add<DirectionArrow>("Arrow", Make("ArrowHolder"));
		arrow.AC = car.transform.FindChild("Car").gameObject;
		UILabel way = Label("Way", ui);
		GameObject checkpoints = Make("CheckPoints");
		for (int n = 1; n <= timer.TotalCPs; n++)
		{
			// Checkpoints are named "1" to "3", and only "1" starts active. Each has a 10 by 4 by
			// 2 box, an active child "0" and an inactive child "1".
			GameObject point = At(Make("" + n, checkpoints, n == 1), 0, 0, 60 * n);
			point.AddComponent<BoxCollider>().size = new Vector3(10, 4, 2);
			point.AddComponent<CheckPoints>().GT = timer;
			WrongWay wrongWay = point.AddComponent<WrongWay>();
			wrongWay.Way = way;
			wrongWay.GM = gm;
			wrongWay.DA = arrow;
			Make("0", point);
			Make("1", point, false);
		}

		// The enemy stands at z = 80, between the first checkpoint and the second.
		GameObject enemy = At(Make("EnemyCar"), 0, 0, 80);
		enemy.AddComponent<Rigidbody>();
		enemy.AddComponent<BoxCollider>();
		EnemyHealth strength = enemy.AddComponent<EnemyHealth>();
		strength.EB = Add<EnergyBar>("EnemyBar", ui);
		// The enemy's strength and its bar's current value both start at 3.
		strength.MyStrength = strength.EB.valueCurrent = 3;
		strength.Crash = Asset<AudioClip>("Crash");
		strength.GM = gm;
		// Kept out of the scene, as the wheel particle is.
		strength.MyParticle = Add<ParticleEmitter>("Explosion").gameObject;
		Engine.MakeAsset(strength.MyParticle);
		gm.EnemyCarsToDisplay = new[] { enemy };
		Add<RanAwayCollider>("EnemyGoal").GM = gm;

		Add<CarObstacleCollider>("Obstacle").CrashSound = Asset<AudioClip>("CrashSound");
		Add<ScoreImplementation>("Coin").gameObject.AddComponent<BoxCollider>();


		// The buttons reach this manager through the static instance that its Awake sets, which
		// happens after this build ends.
		RateUsManager rating = Add<RateUsManager>("RateUsManager");
		rating.rateUsURL = "https://play.google.com/store/apps/details?id=com.example.app";
		rating.email = "feedback@example.com";
		// The window starts hidden. It holds close, rate and email buttons, a background and five
		// stars.
		GameObject window = rating.rateUsWindows = Make("RateUsWindows", rating.gameObject, false);
		Add<ButtonClose>("Close", window);
		Add<ButtonRateUs>("Rate", window);
		Add<ButtonSendEmail>("Email", window);
		Add<GraphicIgnoreRaycast>("Background", window);
		StarsManager stars = Add<StarsManager>("Stars", window);
		stars.stars = Enumerable.Range(1, 5).Select(i => Add<Image>("Star" + i, stars.gameObject).gameObject).ToArray();
		// The toggle hangs under the manager rather than the window, so it stays active while the
		// window is hidden.
		ButtonShowRatingWindows toggle = Add<ButtonShowRatingWindows>("ShowRating", rating.gameObject);
		toggle.text = Add<Text>("Text", toggle.gameObject);
	}

	// The player's car: the root that missions place, its driving child "Car" and the camera rigs.
	static GameObject PlayerCar (GameManager gm, EnergyBar health, bool active)
	{
		// The root is active or not as the caller asks. Missions place the root, while the driving
		// parts live on the "Car" child.
		GameObject root = Make("PlayerCar", null, active);
		GameObject car = Make("Car", root);
		car.tag = "Player";
		// CarController.Move zeroes the speed and returns while the body is kinematic, so the car
		// stands still until something clears this flag.
		car.AddComponent<Rigidbody>().isKinematic = true;
		car.AddComponent<BoxCollider>().size = new Vector3(2, 1.5f, 4);
		CarController controller = car.AddComponent<CarController>();
		car.AddComponent<CarUserControl>();
		CollisionHandler crashes = car.AddComponent<CollisionHandler>();
		crashes.GM = gm;
		crashes.Health = health;
		car.AddComponent<AudioSource>();
		car.AddComponent<CarSelfRighting>();
		PickNDrop doors = car.AddComponent<PickNDrop>();
		doors.GM = gm;
		// The doors sit at x = -1 and +1 in the car's frame. The inner points sit at -0.5 and
		// +0.5, and the outer points at -3 and +3.
		doors.LeftDoor = At(Make("LeftDoor", car), -1, 0, 0);
		doors.RightDoor = At(Make("RightDoor", car), 1, 0, 0);
		At(Make("InternalPointLeft", car), -0.5f, 0, 0);
		At(Make("InternalPointRight", car), 0.5f, 0, 0);
		At(Make("ExternalPointLeft", car), -3, 0, 0);
		At(Make("ExternalPointRight", car), 3, 0, 0);
		// The front wheel hubs sit 1.5 ahead of the car's centre.
		At(Make("WheelHubFrontRight", car), 1, 0, 1.5f);
		At(Make("WheelHubFrontLeft", car), -1, 0, 1.5f);
		// The brake light sits at the rear, 2 behind and 0.5 up, and reads this car's controller.
		BrakeLight light = At(Make("BrakeLight", car), 0, 0.5f, -2).AddComponent<BrakeLight>();
		light.gameObject.AddComponent<MeshRenderer>().material = Asset<Material>("Red");
		light.car = controller;
		GameObject cameras = Make("Cameras", root);
		foreach (string rig in new[] { "Car Camera Rig", "Car Camera Rig TopDown", "Car Camera Rig Driver" })
			Add<Camera>(rig, cameras, false).gameObject.tag = "MainCamera";
		return root;
	}

	// A parking place whose coloured lines turn blue while the car stands wholly inside.
	static ParkingCollider Spot (string name, GameObject parent, GameManager gm, Material yellow, Material blue, bool active = true)
	{
		ParkingCollider spot = Add<ParkingCollider>(name, parent, active);
		spot.GM = gm;
		spot.Yellow = yellow;
		spot.Blue = blue;
		// An 8-long, 4-wide box covers the spot. Both lines start yellow.
		spot.gameObject.AddComponent<BoxCollider>().size = new Vector3(4, 3, 8);
		Add<MeshRenderer>("LineLeft", spot.gameObject).material = yellow;
		Add<MeshRenderer>("LineRight", spot.gameObject).material = yellow;
		return spot;
	}

	// Places g the distance ahead of mission i's start, turned as the car starts.
	static GameObject Ahead (GameObject g, MissionHandler missions, int i, float distance)
	{
		// The arrays must be filled before this is called. Index 2 at 50, for example: the start
		// is (200,0,0), and a 180-degree turn maps (0,0,50) to (0,0,-50), giving (200,0,-50).
		Quaternion turn = Quaternion.Euler(missions.PlayerRotations[i]);
		// Sets the world position, whatever the parent is.
		g.transform.position = missions.PlayerPositions[i] + turn * new Vector3(0, 0, distance);
		g.transform.rotation = turn;
		return g;
	}
}
