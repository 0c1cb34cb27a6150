/*
 * Flies a physics-driven craft from device tilt and on-screen controls. Button handlers step
 * through engine start and take-off, then set flags. FixedUpdate adds a lift force that depends on
 * height. Each Update first turns the accelerometer into pitch, yaw and lean, then
 * DroneMovementHandler applies thrust, banking and turning, and the tilt dead zone then refreshes
 * the side flags. A slider sets pitch in throttle mode, raises or lowers EngineForce, and eases
 * back to zero after release. Coroutines started by name ramp movingSpeed while the race or brake
 * button is held.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class accelerometerwithtilt : MonoBehaviour {

	/// <summary>
	/// Accumulated angles. y is the yaw built up from sideways tilt, while x and z are the smoothed
	/// pitch and lean, which InputAccelerometer writes scaled by 9 and -3.
	/// </summary>
	Vector3 euler = Vector3.zero;
	public float turnSpeed = 0.03f;
	
	public float turnForcePercent	= 1.3f;
	/// <summary>
	/// Height at which lift reaches zero. Lift falls linearly from the full EngineForce at y 0 to
	/// nothing at this height.
	/// </summary>
	public float EffectiveHeight	= 100f;
	/// <summary>
	/// Lift per unit of mass at ground level. The slider moves it one unit per frame, within 0 to
	/// 100.
	/// </summary>
	public float EngineForce		= 30f;
    /// <summary>
    /// Bank angle in degrees, written as the z rotation by the banking and levelling code. It is
    /// positive for left and negative for right.
    /// </summary>
    public float RotationZ;

    /// <summary>
    /// When true, thrust, banking, turning and accelerometer steering are all blocked.
    /// StartMovingDrone clears it on take-off.
    /// </summary>
    public bool IsOnGround;
	
	public bool isForward;
	public bool isBackwards;
	public bool isUpPressed;
	public bool isDownPressed;

    public bool ResetSlider;
    /// <summary>
    /// Distance the slider moves toward zero per frame while resetting. A value within this
    /// distance of zero snaps to zero.
    /// </summary>
    public float ResetValue;

	private bool isThrottle;
	
	private Vector2 hMove	= Vector2.zero;
	public float speed		= 5f;

	public float RotationSpeed = 10f;
	public float movingSpeed   = 200f;
    public Image speedImage;
    public bool isSpeedUp;
    public bool isSpeedDown;
    public bool isTurnLeft;
    public bool isTurnRight;
    public bool isRightPressed;
    public bool isLeftPressed;
    public bool RotateRight;
    public bool RotateLeft;
	public float maxSpeed  = 500f;
	
	public float UpDownRotationFactor;

	public float xRot = 5f;

	public GameObject startEngineButton;
	public GameObject TakeOffButton;
    public GameObject RaceButton;
    public GameObject BrakeButton;
    public GameObject PauseButton;
    public GameObject SwitchCamButton;

	public GameObject Throttle;
	public GameObject SpeedBar;
	public Slider UpDownSlider;

	public float	LiftVaue;
	private float	brakeAngle;
	/// <summary>
	/// Yaw in degrees added per frame by the banking branches. It steps by 0.1 toward ±TurnFactor
	/// and resets to 0 in the dead zone.
	/// </summary>
	public float	TurnVal;
	public float	TurnFactor;
	/// <summary>
	/// Fraction of the remaining gap that euler.x and euler.z close each frame, so 0.1 covers 10
	/// percent per frame.
	/// </summary>
	public float	LerpTime;
	public float	maxTurnLean;
	public float	maxTilt;
	public float	defaultY;
    public float    defaultZ;

    bool IsTakenOff;
    bool IsTakenDown;

	void Start(){
		// Seeds the accumulated yaw from the placed orientation, so the first written rotation
		// keeps the current heading.
		euler.y = transform.eulerAngles.y;
	}


	IEnumerator Tutorial(){
		yield return new WaitForSeconds (1);
	}


	public void okClicked(){
		StartV3 = new Vector3 (Input.acceleration.x, Input.acceleration.z, 0);
		Debug.Log ("Ok Clicked");
		Debug.Log ("StartV3"+ StartV3);
	}
		 

	IEnumerator Turorial2(){

		if (PlayerPrefs.GetInt("isPlayed",1) == 1 && isStarted) {
			Debug.Log ("is started");
			            yield return new WaitForSeconds (0);
                      
				} 
		
	}

	IEnumerator Tutorial3(){

		// GetInt defaults to 1, so a missing key counts as not yet played. After 18 seconds of
		// waits the key is stored as 0.
		if (PlayerPrefs.GetInt("isPlayed",1) == 1 && IsTakenOff) {

			yield return new WaitForSeconds (1);
            	yield return new WaitForSeconds (5);
            yield return new WaitForSeconds (7);

            yield return new WaitForSeconds (5);
            PlayerPrefs.SetInt ("isPlayed", 0);
							
		}
	}
	bool isStarted;

  

	IEnumerator StartButton(){
		yield return new WaitForSeconds(3);
		startEngineButton.SetActive (true);
		StopCoroutine("StartButton");
	}

	public void TakeOff() {
		// With the default force mode this local-up push acts for one physics step. Lift after
		// that comes from LiftProcess, because IsTakenOff is now set.
		rigidbody.AddForce (transform.TransformDirection (Vector3.up*50000));
 		IsTakenOff = true;
		StartCoroutine (StartMovingDrone ());
        RaceButton.SetActive(true);
        BrakeButton.SetActive(true);
        PauseButton.SetActive(true);
        SwitchCamButton.SetActive(true);
	}

    public bool is_takenOff;
	IEnumerator Waitfor_takeoff(){
        yield return new WaitForSeconds(2);
        is_takenOff = true;
	}

	//Move Drone Forward
	public float newforwardForce;
	IEnumerator StartMovingDrone(){
        isForward = true;
        IsOnGround = false;
 		// Starting from the zero set by StartGame, ten steps of 10 every 0.05 s bring movingSpeed
 		// to 100 in about half a second. A value already at or above 100 skips the ramp.
 		while (movingSpeed < 100) {
			yield return new WaitForSeconds(0.05f);
			movingSpeed +=10f;
		}
		Debug.Log (defaultY);
 	}


	public void SetDefaultY()
	{
		// Records the current device pose as neutral. defaultZ is the reference from which
		// tilt-mode pitch is measured.
		defaultY = Input.acceleration.normalized.y;
        defaultZ = Input.acceleration.normalized.z;
	}

	void FixedUpdate ( )
	{
		// Lift is added here, so it applies once per physics step rather than once per rendered
		// frame.
		if( IsTakenOff )
		{
			LiftProcess();
		}
		if(IsTakenDown )
		{
			LiftDownProcess();
		}
	}
	
	void LiftProcess()
	{
        if (IsOnGround == false)
        {

            Debug.Log("Fixed Update Lift Process");

            // Example with EffectiveHeight 100 and EngineForce 30: at y 25 the factor is 0.75 and
            // lift is 22.5 times mass. With gravity at 9.81, lift exceeds weight below about y 67
            // (100 × (1 − 9.81/30)) and falls short above it.
            float force = 1f - Mathf.Clamp(transform.position.y / EffectiveHeight, 0, 1);

            force = Mathf.Lerp(0, EngineForce, force);

            // Multiplying by mass makes the push behave like an acceleration, independent of the
            // rigidbody's mass.
            force = force * rigidbody.mass;

            rigidbody.AddForce(Vector3.up * force);

        }
	}

	void LiftDown()
	{
		IsTakenOff	= false;
		IsTakenDown = true;

	}

	void LiftDownProcess( )
	{
		// Same height curve as LiftProcess but pushing downward, so the push is strongest near y
		// 0.
		float force		= 1f - Mathf.Clamp(transform.position.y/EffectiveHeight , 0 ,1);

		force			= Mathf.Lerp(0, EngineForce, force);

		force			= force * rigidbody.mass;
		
		rigidbody.AddForce(Vector3.down*force);
 	}

	public void ThrottleControls()
	{
		isThrottle = true;
		StartGame();
	}

	public void AccelerometerControls()
	{
		// Calibrates before switching to tilt, so the first tilt pitch is measured from the pose
		// held now.
		SetDefaultY();
		isThrottle = false;
		isStarted = true;
	}

	public void StartGame()
	{
		isStarted = true;
		movingSpeed = 0;
	}

	public void SwitchControls(){
			if(isThrottle){
			Throttle.SetActive(false);
			// Switching to tilt recalibrates. Switching to throttle shows the slider panel and
			// keeps the old calibration.
			SetDefaultY();
			isThrottle = false;
			}else{
			Throttle.SetActive(true);
			isThrottle = true;
			}
	}

	public void BrakeButtonPressed(){
        // Started and stopped by name, because StopCoroutine with a string stops only coroutines
        // that were started with a string.
        StartCoroutine("BrakeApplied");
	}

	public void BrakeButtonReleased(){
        StopCoroutine("BrakeApplied");
	}

	public GameObject NosParticle;
    public GameObject Car_contols;
    public int moving_velocity;

	public void RaceButtonPressed(){
		print ("Pressed ....");
		NosParticle.SetActive (true);
		StartCoroutine ("BrakeReleased");

	}
	public void RaceButtonReleased(){
		print ("released ....");
		NosParticle.SetActive (false);
		StopCoroutine ("BrakeReleased");
	}


	IEnumerator BrakeApplied(){
		// A 0.001 s wait still resumes no earlier than a later frame, so this is about one step
		// per frame. From 500 with moving_velocity 10 it takes 45 steps to reach 50. A step that
		// does not divide the gap evenly ends below 50.
		while (movingSpeed > 50) {
			movingSpeed-=moving_velocity;
			brakeAngle +=1;
			yield return new WaitForSeconds(0.001f);
		}
	}
	IEnumerator BrakeReleased(){
		// Climbs by moving_velocity per frame until maxSpeed. From 95 with steps of 10, it ends at
		// 505 when maxSpeed is 500.
		while (movingSpeed < maxSpeed) {
			movingSpeed+=moving_velocity;
			brakeAngle -=1;
			yield return new WaitForSeconds(0.001f);
		}
		StopCoroutine ("BrakeReleased");
	}

	public void StartEngineClicked(){
		startEngineButton.SetActive (false);
		TakeOffButton.SetActive (true);
	}

	IEnumerator StartDroneSound(){

		yield return new WaitForSeconds (0.4f);

		yield return new WaitForSeconds (0.4f);

		yield return new WaitForSeconds (0.4f);

		yield return new WaitForSeconds (0.4f);
	}

	void Update () {
		// DroneMovementHandler reads the side flags set below, so it acts on the previous frame's
		// tilt.
		InputAccelerometer();
		DroneMovementHandler();


        // Dead zone of ±0.06. Inside it both side flags are cleared, which levels the bank.
        if (Input.acceleration.x > 0.06)
        {
            isRightPressed = true;
            isLeftPressed =false;
        }

        else if (Input.acceleration.x < -0.06)
        {
            isRightPressed = false;
            isLeftPressed = true;
        }
        else
        {
            isRightPressed = false;
            isLeftPressed = false;
        }

      
        ResetSliderFunc();

	}

    public void OnSliderUp()
    {
        // Starts the gradual return of the slider to zero, which ResetSliderFunc carries out each
        // frame.
        ResetSlider = true;
    }

    void ResetSliderFunc()
    {
        if (ResetSlider == true)
        {
            // With ResetValue 0.1, a value of 0.35 becomes 0.25, then 0.15, then 0.05 on
            // successive frames, then snaps to 0, and the flag clears.
            if (UpDownSlider.value < -ResetValue)
            {
                UpDownSlider.value = UpDownSlider.value + ResetValue;
            }
            else if (UpDownSlider.value > ResetValue)
            {
                UpDownSlider.value = UpDownSlider.value - ResetValue;
            }

            else
            {
                UpDownSlider.value = 0;
            }

            if(UpDownSlider.value == 0)
            {
                ResetSlider = false;
            }
        }
    }

    public void DroneMovementHandler()
    {
       
        float upDownMovement = 0, sideMovement = 0;
  
        upDownMovement = 0f;
        sideMovement = 0f;

        // At the end of this method each hMove axis moves one fixed time step back toward zero and
        // is clamped to [-1, 1]. An axis at zero stays at zero.
        if (hMove.y > 0)
        {
            upDownMovement = -Time.fixedDeltaTime;
        }
        else if (hMove.y < 0)
        {
            upDownMovement = Time.fixedDeltaTime;
        }

        if (hMove.x > 0)
        {
            sideMovement = -Time.fixedDeltaTime;
        }
        else if (hMove.x < 0)
        {
            sideMovement = Time.fixedDeltaTime;
        }

        if(isSpeedUp)
        {
            // The check comes before the increment, so whole steps from 30 stop at 100. At 100,
            // LiftProcess balances gravity near y 90.
            if(EngineForce < 100)
            {
                EngineForce += 1;
            }
        }

        if(isSpeedDown)
        {
            EngineForce -= 1;
            if (EngineForce < 0)
            {
                EngineForce = 0;
            }
        }

        if (isForward)
        {
            if (IsOnGround == false)
            {
                // Thrust acts along the craft's own forward axis and is scaled by newforwardForce
                // × movingSpeed, so braking and racing change it through movingSpeed.
                rigidbody.AddForce(transform.TransformDirection(Vector3.forward * newforwardForce * movingSpeed));
            }
        }

        if(isBackwards)
        {
            if (IsOnGround == false)
            {
                rigidbody.AddForce(transform.TransformDirection(Vector3.forward * newforwardForce * -movingSpeed));
            }
        }

        if(isLeftPressed)
        {
            if (IsOnGround == false)
            {
                // These branches read the current x to pick a band. Each band adds 2 to RotationZ
                // while it is at or below the lower bound and subtracts 2 while it is above the
                // upper bound, so the bank settles just above the lower bound. For example, x −0.3
                // selects 30–40, and from 0 the bank climbs to 32 and holds there.
                if (Input.acceleration.x > -0.06)
                {
                    if (RotationZ <= 5)
                    {
                        RotationZ = RotationZ + 2;
                    }

                    else if (RotationZ > 10)
                    {
                        RotationZ = RotationZ - 2;
                    }


                    if (TurnVal > -TurnFactor)
                    {
                        // TurnVal steps by 0.1 per frame down to −TurnFactor. With TurnFactor 1 it
                        // reaches about −1 after 10 frames, which gives one degree of yaw per
                        // frame.
                        TurnVal -= 0.1f;
                    }

                     
                   // This runs after InputAccelerometer in the same frame, so this bank replaces
                   // the lean that method set.
                   transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);
                }

                else if (Input.acceleration.x > -0.12)
                {
                    if (RotationZ <= 10)
                    {
                        RotationZ = RotationZ + 2;
                    }

                    else if (RotationZ > 20)
                    {
                        RotationZ = RotationZ - 2;
                    }

                    if (TurnVal > -TurnFactor)
                    {
                        TurnVal -= 0.1f;
                    }
                    
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);
                }

                else if (Input.acceleration.x > -0.24)
                {
                    if (RotationZ <= 20)
                    {
                        RotationZ = RotationZ + 2;
                    }

                    else if (RotationZ > 30)
                    {
                        RotationZ = RotationZ - 2;
                    }

                    if (TurnVal > -TurnFactor)
                    {
                        TurnVal -= 0.1f;
                    }
                    
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);
                }


                else if (Input.acceleration.x > -0.36)
                {
                    if (RotationZ <= 30)
                    {
                        RotationZ = RotationZ + 2;
                    }

                    else if (RotationZ > 40)
                    {
                        RotationZ = RotationZ - 2;
                    }

                    if (TurnVal > -TurnFactor)
                    {
                        TurnVal -= 0.1f;
                    }
                    
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);
                }


                else if (Input.acceleration.x > -0.48)
                {
                    if (RotationZ <= 40)
                    {
                        RotationZ = RotationZ + 2;
                    }

                    else if (RotationZ > 50)
                    {
                        RotationZ = RotationZ - 2;
                    }


                    if (TurnVal > -TurnFactor)
                    {
                        TurnVal -= 0.1f;
                    }
                   
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);
                }

                else if (Input.acceleration.x > -0.6)
                {
                    if (RotationZ <= 50)
                    {
                        RotationZ = RotationZ + 2;
                    }

                    else if (RotationZ > 60)
                    {
                        RotationZ = RotationZ - 2;
                    }
                   
                    
                    if (TurnVal > -TurnFactor)
                    {
                        TurnVal -= 0.1f;
                    }
                    
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);
                   
                }
                else if (Input.acceleration.x >= -1)
                {

                    // Beyond −0.6 the bank climbs to 60 and stops. An x below −1 matches no
                    // branch, which leaves the bank and TurnVal unchanged.
                    if (RotationZ < 60)
                    {
                        RotationZ = RotationZ + 2;
                    }

                    if (TurnVal > -TurnFactor)
                    {
                        TurnVal -= 0.1f;
                    }
                    
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);
                    
                }
                                

            }
        }

        if (isRightPressed)
        {
            if (IsOnGround == false)
            {
               
        
                    if (Input.acceleration.x < 0.06)
                    {
                        // Mirror of the left case, with negative bank that stops exactly at the
                        // band edge. For example, x 0.3 settles at −30, and this first band steps
                        // by 1 and settles at −5.
                        if (RotationZ > -5)
                        {
                            RotationZ = RotationZ - 1;
                        }

                        else if (RotationZ < -10)
                        {
                            RotationZ = RotationZ + 1;
                        }


                        if (TurnVal < TurnFactor)
                        {
                            TurnVal += 0.1f;

                        }
                        
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);

                    }

                    else if (Input.acceleration.x < 0.12)
                    {
                        if (RotationZ > -10)
                        {
                            RotationZ = RotationZ - 2;
                        }

                        else if (RotationZ < -20)
                        {
                            RotationZ = RotationZ + 2;
                        }

                        if (TurnVal < TurnFactor)
                        {
                            TurnVal += 0.1f;

                        }
                        
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);

                    }

                    else if (Input.acceleration.x < 0.24)
                    {
                        if (RotationZ > -20)
                        {
                            RotationZ = RotationZ - 2;
                        }

                        else if (RotationZ < -30)
                        {
                            RotationZ = RotationZ + 2;
                        }

                        if (TurnVal < TurnFactor)
                        {
                            TurnVal += 0.1f;

                        }

                        
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);

                    }


                    else if (Input.acceleration.x < 0.36)
                    {
                        if (RotationZ > -30)
                        {
                            RotationZ = RotationZ - 2;
                        }

                        else if (RotationZ < -40)
                        {
                            RotationZ = RotationZ + 2;
                        }

                        if (TurnVal < TurnFactor)
                        {
                            TurnVal += 0.1f;

                        }
                        
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);

                    }


                    else if (Input.acceleration.x < 0.48)
                    {
                        if (RotationZ > -40)
                        {
                            RotationZ = RotationZ - 2;
                        }

                        else if (RotationZ < -50)
                        {
                            RotationZ = RotationZ + 2;
                        }


                        if (TurnVal < TurnFactor)
                        {
                            TurnVal += 0.1f;

                        }
                        
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);

                    }

                    else if (Input.acceleration.x < 0.6)
                    {
                        if (RotationZ > -50)
                        {
                            RotationZ = RotationZ - 2;
                        }
                        else if (RotationZ < -60)
                        {
                            RotationZ = RotationZ + 2;
                        }
                        
                        
                        if (TurnVal < TurnFactor)
                        {
                            TurnVal += 0.1f;

                        }
                        
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);

                    }
                    else if (Input.acceleration.x <= 1)
                    {

                        // Beyond 0.6 the bank falls by 2 down to −60. An x above 1 matches no
                        // branch.
                        if (RotationZ > -60)
                        {
                            RotationZ = RotationZ - 2;
                        }

                        if (TurnVal < TurnFactor)
                        {
                            TurnVal += 0.1f;

                        }
                        
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (TurnVal), RotationZ);
                       
                    }
               
            }
        }

        // With the tilt in the dead zone, this levelling removes one degree of bank per frame.
        if(!isRightPressed && !isLeftPressed)
        {
            // Clearing TurnVal means the next bank starts its yaw rate from zero. When RotationZ
            // holds a whole number, the ±1 levelling lands exactly on 0.
            TurnVal = 0f;
            if (RotationZ < 0)
            {
                RotationZ = RotationZ + 1;
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, RotationZ);
            }

            if (RotationZ > 0)
            {
                RotationZ = RotationZ - 1;
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, RotationZ);
            }
        }
        

        if(isTurnRight)
        {

            if (IsOnGround == true)
            {
                print("Cant Turn Right On Ground");
            }

            else
            {
                print("Turning Right");
                // Torque about the craft's own vertical axis. With hMove.y at zero it is
                // turnForcePercent × mass, 1.3 × mass by default.
                float turnforce = (turnForcePercent - Mathf.Abs(hMove.y)) * rigidbody.mass;
                rigidbody.AddRelativeTorque(0f, turnforce, 0f);
            }
        }

        if(isTurnLeft)
        {

            if (IsOnGround == true)
            {
                print("Cant Turn Left On Ground");
            }

            else
            {
                print("Turning Left");
                float turnforce = -(turnForcePercent - Mathf.Abs(hMove.y)) * rigidbody.mass;
                rigidbody.AddRelativeTorque(0f, turnforce, 0f);
            }

        }
        hMove.x += sideMovement;
        hMove.x = Mathf.Clamp(hMove.x, -1f, 1f);

        hMove.y += upDownMovement;
        hMove.y = Mathf.Clamp(hMove.y, -1f, 1f);

    }

    public void SliderValChange()
    {
        // A slider value below zero makes EngineForce rise each frame, a value above zero makes it
        // fall, and exactly zero stops both.
        if (UpDownSlider.value < 0)
        {
            isUpPressed = true;
            isDownPressed = false;
            isSpeedUp = true;
            isSpeedDown = false;
        }
        else if (UpDownSlider.value > 0)
        {
            isDownPressed = true;
            isUpPressed = false;
            isSpeedUp = false;
            isSpeedDown = true;
        }
        else if (UpDownSlider.value == 0)
        {
            isUpPressed = false;
            isDownPressed = false;
            isSpeedUp = false;
            isSpeedDown = false;
        }
    }

    Vector3 StartV3;
    Vector3 FinalV3;

    Vector3 FinalInput;

    public void InputAccelerometer(){
        if (IsOnGround == false) { 
		// Yaw accumulates only while |x| < 0.9. For example, x 0.5 with turnSpeed 0.03 adds 0.015
		// degrees per frame, and a Time.timeScale of 0 freezes it.
		if(Input.acceleration.x < 0.9){
			if(Input.acceleration.x > -0.9){
                        print("value of x is :" + Input.acceleration.x);
                        euler.y += ( Input.acceleration.x - (0.00f)) * turnSpeed * Time.timeScale;}
		}
		
		if(isThrottle){
				// euler.x closes LerpTime of the gap to slider/2 × maxTilt each frame. With
				// maxTilt 10 and slider 0.5 the target is 2.5, which is written as 22.5 degrees of
				// pitch.
				euler.x = Mathf.Lerp(euler.x, ((UpDownSlider.value)/2)*maxTilt*Time.timeScale, LerpTime);}
			else{
                // Tilt mode ignores |z| up to 0.05, leaving pitch unchanged. Beyond that, the
                // target is measured from defaultZ with its sign flipped.
                if (Input.acceleration.z > 0.05 || Input.acceleration.z < -0.05)
                {
                    print("value of z is :" + Input.acceleration.z);
                    euler.x = Mathf.Lerp(euler.x, -(Input.acceleration.z - defaultZ) * maxTilt * Time.timeScale, LerpTime);
                }
			}
  
			      euler.z = Mathf.Lerp(euler.z, Input.acceleration.x*maxTurnLean*Time.timeScale, LerpTime);

			// Replaces the whole rotation: pitch is 9 × euler.x, yaw is euler.y and roll is −3 ×
			// euler.z.
			transform.eulerAngles = new Vector3(euler.x*9f, euler.y, -euler.z*3f);
			}
        }
}
