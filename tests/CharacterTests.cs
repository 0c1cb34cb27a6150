/*
 * Drives the dog's joystick and sound scripts with faked touches, mouse buttons and keys, plus
 * timed engine steps. It then checks the joystick flags, the knob position, the dog's transform
 * and which clip plays. Joystick builds the shared scene and returns a stick that is still
 * inactive. Each test attaches a controller, sets its player and only then activates the stick.
 * StaticVariables is static and keeps its values between tests, so a test sets the flags it relies
 * on.
 */
using UnityEngine;
using Xunit;

public class CharacterTests : World
{
	Transform player;

	/// <summary>
	/// All six clips last 0.5 s, which is why the tests wait 0.55 or 0.65 s for jump and attack to
	/// give way to idle. The stick rests at viewport (0.1, viewportY), and positions are compared
	/// against that point.
	/// </summary>
	GameObject Joystick(float viewportY)
	{
		With<AudioScript>("HudCamera");
		With<AudioSource>("Dog_woof");
		player = With<CharacterController>("dog").transform;
		Animation clips = player.gameObject.AddComponent<Animation>();
		foreach (string clip in new[] { "idle", "walk", "run", "walk2", "Jump", "attack" }) clips.AddClip(new AnimationClip { length = 0.5f }, clip);
		GameObject stick = Make("joystick", null, false);
		stick.AddComponent<GUITexture>().pixelInset = new Rect(-40, -40, 80, 80);
		stick.transform.position = new Vector3(0.1f, viewportY, 0);
		return stick;
	}

	static Touch Finger(float x, float y, TouchPhase phase = TouchPhase.Moved) { return new Touch { position = new Vector2(x, y), phase = phase }; }

	/// <summary>
	/// A touch at x 300 misses the stick, a touch at 85 grabs it, and sliding from 85 out to 300
	/// drops it. While the stick is held, the knob is expected exactly 0.05 viewport units from
	/// rest, its clamp radius, and the dog walks and turns. Lifting every finger snaps the knob
	/// back and returns the dog to idle.
	/// </summary>
	[Fact]
	public void TouchJoystickMovesClampedInTheLeftQuarterAndIdlesOnRelease()
	{
		StaticVariables.game_Pause = false;
		GameObject stick = Joystick(0.2f);
		PlayerJoyStick joy = stick.AddComponent<PlayerJoyStick>();
		joy.player = player;
		stick.SetActive(true);
		Engine.Frames(1);
		Input.SetTouches(Finger(300, 100));
		Engine.Frames(1);
		Assert.False(joy.isJoyStickTouched);
		Input.SetTouches(Finger(85, 100));
		Engine.Frames(1);
		Assert.True(joy.isJoyStickTouched);
		Input.SetTouches(Finger(150, 200));
		Engine.Frames(5);
		Assert.Equal(0.05f, Vector3.Distance(stick.transform.position, new Vector3(0.1f, 0.2f, 0)), 4);
		Assert.True(player.animation.IsPlaying("walk"));
		Assert.NotEqual(Vector3.zero, player.position);
		Assert.NotEqual(0f, player.eulerAngles.y);
		Input.SetTouches();
		Engine.Frames(1);
		Assert.Equal(new Vector3(0.1f, 0.2f, 0), stick.transform.position);
		Assert.True(player.animation.IsPlaying("idle") && !joy.isJoyStickTouched);
		Input.SetTouches(Finger(85, 100));
		Engine.Frames(1);
		Input.SetTouches(Finger(300, 100));
		Engine.Frames(1);
		Assert.False(joy.isJoyStickTouched);
		Assert.Equal(new Vector3(0.1f, 0.2f, 0), stick.transform.position);
		// Here the stick finger is second in the touch list. The other finger at 600 must not
		// block it, and lifting that other finger at the next step must not end the drag.
		Input.SetTouches(Finger(600, 100), Finger(85, 100));
		Engine.Frames(1);
		Vector3 before = player.position;
		Input.SetTouches(Finger(600, 100), Finger(150, 200));
		Engine.Frames(5);
		Assert.True(joy.isJoyStickTouched);
		Assert.NotEqual(before, player.position);
		before = player.position;
		Input.SetTouches(Finger(150, 200));
		Engine.Frames(5);
		Assert.True(joy.isJoyStickTouched);
		Assert.NotEqual(before, player.position);
		Input.SetTouches();
		Engine.Frames(1);
		joy.isJumping_call_anim();
		Engine.Frames(1);
		Assert.True(player.animation.IsPlaying("Jump") && GameObject.Find("Dog_woof").audio.isPlaying);
		Engine.Run(0.65f);
		Assert.True(player.animation.IsPlaying("idle"));
		joy.isAttacking_call_anim();
		Engine.Frames(1);
		Assert.True(player.animation.IsPlaying("attack"));
		Engine.Run(0.55f);
		Assert.True(player.animation.IsPlaying("idle"));
	}

