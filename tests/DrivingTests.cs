/*
 * Drives whole game scenes through Game.Play and Game.Drive, which take script commands (prefs,
 * load, send, wait, show, tilt) and return the printed output, then checks that output with xUnit.
 * The indices read o[n] as what the n-th command printed, counting from one, so adding or removing
 * a command shifts every later index. Drive's indices likewise count from its own first command.
 * Assertions match pieces of show lines: an object's path, "at" position, "turned" rotation, the
 * Describe text of its components, or "no active object".
 */
using System.Linq;
using Xunit;

public class DrivingTests
{
	/// <summary>
	/// With Mission 2 and MissionWon 1, NextMission reaches mission 3, which shows the lock, and
	/// PlayThisMission leaves MainPanel up (o[9]). After PrevMission the same call hides MainPanel
	/// and labels Level 2 (o[12]). PlayThisMission_Win leaves a PlayerCar(Clone) at the start, and
	/// no PlayerCar is active.
	/// </summary>
	[Fact]
	public void MissionsSetUpTheCarAndPlayOnlyWhenUnlocked ()
	{
		string[] o = Game.Play("prefs Mission 2", "prefs MissionWon 1", "load Snow", "show PlayerCar", "show Levels", "send MissionHandler NextMission", "show MainPanel",
			"send MissionHandler PlayThisMission", "show MainPanel", "send MissionHandler PrevMission", "send MissionHandler PlayThisMission", "show", "send MissionHandler PlayThisMission_Win", "show PlayerCar(Clone)", "show PlayerCar");
		Assert.Contains("PlayerCar at (100.00, 0.00, 0.00) turned (0.00, 90.00, 0.00)", o[4]);
		Assert.Contains("Cameras/Car Camera Rig camera", o[4]);
		// Snow with mission 2 lists Level 2 under Levels and no Level 1.
		Assert.Contains("Levels/Level 2/park 1", o[5]);
		Assert.DoesNotContain("Level 1", o[5]);
		Assert.Contains("Mission \"3\"", o[7]);
		Assert.Contains("MainPanel/Lock", o[7]);
		Assert.Contains("UI/MainPanel", o[9]);
		Assert.DoesNotContain("UI/MainPanel", o[12]);
		Assert.Contains("UI/Level \"Level : 2\"", o[12]);
		Assert.Contains("PlayerCar(Clone) at (100.00, 0.00, 0.00)", o[14]);
		Assert.Contains("no active object PlayerCar", o[15]);
	}

	/// <summary>
	/// The first beep falls inside the 0.6 s wait (o[5]) and the rest inside the next 3 s (o[8]).
	/// The Pause button only appears once the countdown ends, and after that the pedal moves the
	/// car off the origin.
	/// </summary>
	[Fact]
	public void CountdownFreesTheCarAndTheHud ()
	{
		string[] o = Game.Play("prefs Mission 1", "prefs InputSet 1", "load Jungle", "send GameManager CloseHElpPanel", "wait 0.6", "show CountDown", "show HUD", "wait 3",
			"show HUD", "send Gear Forward", "send Race OnPress true", "wait 1", "show Car");
		Assert.Contains("Play Three", o[5]);
		Assert.Contains("CountDown at (0.00, 0.00, 0.00) turned (0.00, 0.00, 0.00) \"3\"", o[6]);
		Assert.DoesNotContain("HUD/Pause", o[7]);
		Assert.Matches("Play Two\\s+Play One\\s+Play Go", o[8]);
		Assert.Contains("HUD/Pause button on", o[9]);
		Assert.DoesNotContain("Car at (0.00, 0.00, 0.00)", o[13]);
	}

