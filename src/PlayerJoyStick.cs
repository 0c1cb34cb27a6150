/*
 * Turns touches on an on-screen joystick texture into player movement, rotation and animation.
 * Update claims a touch that hits the texture. While that touch stays in the left quarter of the
 * screen, moveJoyStick places the knob and picks the speed and clip, and moveHorseWithRotation
 * turns and moves the CharacterController. Jump and attack are requested through flags that Update
 * turns into coroutines; isJumping and isAttacking keep movement clips from replacing theirs.
 * Input is ignored while StaticVariables.game_Pause is set.
 */
using UnityEngine;
using System.Collections;

public class PlayerJoyStick : MonoBehaviour
{
	private float speed = 1f;
	
	public Transform player;
	
	private CharacterController controller;
	
	public GameObject MainCamera;
	
	public float playerSpeed = 0.5f;
	
	private bool isMovingBackWard = false; // use if needed 
	
	private Vector3 joystickOrigionalpos; // our joystick original position 
	
	private Vector3 joyDelta; //returned change in horse direction  to move and rotate
	private Transform joyTrans; // our joystick transform 
	
	public float maxJoyDelta = 0.05f; // joystick moving dalta
	
	public bool isJoyStickTouched = false; 
	
	private float distanceSpeed; // joystic distance adapt speed
	
	string[] AnimationClipsIdle;
	string[] AnimationClipsWalk;
	
	private AudioScript mAudioScript;
	#region OtherFiles 
	public bool isWallAppear = false;

	int touchToWatch =-1;
	bool isJumping = false;
	
	bool once = false;
	
	/// <summary>
	/// Holds the last movement clip requested, even during a jump or attack. It is null until the
	/// first request, and then the coroutines fall back to idle.
	/// </summary>
	string previous_State_ani;
	
	bool isAttacking = false;
	bool once_ani = false;
	
	int animIndex = 2;
	
	#endregion OtherFiles
	
	/// <summary>
	/// Only sets a flag; Update starts the coroutine on its next run, so several calls in one frame
	/// start a single jump.
	/// </summary>
	public  void isJumping_call_anim()
	{
		once = true;
	}
	
