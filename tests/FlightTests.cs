/*
 * Tests the flying-car scripts: the joystick and tilt flight controllers, switching between them,
 * and EnablingFly's change from road to flight and back. Wire gives a controller the buttons,
 * slider and tuning values. Craft builds a car around one controller, with mass 100 and drag 1.
 * FlyingCar builds a car with a CarController, both flight controllers disabled, and an
 * EnablingFly that moves between them. Cars start inactive, are activated after wiring, and are
 * stepped one frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FlightTests : World
{
	GameObject car;
	EnablingFly fly;

	/// <summary>Wires a flight controller, accelerometer or accelerometerwithtilt, as the scene does.</summary>
	static void Wire(dynamic craft, GameObject ui)
	{
		// craft is dynamic, so each member is resolved by name at run time. That lets one helper
		// serve both accelerometer and accelerometerwithtilt, but a mistyped member fails only
		// when the test runs.
		craft.startEngineButton = Make("start", ui); craft.TakeOffButton = Make("take off", ui, false);
		craft.RaceButton = Make("race", ui, false); craft.BrakeButton = Make("brake", ui, false);
		craft.PauseButton = Make("pause", ui, false); craft.SwitchCamButton = Make("camera", ui, false);
		craft.NosParticle = Make("nos", ui, false); craft.Throttle = Make("throttle", ui, false);
		Slider slider = With<Slider>("slider", ui);
		craft.UpDownSlider = slider;
		// This listener stands in for the UI event, so setting UpDownSlider.value in a test
		// reaches SliderValChange.
		slider.onValueChanged.AddListener(v => craft.SliderValChange());
		craft.TurnFactor = 2; craft.maxTurnLean = 10; craft.maxTilt = 5; craft.LerpTime = 0.1f;
		craft.moving_velocity = 10; craft.ResetValue = 0.3f; craft.newforwardForce = 0.1f;
	}

	/// <summary>
	/// The car stays inactive until every field is set, so the controller's start-up code sees the
	/// wired values. The frame stepped afterwards lets that code finish before tests read state.
	/// </summary>
	T Craft<T>() where T : MonoBehaviour, new()
	{
		car = Make("car", null, false);
		Rigidbody body = car.AddComponent<Rigidbody>();
		body.mass = 100;
		body.drag = 1;
		T craft = car.AddComponent<T>();
		Wire(craft, Make("ui"));
		car.SetActive(true);
		Engine.Frames(1);
		return craft;
	}

	void FlyingCar()
	{
		car = Make("car", null, false);
		car.AddComponent<Rigidbody>().useGravity = false;
		car.AddComponent<CarController>();
		Wire(car.AddComponent<accelerometer>(), Make("ui"));
		Wire(car.AddComponent<accelerometerwithtilt>(), Make("tilt ui"));
		car.GetComponent<accelerometer>().enabled = car.GetComponent<accelerometerwithtilt>().enabled = false;
		fly = car.AddComponent<EnablingFly>();
		fly.Car = car;
		fly.Car_body = With<Animator>("body", car).gameObject;
		fly.landingbutton = Make("landing", null, false);
		fly.Flying_button = With<Button>("fly");
		fly.Car_controls = Make("car controls");
		fly.Flying_controls = Make("flying controls", null, false);
		fly.nos_particle = Make("nos");
		car.SetActive(true);
		Engine.Frames(1);
	}

	/// <summary>
	/// The fly button is interactable at speed 12 but not at 5. Switch opens the wings at once. The
	/// road controls give way to the flight set between 3.9 and 4.05 s, with flight physics of mass
	/// 100, drag 1 and angular drag 4. After Enable_simple_car the wings are closed by 20.3 s. A
	/// second Switch reopens them only between 23.9 and 24.2 s, and once they are open, speed 20
	/// leaves a disabled button disabled.
	/// </summary>
	[Fact]
	public void FlyButtonWorksAboveSpeedTenAndSwitchOpensTheWingsAndFlies()
	{
		FlyingCar();
		car.rigidbody.velocity = new Vector3(0, 0, 5);
		Engine.Frames(2);
		Assert.False(fly.Flying_button.interactable);
		car.rigidbody.velocity = new Vector3(0, 0, 12);
		Engine.Frames(2);
		Assert.True(fly.Flying_button.interactable);
		fly.Switch();
		Animator body = fly.Car_body.GetComponent<Animator>();
		Assert.True(body.GetBool("Isopen") && !body.GetBool("isin"));
		Engine.Run(3.9f);
		Assert.True(car.GetComponent<CarController>().enabled && fly.Car_controls.activeSelf);
		Engine.Run(0.15f);
		Assert.False(car.GetComponent<CarController>().enabled || fly.Car_controls.activeSelf);
		Assert.True(fly.Flying_controls.activeSelf && fly.landingbutton.activeSelf);
		Assert.True(car.GetComponent<accelerometerwithtilt>().enabled && car.GetComponent<accelerometerwithtilt>().RaceButton.activeSelf);
		Assert.Equal(100f, car.rigidbody.mass);
		Assert.Equal(1f, car.rigidbody.drag);
		Assert.Equal(4f, car.rigidbody.angularDrag);
		fly.Enable_simple_car();
		Engine.Run(20.3f);
		Assert.False(fly.WingOpen);
		car.rigidbody.velocity = new Vector3(0, 0, 12);
		Engine.Frames(2);
		Assert.True(fly.Flying_button.interactable);
		fly.Switch();
		Engine.Run(23.9f);
		Assert.False(fly.WingOpen);
		Engine.Run(0.3f);
		Assert.True(fly.WingOpen);
		fly.Flying_button.interactable = false;
		car.rigidbody.velocity = new Vector3(0, 0, 20);
		Engine.Frames(2);
		Assert.False(fly.Flying_button.interactable);
	}

	/// <summary>
	/// Touching the floor while the wings are closed changes nothing. With WingOpen set, the bus
	/// folds its wings (band on, khulna off), the landing button hides and the body's isin is set.
	/// Road controls and CarController return between 0.15 and 0.25 s, and both flight controllers
	/// go off. Road physics also come back: mass 1380, drag 0, angular drag 0.05.
	/// </summary>
	[Fact]
	public void FloorWithWingsOpenLandsTheCarAndFoldsTheBusWings()
	{
		FlyingCar();
		CollisionDectection detection = car.AddComponent<CollisionDectection>();
		EnableSimpleCar simple = With<EnableSimpleCar>("bus");
		simple.enablyflying_script = car;
		Animator[] wings = new Animator[4];
		for (int i = 0; i < 4; i++) wings[i] = With<Animator>("wing" + i);
		simple.flying_bus1 = wings[0].gameObject; simple.flying_bus2 = wings[1].gameObject;
		simple.flying_bus3 = wings[2].gameObject; simple.flying_bus4 = wings[3].gameObject;
		Collider floor = With<Collider>("floor");
		floor.tag = "floor";
		fly.landingbutton.SetActive(true);
		fly.Flying_controls.SetActive(true);
		fly.Car_controls.SetActive(false);
		car.SendMessage("OnTriggerEnter", floor);
		simple.SendMessage("OnTriggerEnter", floor);
		Engine.Run(0.3f);
		Assert.True(fly.landingbutton.activeSelf && fly.Flying_controls.activeSelf);
		Assert.False(fly.Car_controls.activeSelf || wings[0].GetBool("band"));
		fly.WingOpen = true;
		car.GetComponent<CarController>().enabled = false;
		car.GetComponent<accelerometerwithtilt>().enabled = true;
		simple.SendMessage("OnTriggerEnter", floor);
		Assert.True(wings[3].GetBool("band") && !wings[3].GetBool("khulna"));
		Assert.False(fly.landingbutton.activeSelf);
		Assert.True(fly.Car_body.GetComponent<Animator>().GetBool("isin"));
		Engine.Run(0.15f);
		Assert.False(fly.Car_controls.activeSelf);
		Engine.Run(0.1f);
		Assert.True(fly.Car_controls.activeSelf && car.GetComponent<CarController>().enabled);
		Assert.False(fly.Flying_controls.activeSelf || fly.nos_particle.activeSelf || fly.WingOpen);
		Assert.False(car.GetComponent<accelerometerwithtilt>().enabled || car.GetComponent<accelerometer>().enabled);
		Assert.Equal(1380f, car.rigidbody.mass);
		Assert.Equal(0f, car.rigidbody.drag);
		Assert.Equal(0.05f, car.rigidbody.angularDrag);
		fly.WingOpen = true;
		fly.landingbutton.SetActive(true);
		detection.SendMessage("OnTriggerEnter", floor);
		Assert.False(fly.landingbutton.activeSelf);
		// Staying on the floor upside down (z 180) sets both objects to (0, 90, 0). Vector3
		// equality allows a 0.00001 difference, so the angles read back from the quaternion need
		// not be exact.
		foreach (MonoBehaviour upright in new MonoBehaviour[] { detection, simple })
		{
			upright.transform.eulerAngles = new Vector3(0, 0, 180);
			upright.SendMessage("OnTriggerStay", floor);
			Assert.Equal(new Vector3(0, 90, 0), upright.transform.eulerAngles);
		}
	}

	/// <summary>
	/// After TakeOff the speed reaches 100 within a second. The car climbs above 20 in 10 s and,
	/// after 40 s more, holds between 50 and EffectiveHeight. Full left for 20 frames gives
	/// RotationZ above 30, TurnVal below -1.5 and a yaw between 180 and 359, a left turn with the
	/// angle wrapped into 0 to 360. Full right reverses both, and 80 frames centred return both to
	/// exactly 0.
	/// </summary>
	[Fact]
	public void JoystickFlightTakesOffClimbsSettlesAndTurns()
	{
		accelerometer craft = Craft<accelerometer>();
		craft.StartEngineClicked();
		Assert.True(craft.TakeOffButton.activeSelf && !craft.startEngineButton.activeSelf);
		craft.movingSpeed = 0;
		craft.AccelerometerControls();
		craft.TakeOff();
		Assert.True(craft.RaceButton.activeSelf && craft.BrakeButton.activeSelf && craft.PauseButton.activeSelf && craft.SwitchCamButton.activeSelf);
		Engine.Run(1f);
		Assert.Equal(100f, craft.movingSpeed);
		Engine.Run(10f);
		float climbed = car.transform.position.y;
		Assert.True(climbed > 20 && car.transform.position.z > 0);
		Engine.Run(40f);
		Assert.InRange(car.transform.position.y, 50f, craft.EffectiveHeight);
		Input.SetAxis("Horizontal", -1f);
		Engine.Frames(20);
		Assert.True(craft.RotationZ > 30 && craft.TurnVal < -1.5f);
		Assert.InRange(car.transform.eulerAngles.y, 180f, 359f);
		Input.SetAxis("Horizontal", 1f);
		Engine.Frames(60);
		Assert.True(craft.RotationZ < -30 && craft.TurnVal > 1.5f);
		Input.SetAxis("Horizontal", 0);
		Engine.Frames(80);
		Assert.True(craft.RotationZ == 0 && craft.TurnVal == 0);
	}

	/// <summary>
	/// With IsOnGround set, gravity still acts, so the car falls faster than 5 after 2 s. It gains
	/// no forward motion, lean or yaw.
	/// </summary>
	[Fact]
	public void GroundedNothingLiftsPushesOrTurns()
	{
		accelerometer craft = Craft<accelerometer>();
		craft.TakeOff();
		craft.IsOnGround = true;
		Input.SetAxis("Horizontal", -0.7f);
		Engine.Run(2f);
		Assert.True(car.rigidbody.velocity.y < -5 && car.transform.position.z == 0);
		Assert.True(craft.RotationZ == 0 && craft.TurnVal == 0 && car.transform.eulerAngles.y == 0);
	}

	/// <summary>
	/// Race turns on NOS and reaches maxSpeed within 1.2 s, and brake settles at 50. Slider up
	/// zeroes EngineForce, and slider down drives it to 100. After OnSliderUp the value reads 0.1
	/// after three frames and 0 on the fourth. That matches dropping by ResetValue 0.3 each frame:
	/// 1, 0.7, 0.4, 0.1, then clamped to 0. EngineForce then holds between 80 and 95.
	/// </summary>
	[Fact]
	public void RaceBrakeAndThrottleKeepTheirBounds()
	{
		accelerometer craft = Craft<accelerometer>();
		craft.RaceButtonPressed();
		Assert.True(craft.NosParticle.activeSelf);
		Engine.Run(1.2f);
		Assert.Equal(craft.maxSpeed, craft.movingSpeed);
		craft.RaceButtonReleased();
		Assert.False(craft.NosParticle.activeSelf);
		craft.BrakeButtonPressed();
		Engine.Run(1.2f);
		Assert.Equal(50f, craft.movingSpeed);
		craft.UpDownSlider.value = 0.5f;
		Engine.Run(1f);
		Assert.Equal(0f, craft.EngineForce);
		craft.UpDownSlider.value = -0.5f;
		Engine.Run(2f);
		Assert.Equal(100f, craft.EngineForce);
		craft.UpDownSlider.value = 1f;
		Engine.Frames(10);
		craft.OnSliderUp();
		Engine.Frames(3);
		Assert.Equal(0.1f, craft.UpDownSlider.value, 4);
		Engine.Frames(1);
		Assert.Equal(0f, craft.UpDownSlider.value);
		float held = craft.EngineForce;
		Engine.Run(1f);
		Assert.Equal(held, craft.EngineForce);
		Assert.InRange(held, 80f, 95f);
		craft.SwitchControls();
		Assert.True(craft.Throttle.activeSelf);
		craft.SwitchControls();
		Assert.False(craft.Throttle.activeSelf);
	}

	/// <summary>
	/// The Horizontal axis is set to 0.7, but the lean follows acceleration x instead. An x of -1
	/// turns left as full left stick did, +1 turns right, and zero settles both values to exactly
	/// 0.
	/// </summary>
	[Fact]
	public void TiltFlightFollowsTheDeviceTiltNotTheJoystick()
	{
		accelerometerwithtilt craft = Craft<accelerometerwithtilt>();
		craft.StartEngineClicked();
		Assert.True(craft.TakeOffButton.activeSelf);
		craft.AccelerometerControls();
		craft.TakeOff();
		Assert.True(craft.RaceButton.activeSelf);
		Engine.Run(10f);
		Assert.True(car.transform.position.y > 20);
		Input.SetAxis("Horizontal", 0.7f);
		Input.acceleration = new Vector3(-1f, 0, 0);
		Engine.Frames(20);
		Assert.True(craft.RotationZ > 30 && craft.TurnVal < -1.5f);
		Input.acceleration = new Vector3(1f, 0, 0);
		Engine.Frames(60);
		Assert.True(craft.RotationZ < -30 && craft.TurnVal > 1.5f);
		Input.acceleration = Vector3.zero;
		Engine.Frames(80);
		Assert.True(craft.RotationZ == 0 && craft.TurnVal == 0);
	}

	/// <summary>
	/// No frame is stepped here. The first switchtilt enables the joystick controller and its
	/// joystick object, and the second enables the tilt controller. Each time, the enabled
	/// controller's race button shows.
	/// </summary>
	[Fact]
	public void SwitchTiltAlternatesTheControllersAndTakesOff()
	{
		car = Make("car", null, false);
		car.AddComponent<Rigidbody>();
		accelerometer joystick = car.AddComponent<accelerometer>();
		accelerometerwithtilt tilt = car.AddComponent<accelerometerwithtilt>();
		Wire(joystick, Make("ui"));
		Wire(tilt, Make("tilt ui"));
		tilting mode = car.AddComponent<tilting>();
		mode.joystick = Make("joystick", null, false);
		car.SetActive(true);
		mode.switchtilt();
		Assert.True(joystick.enabled && !tilt.enabled && mode.joystick.activeSelf && joystick.RaceButton.activeSelf);
		mode.switchtilt();
		Assert.True(!joystick.enabled && tilt.enabled && !mode.joystick.activeSelf && tilt.RaceButton.activeSelf);
	}
}