	/// <summary>
	/// Time allowed is three minutes a mission with a cap: mission 1 shows 00:03:00, while mission
	/// 7 would need 21 minutes and shows 00:15:00. After help closes, the panel is still hidden at
	/// 150 s; 35 s more passes the limit, playing GameLose with the reason Time Out.
	/// </summary>
	[Fact]
	public void TimerGivesThreeMinutesAMissionAtMostFifteenThenLoses ()
	{
		string[] o = Game.Play("prefs Mission 7", "load Jungle", "show Time", "prefs Mission 1", "load Jungle", "show Time", "send GameManager CloseHElpPanel", "wait 150", "show LosePanel", "wait 35", "show LosePanel");
		Assert.Contains("\"00:15:00\"", o[3]);
		Assert.Contains("\"00:03:00\"", o[6]);
		Assert.Contains("no active object LosePanel", o[9]);
		Assert.Contains("LosePanel/Reason \"Time Out\"", o[11]);
		Assert.Contains("Play GameLose", o[10]);
	}

	/// <summary>
	/// With Sound 0 the enemy reaching its goal still sets the lose reason, but no Play line is
	/// printed.
	/// </summary>
	[Fact]
	public void LosingIsSilentWithSoundOff ()
	{
		string[] o = Game.Play("prefs Sound 0", "prefs Mission 1", "load Jungle", "send EnemyGoal OnCollisionEnter EnemyCar", "show Reason");
		Assert.DoesNotContain("Play", o[4]);
		Assert.Contains("\"Criminal Has ran away\"", o[5]);
	}

	/// <summary>
	/// Tilt with the gear toggle clicked off leaves only NoGear/For on the HUD. The slider starts
	/// at 1, and the -50 drag over its 100 pixel length brings it to 0.5, which ends up saved as
	/// Intensity. Choosing buttons from the pause menu brings back Left and Pause and saves INPUT
	/// as 3.
	/// </summary>
	[Fact]
	public void ControlOptionsChooseTheHudAndAreChangedFromPause ()
	{
		string[] o = Game.Play("prefs Mission 1", "load Jungle", "show Controls", "send InputOptions InputOption_Tilt", "send UseGear OnClick", "send InputOptions ChangeGearOption",
			"send Intensity OnDrag -50,0", "send InputOptions ChangeIntensity", "send InputOptions Cancel", "send GameManager CloseHElpPanel", "wait 4", "show HUD",
			"tilt 1", "send For OnPress true", "wait 1", "show Car", "send GameManager PauseGame", "send InputOptions OpenInputControls", "send InputOptions InputOption_buttons",
			"send InputOptions Cancel", "show HUD", "prefs");
		Assert.Contains("UI/Controls at", o[3]);
		Assert.Contains("HUD/NoGear/For button on", o[12]);
		Assert.DoesNotContain("HUD/Gear", o[12]);
		Assert.DoesNotContain("HUD/Left", o[12]);
		Assert.DoesNotContain("SteeringWheel", o[12]);
		Assert.DoesNotContain("Car at (0.00,", o[16]);
		Assert.Contains("HUD/Left button on", o[21]);
		Assert.Contains("HUD/Pause button on", o[21]);
		Assert.Contains("Gear = 0", o[22]);
		Assert.Contains("INPUT = 3", o[22]);
		Assert.Contains("Intensity = 0.5", o[22]);
	}

	/// <summary>
	/// A wheel drag of 90 with the pedal held reads angle 90 at input 0.5 and moves the car. The
	/// brake light shows while braking and is hidden 2 s after release, when the wheel is back to
	/// 0. RearCamera1 is active only in reverse.
	/// </summary>
	[Fact]
	public void PedalsGearsAndTheWheelDriveTheCar ()
	{
		string[] o = Game.Drive("send Gear Forward", "show Knob", "send Race OnPress true", "send SteeringWheel OnPress true", "send SteeringWheel OnDrag 90,0", "wait 1",
			"show SteeringWheel", "show Car", "send SteeringWheel OnPress false", "send Race OnPress false", "send Break OnPress true", "wait 0.1", "show BrakeLight",
			"send Break OnPress false", "wait 2", "show BrakeLight", "show SteeringWheel", "show RearCamera1", "send Gear Reverse", "show RearCamera1");
		Assert.Contains("Knob at (0.00, 195.43, 0.00)", o[2]);
		Assert.Contains("\"Input value: 0.5 Angle value: 90 Pressed: True\"", o[7]);
		Assert.DoesNotContain("Car at (0.00,", o[8]);
		Assert.Contains("BrakeLight at", o[13]);
		Assert.DoesNotContain("hidden", o[13]);
		Assert.Contains("hidden material Red", o[16]);
		Assert.Contains("Angle value: 0 Pressed: False", o[17]);
		Assert.Contains("no active object RearCamera1", o[18]);
		Assert.Contains("RearCamera1 at", o[20]);
	}