	IEnumerator call_jump_animation()
	{
		isJumping = true;
		
		
		GameObject.Find ("Dog_woof").GetComponent<AudioSource> ().Play ();
		player.animation.Play ("Jump");
		yield return new WaitForSeconds (0.1f);
		// Assigns the world position raised by one unit to localPosition, 0.1 seconds into the
		// clip.
		player.GetComponent<CharacterController> ().transform.localPosition = new Vector3 (player.position.x, player.position.y + 1f, player.position.z);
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
		// Releasing the stick here means Update must hit-test a touch again before movement
		// resumes.
		isJoyStickTouched = false;
		isAttacking = true;
		GameObject.Find ("Dog_woof").GetComponent<AudioSource> ().Play ();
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
	
	
	
	void Start ()
	{	
		
		joyTrans = transform;
		joystickOrigionalpos = transform.position;  
		controller = player.gameObject.GetComponent<CharacterController>();


		
		AnimationClipsIdle = new string[]{ "idle", "idle", "idle" };
		AnimationClipsWalk = new string[]{ "walk", "run", "walk" };
		
		mAudioScript = GameObject.Find ("HudCamera").GetComponent<AudioScript> ();
		 controller  = player.GetComponent<CharacterController> ();
	}

	void Update ()
	{
		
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
		if (!StaticVariables.game_Pause) {
						// A touch is claimed only while none is held, and a release is seen only
						// when every finger is up.
						if (Input.touchCount > 0 && isJoyStickTouched == false) {
								for (int i=0; i<Input.touchCount; i++) {
									if (guiTexture != null) {
										if (guiTexture.HitTest (Input.GetTouch (i).position)) {
												isJoyStickTouched = true;
												StaticVariables.isTouchPressed = true;
												touchToWatch = i;
												break;
										} 
									}
								}
						} else if (Input.touchCount == 0 && isJoyStickTouched == true) { // when finger is released 
								isJoyStickTouched = false;
								StaticVariables.isTouchPressed= false;
								joyTrans.position = joystickOrigionalpos;
								touchToWatch=-1;
								runIdleAnim ();
						}
						
						if (isJoyStickTouched && Input.touchCount > 0) {
								touchToWatch = Mathf.Min (touchToWatch, Input.touchCount - 1); // an earlier finger lifted
								// Screen.width / 4 is integer division. At a width of 1280,
								// touches left of x 320 drive the stick, and drifting past that
								// point releases it.
								if (Input.GetTouch (touchToWatch).position.x < Screen.width / 4) {
										joyTrans.position = moveJoyStick ();
										moveHorseWithRotation ();
								} else {
										isJoyStickTouched = false;
										joyTrans.position = joystickOrigionalpos;
										runIdleAnim ();
								}
						}
				}
	}
	
	
	Vector3 moveJoyStick ()
	{
		
		// Dividing by the screen size puts the touch in the same 0 to 1 viewport space as the
		// texture's position.
		float X = (Input.GetTouch (touchToWatch).position.x / Screen.width);//[0:1]
		float Z = (Input.GetTouch (touchToWatch).position.y / Screen.height);//[0:1]
		
		// Example: an origin of (0.1, 0.1) and a touch at (0.2, 0.1) give an offset of (0.1, 0,
		// 0), clamped to length 0.05. So pos is (0.15, 0.1), joyDelta is (0, 0, 0.05), and a
		// distanceSpeed of 0.05 picks the walk clip at speed 2.
		Vector3 pos = Vector3.ClampMagnitude (new Vector3 (X - joystickOrigionalpos.x, Z - joystickOrigionalpos.y, 0f), maxJoyDelta) + joystickOrigionalpos;//[0:1]
		joyDelta = new Vector3 (-1f * (pos.y - joystickOrigionalpos.y), 0f, (pos.x - joystickOrigionalpos.x));
		distanceSpeed = Vector3.Distance (pos, joystickOrigionalpos);
		#region Walk/Run Animation 
		// Reads the knob height from the previous frame, since the new pos is only assigned after
		// this method returns.
		if (joyTrans.position.y < 0.11) { // horse going back
			isMovingBackWard = true;
		} else {
			isMovingBackWard = false;
		}
		if (distanceSpeed < 0.04 || isMovingBackWard) {
			speed = 3f;
			runWalkAnim (2);
		} else if (distanceSpeed >= 0.04 && distanceSpeed <= 0.07) {
			speed = 2f;
			runWalkAnim (0);
		} else if (distanceSpeed > 0.07) {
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
			animIndex++;
			// The index cycles 2, 1, 2, 1 and advances only when the clip actually plays.
			if (animIndex > 2)
			{
				animIndex = 1;
			}
		}
	}
	
	public void runWalkAnim(int animIndexX)
	{
		previous_State_ani = AnimationClipsWalk [animIndexX];
		if (!isJumping && !isAttacking)
			player.animation.Play (AnimationClipsWalk [animIndexX]);
	}
	#endregion Animation
	
	
	public void moveHorseWithRotation ()
	{
		// Yaw per frame is joyDelta.z times speed times 15 degrees, not scaled by frame time; a
		// joyDelta.z of 0.05 at speed 2 turns 1.5 degrees each frame.
		player.Rotate (player.up * joyDelta.z * speed * 15f);
		
		// Pushing the knob up makes joyDelta.x negative, and the -1 factor turns that into forward
		// motion. A joyDelta.x of -0.05 with playerSpeed 0.5 and speed 2 moves 0.5 units per
		// second.
		controller.Move (
			
			((player.forward * joyDelta.x - player.right * joyDelta.z) * playerSpeed * Time.deltaTime * -1f * speed * 10f)
			
			
			);
	}

}
