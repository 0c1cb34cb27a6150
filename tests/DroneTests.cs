/*
 * Checks the drone level's stopwatch, completion, failure, pause, ad and crash scripts using timed
 * engine runs. DroneLevel puts stopWatch, LevelComplete and LevelFail on one inactive manager
 * object and gives them the same drone and sound objects. It stores the level in PlayerPrefs,
 * activates the manager and steps one frame. TotalTime {60, 40, 12} is indexed by level minus one,
 * as the expected texts 60, 40 and 12 show.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DroneTests : World
{
	stopWatch watch;
	LevelComplete complete;
	LevelFail fail;
	accelerometer drone;

	void DroneLevel(int level)
	{
		PlayerPrefs.SetInt("CurrentLevel", level);
		GameObject manager = Make("level", null, false);
		watch = manager.AddComponent<stopWatch>();
		complete = manager.AddComponent<LevelComplete>();
		fail = manager.AddComponent<LevelFail>();
		watch.TimeoutSound = With<AudioSource>("timeout");
		watch.TimeoutSound.clip = AudioClip.Create("beep", 22050, 1, 44100, false);
		watch.Text_Time = With<Text>("time");
		watch.TotalTime = new float[] { 60, 40, 12 };
		drone = With<accelerometer>("drone");
		drone.gameObject.AddComponent<Rigidbody>();
		complete.Drone = fail.Drone = drone.gameObject;
		complete.gameplaySounds = fail.gameplaySounds = Make("sounds");
		complete.completeSound = With<AudioSource>("complete sound");
		fail.FailSound = With<AudioSource>("fail sound");
		complete.TotalTime = With<Text>("total");
		complete.BestTime = With<Text>("best");
		complete.CompleteDialogue = Make("complete", null, false);
		fail.FailDialogue = Make("fail", null, false);
		manager.SetActive(true);
		Engine.Frames(1);
	}

	/// <summary>
	/// Level 3 allows 12 s. At 2.1 s the text reads 10 (9.9 s left) and the warning sound plays. By
	/// 3.1 s the sound is silent again, and the fail dialogue appears only by 12.1 s.
	/// </summary>
	[Fact]
	public void StopwatchCountsDownWarnsOnceAndFailsBelowZero()
	{
		DroneLevel(3);
		Assert.Equal("12", watch.Text_Time.text);
		watch.StartStopWatch();
		Engine.Run(2.1f);
		Assert.Equal("10", watch.Text_Time.text);
		Assert.True(watch.TimeoutSound.isPlaying);
		Engine.Run(1f);
		Assert.False(watch.TimeoutSound.isPlaying);
		Assert.False(fail.FailDialogue.activeSelf);
		Engine.Run(9f);
		Assert.True(fail.FailDialogue.activeSelf);
	}

	/// <summary>
	/// Stopped at 1.01 s, the display holds 39 for 45 more seconds, which is past the 40 s limit,
	/// and the level does not fail.
	/// </summary>
	[Fact]
	public void StopwatchShowsTheCurrentLevelsLimitAndStops()
	{
		DroneLevel(2);
		Assert.Equal("40", watch.Text_Time.text);
		watch.StartStopWatch();
		Engine.Run(1.01f);
		watch.StopStopWatch();
		Engine.Run(45f);
		Assert.Equal("39", watch.Text_Time.text);
		Assert.False(fail.FailDialogue.activeSelf || watch.TimeoutSound.isPlaying);
	}

	/// <summary>
	/// The dialogue appears between 0.9 and 1.05 s after LevelCompleted. The recorded time is 21
	/// rather than 20, so that delay is counted. Completion unlocks level 2, adds 12 gems and
	/// stores 21 as BestTime1. It also stops and grounds the drone and drops timeScale to near 0.
	/// </summary>
	[Fact]
	public void LevelCompleteRewardsStoresTheBestTimeAndGroundsTheDrone()
	{
		DroneLevel(1);
		watch.StartStopWatch();
		drone.movingSpeed = 100;
		Engine.Run(20f);
		complete.LevelCompleted();
		Engine.Run(0.9f);
		Assert.False(complete.CompleteDialogue.activeSelf);
		Engine.Run(0.15f);
		Assert.True(complete.CompleteDialogue.activeSelf && complete.completeSound.isPlaying);
		Assert.False(complete.gameplaySounds.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevels"));
		Assert.Equal(12, PlayerPrefs.GetInt("Gems"));
		Assert.Equal("21", complete.TotalTime.text);
		Assert.Equal("21", complete.BestTime.text);
		Assert.Equal(21, PlayerPrefs.GetInt("BestTime1"));
		Assert.True(drone.IsOnGround && drone.movingSpeed == 0 && Time.timeScale < 0.001f);
		Engine.Run(50f);
		Assert.False(fail.FailDialogue.activeSelf);
		// After the reload, the destroyed component compares equal to null, as destroyed Unity
		// objects do, and timeScale is 1 again.
		complete.LevelRestart();
		Engine.Frames(1);
		Assert.True(complete == null);
		Assert.Equal(1f, Time.timeScale);
		// An unlock count already at 12 must not drop when level 1 completes. The hangar then
		// shows level 12 (index 11) open and hides the unlock-all button.
		PlayerPrefs.SetInt("UnlockedLevels", 12);
		DroneLevel(1);
		complete.LevelCompleted();
		Engine.Run(1.05f);
		Assert.Equal(12, PlayerPrefs.GetInt("UnlockedLevels"));
		LSS_Script hangar = SelectionTests.OpenHangar();
		Assert.False(hangar.LevelsLocked[11].activeSelf || hangar.UnlockAllLevelsButton.activeSelf);
	}

	[Fact]
	public void BestTimeIsStoredOnlyWhenBetter()
	{
		PlayerPrefs.SetInt("BestTime1", 15);
		DroneLevel(1);
		watch.StartStopWatch();
		Engine.Run(20f);
		complete.LevelCompleted();
		Engine.Run(1.05f);
		Assert.Equal("21", complete.TotalTime.text);
		Assert.Equal("15", complete.BestTime.text);
		Assert.Equal(15, PlayerPrefs.GetInt("BestTime1"));
	}

	/// <summary>
	/// After a failure the clock stays at 60 through 70 s, the later completion is ignored and no
	/// gems are paid.
	/// </summary>
	[Fact]
	public void LevelFailStopsEverythingAndBlocksCompletion()
	{
		DroneLevel(1);
		watch.StartStopWatch();
		fail.LevelFailed();
		Assert.True(fail.FailDialogue.activeSelf && fail.FailSound.isPlaying && drone.IsOnGround);
		Assert.False(fail.gameplaySounds.activeSelf);
		complete.LevelCompleted();
		Engine.Run(70f);
		Assert.False(complete.CompleteDialogue.activeSelf);
		Assert.Equal("60", watch.Text_Time.text);
		Assert.Equal(0, PlayerPrefs.GetInt("Gems"));
	}

	[Fact]
	public void CompletionBlocksFailure()
	{
		DroneLevel(1);
		complete.LevelCompleted();
		Engine.Run(1.05f);
		fail.LevelFailed();
		Assert.False(fail.FailDialogue.activeSelf || fail.FailSound.isPlaying);
	}

	/// <summary>
	/// The count is 1 after each of the two completions and 2 after the two failures. So an
	/// interstitial comes on every other level end, whether the level ends in completion or
	/// failure. timeScale is reset by hand because completion leaves it near 0 and DroneLevel does
	/// not restore it.
	/// </summary>
	[Fact]
	public void AnAdShowsOnEveryOtherLevelEnd()
	{
		for (int i = 0; i < 2; i++)
		{
			DroneLevel(1);
			complete.LevelCompleted();
			Engine.Run(1.05f);
			Assert.Equal(1, Count("getInterestitial GamePlay"));
			Time.timeScale = 1;
		}
		for (int i = 0; i < 2; i++)
		{
			DroneLevel(1);
			fail.LevelFailed();
			Engine.Run(1.05f);
		}
		Assert.Equal(2, Count("getInterestitial GamePlay"));
	}

	/// <summary>
	/// The first pause brings one MainMenu interstitial. After the remove-ads item is handled and
	/// paid for, pausing again leaves the count at 1.
	/// </summary>
	[Fact]
	public void PauseFreezesTimeAndGroundsTheDroneUntilResumed()
	{
		Pause pause = Script<Pause>("pause");
		pause.pauseDialogue = Make("dialog", null, false);
		pause.Drone = With<accelerometer>("drone").gameObject;
		pause.gameObject.SetActive(true);
		pause.PauseButtonClicked();
		Assert.True(Time.timeScale < 0.001f && pause.pauseDialogue.activeSelf && pause.Drone.GetComponent<accelerometer>().IsOnGround);
		Assert.Equal(1, Count("getInterestitial MainMenu"));
		pause.ResumeButtonClicked();
		Assert.True(Time.timeScale == 1 && !pause.pauseDialogue.activeSelf && !pause.Drone.GetComponent<accelerometer>().IsOnGround);
		removeAds remover = Script<removeAds>();
		remover.removeAdsButton = Make("button");
		remover.buttonSound = With<AudioSource>("sound");
		remover.handlerIAPItem("com.tgp.rcgames.droneflying.removeads");
		TorlaRa.AndroidInAppPurchases.Pay("com.tgp.rcgames.droneflying.removeads");
		pause.PauseButtonClicked();
		Assert.Equal(1, Count("getInterestitial MainMenu"));
	}

	/// <summary>
	/// CurrentDrone 2 selects Drone2 (index 1). After the first frame only that drone is shown and
	/// the flying sound has stopped. StartCrash then makes only that drone's child BoxCollider a
	/// trigger.
	/// </summary>
	[Fact]
	public void CrashShowsTheCurrentDroneAndMakesItsColliderATrigger()
	{
		PlayerPrefs.SetInt("CurrentDrone", 2);
		CrashTheDrone crash = Script<CrashTheDrone>("crash");
		GameObject[] drones = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			drones[i] = Make("Drone" + (i + 1), null, false);
			With<BoxCollider>("body", drones[i]);
		}
		crash.Drone1 = drones[0]; crash.Drone2 = drones[1]; crash.Drone3 = drones[2];
		crash.flyingSound = With<AudioSource>("flying");
		crash.flyingSound.Play();
		crash.gameObject.SetActive(true);
		Engine.Frames(1);
		Assert.False(crash.flyingSound.isPlaying);
		Assert.True(drones[1].activeSelf && !drones[0].activeSelf && !drones[2].activeSelf);
		crash.StartCrash();
		Assert.True(drones[1].GetComponentInChildren<BoxCollider>().isTrigger);
		Assert.False(drones[0].transform.GetChild(0).GetComponent<BoxCollider>().isTrigger);
	}
}
