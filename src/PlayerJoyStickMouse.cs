/*
 * Applies the same joystick-driven movement to mouse and keyboard for desktop play. On Android or
 * iPhone the claimed touch is found anew each frame and tracked by fingerId. Elsewhere, a left
 * click on the texture grabs the stick and releasing the button anywhere lets it go. Space
 * requests a jump and D an attack through the same flag-and-coroutine path. Movement runs straight
 * along the player's forward axis, or backward at a fixed rate when the knob sits low.
 */
using UnityEngine;
using System.Collections;

public class PlayerJoyStickMouse : MonoBehaviour
{
	private float speed = 1f;
	
	public bool isMovingBackWard = false;
	
	public Transform player;
	public GameObject playerObj;
	private Vector3 joystickOrigionalpos;
	
	
	public GameObject MainCamera;
	public float playerSpeed = 0.5f;
	
	
	
	private Vector3 joyDelta;
	private Transform joyTrans;
	public bool isJoyStickTouched = false;
	public float maxJoyDelta = 0.05f;
	private float distanceSpeed;
	
	private Vector3 TouchPosition;
	
	/// <summary>
	/// These fields are public, but Start overwrites both arrays and jumpAnimation, so values set
	/// in the Inspector do not survive.
	/// </summary>
	public string[] AnimationClipsIdle;
	public string[] AnimationClipsWalk;
	public string jumpAnimation;
	private CharacterController controller;
	
	private int fingerId;
    private AudioScript mAudioScript;
	
	public int animIndex = 1;
	#region OtherFiles 
	
	bool isJumping = false;
	
	bool once = false;
	bool isAttacking = false; 
	bool once_ani=false;
	string previous_State_ani;
	#endregion OtherFiles
	
	void Start ()
	{
		
		joyTrans = transform;
		joystickOrigionalpos = transform.position;
		controller  = player.gameObject.GetComponent<CharacterController> ();
		
		AnimationClipsIdle = new string[]{ "idle", "idle", "idle" };
		AnimationClipsWalk = new string[]{ "walk", "run", "walk2" };
		jumpAnimation = "Jump";
        mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		controller  = player.GetComponent<CharacterController> ();
	}
	
	public  void isJumping_call_anim()
	{
		once = true;
	}
	
	IEnumerator call_jump_animation()
	{
		isJumping = true;
		player.animation.Play (jumpAnimation);
		yield return new WaitForSeconds (0.5f);
		player.GetComponent<CharacterController> ().transform.localPosition = new Vector3 (player.position.x, player.position.y + 0.67f, player.position.z);
		// The wait uses the Jump clip's length whatever jumpAnimation names; Start sets both to
		// the same clip.
		yield return new WaitForSeconds (player.animation ["Jump"].length);
		if (previous_State_ani != null)
		{
			player.animation.Play (previous_State_ani);
		}
		else
		{
			player.animation.Play (AnimationClipsIdle[2]);
		}
		
		isJumping = false;
	}
	
	
	IEnumerator call_attack_animation()
	{
		isJoyStickTouched = false;
		isAttacking = true;
		player.animation.Play ("attack");
		yield return new WaitForSeconds (player.animation ["attack"].length);
		if (previous_State_ani != null)
		{
			player.animation.Play (previous_State_ani);
		}
		else
		{
			player.animation.Play (AnimationClipsIdle[2]);
		}
		
		isAttacking = false;
	}
	