	/// <summary>
	/// Braking after 1.5 s of throttle starts the particles: they are still on 2.9 s later and off
	/// at 3.1 s.
	/// </summary>
	[Fact]
	public void BrakingFastStartsTheWheelParticlesForThreeSeconds ()
	{
		string[] o = Game.Drive("send Gear Forward", "send Race OnPress true", "wait 1.5", "send Break OnPress true", "show Car/WheelParticle", "wait 2.9", "show Car/WheelParticle",
			"wait 0.2", "show Car/WheelParticle");
		Assert.Contains("emit on", o[5]);
		Assert.Contains("emit on", o[7]);
		Assert.Contains("emit off", o[9]);
	}

	/// <summary>
	/// Same 1.5 s of throttle as the test above, but turning left instead of braking leaves the
	/// particles off, and so does braking after 2 s of coasting.
	/// </summary>
	[Fact]
	public void BrakingOrTurningSlowlyStartsNoParticles ()
	{
		string[] o = Game.Play("prefs Mission 1", "prefs InputSet 1", "prefs INPUT 3", "load Jungle", "send GameManager CloseHElpPanel", "wait 4", "send Gear Forward",
			"send Race OnPress true", "wait 1.5", "send Left OnPress true", "show Car/WheelParticle", "send Race OnPress false", "wait 2", "send Break OnPress true", "show Car/WheelParticle");
		Assert.Contains("emit off", o[11]);
		Assert.Contains("emit off", o[15]);
	}

	/// <summary>
	/// The intro camera starts at (0, 10, -20) and has moved a second later. Each SwitchCameras
	/// steps on: TopDown, then Driver with the dashboard, then the dashboard hides. With CarCamera
	/// 2 saved, the first switch lands on the plain Rig camera. Each Mirror1 click flips whether
	/// its View texture is hidden.
	/// </summary>
	[Fact]
	public void CamerasCycleMirrorsToggleAndTheIntroOrbits ()
	{
		string[] o = Game.Play("prefs Mission 1", "load Jungle", "show IntroCamera", "wait 1", "show IntroCamera", "send GameManager CloseHElpPanel", "wait 4",
			"send GameManager SwitchCameras", "show Cameras", "send GameManager SwitchCameras", "show Cameras", "show DashBoard", "send GameManager SwitchCameras", "show DashBoard",
			"send Mirror1 OnClick", "show Mirror1", "send Mirror1 OnClick", "show Mirror1");
		Assert.Contains("IntroCamera at (0.00, 10.00, -20.00) turned (0.00, 0.00, 0.00) camera aspect 1.60", o[3]);
		Assert.DoesNotContain("(0.00, 10.00, -20.00)", o[5]);
		Assert.Contains("Rig TopDown camera", o[9]);
		Assert.DoesNotContain("Rig camera", o[9]);
		Assert.Contains("Rig Driver camera", o[11]);
		Assert.Contains("UI/DashBoard at", o[12]);
		Assert.Contains("Rig camera", Game.Play("prefs CarCamera 2", "load Jungle", "send GameManager SwitchCameras", "show Cameras")[4]);
		Assert.Contains("no active object DashBoard", o[14]);
		Assert.Contains("View hidden texture", o[16]);
		Assert.Contains("View texture", o[18]);
	}

