/*
 * Exercises GamePlay_Script, and the level scripts that report to it, across named scenes. Level
 * loads a scene and adds the sound objects later found by name. It builds an inactive GamePlay
 * object holding three button groups, three cameras, a loading screen and the pause, rate, fail,
 * complete and objective dialogues, then activates it. Loaded also runs past the loading screen.
 * Tests then call handlers or send trigger and collision messages, and read dialogues, timeScale,
 * PlayerPrefs, the loaded scene and logged calls.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : World
{
	GamePlay_Script play;

	void Level(string scene, bool traffic = false)
	{
		Scene(scene);
		foreach (string sound in new[] { "GP", "Button", "Level_fail", "Level_complete" }) With<AudioSource>(sound);
		play = Script<GamePlay_Script>("GamePlay");
		GameObject r = play.gameObject;
		play.gp_1 = Make("gp1", r); play.gp_2 = Make("gp2", r); play.gp_3 = Make("gp3", r);
		play.main_camera = With<AudioListener>("main", r).gameObject;
		play.second_camera = Make("second", r, false); play.third_camera = Make("third", r, false);
		play.loading_screen = Make("loading", r, false);
		Make("dot1", play.loading_screen, false); Make("dot2", play.loading_screen, false);
		play.pause_dailoug = Make("pause", r, false); play.rateus = Make("rateus", r, false);
		play.level_fail = Make("fail", r, false); play.level_complete = Make("complete", r, false);
		play.objective_dailoug = Make("objective", r, false);
		// The objective text sits one level down, under panel, and tests read it with
		// GetComponentInChildren.
		With<Text>("text", Make("panel", play.objective_dailoug));
		play.using_trafficSystem = traffic;
		if (traffic) With<TrafficSystemVehicle>("traffic car");
		play.my_vehicle_tag = "Player";
		r.SetActive(true);
	}

	void Loaded(string scene)
	{
		Level(scene);
		Engine.Run(0.5f);
	}

	bool ButtonsShown { get { return play.gp_1.activeSelf && play.gp_2.activeSelf && play.gp_3.activeSelf; } }

	/// <summary>
	/// The timeScale of 0.5 is reset to 1 as the level starts, and Escape does not pause during
	/// loading. After 0.5 s the loading screen gives way to the scene's objective, and the traffic
	/// car receives the player tag as my_car_name. OK hides the objective, and the buttons return
	/// between 0.2 and 0.32 s later.
	/// </summary>
	[Fact]
	public void LevelOpensThroughLoadingToItsObjective()
	{
		Time.timeScale = 0.5f;
		Level("FreeMode 4", true);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Logged("destroyBanners") && play.loading_screen.activeSelf);
		Assert.False(play.gp_1.activeSelf || play.objective_dailoug.activeSelf);
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frames(1);
		Assert.True(GameObject.Find("GP") != null && !play.pause_dailoug.activeSelf && Time.timeScale == 1);
		Engine.Run(0.5f);
		Assert.False(play.loading_screen.activeSelf);
		Assert.Equal("Player", GameObject.Find("traffic car").GetComponent<TrafficSystemVehicle>().my_car_name);
		Assert.True(play.objective_dailoug.activeSelf);
		Assert.Equal("Fly the Helicopter Car through the Destination.", play.objective_dailoug.GetComponentInChildren<Text>().text);
		play.Ok_dailoug_pressed();
		Assert.False(play.objective_dailoug.activeSelf);
		Engine.Run(0.2f);
		Assert.False(ButtonsShown);
		Engine.Run(0.12f);
		Assert.True(ButtonsShown);
	}

	/// <summary>
	/// Each press moves to the next camera and plays the click sound, wrapping from third back to
	/// main.
	/// </summary>
	[Fact]
	public void CameraCyclesMainSecondThird()
	{
		Loaded("FreeMode 2");
		Assert.Equal("Fly this Futuristic Helicopter Freely and Have Fun.", play.objective_dailoug.GetComponentInChildren<Text>().text);
		play.change_camera_prespective();
		Assert.True(play.second_camera.activeSelf && !play.main_camera.activeSelf && GameObject.Find("Button").audio.isPlaying);
		play.change_camera_prespective();
		Assert.True(play.third_camera.activeSelf && !play.second_camera.activeSelf);
		play.change_camera_prespective();
		Assert.True(play.main_camera.activeSelf && !play.third_camera.activeSelf);
	}

	/// <summary>
	/// Escape pauses the game: it logs an interstitial, shows the dialogue, switches off GP, hides
	/// the buttons, disables the listener and drops timeScale to near 0. Resume undoes every step
	/// except the ad.
	/// </summary>
	[Fact]
	public void PauseFreezesAndResumeUndoesEachStep()
	{
		Loaded("FreeMode 5");
		play.Ok_dailoug_pressed();
		Engine.Run(0.4f);
		GameObject gp = GameObject.Find("GP");
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frames(1);
		Assert.True(Logged("getInterestitial MainMenu") && play.pause_dailoug.activeSelf);
		Assert.False(gp.activeSelf || ButtonsShown || play.main_camera.GetComponent<AudioListener>().enabled);
		Assert.True(Time.timeScale < 0.001f);
		play.resume_game_play();
		Assert.True(gp.activeSelf && ButtonsShown && play.main_camera.GetComponent<AudioListener>().enabled);
		Assert.False(play.pause_dailoug.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>
	/// After a restart, the destroyed script compares equal to null and the same scene is loaded
	/// again. Both restart and home restore timeScale to 1.
	/// </summary>
	[Fact]
	public void RestartReloadsTheSceneAndHomeLoadsTheMainMenu()
	{
		Loaded("FreeMode 6");
		play.pause_game_play();
		play.restart_game_play();
		Engine.Frames(1);
		Assert.True(play == null);
		Assert.Equal("FreeMode 6", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Loaded("FreeMode 6");
		play.pause_game_play();
		play.home();
		Engine.Frames(1);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>
	/// Failure shows its dialogue, plays its sound, vibrates, hides GP and the buttons, and freezes
	/// time. After that, Escape, a second failure and a completion do nothing, so one ad and one
	/// vibration are logged and nothing is unlocked.
	/// </summary>
	[Fact]
	public void LevelFailsOnceAndThenCannotComplete()
	{
		Loaded("FreeMode 7");
		play.level_fail_dailoug();
		Assert.True(play.level_fail.activeSelf && GameObject.Find("Level_fail").audio.isPlaying);
		Assert.False(GameObject.Find("GP") != null || ButtonsShown);
		Assert.True(Logged("Handheld.Vibrate") && Time.timeScale < 0.001f);
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frames(1);
		Assert.False(play.pause_dailoug.activeSelf);
		play.level_fail_dailoug();
		play.level_complete_dailoug();
		Assert.Equal(1, Count("getInterestitial GamePlay"));
		Assert.Equal(1, Count("Handheld.Vibrate"));
		Assert.False(play.level_complete.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("unlockLevel"));
	}

	/// <summary>
	/// FreeMode 4 unlocks level 2, and repeating completion or failing afterwards has no effect.
	/// The rate-us dialogue appears for L2 but not for FreeMode 4.
	/// </summary>
	[Fact]
	public void LevelCompletesOnceWithSoundDialogAndVibrationAndUnlocksTheNext()
	{
		Loaded("FreeMode 4");
		play.level_complete_dailoug();
		Assert.True(play.level_complete.activeSelf && GameObject.Find("Level_complete").audio.isPlaying);
		Assert.True(Logged("Handheld.Vibrate") && Time.timeScale < 0.001f);
		Assert.False(play.rateus.activeSelf || ButtonsShown);
		Assert.Equal(2, PlayerPrefs.GetInt("unlockLevel"));
		play.level_complete_dailoug();
		play.level_fail_dailoug();
		Assert.False(play.level_fail.activeSelf);
		Assert.Equal(1, Count("Handheld.Vibrate"));
		Loaded("L2");
		play.level_complete_dailoug();
		Assert.True(play.rateus.activeSelf);
	}

	/// <summary>
	/// Starting from 2, scene i of the list is expected to set both keys to i + 3. FreeMode 5 gives
	/// 3 and FreeMode 6 gives 4, and so on up to Level9, which gives 10. Level10 leaves 10. With
	/// both keys at 6, FreeMode 7 (worth 5) is a replay, Level7 (worth 8) comes one step too early,
	/// and FreeMode 4 is earlier still, so unlockLevel stays 6.
	/// </summary>
	[Fact]
	public void EachSceneUnlocksTheNextOnlyAfterTheOneBeforeIt()
	{
		string[] scenes = { "FreeMode 5", "FreeMode 6", "FreeMode 7", "FreeMode 8", "Level6", "Level7", "Level8", "Level9", "Level10" };
		PlayerPrefs.SetInt("already_level_unlocked", 2);
		for (int i = 0; i < scenes.Length; i++)
		{
			Loaded(scenes[i]);
			play.level_complete_dailoug();
			Assert.Equal(i < 8 ? i + 3 : 10, PlayerPrefs.GetInt("already_level_unlocked"));
			Assert.Equal(i < 8 ? i + 3 : 10, PlayerPrefs.GetInt("unlockLevel"));
		}
		PlayerPrefs.SetInt("already_level_unlocked", 6);
		PlayerPrefs.SetInt("unlockLevel", 6);
		foreach (string replayOrSkip in new[] { "FreeMode 4", "FreeMode 7", "Level7" })
		{
			Loaded(replayOrSkip);
			play.level_complete_dailoug();
		}
		Assert.Equal(6, PlayerPrefs.GetInt("unlockLevel"));
	}

	/// <summary>
	/// The ad name ends in Ads mod 5, taken before the counter goes up. 7 gives GamePlay2 and
	/// leaves 8, and 9 gives GamePlay4 and leaves 10, on completion and failure alike.
	/// </summary>
	[Fact]
	public void TheAdRotatesOnAdsModFive()
	{
		PlayerPrefs.SetInt("Ads", 7);
		Loaded("FreeMode 4");
		play.level_complete_dailoug();
		Assert.True(Logged("getInterestitial GamePlay2"));
		Assert.Equal(8, PlayerPrefs.GetInt("Ads"));
		PlayerPrefs.SetInt("Ads", 9);
		Loaded("FreeMode 4");
		play.level_fail_dailoug();
		Assert.True(Logged("getInterestitial GamePlay4"));
		Assert.Equal(10, PlayerPrefs.GetInt("Ads"));
	}

	/// <summary>
	/// Next leads through FreeMode 4 to 8 and then flytest, and through Level6 to 10 and then
	/// MainMenu.
	/// </summary>
	[Fact]
	public void NextLeadsThroughEachChain()
	{
		string[,] next = { { "FreeMode 4", "FreeMode 5" }, { "FreeMode 5", "FreeMode 6" }, { "FreeMode 6", "FreeMode 7" }, { "FreeMode 7", "FreeMode 8" },
			{ "FreeMode 8", "flytest" }, { "Level6", "Level7" }, { "Level7", "Level8" }, { "Level8", "Level9" }, { "Level9", "Level10" }, { "Level10", "MainMenu" } };
		for (int i = 0; i < next.GetLength(0); i++)
		{
			Loaded(next[i, 0]);
			play.next_button_pressed();
			Engine.Frames(1);
			Assert.Equal(next[i, 1], Application.loadedLevelName);
		}
	}

	/// <summary>
	/// TimeScript counts down from 2 s: at 1.01 s it shows 1 without failing, and by 2.05 s the
	/// level has failed. timerscript, given 1 s, is expected to stop between 0.47 and 0.5 and show
	/// that value in default ToString form.
	/// </summary>
	[Fact]
	public void TimeScriptFailsTheLevelAtZeroAndTimerScriptStopsAtHalfASecond()
	{
		Loaded("FreeMode 8");
		TimeScript timer = Script<TimeScript>("timer");
		timer.TimerText = With<Text>("time");
		timer.TimerVal = 2;
		timer.GPscript = play.gameObject;
		timerscript limit = Script<timerscript>("limit");
		limit.time = With<Text>("limit text");
		limit.timeLimit = 1;
		timer.gameObject.SetActive(true);
		limit.gameObject.SetActive(true);
		Engine.Run(1.01f);
		Assert.Equal("1", timer.TimerText.text);
		Assert.False(play.level_fail.activeSelf);
		Engine.Run(1.04f);
		Assert.True(play.level_fail.activeSelf);
		Assert.InRange(limit.timeLimit, 0.47f, 0.5f);
		Assert.Equal(limit.timeLimit.ToString(), limit.time.text);
	}

	/// <summary>
	/// FreeMode 6 completes on the 3rd Ring trigger and FreeMode 7 on the 5th, with each ring
	/// hidden as it is passed. In FreeMode 8, seven rings only reveal the checkpoint. Entering the
	/// checkpoint then completes the level and hides it.
	/// </summary>
	[Fact]
	public void RingLevelsCompleteOnTheirRingCounts()
	{
		int[] rings = { 3, 5 };
		for (int s = 0; s < 2; s++)
		{
			Loaded(s == 0 ? "FreeMode 6" : "FreeMode 7");
			Levels levels = Script<Levels>("car");
			levels.Gameplayscript = play.gameObject;
			levels.gameObject.SetActive(true);
			for (int i = 0; i < rings[s]; i++)
			{
				Assert.False(play.level_complete.activeSelf);
				Collider ring = With<Collider>("Ring");
				levels.SendMessage("OnTriggerEnter", ring);
				Assert.False(ring.gameObject.activeSelf);
				Engine.Frames(1);
			}
			Assert.True(play.level_complete.activeSelf);
		}
		Loaded("FreeMode 8");
		Levels last = Script<Levels>("car");
		last.Gameplayscript = play.gameObject;
		last.checkpoint = Make("checkpoint", null, false);
		last.gameObject.SetActive(true);
		for (int i = 0; i < 7; i++)
		{
			Assert.False(last.checkpoint.activeSelf);
			last.SendMessage("OnTriggerEnter", With<Collider>("Ring"));
			Engine.Frames(1);
		}
		Assert.True(last.checkpoint.activeSelf && !play.level_complete.activeSelf);
		last.SendMessage("OnTriggerEnter", last.checkpoint.AddComponent<Collider>());
		Assert.True(play.level_complete.activeSelf && !last.checkpoint.activeSelf);
	}

	/// <summary>
	/// Gives the car's CollisionDectection a ring counter text and adds the RingPass sound object
	/// it plays.
	/// </summary>
	CollisionDectection Car()
	{
		CollisionDectection car = Script<CollisionDectection>("car");
		car.Gameplayscript = play.gameObject;
		car.Ring_Count_Text = With<Text>("ring count");
		With<AudioSource>("RingPass");
		car.gameObject.SetActive(true);
		return car;
	}

	/// <summary>
	/// Level2, Level3 and Level4 count 6, 9 and 16 rings, and one extra ring shows that the text
	/// caps at the count. Each trigger hits a child of a Rings-tagged object, and that child is
	/// hidden. Completion comes within 1.05 s after the rings, not at once. In FreeMode 4 the
	/// Destination tag completes the level between 0.9 and 1.05 s later.
	/// </summary>
	[Fact]
	public void CarTriggersCountRingsPerSceneAndReachTheDestination()
	{
		string[] scenes = { "Level2", "Level3", "Level4" };
		int[] counted = { 6, 9, 16 };
		for (int s = 0; s < 3; s++)
		{
			Loaded(scenes[s]);
			CollisionDectection car = Car();
			for (int i = 1; i <= counted[s] + 1; i++)
			{
				GameObject ring = Make("ring");
				ring.tag = "Rings";
				Collider part = With<Collider>("part", ring);
				car.SendMessage("OnTriggerEnter", part);
				Assert.False(part.gameObject.activeSelf);
				Engine.Run(0.1f);
				Assert.True(GameObject.Find("RingPass").audio.isPlaying);
				Assert.Equal(i <= counted[s] ? i.ToString() : counted[s].ToString(), car.Ring_Count_Text.text);
			}
			Assert.False(play.level_complete.activeSelf);
			Engine.Run(1.05f);
			Assert.True(play.level_complete.activeSelf);
		}
		Loaded("FreeMode 4");
		CollisionDectection driver = Car();
		GameObject destination = Make("destination");
		destination.tag = "Destination";
		driver.SendMessage("OnTriggerEnter", With<Collider>("gate", destination));
		Engine.Run(0.9f);
		Assert.False(play.level_complete.activeSelf);
		Engine.Run(0.15f);
		Assert.True(play.level_complete.activeSelf);
	}

	/// <summary>
	/// A Road collision is ignored. Other hits add explosion(Clone) as a child and show the fail
	/// dialogue about 3 s later. OceanWater disables the camera rig and fails the level after 0.8
	/// s. PlaneHelp shows the Canvas help for about 5 s. Staying in the tree for 110 frames adds a
	/// second child and fails 1.85 s later. ParkingSpot makes the body kinematic and copies the
	/// spot's position and rotation. It then shows the celebration after about 1 s and the complete
	/// dialogue 3.5 s later.
	/// </summary>
	[Fact]
	public void PlaneFailsOnHitsAndWaterAndParksOnTheSpot()
	{
		PlaneCollisionDetection plane = Script<PlaneCollisionDetection>("plane");
		plane.gameObject.AddComponent<Rigidbody>();
		plane.levelFailDialog = Make("fail", null, false);
		plane.levelCompleteDialog = Make("complete", null, false);
		plane.levelCompleteAnimation = Make("celebration", null, false);
		GameObject canvas = Make("Canvas");
		GameObject help = Make("help", canvas, false);
		PlaneCameraRig rig = With<PlaneCameraRig>("Propellor Plane Camera Rig");
		plane.gameObject.SetActive(true);
		Collider road = With<Collider>("road");
		road.tag = "Road";
		plane.SendMessage("OnCollisionEnter", new Collision(road));
		Assert.Equal(0, plane.transform.childCount);
		plane.SendMessage("OnCollisionEnter", new Collision(With<Collider>("tower")));
		Assert.Equal("explosion(Clone)", plane.transform.GetChild(0).name);
		Engine.Run(2.9f);
		Assert.False(plane.levelFailDialog.activeSelf);
		Engine.Run(0.15f);
		Assert.True(plane.levelFailDialog.activeSelf);
		plane.levelFailDialog.SetActive(false);
		plane.SendMessage("OnTriggerEnter", With<Collider>("OceanWater"));
		Assert.False(rig.enabled);
		Engine.Run(0.8f);
		Assert.True(plane.levelFailDialog.activeSelf);
		plane.SendMessage("OnTriggerEnter", With<Collider>("PlaneHelp"));
		Assert.True(help.activeSelf);
		Engine.Run(5.05f);
		Assert.False(help.activeSelf);
		plane.levelFailDialog.SetActive(false);
		Collider tree = With<Collider>("tree");
		for (int i = 0; i < 110; i++) { plane.SendMessage("OnTriggerStay", tree); Engine.Frames(1); }
		Assert.Equal(2, plane.transform.childCount);
		Engine.Run(1.85f);
		Assert.True(plane.levelFailDialog.activeSelf);
		Collider spot = With<Collider>("ParkingSpot");
		spot.transform.position = new Vector3(10, 0, 5);
		spot.transform.eulerAngles = new Vector3(0, 30, 0);
		plane.transform.eulerAngles = new Vector3(10, 0, 20);
		plane.SendMessage("OnTriggerEnter", spot);
		Assert.True(plane.rigidbody.isKinematic);
		Assert.Equal(new Vector3(10, 0, 5), plane.transform.position);
		Assert.Equal(new Vector3(0, 30, 0), plane.transform.eulerAngles);
		Engine.Run(1.05f);
		Assert.True(plane.levelCompleteAnimation.activeSelf && !plane.levelCompleteDialog.activeSelf);
		Engine.Run(3.5f);
		Assert.True(plane.levelCompleteDialog.activeSelf);
	}

	/// <summary>
	/// Only a collider tagged ring activates failed; an untagged wall does not.
	/// </summary>
	[Fact]
	public void HurdlesFailOnlyOnRings()
	{
		hurdles hurdle = Script<hurdles>("hurdle");
		hurdle.failed = Make("failed", null, false);
		hurdle.gameObject.SetActive(true);
		hurdle.SendMessage("OnCollisionEnter", new Collision(With<Collider>("wall")));
		Assert.False(hurdle.failed.activeSelf);
		Collider ring = With<Collider>("ring");
		ring.tag = "ring";
		hurdle.SendMessage("OnCollisionEnter", new Collision(ring));
		Assert.True(hurdle.failed.activeSelf);
	}

	/// <summary>
	/// Calibration swaps the button's label for its count, which goes from 3 to 2 at 1.05 s and to
	/// 1 at 2.05 s. The second call at 0.5 s must not restart it, or 3 would still show at 1.05 s.
	/// After 3 s the aircraft receives acceleration x, 0.3, once. The controls then show and the
	/// setup object deactivates.
	/// </summary>
	[Fact]
	public void TiltCalibrationCountsDownAndSendsTheTiltOnce()
	{
		AircraftController aircraft = With<AircraftController>("AircraftPropeller");
		InputSetupScript setup = Script<InputSetupScript>("setup");
		setup.controls = Make("controls");
		GameObject button = Make("button", setup.gameObject);
		GameObject label = Make("label", button);
		Text count = With<Text>("count", button);
		count.text = "3";
		count.gameObject.SetActive(false);
		setup.gameObject.SetActive(true);
		Engine.Frames(1);
		Assert.False(setup.controls.activeSelf);
		Input.acceleration = new Vector3(0.3f, 0, -0.9f);
		setup.CallibrateInput(button.transform);
		Assert.False(label.activeSelf);
		Assert.True(count.gameObject.activeSelf);
		Engine.Run(0.5f);
		setup.CallibrateInput(button.transform);
		Engine.Run(0.55f);
		Assert.Equal("2", count.text);
		Engine.Run(1f);
		Assert.Equal("1", count.text);
		Assert.Equal(0f, aircraft.initialAccelValue);
		Engine.Run(1f);
		Assert.Equal(0.3f, aircraft.initialAccelValue);
		Assert.True(setup.controls.activeSelf);
		Assert.False(setup.gameObject.activeSelf);
	}
}
