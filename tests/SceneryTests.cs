/*
 * Tests scenery and gameplay components one at a time: camera switching, an arrow coloured by
 * distance, fish spawning and movement, tile-recycling triggers, car selection, slide animations,
 * the gun flash, small per-frame effects and static utilities. Each component is driven either by
 * activating it and advancing Engine time, or by calling its handlers or OnTriggerEnter through
 * SendMessage. Expected positions are exact constants, so a change in the layout offsets shows up
 * directly in these assertions.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneryTests : World
{
	[Fact]
	public void CamerasSwitchFromStartThenToggleMainAndFirstPerson()
	{
		camHandling cams = With<camHandling>("cams");
		cams.StartCam = Make("start"); cams.MainCam = Make("main", null, false); cams.FpsCam = Make("fps", null, false);
		// startCamSwitch hands over from the start camera to the main one; after that, each
		// SwitchCameras flips between the main and first-person cameras.
		cams.startCamSwitch();
		Assert.True(cams.MainCam.activeSelf && !cams.StartCam.activeSelf);
		cams.SwitchCameras();
		Assert.True(cams.FpsCam.activeSelf && !cams.MainCam.activeSelf);
		cams.SwitchCameras();
		Assert.True(cams.MainCam.activeSelf && !cams.FpsCam.activeSelf);
	}

	[Fact]
	public void ArrowIsGreenNearAndRedFar()
	{
		ColorChanger changer = Script<ColorChanger>("changer");
		changer.arrow = With<Renderer>("arrow").gameObject;
		changer.abject = Make("target").transform;
		// A target 10 units away along z must turn the arrow green, and one 250 units away must
		// turn it red.
		changer.abject.position = new Vector3(0, 0, 10);
		changer.gameObject.SetActive(true);
		Engine.Frames(1);
		Color near = changer.arrow.renderer.material.color;
		Assert.True(near.g > 0.9f && near.r < 0.1f);
		changer.abject.position = new Vector3(0, 0, 250);
		Engine.Frames(1);
		Color far = changer.arrow.renderer.material.color;
		Assert.True(far.r > 0.9f && far.g < 0.1f);
	}

	[Fact]
	public void OneToFiveFishShowAndAreDrawnAgainEveryTenSeconds()
	{
		fishes school = Script<fishes>("school");
		// All six fish start hidden. After one frame between one and five of them show, the one at
		// index shown-1 is among them, and index 5 stays hidden.
		school.machliyan = new GameObject[6];
		for (int i = 0; i < 6; i++) school.machliyan[i] = Make("fish" + i, null, false);
		school.gameObject.SetActive(true);
		Engine.Frames(1);
		int shown = System.Array.FindAll(school.machliyan, f => f.activeSelf).Length;
		Assert.InRange(shown, 1, 5);
		Assert.True(school.machliyan[shown - 1].activeSelf && !school.machliyan[5].activeSelf);
		// Fish 5 is forced on: it survives 9.9 s, but the redraw at the 10 s mark hides it again
		// and shows fish 0.
		school.machliyan[5].SetActive(true);
		Engine.Run(9.9f);
		Assert.True(school.machliyan[5].activeSelf);
		Engine.Run(0.2f);
		Assert.False(school.machliyan[5].activeSelf);
		Assert.True(school.machliyan[0].activeSelf);
	}

	[Fact]
	public void FishMovesAlongItsAxisAndReturnsWhenEnabled()
	{
		Transform start = Make("start").transform;
		start.position = new Vector3(1, 2, 3);
		merimovementfishki down = Script<merimovementfishki>("down"), right = Script<merimovementfishki>("right");
		// Both movers share one start transform and jump to (1,2,3) when enabled. "down" has y set
		// and positive unset, so at speed 2 it moves y from 2 to 0 in 1 s; "right" moves x from 1
		// to 3.
		down.pos = right.pos = start;
		down.y = right.x = right.positive = true;
		down.speed = right.speed = 2;
		down.gameObject.SetActive(true);
		right.gameObject.SetActive(true);
		Assert.Equal(new Vector3(1, 2, 3), down.transform.position);
		Engine.Run(1f);
		Assert.Equal(new Vector3(1, 0, 3), down.transform.position);
		Assert.Equal(new Vector3(3, 2, 3), right.transform.position);
		// Disabling and re-enabling sends the mover back to its start position.
		down.gameObject.SetActive(false);
		down.gameObject.SetActive(true);
		Assert.Equal(new Vector3(1, 2, 3), down.transform.position);
	}

	GameObject[] Tiles(int count)
	{
		GameObject[] tiles = new GameObject[count];
		// The tiles are named p1 to pN to match the patch scripts' fields.
		for (int i = 0; i < count; i++) tiles[i] = Make("p" + (i + 1));
		return tiles;
	}

	/// <summary>
	/// The edge collider sits under the given tile, and its name picks which layout the trigger
	/// applies.
	/// </summary>
	Collider Edge(GameObject tile, string name) { return With<Collider>(name, tile); }

	[Fact]
	public void PatchTestPlacesTheOtherThreeTilesBesideTheEnteredOne()
	{
		GameObject[] p = Tiles(4);
		patchtest patches = With<patchtest>("player");
		patches.p1 = p[0]; patches.p2 = p[1]; patches.p3 = p[2]; patches.p4 = p[3];
		// With p1 at (100,5,50), entering its "north" edge hides that collider and puts the other
		// tiles at x 1098 (100+998), y 0 and z 50-675, 50 and 50+675. Entering p3's "southeast1"
		// edge then shifts them by -998 in x and -675 in z relative to p3.
		p[0].transform.position = new Vector3(100, 5, 50);
		Collider north = Edge(p[0], "north");
		patches.SendMessage("OnTriggerEnter", north);
		Assert.False(north.gameObject.activeSelf);
		Assert.Equal(new Vector3(1098, 0, -625), p[1].transform.position);
		Assert.Equal(new Vector3(1098, 0, 50), p[2].transform.position);
		Assert.Equal(new Vector3(1098, 0, 725), p[3].transform.position);
		patches.SendMessage("OnTriggerEnter", Edge(p[2], "southeast1"));
		Assert.Equal(new Vector3(100, 0, 50), p[1].transform.position);
		Assert.Equal(new Vector3(1098, 0, -625), p[0].transform.position);
		Assert.Equal(new Vector3(100, 0, -625), p[3].transform.position);
	}

	[Fact]
	public void NewPatchTestPlacesTheOtherEightTilesAroundTheEnteredOne()
	{
		GameObject[] p = Tiles(9);
		newpatchtest patches = With<newpatchtest>("player");
		patches.p1 = p[0]; patches.p2 = p[1]; patches.p3 = p[2]; patches.p4 = p[3]; patches.p5 = p[4];
		patches.p6 = p[5]; patches.p7 = p[6]; patches.p8 = p[7]; patches.p9 = p[8];
		// With p1 at the origin, entering it puts p9 at (998,0,677) and p5 at (-998,0,0). Entering
		// p6 or p7 leaves that tile where it is and moves p9 to its position plus (-998,0,677) or
		// (0,0,-677).
		patches.SendMessage("OnTriggerEnter", Edge(p[0], "Cube"));
		Assert.Equal(new Vector3(998, 0, 677), p[8].transform.position);
		Assert.Equal(new Vector3(-998, 0, 0), p[4].transform.position);
		foreach (int entered in new[] { 5, 6 })
		{
			Vector3 at = p[entered].transform.position;
			patches.SendMessage("OnTriggerEnter", Edge(p[entered], "Cube"));
			Assert.Equal(at, p[entered].transform.position);
			Assert.Equal(at + new Vector3(entered == 5 ? -998 : 0, 0, entered == 5 ? 677 : -677), p[8].transform.position);
		}
	}

	[Fact]
	public void ChosenCarModelIsShown()
	{
		foreach (int chosen in new[] { 0, 3 })
		{
			// The Car pref picks one model: 0 shows car1 and 3 shows car3, while car2 and car4
			// stay hidden in both cases.
			PlayerPrefs.SetInt("Car", chosen);
			futuristichelicopterarbaz models = Script<futuristichelicopterarbaz>("models");
			models.car1 = Make("car1"); models.car2 = Make("car2"); models.car3 = Make("car3"); models.car4 = Make("car4");
			models.gameObject.SetActive(true);
			Assert.Equal(chosen == 0, models.car1.activeSelf);
			Assert.Equal(chosen == 3, models.car3.activeSelf);
			Assert.False(models.car2.activeSelf || models.car4.activeSelf);
		}
	}

	[Fact]
	public void CarSelectionGlidesWrapsStoresTheCarAndLoadsTheRoad()
	{
		itweencheck garage = With<itweencheck>("camera");
		// After a 5.1 s glide the camera rests at its first stop. Car runs from 1 to 4 and wraps
		// both ways: left from the start gives 4, right from 4 gives 1.
		Engine.Run(5.1f);
		Assert.Equal(new Vector3(-155.1f, -4.1f, -207.3f), garage.transform.position);
		garage.left();
		Assert.Equal(4, PlayerPrefs.GetInt("Car"));
		Engine.Run(5.1f);
		Assert.Equal(new Vector3(0.92f, 4.6f, -425.6f), garage.transform.position);
		garage.right();
		Assert.Equal(1, PlayerPrefs.GetInt("Car"));
		garage.right();
		Assert.Equal(2, PlayerPrefs.GetInt("Car"));
		garage.left();
		Assert.Equal(1, PlayerPrefs.GetInt("Car"));
		// Select loads LssRoadway on the next frame.
		garage.OnButtonClickSelect();
		Engine.Frames(1);
		Assert.Equal("LssRoadway", Application.loadedLevelName);
	}

	[Fact]
	public void ButtonsAndDialogsSlideInAndTheDialogHidesOnlyAfterItsExitSlide()
	{
		GameObject button = Make("button", null, false);
		button.transform.position = new Vector3(300, 100, 0);
		// Placed at x 300, the button jumps to x 0 when activated and slides back to its placed
		// spot within 2.05 s.
		button.AddComponent<ButtonAnimation>();
		button.SetActive(true);
		Assert.Equal(new Vector3(0, 100, 0), button.transform.position);
		Engine.Run(2.05f);
		Assert.Equal(new Vector3(300, 100, 0), button.transform.position);
		DialogAnimation dialog = Script<DialogAnimation>("dialog");
		dialog.transform.position = new Vector3(400, 240, 0);
		dialog.gameObject.SetActive(true);
		Engine.Run(1.05f);
		Assert.Equal(new Vector3(400, 240, 0), dialog.transform.position);
		// The exit slide keeps the dialog active at 1.2 s and deactivates it by 1.3 s, leaving it
		// off-screen at ±1600 on x or ±960 on y.
		dialog.exitAnimation();
		Engine.Run(1.2f);
		Assert.True(dialog.gameObject.activeSelf);
		Engine.Run(0.1f);
		Assert.False(dialog.gameObject.activeSelf);
		Vector3 gone = dialog.transform.position;
		Assert.True(gone.x == -1600 || gone.x == 1600 || gone.y == 960 || gone.y == -960);
	}

	[Fact]
	public void GunFlashesForATenthAndItsSoundStopsAtHalfASecond()
	{
		fire gun = With<fire>("gun");
		gun.gunmuzzle = Make("muzzle", null, false);
		gun.gunmusic = Make("music", null, false);
		// The muzzle shows for about a tenth of a second, gone by 0.12 s, while the music lasts
		// until about half a second, off by 0.52 s.
		gun.activate();
		Assert.True(gun.gunmuzzle.activeSelf && gun.gunmusic.activeSelf);
		Engine.Run(0.12f);
		Assert.True(!gun.gunmuzzle.activeSelf && gun.gunmusic.activeSelf);
		Engine.Run(0.4f);
		Assert.False(gun.gunmusic.activeSelf);
	}

	[Fact]
	public void SmallEffects()
	{
		Image image = With<Image>("loading");
		animationLoading loading = image.gameObject.AddComponent<animationLoading>();
		// Each call flips the fill, first to 0 and then to 1.
		loading.animaiton();
		Assert.Equal(0f, image.fillAmount);
		loading.animaiton();
		Assert.Equal(1f, image.fillAmount);

		startgame start = Script<startgame>("start");
		start.canvas = Make("canvas");
		Camera camera = With<Camera>("camera");
		camera.gameObject.AddComponent<clearflagforwater>();
		Transform target = Make("target").transform;
		target.position = new Vector3(10, 0, 0);
		LookAtScript look = With<LookAtScript>("look");
		look.Target = target;
		arrowlookat arrow = With<arrowlookat>("arrow");
		arrow.target = target;
		rotatecheck spinner = With<rotatecheck>("spinner");
		tirerotation tire = With<tirerotation>("tire");
		tire.Wheel = With<WheelCollider>("wheel");
		tire.Wheel.rpm = 60;
		// After three frames, start has hidden the canvas, the camera at height 0 uses the skybox,
		// both lookers face the target along +x, the spinner reaches 30° on y, and the tire at 60
		// rpm reads 21.6° on x.
		start.gameObject.SetActive(true);
		Engine.Frames(3);
		Assert.False(start.canvas.activeSelf);
		Assert.Equal(CameraClearFlags.Skybox, camera.clearFlags);
		Assert.Equal(Vector3.right, look.transform.forward);
		Assert.Equal(Vector3.right, arrow.transform.forward);
		Assert.Equal(30f, spinner.transform.eulerAngles.y, 3);
		Assert.Equal(21.6f, tire.transform.eulerAngles.x, 3);
		// At 1 rpm the tire angle stays at 21.6°, and with the camera at y -250 the clear flag
		// becomes SolidColor.
		tire.Wheel.rpm = 1;
		camera.transform.position = new Vector3(0, -250, 0);
		Engine.Frames(1);
		Assert.Equal(21.6f, tire.transform.eulerAngles.x, 3);
		Assert.Equal(CameraClearFlags.SolidColor, camera.clearFlags);
	}

	[Fact]
	public void UtilsMapReferenceCoordinatesAndReportTheConnection()
	{
		// At 1600×960 both mappings double the input, 400 to 800 and 240 to 480, while getVector3
		// keeps x at 1.
		Screen.width = 1600;
		Screen.height = 960;
		Assert.Equal(800f, Utils.getX(400), 3);
		Assert.Equal(480f, Utils.percY(240), 3);
		Assert.Equal(1f, Utils.getVector3(new Vector3(1, 2, 3)).x, 3);
		// With the default reachability there is no connection; carrier data counts as connected.
		Assert.False(Utils.isInternetConnected());
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Assert.True(Utils.isInternetConnected());
		StaticVariables.timeFloat = 5;
		StaticVariables.game_Pause = true;
		// resetValues puts timeFloat back to 60 and clears the pause flag.
		StaticVariables.resetValues();
		Assert.Equal(60f, StaticVariables.timeFloat);
		Assert.False(StaticVariables.game_Pause);
	}
}