	/// <summary>
	/// Stopping inside the spot gives Blue lines and the Park button. Driving on for 1 s and
	/// stopping gives Yellow lines and no Park button.
	/// </summary>
	[Fact]
	public void ParkingWhollyInsideShowsParkAndParkWins ()
	{
		string[] o = Game.Drive("send Gear Forward", "send Race OnPress true", "wait 1.6", "send Race OnPress false", "wait 3", "send \"yellow aerrow\" OnTriggerStay Car",
			"show \"park 1\"", "show Park", "send Race OnPress true", "wait 1", "send Race OnPress false", "wait 2", "send \"yellow aerrow\" OnTriggerStay Car", "show \"park 1\"",
			"show Park", "send GameManager ParekedSuccesfully", "show WinPanel");
		Assert.Contains("LineLeft material Blue", o[7]);
		Assert.Contains("Park at", o[8]);
		Assert.Contains("LineLeft material Yellow", o[14]);
		Assert.Contains("no active object Park", o[15]);
		Assert.Contains("UI/WinPanel at", o[17]);
	}

	/// <summary>
	/// Winning mission 3 with MissionWon 2 raises MissionWon to 3, sets Ach1 and takes TotalCash
	/// from 100 to 150. It also hides the HUD and opens the win and rating windows. NextMission
	/// saves and shows mission 4. Replaying mission 1 with MissionWon 5 keeps 5 and sets no Ach
	/// key.
	/// </summary>
	[Fact]
	public void WinningKeepsProgressPaysAndGoesOn ()
	{
		string[] o = Game.Play("prefs Mission 3", "prefs MissionWon 2", "prefs TotalCash 100", "load Jungle", "send GameManager CloseHElpPanel", "wait 4",
			"send GameManager ParekedSuccesfully", "prefs", "show", "send GameManager NextMission", "prefs", "show MainPanel");
		Assert.Contains("MissionWon = 3", o[8]);
		Assert.Contains("Ach1 = 1", o[8]);
		Assert.Contains("TotalCash = 150", o[8]);
		Assert.Contains("UI/WinPanel", o[9]);
		Assert.Contains("RateUsManager/RateUsWindows", o[9]);
		Assert.Contains("WinPanel/Score \"5395\"", o[9]);
		Assert.Contains("WinPanel/Time \"00:00:01\"", o[9]);
		Assert.Contains("BestTime = 0.5", o[8]);
		Assert.DoesNotContain("HUD/Pause", o[9]);
		Assert.Contains("Mission = 4", o[11]);
		Assert.Contains("Mission \"4\"", o[12]);
		string replay = Game.Play("prefs Mission 1", "prefs MissionWon 5", "load Jungle", "send GameManager ParekedSuccesfully", "prefs")[5];
		Assert.Contains("MissionWon = 5", replay);
		Assert.DoesNotContain("Ach", replay);
	}

	/// <summary>
	/// The saved 20 is replaced by the first win's 10.5. The second, slower win shows 00:00:21
	/// beside a best of 00:00:11 and leaves 10.5 saved.
	/// </summary>
	[Fact]
	public void OnlyAFasterWinReplacesTheBestTime ()
	{
		string[] o = Game.Play("prefs Mission 1", "prefs BestTime 20", "load Jungle", "send GameManager CloseHElpPanel", "wait 14", "send GameManager ParekedSuccesfully", "prefs",
			"send GameManager Restart", "send GameManager CloseHElpPanel", "wait 24", "send GameManager ParekedSuccesfully", "show WinPanel", "prefs");
		Assert.Contains("BestTime = 10.5", o[7]);
		Assert.Contains("WinPanel/Time \"00:00:21\"", o[12]);
		Assert.Contains("WinPanel/BestTime \"00:00:11\"", o[12]);
		Assert.Contains("BestTime = 10.5", o[13]);
	}

