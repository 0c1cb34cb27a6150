/*
 * Flies the vehicle from a CnControls joystick. Each frame Update sets an Euler rotation from the
 * stick and runs DroneMovementHandler for thrust, banking and torque turns, then refreshes the
 * left/right flags. FixedUpdate adds height-scaled lift while taken off, or a downward push after
 * LiftDown. TakeOff gives one upward push and ramps movingSpeed to 100, and the race and brake
 * buttons run coroutines that move it. IsOnGround, also set by the pause and level-end scripts,
 * blocks lift, thrust and steering.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class accelerometer : MonoBehaviour {
	/// <summary>
	/// Bank angle in degrees, written into the transform's z rotation; it is positive for left and
	/// negative for right, up to about ±60.
	/// </summary>
	public float RotationZ	;
	/// <summary>
	/// While true, lift, thrust, banking, torque turns and stick rotation are skipped.
	/// </summary>
	public bool IsOnGround ;
	public bool isForward;
	public bool isBackwards;
	public bool isUpPressed;
	public bool isDownPressed;
	public bool ResetSlider;
	public float ResetValue;
	private bool isThrottle;
	public Image speedImage;
	Vector3 euler = Vector3.zero;
	public float turnForcePercent = 1.3f;
	public float EffectiveHeight = 100f;
	public float EngineForce = 30f;
	public bool isSpeedUp;
	public bool isSpeedDown;
	Vector2 hMove = Vector2.zero;
	public float speed = 5f;
	public float RotationSpeed = 10f;
	public bool isTurnLeft;
	public bool isTurnRight;
	public bool isRightPressed;
	public bool isLeftPressed;
	/// <summary>
	/// Multiplier on newforwardForce for thrust; TakeOff ramps it to 100, the race and brake
	/// coroutines change it by moving_velocity.
	/// </summary>
	public float movingSpeed = 200;
	public float maxSpeed = 500;
	public float xRot = 5;
	public bool RotateRight;
	public bool RotateLeft;
	public float UpDownRotationFactor;
	public GameObject startEngineButton;
	public GameObject TakeOffButton;
	public GameObject RaceButton;
	public GameObject BrakeButton;
	public GameObject PauseButton;
	public GameObject SwitchCamButton;
	public GameObject Throttle;
	public GameObject SpeedBar;
	public Slider UpDownSlider;
	public float LiftVaue;
	float brakeAngle;
	public float TurnVal;
	public float TurnFactor;

	public float LerpTime;
	public float maxTurnLean;
	public float maxTilt;
	public float defaultY;
	public float defaultZ;
	bool IsTakenOff;
	bool IsTakenDown ;
	public float turnSpeed;
	bool isStarted = false;
	public float newforwardForce;
	Vector3 StartV3;
	Vector3 FinalV3;
	Vector3 FinalInput;
	public int moving_velocity;
	public GameObject NosParticle;
	public GameObject Car_contols;
	public bool is_takenOff;

	public void okClicked()
	{

		StartV3 = new Vector3(Input.acceleration.x,Input.acceleration.z,0);
		Debug.Log("Ok Clicked");  
		Debug.Log("StartV3" + StartV3); 
	}
	void Start ()
	{	
		// Seeds the heading from the current rotation; without it euler.y starts at 0 and the
		// first airborne frame would snap the heading to zero.
		euler.y	= transform.eulerAngles.y;

	}
	IEnumerator Tutorial()
	{

		yield return new WaitForSeconds(1f);

	}
	IEnumerator Turorial2()
	{

		//Check if the game is started
		if(PlayerPrefs.GetInt("isPlayed",1) ==1 && isStarted == true)
		{
			Debug.Log("is started");
			yield return new WaitForSeconds(0f);

		}
	}
	IEnumerator Tutorial3()
	{ 

		if(PlayerPrefs.GetInt("isPlayed",1) ==1 && IsTakenOff == true)
		{
			yield return new WaitForSeconds(1f);

			yield return new WaitForSeconds(5f);

			yield return new WaitForSeconds(7f);

			yield return new WaitForSeconds(5f);

			PlayerPrefs.SetInt("isPlayed",0); 

		}

	}
	IEnumerator StartButton()
	{

		yield return new WaitForSeconds (3f);
		startEngineButton.SetActive (true);
		StopCoroutine ("StartButton");

	}
	public void TakeOff()
	{ 

		// TransformDirection turns local up into world space, so the one-off 50000 push follows
		// the vehicle's own up axis even when it is tilted.
		transform.GetComponent<Rigidbody> ().AddForce(transform.TransformDirection(Vector3.up * 50000.0F));
		IsTakenOff = true;
		StartCoroutine (StartMovingDrone ());
	
		RaceButton.SetActive (true);
		BrakeButton.SetActive (true);
		PauseButton.SetActive (true);
		SwitchCamButton.SetActive (true);

		}
	IEnumerator Waitfor_takeoff()
	{
		yield return new WaitForSeconds(2);	
		is_takenOff =true;
	}
	/// <summary>
	/// Raises movingSpeed by 10 every 0.05 s until it is at least 100: from 0 that takes 10 steps,
	/// about half a second, while a value already at or above 100 is left as is.
	/// </summary>
	IEnumerator StartMovingDrone()
	{
		
		isForward = true;
		IsOnGround = false;
		while (movingSpeed < 100) 
		{
			
			yield return new WaitForSeconds (0.05f);
		
			movingSpeed += 10;
		}
		Debug.Log(defaultY);

	}
	/// <summary>
	/// Captures the current stick axes as neutral; defaultZ is later subtracted from the Vertical
	/// axis in the stick pitch calculation.
	/// </summary>
	public void SetDefaultY()
	{
		defaultY = CnControls.CnInputManager.GetAxis("Horizontal");
		defaultZ = CnControls.CnInputManager.GetAxis("Vertical");

	}
	void FixedUpdate () 
	
			{		

		
		if (IsTakenOff == true) {

			LiftProcess ();
		}
		if (IsTakenDown == true) {
		
			LiftDownProcess ();
		}
	 }
	void LiftProcess()
	{

		if (IsOnGround == false) {
	
			Debug.Log("Fixed Update Lift Process");
			// Worked example: EffectiveHeight 100 at y = 25 gives 0.75, so with EngineForce 30 the
			// lift is 22.5 × mass; at or above y = 100 it is 0, and below y = 0 it is full force.
			float p = 1f - Mathf.Clamp(transform.position.y / EffectiveHeight, 0f, 1f); // calculate the percentage power of force by the engine by the heigth
			p = (Mathf.Lerp(0f, EngineForce, p)) * rigidbody.mass; // calculate power of force
			
			rigidbody.AddForce(Vector3.up * p); // apply lift to the machine

		}
	}
	
	void LiftDown()
	{
		IsTakenOff = false;
		IsTakenDown = true;
	}
	void LiftDownProcess()
	{
		// Uses the same height-scaled magnitude as lift but pushes downward, hardest near y = 0;
		// unlike LiftProcess it does not check IsOnGround.
		float p = 1f - Mathf.Clamp(transform.position.y / EffectiveHeight, 0f, 1f); // calculate the percentage power of force by the engine by the heigth
		p = (Mathf.Lerp(0f, EngineForce, p)) * rigidbody.mass; // calculate power of force
		
		rigidbody.AddForce(Vector3.down * p); // apply lift to the machine
	}
	public void ThrottleControls()
	{
		isThrottle = true;
		StartGame ();
		
	}
	/// <summary>
	/// Stick mode: the neutral axes are captured so pitch is measured from where the stick is now;
	/// EnablingFly calls this just before TakeOff.
	/// </summary>
	public void AccelerometerControls()
	{
		SetDefaultY ();
		isThrottle = false;
		isStarted = true;
	}
	public void StartGame()
	{
		isStarted = true;
		movingSpeed = 0;
	}
	public void SwitchControls()
	{
		if(isThrottle)
		{
			Throttle.SetActive(false);

			SetDefaultY();
			isThrottle = false;
		}
		else
		{
			Throttle.SetActive(true);

			isThrottle = true;
		}
	}

     public void BrakeButtonPressed()
	{
		// Started by name so that BrakeButtonReleased can stop it with the same string.
		StartCoroutine ("BrakeApplied");
	}

	public void BrakeButtonReleased()
	{
		StopCoroutine ("BrakeApplied");
	}
	public void RaceButtonPressed()
	{
		NosParticle.SetActive (true);
		StartCoroutine ("BrakeReleased");
	}
	public void RaceButtonReleased()
	{
		NosParticle.SetActive (false);
		StopCoroutine ("BrakeReleased");
	}
	IEnumerator BrakeApplied()
	{
		// The 0.001 s wait resumes on the next frame at the earliest, so this is about one step
		// per frame; from 205 with a step of 10 it ends at 45, below 50.
		while(movingSpeed > 50)
		{
			movingSpeed -= moving_velocity;
			brakeAngle++;
			yield return new WaitForSeconds(0.001f);
		}
	}

	IEnumerator BrakeReleased()
	{
		while(movingSpeed < maxSpeed)
		{
			movingSpeed += moving_velocity;
			brakeAngle--;
			yield return new WaitForSeconds(0.001f);
		}
		StopCoroutine ("BrakeReleased");
	}
	public void StartEngineClicked()
	{
		startEngineButton.SetActive (false);
		TakeOffButton.SetActive (true);

	}

	IEnumerator StartDroneSound()
	{
		yield return new WaitForSeconds(0.4f);
		
		yield return new WaitForSeconds(0.4f);
		
		yield return new WaitForSeconds(0.4f);

		yield return new WaitForSeconds(0.4f);

	}

	void Update()
	{
		// Rotation and movement run before the left/right flags below are refreshed, so banking
		// reacts to the stick as it was on the previous frame.
		InputAccelerometer();
	
		DroneMovementHandler ();

		// Inside the ±0.06 dead zone both flags are cleared, so the bank eases back to level.
		if(CnControls.CnInputManager.GetAxis("Horizontal") > 0.06)
		{
			isRightPressed=true;
			isLeftPressed=false;
		}
		else if(CnControls.CnInputManager.GetAxis("Horizontal") < -0.06)
		{
			isRightPressed=false;
			isLeftPressed=true;
		}
		else
		{
			isRightPressed=false;
			isLeftPressed=false;
		}



			ResetSliderFunc ();
	

	}
	public void DroneMovementHandler()	
	{			
		

		
		float Pitch = 0f;
		float Yaw = 0f;
		
		
		if (hMove.y > 0f) {
			
			Pitch = -Time.fixedDeltaTime;
		} 
		else 
		{
			if (hMove.y < 0f) {
				
				Pitch = Time.fixedDeltaTime;
				
			}
		}
		
		
		if (hMove.x > 0f) { // determine yaw direction
			
			Yaw = -Time.fixedDeltaTime;
		} else {
			if (hMove.x < 0f) {
				
				Yaw = Time.fixedDeltaTime;
				
			}
		}

		
		
		// EngineForce rises by 1 per frame on the slider's negative side until it reaches 100, and
		// falls by 1 on the positive side down to 0; from 30 it takes 70 frames to reach 100.
		if(isSpeedUp)
		{
			if(EngineForce < 100)
			{

		
				EngineForce +=1;
			
			}
		}
		
		if(isSpeedDown)
		{
			EngineForce -=1;
			
			
			if(this.EngineForce < 0)
			{
				
				this.EngineForce = 0;
			}
			
		}
		if(isForward)
		{
			
				
			if(IsOnGround == false)
			{

				// Thrust is newforwardForce × movingSpeed along the vehicle's facing and stops at
				// 500 units of height.
				if(gameObject.transform.position.y < 500)
				{
					transform.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(Vector3.forward * (newforwardForce * movingSpeed)));

				}
			}
		}
		
		if(isBackwards)
		{
			if(IsOnGround == false)
			{
				transform.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(Vector3.forward*(newforwardForce*-movingSpeed)));

			}
			
		}
		

		// isLeftPressed comes from last frame's stick, so the first branch catches a stick already
		// back in the dead zone. Each band steps RotationZ by 2 until it sits between two bounds:
		// for a stick in (-0.24, -0.12] it goes 0, 2, … 20, 22 and holds at 22. TurnVal falls by
		// 0.1 per frame until it passes -TurnFactor.
		if(isLeftPressed)
		{
			
			if(IsOnGround == false)
			{


			
				if(CnControls.CnInputManager.GetAxis("Horizontal") > -0.06)
				{
					
					if(RotationZ <=5)
					{
						RotationZ +=2;
					}
					else if(RotationZ >10)
					{
						RotationZ -=2;
					}
					
					
					if(TurnVal > -TurnFactor)
					{
						
						
						TurnVal -=0.1f;
					}
					
					// InputAccelerometer already set the rotation from euler earlier in this
					// Update, so the TurnVal added to y offsets the heading for this frame rather
					// than accumulating, and RotationZ replaces its lean.
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
				}
				
				else if(CnControls.CnInputManager.GetAxis("Horizontal") > -0.12)
				{
					
					if(RotationZ <=10)
					{
						RotationZ +=2;
					}
					else if(RotationZ>20)
					{
						RotationZ -=2;
					}
					
					
					if(TurnVal > -TurnFactor)
					{
						
						
						TurnVal -=0.1f;
					}
					
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
				}
				
				else if(CnControls.CnInputManager.GetAxis("Horizontal") > -0.24)
				{
					
					if(RotationZ <=20)
					{
						RotationZ +=2;
					}
					else if(RotationZ>30)
					{
						RotationZ -=2;
					}
					
					
					if(TurnVal > -TurnFactor)
					{
						
						
						TurnVal -=0.1f;
					}
					
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
				}
				
				else if(CnControls.CnInputManager.GetAxis("Horizontal") > -0.36)
				{
					
					
					if(RotationZ <=30)
					{
						RotationZ +=2;
					}
					else if(RotationZ>40)
					{
						RotationZ -=2;
					}
					
					if(TurnVal > -TurnFactor)
					{
						
						
						TurnVal -=0.1f;
					}
					
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
				}
				
				else if(CnControls.CnInputManager.GetAxis("Horizontal") > -0.48)
				{
					
					if(RotationZ <=40)
					{
						RotationZ +=2;
					}
					else if(RotationZ>50)
					{
						RotationZ -=2;
					}
					
					
					if(TurnVal > -TurnFactor)
					{
						
						
						TurnVal -=0.1f;
					}
					
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
				}
				
				else if(CnControls.CnInputManager.GetAxis("Horizontal") > -0.6)
				{
					
					if(RotationZ <=50)
					{
						RotationZ +=2;
					}
					else if(RotationZ>60)
					{
						RotationZ -=2;
					}
					
					if(TurnVal > -TurnFactor)
					{
						
						
						TurnVal -=0.1f;
					}
					
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
					
				}
				
				else if(CnControls.CnInputManager.GetAxis("Horizontal") >= -1)
				{
					
					if(RotationZ <60)
					{
						RotationZ +=2;
					}
					
					if(TurnVal > -TurnFactor)
					{
						
						
						TurnVal -=0.1f;
					}
					
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
				}
			}
			
		}
		
		
		
		// Mirrors the left side with negative RotationZ, but the first band steps by 1; for a
		// stick in [0.12, 0.24) RotationZ goes 0, -2, … -20 and holds there.
		if(isRightPressed)
		{
			
			if(IsOnGround == false)
			{
				
				if(CnControls.CnInputManager.GetAxis("Horizontal") < 0.06)
				{
					
					if(RotationZ > -5)
					{
						RotationZ -=1;
					}
					else if(RotationZ < -10 )
					{
						RotationZ +=1;
					}
					
					
					if(TurnVal < TurnFactor)
					{
						
						
						TurnVal +=0.1f;
					}
					
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
				}
				
				else if(CnControls.CnInputManager.GetAxis("Horizontal") < 0.12)
				{
					
					if(RotationZ > -10)
					{
						RotationZ -=2;
					}
					else if(RotationZ < -20 )
					{
						RotationZ +=2;
					}
					
					
					if(TurnVal < TurnFactor)
					{
						
						
						TurnVal +=0.1f;
					}
					
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
				}
				
				else if(CnControls.CnInputManager.GetAxis("Horizontal") < 0.24)
				{
					
					if(RotationZ > -20)
					{
						RotationZ -=2;
					}
					else if(RotationZ < -30 )
					{
						RotationZ +=2;
					}
					
					
					if(TurnVal < TurnFactor)
					{
						
						
						TurnVal +=0.1f;
					}
					
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
				}
				
				else if(CnControls.CnInputManager.GetAxis("Horizontal") < 0.36)
				{
					
					if(RotationZ > -30)
					{
						RotationZ -=2;
					}
					else if(RotationZ < -40 )
					{
						RotationZ +=2;
					}
					
					if(TurnVal < TurnFactor)
					{
						
						
						TurnVal +=0.1f;
					}
					
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
				}
				
				else if(CnControls.CnInputManager.GetAxis("Horizontal") < 0.48)
				{
					
					if(RotationZ > -40)
					{
						RotationZ -=2;
					}
					else if(RotationZ < -50 )
					{
						RotationZ +=2;
					}
					
					if(TurnVal < TurnFactor)
					{
						
						
						TurnVal +=0.1f;
					}
					
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
				}
				
				else if(CnControls.CnInputManager.GetAxis("Horizontal") < 0.6)
				{
					
					if(RotationZ > -50)
					{
						RotationZ -=2;
					}
					else if(RotationZ < -60 )
					{
						RotationZ +=2;
					}
					
					if(TurnVal < TurnFactor)
					{
						
						
						TurnVal +=0.1f;
					}
					
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
					
				}
				
				else if(CnControls.CnInputManager.GetAxis("Horizontal") <= 1)
				{
					
					if(RotationZ > -60 )
					{
						RotationZ -=2;
					}
					
					if(TurnVal < TurnFactor)
					{
						
						
						TurnVal +=0.1f;
					}
					
					transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+TurnVal,RotationZ); 
				}
			}
			
		}
		
		// With no side input, TurnVal drops to 0 at once and the bank eases back by 1 per frame,
		// so from 22 it takes 22 frames; this also runs on the ground.
		if(isRightPressed==false && isLeftPressed==false )
		{
			TurnVal = 0;
			if(RotationZ < 0)
			{
				RotationZ +=1;
				transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,RotationZ); 
			}
			
			if(RotationZ > 0)
			{
				RotationZ -=1;
				transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,RotationZ); 

			}
			
		}
		
		
		if(isTurnRight)
		{
			
			if(IsOnGround == false)
			{
				
				print("Turning Right");
				
				// Torque scales with mass and shrinks with pitch input: turnForcePercent 1.3 with
				// hMove.y 0 gives 1.3 × mass, and with |hMove.y| of 0.3 it gives 1.0 × mass.
				float force = (turnForcePercent - Mathf.Abs(hMove.y)) * rigidbody.mass;
				
				rigidbody.AddRelativeTorque(0, force, 0);
			}
			else
			{
				print("Cant Turn Right On Ground");
			}
		}
		
		if(isTurnLeft)
		{
			
			
			if(IsOnGround == false)
			{

				print("Turning Left");
				
				float force = -(turnForcePercent - Mathf.Abs(hMove.y)) * rigidbody.mass; 
				
				rigidbody.AddRelativeTorque(0, force, 0);
			}
			else
			{
				print("Cant Turn Left On Ground");
			}
		}
		
		hMove.x += Yaw; // increase x movement by yaw
		hMove.x = Mathf.Clamp(hMove.x, -1, 1); // limit x movement
		
		
		hMove.y += Pitch; // increase y movement by pitch
		hMove.y = Mathf.Clamp(hMove.y, -1, 1); // limit y movement
		
		
	}
	public void OnSliderUp()
	{
		ResetSlider = true;
	}
	
	/// <summary>
	/// Moves the slider ResetValue toward 0 each frame and snaps it to 0 once within ResetValue:
	/// -0.5 with ResetValue 0.2 goes -0.3, -0.1, then 0, which clears ResetSlider.
	/// </summary>
	void ResetSliderFunc()
	{
		if(ResetSlider == true)
		{
			if(UpDownSlider.value < -ResetValue)
			{
				UpDownSlider.value +=ResetValue;
			}
			else if(UpDownSlider.value > ResetValue)
			{
				UpDownSlider.value -=ResetValue;
			}
			else
			{
				UpDownSlider.value =0;
			}


			if(UpDownSlider.value == 0)
			{
				
				ResetSlider = false;
			}
		}
	}
	public void SliderValChange()
	{
		if(UpDownSlider.value < 0)
		{
			
			isUpPressed = true;
			isDownPressed =false;
			isSpeedUp = true;
			isSpeedDown =false;
		}
		else if(UpDownSlider.value > 0)
		{
			
			
			isDownPressed = true;
			isUpPressed =false;
			isSpeedUp = false;
			isSpeedDown =true;
		}
		
		else if(UpDownSlider.value == 0)
		{
			
			
			
			isUpPressed = false;
			isDownPressed =false;
			
			isSpeedUp = false;
			isSpeedDown =false;
			
		}
	}



	public void InputAccelerometer()
	{
		


			if(IsOnGround == false)
			{
			

 
			
			// Heading turns by axis × turnSpeed per frame, not per second; at ±0.9 or beyond it
			// stops, and the Time.timeScale factor nearly halts it while paused or at level end.
			if(CnControls.CnInputManager.GetAxis("Horizontal") < 0.9 && CnControls.CnInputManager.GetAxis("Horizontal") > -0.9)
			{
				
				euler.y	+= CnControls.CnInputManager.GetAxis("Horizontal") * turnSpeed * Time.timeScale;	
			}
			if(isThrottle)
			{
				
				// The pitch target is half the slider value times maxTilt: slider -1 with maxTilt
				// 10 targets -5, which becomes -45 degrees after the ×9 below.
				euler.x	= Mathf.Lerp(euler.x, ((UpDownSlider.value/2)* maxTilt) * Time.timeScale, LerpTime);
			}
			else
			{
				// Inside the ±0.05 dead zone euler.x keeps its last value; outside it, euler.x
				// eases toward -(Vertical - defaultZ) × maxTilt.
				if(CnControls.CnInputManager.GetAxis("Vertical") > 0.05 ||  CnControls.CnInputManager.GetAxis("Vertical") < - 0.05)
				{
					
					euler.x	= Mathf.Lerp(euler.x, -((CnControls.CnInputManager.GetAxis("Vertical") - defaultZ)  * maxTilt)* Time.timeScale, LerpTime);
				}
			}
			
			euler.z	= Mathf.Lerp(euler.z, CnControls.CnInputManager.GetAxis("Horizontal")*maxTurnLean* Time.timeScale, LerpTime);
			// Pitch is multiplied by 9 and lean by 3, so a full stick with maxTilt 10 and defaultZ
			// 0 targets 90 degrees of pitch; DroneMovementHandler may replace z with RotationZ
			// later in this frame.
			transform.eulerAngles = new Vector3(euler.x*9,euler.y,-euler.z*3);
		}
		
	
		
	}
}