	/// <summary>
	/// Pressing at (80, 96) and dragging to (150, 200) moves the dog forward (z above 0). Holding
	/// Space for ten frames starts a jump, and 1.1 s later the dog must stand 0.67 above its start,
	/// with both values rounded to 3 decimals. The second half lowers the stick to viewport y 0.05
	/// and switches the platform to Android before driving it with touches. A touch there must set
	/// isMovingBackWard and move the dog to negative z.
	/// </summary>
	[Fact]
	public void MouseJoystickDragsForwardOrBackAndKeysJumpAndAttack()
	{
		GameObject stick = Joystick(0.2f);
		PlayerJoyStickMouse joy = stick.AddComponent<PlayerJoyStickMouse>();
		joy.player = player;
		stick.SetActive(true);
		Engine.Frames(1);
		Input.mousePosition = new Vector3(80, 96, 0);
		Input.SetMouseButton(0, true);
		Engine.Frames(1);
		Input.mousePosition = new Vector3(150, 200, 0);
		Engine.Frames(10);
		Assert.True(joy.isJoyStickTouched && player.position.z > 0);
		Assert.Equal(0.05f, Vector3.Distance(stick.transform.position, new Vector3(0.1f, 0.2f, 0)), 4);
		Input.SetMouseButton(0, false);
		Engine.Frames(1);
		Assert.False(joy.isJoyStickTouched);
		Assert.Equal(new Vector3(0.1f, 0.2f, 0), stick.transform.position);
		Assert.True(player.animation.IsPlaying("idle"));
		float ground = player.position.y;
		Input.SetKey(KeyCode.Space, true);
		Engine.Frames(10);
		Input.SetKey(KeyCode.Space, false);
		Assert.True(player.animation.IsPlaying("Jump"));
		Engine.Run(1.1f);
		Assert.Equal(ground + 0.67f, player.position.y, 3);
		Input.SetKey(KeyCode.D, true);
		Engine.Frames(1);
		Input.SetKey(KeyCode.D, false);
		Assert.True(player.animation.IsPlaying("attack"));

		Engine.Reset();
		GameObject low = Joystick(0.05f);
		PlayerJoyStickMouse back = low.AddComponent<PlayerJoyStickMouse>();
		back.player = player;
		low.SetActive(true);
		Application.platform = RuntimePlatform.Android;
		Engine.Frames(1);
		Input.SetTouches(Finger(80, 24));
		Engine.Frames(10);
		Assert.True(back.isMovingBackWard && player.position.z < 0);
		Input.SetTouches(Finger(80, 24, TouchPhase.Ended));
		Engine.Frames(1);
		Assert.False(back.isJoyStickTouched);
	}

	/// <summary>
	/// Sources are picked by index: 0 music, 1 tiger, 5 eating, 8 run, 15 click. Each clip is 44100
	/// samples at 44100 Hz, so it lasts one second. The tiger sound starts at 0 s and is requested
	/// again at 0.5 s. A restart would keep it playing until 1.5 s, so silence at 1.2 s shows that
	/// a playing sound is not restarted.
	/// </summary>
	[Fact]
	public void SoundsPlayByCodeWithoutRestartingAndOnlyMinusTwoActsWhenOff()
	{
		AudioScript audio = Script<AudioScript>("HudCamera");
		AudioClip[] clips = new AudioClip[5];
		for (int i = 0; i < 5; i++) clips[i] = AudioClip.Create("clip" + i, 44100, 1, 44100, false);
		audio.bgMusic = clips[0]; audio.tigerAttackClip = clips[1]; audio.eatingClip = clips[2]; audio.buttonClick = clips[3]; audio.runClip = clips[4];
		audio.gameObject.SetActive(true);
		AudioSource[] sources = audio.GetComponents<AudioSource>();
		AudioSource music = sources[0], tiger = sources[1], eating = sources[5], run = sources[8], click = sources[15];
		StaticVariables.soundsEnabled = true;
		audio.playMusic(0);
		audio.playMusic(2);
		audio.playMusic(7);
		Engine.Run(0.5f);
		audio.playMusic(0);
		audio.playMusic(2);
		Engine.Run(0.7f);
		Assert.False(tiger.isPlaying);
		Assert.True(eating.isPlaying);
		audio.playMusic(0);
		audio.stopWalkingSound();
		Assert.False(tiger.isPlaying || run.isPlaying);
		audio.playButtonClickSound();
		audio.playMusic(-1);
		Assert.True(click.isPlaying && music.isPlaying && music.loop);
		// With sounds off, codes 0 and -1 must stay silent, while -2 still stops the music. Once
		// sounds are back on, -1 restarts the music, and a following -2 is then expected to leave
		// it playing.
		StaticVariables.soundsEnabled = false;
		audio.playMusic(0);
		audio.playMusic(-1);
		Assert.False(tiger.isPlaying);
		audio.playMusic(-2);
		Assert.False(music.isPlaying);
		StaticVariables.soundsEnabled = true;
		audio.playMusic(-1);
		audio.playMusic(-2);
		Assert.True(music.isPlaying);
	}
}
