/*
 * Holds global game state in static fields, shared by every script and kept for the life of the
 * app across scene loads. The joystick scripts write isTouchPressed and read game_Pause.
 */
using UnityEngine;

public class StaticVariables {

	public static bool isHorseMoving;
	public static int mScore;
    public static bool TigerAttack;
    public static bool soundsEnabled = true;
      
    public static float mHealth = 100f;
    public static int gameMode=2;

    public static float timeFloat = 60;
    public static int TigerID = 1;
   
    public static bool isDeathAppear;
    public static bool CrocodileHealth;
    public static bool iseffects = true, isSound = true , issetting = true;
    public static bool game_Pause;
    // flying drone
    public static bool isTouchPressed;
    
    public static bool isJumpButton;
     public static int hurdlecrossed;
    public static bool hurdleTouched;
    public static int score;
    public static bool isGameOver;
	public static int currentLevel;

    void Start()
    {
        isGameOver = false;
    }

	public static float xpos,ypos,zpos;
	public static int HorseSelect;
	public static int NoofAnimalsDied;

	/// <summary>
	/// Restores the per-round values: 60 on the timer, full health of 100, and cleared death,
	/// attack and pause flags. Score, the hurdle counts and isGameOver keep their values.
	/// </summary>
	public static void resetValues ()
	{
        CrocodileHealth = false;
        isDeathAppear = false;
		timeFloat = 60;
        NoofAnimalsDied = 0;
        mHealth = 100;
        TigerAttack = false;
        NoofAnimalsDied = 0;
        game_Pause = false;
	}

	public static bool isAttackAppear = false;
}
