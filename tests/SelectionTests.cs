/*
 * Tests the level-selection screen and the drone hangar, both rebuilt from scratch in each test
 * and read back through active flags, button interactability, PlayerPrefs and the loaded level
 * name. OpenLevelSelection builds five level images, only the first active and all dimmed and
 * locked, plus ten info sprites and a persistent "MM" object, then runs one frame so start-up is
 * done. OpenHangar builds twelve levels and three drone locks in the same way. Unlocks go through
 * TorlaRa.AndroidInAppPurchases.Pay, so the tests can check state before and after payment.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectionTests : World
{
	LevelSelectionScript selection;

	void OpenLevelSelection()
	{
		// "MM" is kept across loads so that the level buttons can be shown to destroy it.
		Object.DontDestroyOnLoad(Make("MM"));
		selection = Script<LevelSelectionScript>("LevelSelection");
		selection.loadingScreenObject = Make("loading", selection.gameObject, false);
		Make("dot", selection.loadingScreenObject, false);
		selection.unlockAllButton = Make("unlock all", selection.gameObject);
		selection.level_info_game_object = With<Image>("info", selection.gameObject).gameObject;
		selection.level_info = new Sprite[10];
		// Ten separate sprites are made because the sprite object currently shown decides which
		// scene loads.
		for (int i = 0; i < 10; i++) selection.level_info[i] = new Sprite();
		selection.mode_selection_dialog = Make("mode", selection.gameObject);
		selection.level_selection_dialog = Make("levels", selection.gameObject, false);
		// level and levelimages share one array, so the carousel and the unlock checks see the
		// same objects.
		selection.level = selection.levelimages = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			GameObject image = Make("level" + i, selection.gameObject, i == 0);
			// Half alpha and a non-interactable button form the locked look; unlocking must raise
			// alpha to 1.
			image.AddComponent<Image>().color = new Color(1, 1, 1, 0.5f);
			image.AddComponent<Button>().interactable = false;
			selection.level[i] = image;
		}
		selection.gameObject.SetActive(true);
		Engine.Frames(1);
	}

	bool Playable(int i) { return selection.level[i].GetComponent<Button>().interactable; }

	[Fact]
	public void LevelSelectionOpensWithTheUnlockedLevelsPlayable()
	{
		// unlockLevel 3 makes indices 0 to 2 playable and index 3 not. The unlock-all button stays
		// while fewer than five levels are open, and opening sets ChartBoastPart to 1.
		PlayerPrefs.SetInt("unlockLevel", 3);
		OpenLevelSelection();
		Assert.True(Playable(0) && Playable(2));
		Assert.False(Playable(3));
		Assert.True(selection.unlockAllButton.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("ChartBoastPart"));
		Engine.Run(0.2f);
		Assert.False(selection.loadingScreenObject.activeSelf);
	}

	[Fact]
	public void UnlockAllIsHiddenOnceEveryLevelIsUnlockedAndOnlyTheFirstIsPlayableByDefault()
	{
		OpenLevelSelection();
		Assert.True(Playable(0));
		Assert.False(Playable(1));
		// The engine is reset between the two openings so the second one starts clean; with no
		// pref, only level 0 is playable.
		Engine.Reset();
		PlayerPrefs.SetInt("unlockLevel", 5);
		OpenLevelSelection();
		Assert.False(selection.unlockAllButton.activeSelf);
		Assert.True(Playable(4));
	}

	[Fact]
	public void LevelButtonsLoadTheirScenesAndDestroyTheMainMenu()
	{
		OpenLevelSelection();
		GameObject mm = GameObject.Find("MM");
		// level5Button loads "FreeMode 8" and destroys "MM"; FreeModeButton loads "FreeMode 2".
		selection.level5Button();
		Engine.Frames(1);
		Assert.Equal("FreeMode 8", Application.loadedLevelName);
		Assert.True(mm == null);
		OpenLevelSelection();
		selection.FreeModeButton();
		Engine.Frames(1);
		Assert.Equal("FreeMode 2", Application.loadedLevelName);
	}

	[Fact]
	public void TheInfoSpriteShownChoosesTheSceneToLoad()
	{
		OpenLevelSelection();
		// Keeping the selection across loads lets the loop reuse it for every scene.
		Object.DontDestroyOnLoad(selection.gameObject);
		string[] scenes = { "L1", "L2", "L3", "L4", "L5", "Level6", "Level7", "Level8", "Level9", "Level10" };
		for (int i = 0; i < 10; i++)
		{
			selection.level_info_game_object.GetComponent<Image>().sprite = selection.level_info[i];
			selection.level_info_button_clicked();
			Engine.Frames(1);
			Assert.Equal(scenes[i], Application.loadedLevelName);
		}
		// level8Button shows the info sprite at index 7.
		selection.level8Button();
		Assert.Same(selection.level_info[7], selection.level_info_game_object.GetComponent<Image>().sprite);
	}

	[Fact]
	public void HomeFreeModeBackAndEscapeLoadTheirScenes()
	{
		OpenLevelSelection();
		Object.DontDestroyOnLoad(selection.gameObject);
		selection.Home_button();
		Engine.Frames(1);
		Assert.Equal("flytest", Application.loadedLevelName);
		selection.Load_free_mode();
		Engine.Frames(1);
		Assert.Equal("FreeMode", Application.loadedLevelName);
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frames(1);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ModeAndLevelDialogsSwap()
	{
		OpenLevelSelection();
		selection.hide_mode_selection();
		Assert.True(selection.level_selection_dialog.activeSelf && !selection.mode_selection_dialog.activeSelf);
		selection.Enable_mode_selection();
		Assert.True(!selection.level_selection_dialog.activeSelf && selection.mode_selection_dialog.activeSelf);
	}

	[Fact]
	public void CarouselWrapsAtBothEnds()
	{
		OpenLevelSelection();
		// back from index 0 wraps to 4, and front from 4 wraps back to 0.
		selection.back();
		Assert.True(selection.levelimages[4].activeSelf && !selection.levelimages[0].activeSelf);
		selection.front();
		Assert.True(selection.levelimages[0].activeSelf && !selection.levelimages[4].activeSelf);
		for (int i = 0; i < 4; i++) selection.front();
		Assert.True(selection.levelimages[4].activeSelf && !selection.levelimages[3].activeSelf);
		selection.front();
		Assert.True(selection.levelimages[0].activeSelf && !selection.levelimages[4].activeSelf);
	}

	[Fact]
	public void UnlockAllLevelsChangesNothingUntilPaid()
	{
		OpenLevelSelection();
		// The purchase changes nothing until paid. Payment sets unlockLevel to 5, makes every
		// level playable at full alpha and hides the button.
		selection.unlockAllButtonPressed();
		Assert.True(Logged("PurchaseItem paraglider.stunts.remove.ads"));
		Assert.False(Playable(4));
		Assert.True(selection.unlockAllButton.activeSelf);
		TorlaRa.AndroidInAppPurchases.Pay("paraglider.stunts.remove.ads");
		Assert.Equal(5, PlayerPrefs.GetInt("unlockLevel"));
		Assert.True(Playable(4));
		Assert.Equal(1f, selection.level[4].GetComponent<Image>().color.a);
		Assert.False(selection.unlockAllButton.activeSelf);
	}

	/// <summary>Builds and opens the drone hangar as its scene holds it.</summary>
	internal static LSS_Script OpenHangar()
	{
		LSS_Script hangar = Script<LSS_Script>("LSS");
		GameObject root = hangar.gameObject;
		hangar.MenuScreen = Make("menu", root, false);
		hangar.DroneScreen = Make("drones", root, false);
		hangar.LS_Screen = Make("levels", root, false);
		hangar.loadingScreen = Make("loading", root, false);
		hangar.ButtonSound = With<AudioSource>("sound", root).gameObject;
		hangar.TotalGems = With<Text>("gems", root);
		hangar.LevelsLocked = new GameObject[12];
		hangar.LevelsBestTime = new GameObject[12];
		hangar.bestTime = new Text[12];
		for (int i = 0; i < 12; i++)
		{
			hangar.LevelsLocked[i] = Make("lock" + i, root);
			hangar.LevelsBestTime[i] = Make("best" + i, root, false);
			hangar.bestTime[i] = With<Text>("time" + i, root);
		}
		hangar.DronesLocked = new[] { Make("drone lock 1", root), Make("drone lock 2", root), Make("drone lock 3", root) };
		hangar.UnlockAllLevelsButton = Make("unlock levels", root);
		hangar.UnlockAllDronesButton = Make("unlock drones", root);
		root.SetActive(true);
		Engine.Frames(1);
		return hangar;
	}

	[Fact]
	public void HangarOpensWithOwnedDronesUnlockedLevelsBestTimesAndGems()
	{
		// UnlockedLevels 3 hides locks 0 to 2 and shows best time 2. Opening writes Drone1 as 1,
		// and Drone2 is owned, so only drone lock 3 shows. BestTime2 fills bestTime[1], and level
		// 1 with no pref shows "90".
		PlayerPrefs.SetInt("UnlockedLevels", 3);
		PlayerPrefs.SetInt("UnlockedDrones", 2);
		PlayerPrefs.SetInt("Drone2", 1);
		PlayerPrefs.SetInt("BestTime2", 45);
		PlayerPrefs.SetInt("Gems", 24);
		LSS_Script hangar = OpenHangar();
		Assert.True(hangar.MenuScreen.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Drone1"));
		Assert.False(hangar.DronesLocked[0].activeSelf || hangar.DronesLocked[1].activeSelf);
		Assert.True(hangar.DronesLocked[2].activeSelf);
		Assert.False(hangar.LevelsLocked[2].activeSelf);
		Assert.True(hangar.LevelsBestTime[2].activeSelf && hangar.LevelsLocked[3].activeSelf);
		Assert.Equal("90", hangar.bestTime[0].text);
		Assert.Equal("45", hangar.bestTime[1].text);
		Assert.Equal("24", hangar.TotalGems.text);
		Assert.True(hangar.UnlockAllLevelsButton.activeSelf && hangar.UnlockAllDronesButton.activeSelf);
	}

	[Fact]
	public void HangarHidesUnlockAllOnceAllIsUnlocked()
	{
		// Twelve open levels and owned drones 2 and 3 hide both unlock buttons, even though
		// UnlockedDrones is unset.
		PlayerPrefs.SetInt("UnlockedLevels", 12);
		PlayerPrefs.SetInt("Drone2", 1);
		PlayerPrefs.SetInt("Drone3", 1);
		LSS_Script hangar = OpenHangar();
		Assert.False(hangar.UnlockAllLevelsButton.activeSelf || hangar.UnlockAllDronesButton.activeSelf);
		Assert.False(hangar.LevelsLocked[11].activeSelf);
	}

	[Fact]
	public void ChoosingLevelAndDroneLoadsTheDroneLevel()
	{
		LSS_Script hangar = OpenHangar();
		// The flow runs Play, then level select, then drone select. selectLevel stores
		// CurrentLevel and selectDrone stores CurrentDrone; the loading screen shows by 0.34 s and
		// "Accelearometer" loads by 1.34 s.
		hangar.PlayClicked();
		Assert.True(hangar.LS_Screen.activeSelf && !hangar.MenuScreen.activeSelf);
		hangar.selectLevel(4);
		Assert.Equal(4, PlayerPrefs.GetInt("CurrentLevel"));
		Assert.True(hangar.DroneScreen.activeSelf && !hangar.LS_Screen.activeSelf);
		hangar.BacktoMenuClicked();
		Assert.True(hangar.MenuScreen.activeSelf && !hangar.DroneScreen.activeSelf);
		hangar.selectDrone(2);
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentDrone"));
		Engine.Run(0.34f);
		Assert.True(hangar.loadingScreen.activeSelf);
		Engine.Run(1f);
		Assert.Equal("Accelearometer", Application.loadedLevelName);
	}

	[Fact]
	public void HangarUnlockAllLevelsWaitsForPaymentAndUnlockAllDronesOwnsEveryDrone()
	{
		LSS_Script hangar = OpenHangar();
		hangar.unlockAllLevelsButtonClicked();
		Assert.True(Logged("PurchaseItem com.tgp.rcgames.droneflying.unlockalllevels"));
		Assert.True(hangar.LevelsLocked[5].activeSelf && hangar.UnlockAllLevelsButton.activeSelf);
		TorlaRa.AndroidInAppPurchases.Pay("com.tgp.rcgames.droneflying.unlockalllevels");
		Assert.Equal(12, PlayerPrefs.GetInt("UnlockedLevels"));
		Assert.False(hangar.LevelsLocked[11].activeSelf || hangar.UnlockAllLevelsButton.activeSelf);
		// Unlocking all drones takes effect at once with no payment step: it sets UnlockedDrones
		// to 3, marks Drone3 owned and hides the drone lock and its button.
		hangar.UnlockAllDrones();
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedDrones"));
		Assert.Equal(1, PlayerPrefs.GetInt("Drone3"));
		Assert.False(hangar.DronesLocked[2].activeSelf || hangar.UnlockAllDronesButton.activeSelf);
	}
}
