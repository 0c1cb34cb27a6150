// Plays the host's part for the main menu scene: builds it in code as the scene would hold it,
// runs 3 seconds of frames, then presses Play.
using System;
using UnityEngine;

static class Program
{
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform);
		go.SetActive(active);
		return go;
	}

	static void Main()
	{
		// The menu object starts inactive so that adding the script does not wake it; its Awake
		// and OnEnable run only when SetActive(true) is called after every field is assigned.
		GameObject mm = Make("MM", null, false);
		Main_Menu_Script menu = mm.AddComponent<Main_Menu_Script>();
		GameObject buttons = Make("allbuttons", null, false);
		menu.allbuttons = buttons;
		menu.loadingScreenObject = Make("loading screen", null, false);
		for (int i = 0; i < 4; i++) Make("loading dot " + i, menu.loadingScreenObject, false);
		// Each button is active itself, but it counts as active in the hierarchy only while the
		// inactive allbuttons parent is shown.
		menu.PlayButton = Make("Play", buttons);
		menu.RateButton = Make("Rate", buttons);
		menu.MoreButton = Make("More", buttons);
		menu.RemoveAdsButton = Make("Remove ads", buttons);
		menu.app_invite = Make("Invite", buttons);
		menu.restore = Make("Restore", buttons);
		menu.logo = Make("logo", buttons);
		menu.RateDialog = Make("Rate dialog", null, false);
		mm.SetActive(true);

		// At the default frame length of 0.02 seconds this runs Ceiling(150 - 0.001) = 150 frames.
		Engine.Run(3f);
		Console.WriteLine("After 3 seconds: loading screen " + (menu.loadingScreenObject.activeSelf ? "shown" : "hidden")
			+ ", buttons " + (buttons.activeSelf ? "shown" : "hidden") + ":");
		for (int i = 0; i < buttons.transform.childCount; i++)
		{
			GameObject button = buttons.transform.GetChild(i).gameObject;
			Console.WriteLine("  " + button.name + (button.activeInHierarchy ? " active" : " inactive"));
		}

		menu.playButton();
		// A requested level load takes effect only at the end of a frame, so one frame runs before
		// the loaded level name is read.
		Engine.Frames(1);
		Console.WriteLine("Loaded level: " + Application.loadedLevelName);
	}
}