	/// <summary>
	/// Four losses in one session, with a restart after each: three obstacle hits, ten crashes,
	/// hitting a passenger, and the blast. The third obstacle hit is command 6 and plays GameLose.
	/// A single crash takes the health bar from 10 to 9.
	/// </summary>
	[Fact]
	public void ObstaclesCrashesPassengersAndTheBlastLoseTheMission ()
	{
		string[] lose = { "show LosePanel", "send GameManager Restart" };
		string[] o = Game.Drive(new[] { "send Obstacle OnCollisionEnter Car", "send Obstacle OnCollisionEnter Car", "show Lives", "send Car OnCollisionEnter Obstacle", "show Health",
			"send Obstacle OnCollisionEnter Car", "show Lives" }.Concat(lose).Concat(Enumerable.Repeat("send Car OnCollisionEnter Obstacle", 10)).Concat(lose)
			.Concat(new[] { "send Car OnCollisionEnter Passenger1" }).Concat(lose).Concat(new[] { "send GameManager BlastTheCar", "wait 2.9", "show LosePanel", "wait 0.2", "show LosePanel",
			"send GameManager MainMenu", "show" }).ToArray());
		Assert.Contains("Life2 texture RGBA(0.500, 0.500, 0.500, 1.000)", o[3]);
		Assert.Contains("Life3 texture RGBA(1.000, 1.000, 1.000, 1.000)", o[3]);
		Assert.Contains("bar 9/10", o[5]);
		Assert.Contains("Life1 texture RGBA(1.000, 1.000, 1.000, 1.000)", o[7]);
		string[] reasons = { "You Crashed!", "Car Crashed", "Civilian Casuality", "Car Blasted" };
		// Lose checks fall at 8 (third obstacle hit), 20 (tenth crash), 23 (Passenger1) and 29
		// (blast). At 27, 2.9 s after BlastTheCar, the panel is still hidden.
		int[] shown = { 8, 20, 23, 29 };
		for (int i = 0; i < shown.Length; i++)
		{
			Assert.Contains("UI/LosePanel at", o[shown[i]]);
			Assert.Contains("LosePanel/Reason \"" + reasons[i] + "\"", o[shown[i]]);
		}
		Assert.Contains("Play GameLose", o[6]);
		Assert.Contains("no active object LosePanel", o[27]);
		Assert.Contains("scene Store", o[31]);
	}