	public  void isAttacking_call_anim()
	{
		once_ani = true;
	}
	
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Space))
		{
			isJumping_call_anim();
			
		}
		// GetKey is true on every frame the key is held, so holding D keeps requesting attacks.
		if (Input.GetKey (KeyCode.D))
		{
			isAttacking_call_anim();
		}
		
		
		
		if (once)
		{
			once = false;
			StartCoroutine (call_jump_animation ());
		}
		
		if (once_ani)
		{
			once_ani = false;
			StartCoroutine (call_attack_animation ());
		}
		
		
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer && !isJumping && !isAttacking)
		{
			// The flag is cleared each frame and rebuilt from the current touches; the first touch
			// over the texture sets TouchPosition and fingerId.
			isJoyStickTouched = false;
			
			for (int i = 0; i < Input.touchCount; i++)
			{
				
				if (guiTexture != null)
				{
					if (guiTexture.HitTest (Input.GetTouch (i).position) && !isJoyStickTouched)
					{
						TouchPosition = Input.GetTouch (i).position;
						isJoyStickTouched = true;
						fingerId = Input.GetTouch (i).fingerId;
					} 
				}
				// Only the end of the tracked finger releases the stick, so lifting any other
				// finger leaves it held.
				if (Input.GetTouch (i).phase == TouchPhase.Ended)
				{
					if (Input.GetTouch (i).fingerId == fingerId)
					{
						// this Input.GetTouch (i).fingerId is protecttion from multitouch 
						
						isJoyStickTouched = false;
						joyTrans.position = joystickOrigionalpos;
						fingerId = -1;
						runIdleAnim ();
					}
				}
			}
		}
		else if (Input.GetMouseButtonDown (0))//pressed
		{
			// On desktop the press must start on the texture, but a release anywhere frees the
			// stick.
			if (guiTexture != null && guiTexture.HitTest (Input.mousePosition))
			{
				isJoyStickTouched = true;
				StaticVariables.isTouchPressed = true;
			}
		}
		else if (Input.GetMouseButtonUp (0))//released
		{
			isJoyStickTouched = false;
			joyTrans.position = joystickOrigionalpos;
			StaticVariables.isTouchPressed = false;
			runIdleAnim ();
		}
		
		
		if (isJoyStickTouched)
		{
			// The mouse x is used on desktop and the stored touch x on mobile; both are tested
			// against a quarter of the screen width.
			float X = Input.mousePosition.x;
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
			{
				X = TouchPosition.x;
			}
			if (X<Screen.width/4)
			{
				joyTrans.position = moveJoyStick();
				moveHorseWithRotation();
			}
			else 
			{
				isJoyStickTouched = false;
				joyTrans.position = joystickOrigionalpos;
				runIdleAnim();
			}
		}
	}
	
	
	Vector3 moveJoyStick()
	{
		//if mouse button (left) is pressed
		float X = (Input.mousePosition.x/Screen.width );//[0:1]
		float Z =(Input.mousePosition.y/Screen.height);//[0:1]
		
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// TouchPosition only changes when a touch hits the texture, so on mobile the knob
			// follows the finger only while it stays over the texture.
			X = TouchPosition.x/Screen.width;
			Z = TouchPosition.y/Screen.height;
		}
		
		Vector3 pos = Vector3.ClampMagnitude(new Vector3(X-joystickOrigionalpos.x , Z-joystickOrigionalpos.y , 0f), maxJoyDelta)+joystickOrigionalpos ;//[0:1]
		
		joyDelta = new Vector3(-1f*(pos.y-joystickOrigionalpos.y), 0f,(pos.x-joystickOrigionalpos.x));
		
		distanceSpeed = Vector3.Distance (pos, joystickOrigionalpos);
		#region Walk/Run Animation 
		// This is the knob's height from the previous frame. Below 0.11 counts as pulling back,
		// which forces speed 2 and clip index 2.
		if (joyTrans.position.y < 0.11)
		{ // horse going back
			isMovingBackWard  = true;
		}
		else
		{
			isMovingBackWard = false;
		}
		
		// An offset under 0.04 walks at speed 2 with walk2, 0.04 to 0.07 walks at speed 1.5, and
		// beyond 0.07 runs at speed 3. With the default maxJoyDelta of 0.05, distanceSpeed never
		// exceeds 0.05.
		if (distanceSpeed < 0.04 || isMovingBackWard)
		{
			
			
			speed = 2f;
			
			runWalkAnim (2);
			
		}
		else if (distanceSpeed >= 0.04 && distanceSpeed <= 0.07)
		{
		
			speed = 1.5f;
			
			runWalkAnim (0);
		}
		else if (distanceSpeed > 0.07)
		{
			speed = 3f;
			runWalkAnim (1);
		}
		
		#endregion Walk/Run Animation
		
		return pos;
	}
	
	
	#region Animation
	
	
	public void runIdleAnim()
	{
		previous_State_ani = AnimationClipsIdle [animIndex];
		if (!isJumping && !isAttacking)
		{
			player.animation.Play (AnimationClipsIdle [animIndex]);
		}
		
		// Starting from 1, the index cycles 1, 2, 1, 2, and it advances even when a jump or attack
		// blocks the clip.
		animIndex++;
		if (animIndex > 2)
		{
			animIndex = 1;
		}
	}
	
	public void runWalkAnim(int animIndexX)
	{
		previous_State_ani = AnimationClipsWalk [animIndexX];
		if (!isJumping && !isAttacking)
			player.animation.Play (AnimationClipsWalk [animIndexX]);
	}
	
	#endregion Animation
	
	
	
	public void moveHorseWithRotation()
	{
		// Yaw per frame is joyDelta.z times speed times 10 degrees; 0.05 at speed 1.5 turns 0.75
		// degrees each frame.
		player.Rotate (player.up * joyDelta.z * speed * 10f);
		if (isMovingBackWard)
		{
			// Pulling back moves 10 units per second backward, whatever speed and playerSpeed
			// hold.
			controller.Move (player.transform.TransformDirection (Vector3.forward * Time.deltaTime * 10f * (-1)));
		}
		else
		{
			// The forward rate is playerSpeed times speed: with playerSpeed 0.5, speeds of 2, 1.5
			// and 3 give 1, 0.75 and 1.5 units per second.
			controller.Move (player.transform.TransformDirection (Vector3.forward * Time.deltaTime * playerSpeed * speed));
		}
	}
	
}