	/// <summary>
	/// While paused, the held pedal leaves the car at the origin. After ResumeGame a wheel drag
	/// turns the car, and Refresh sets its rotation back to zero. Each of the three page commands
	/// prints an OpenURL line.
	/// </summary>
	[Fact]
	public void PauseFreezesTheGameAndPagesOpen ()
	{
		string[] o = Game.Drive("send Gear Forward", "send GameManager PauseGame", "show PausePanel", "show HUD", "send Race OnPress true", "wait 1", "show Car",
			"send GameManager ResumeGame", "send SteeringWheel OnPress true", "send SteeringWheel OnDrag 90,0", "wait 1", "show Car", "send GameManager Refresh", "show Car",
			"send GameManager Open_BikeGame", "send GameManager Open_Panda", "send GameManager RateUs");
		Assert.Contains("UI/PausePanel at", o[3]);
		Assert.DoesNotContain("HUD/Pause", o[4]);
		Assert.Contains("Car at (0.00, 0.00, 0.00)", o[7]);
		Assert.DoesNotContain("turned (0.00, 0.00, 0.00)", o[12]);
		Assert.Contains("turned (0.00, 0.00, 0.00)", o[14]);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.jalvolio.superfastbikeracer3d", o[15]);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.jalvolio.pandarunshdfree", o[16]);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.parking.", o[17]);
	}

	/// <summary>
	/// Stopping at PickUp1 offers Park, and CarParked shows Passenger1 walking at (4, 0, 12); 1.1 s
	/// later it is inactive. DropOff1's lines are Yellow before the stop and Blue once the car
	/// stops inside. CarParked there brings Passenger1 back, and 1.1 s later the win panel opens.
	/// </summary>
	[Fact]
	public void TaxiPicksThePassengerUpAndDropsThemOff ()
	{
		string[] o = Game.Drive("send Gear Forward", "send Race OnPress true", "wait 1.1", "send Race OnPress false", "wait 3", "send PickUp1 OnTriggerStay Car", "show Park",
			"send ParkingStretagy CarParked", "show Car/Passenger1", "wait 1.1", "show Car/Passenger1", "show DropOff1", "send Race OnPress true", "wait 1.94",
			"send Race OnPress false", "wait 4", "send DropOff1 OnTriggerStay Car", "show DropOff1", "send ParkingStretagy CarParked", "show Car/Passenger1", "wait 1.1", "show WinPanel");
		Assert.Contains("Park at", o[7]);
		Assert.Contains("Car/Passenger1 at (4.00, 0.00, 12.00) turned (0.00, 0.00, 0.00) animation Walk", o[9]);
		Assert.Contains("no active object Car/Passenger1", o[11]);
		Assert.Contains("LineLeft material Yellow", o[12]);
		Assert.Contains("LineLeft material Blue", o[18]);
		Assert.Contains("Car/Passenger1 at", o[20]);
		Assert.Contains("UI/WinPanel at", o[22]);
	}

	/// <summary>
	/// Two enter-exit rams leave the bar at 1/3 with no win, so it starts at 3. The third ram plays
	/// Crash, empties the bar, starts an explosion under EnemyCar and opens the win panel. 5.1 s
	/// later EnemyCar is inactive.
	/// </summary>
	[Fact]
	public void RammingTheEnemyDownBlowsItUpAndWins ()
	{
		string[] ram = { "send Car OnCollisionEnter EnemyCar", "send Car OnCollisionExit EnemyCar" };
		string[] o = Game.Drive(ram.Concat(ram).Concat(new[] { "show EnemyBar", "show WinPanel" }).Concat(ram).Concat(new[] { "show", "wait 5.1", "show EnemyCar" }).ToArray());
		Assert.Contains("bar 1/3", o[5]);
		Assert.Contains("no active object WinPanel", o[6]);
		Assert.Contains("Play Crash", o[7]);
		Assert.Contains("bar 0/3", o[9]);
		Assert.Contains("EnemyCar/Explosion(Clone) emit on", o[9]);
		Assert.Contains("UI/WinPanel", o[9]);
		Assert.Contains("no active object EnemyCar", o[11]);
	}

	/// <summary>
	/// A second enter without an exit keeps the bar at 2/3; after the exit, the next enter lowers
	/// it to 1/3.
	/// </summary>
	[Fact]
	public void AnEnemyContactCountsOnceUntilItEnds ()
	{
		string[] o = Game.Drive("send Car OnCollisionEnter EnemyCar", "send Car OnCollisionEnter EnemyCar", "show EnemyBar", "send Car OnCollisionExit EnemyCar", "send Car OnCollisionEnter EnemyCar", "show EnemyBar");
		Assert.Contains("bar 2/3", o[3]);
		Assert.Contains("bar 1/3", o[6]);
	}

	/// <summary>
	/// EnemyGoal ignores the player's car and loses only for EnemyCar. Challenges_Solo deactivates
	/// the enemy and saves Challenge as 1.
	/// </summary>
	[Fact]
	public void EnemyReachingItsGoalLosesAndSoloHidesEnemies ()
	{
		string[] o = Game.Drive("send EnemyGoal OnCollisionEnter Car", "show LosePanel", "send EnemyGoal OnCollisionEnter EnemyCar", "show LosePanel");
		Assert.Contains("no active object LosePanel", o[2]);
		Assert.Contains("UI/LosePanel at", o[4]);
		string[] solo = Game.Play("prefs Mission 1", "load Jungle", "show EnemyCar", "send InputOptions Challenges_Solo", "show EnemyCar", "prefs");
		Assert.Contains("EnemyCar at", solo[3]);
		Assert.Contains("no active object EnemyCar", solo[5]);
		Assert.Contains("Challenge = 1", solo[6]);
	}

	/// <summary>
	/// The outputs of o[1] and o[3] are joined because blinking children 0 and 1 only need to
	/// appear in one of the two snapshots half a second apart. EnemyCar passing checkpoint 1
	/// changes nothing. The car passing it shows checkpoint 2 instead, and only checkpoint 3 wins,
	/// with no exception.
	/// </summary>
	[Fact]
	public void CheckpointsBlinkAndShowTheNextWhenPassed ()
	{
		string[] o = Game.Drive("show CheckPoints", "wait 0.5", "show CheckPoints", "send CheckPoints/1 OnTriggerEnter EnemyCar", "show CheckPoints",
			"send CheckPoints/1 OnTriggerEnter Car", "show CheckPoints", "wait 0.1", "show ArrowHolder", "send CheckPoints/2 OnTriggerEnter Car", "show WinPanel",
			"send CheckPoints/3 OnTriggerEnter Car", "show WinPanel");
		Assert.Contains("CheckPoints/1/0", o[1] + o[3]);
		Assert.Contains("CheckPoints/1/1", o[1] + o[3]);
		Assert.Contains("CheckPoints/1", o[5]);
		Assert.DoesNotContain("CheckPoints/1", o[7]);
		Assert.Contains("CheckPoints/2", o[7]);
		Assert.Contains("ArrowHolder at (0.00, 2.00, 0.00)", o[9]);
		Assert.Contains("no active object WinPanel", o[11]);
		Assert.DoesNotContain("Exception", o[12]);
		Assert.Contains("UI/WinPanel at", o[13]);
	}

	/// <summary>
	/// After 1.1 s of throttle the car is on the right way; a 180 drag held for 3 s puts it on the
	/// wrong way.
	/// </summary>
	[Fact]
	public void WayTellsWhetherTheCarNearsTheCheckpoint ()
	{
		string[] o = Game.Drive("send Gear Forward", "send Race OnPress true", "wait 1.1", "show Way", "send SteeringWheel OnPress true", "send SteeringWheel OnDrag 180,0", "wait 3", "show Way");
		Assert.Contains("\"RightWay\"", o[4]);
		Assert.Contains("\"WrongWay\"", o[8]);
	}

	/// <summary>
	/// EnemyCar collects nothing, and the car's second touch pays nothing more, so TotalCash and
	/// the Score label both read 50.
	/// </summary>
	[Fact]
	public void CoinsPayOnceForTheCar ()
	{
		string[] o = Game.Drive("send Coin OnTriggerEnter EnemyCar", "send Coin OnTriggerEnter Car", "send Coin OnTriggerEnter Car", "prefs", "show Score");
		Assert.Contains("TotalCash = 50", o[4]);
		Assert.Contains("Score at (0.00, 0.00, 0.00) turned (0.00, 0.00, 0.00) \"50\"", o[5]);
	}

	/// <summary>
	/// The rating label reads Show before a win and Hide after one. Clicking star 2 leaves Star3 at
	/// full alpha and Star4 transparent. Rate and Email each print an OpenURL line. Close hides
	/// RateUsWindows and the label reads Show again, and clicking it reopens the window.
	/// </summary>
	[Fact]
	public void RateUsWindowShowsOnAWinAndItsButtonsWork ()
	{
		string[] o = Game.Drive("show ShowRating", "send GameManager ParekedSuccesfully", "wait 0.1", "show ShowRating", "send Stars OnClicked 2", "show Stars", "send Rate OnClikedRateUs",
			"send Email OnClikedSendEmail", "send Close OnClickedClose", "wait 0.1", "show RateUsManager", "send ShowRating OnClicked", "show RateUsWindows");
		Assert.Contains("\"Show Rating Windows\"", o[1]);
		Assert.Contains("\"Hide Rating Windows\"", o[4]);
		Assert.Contains("Star3 image RGBA(1.000, 1.000, 1.000, 1.000)", o[6]);
		Assert.Contains("Star4 image RGBA(1.000, 1.000, 1.000, 0.000)", o[6]);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.app", o[7]);
		Assert.Contains("OpenURL mailto:feedback@example.com", o[8]);
		Assert.DoesNotContain("RateUsWindows", o[11]);
		Assert.Contains("\"Show Rating Windows\"", o[11]);
		Assert.Contains("RateUsWindows at", o[13]);
	}
}
