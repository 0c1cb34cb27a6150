/*
 * Runs one level's session. On load it hides the on-screen controls, plays a looping loading
 * animation, tags traffic vehicles and caches the scene's audio listeners, then shows the
 * objective panel; its OK button brings the controls back. After that it serves the UI buttons for
 * pause, resume, restart, home, the three-camera switch and the next level. The fail and complete
 * panels share one flag, so once either has run, later calls to both do nothing. Completing a
 * level can also advance the stored unlock progress. Pause and both end panels freeze play by
 * setting Time.timeScale close to zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using SelteMex;


public class GamePlay_Script : MonoBehaviour 
{
	public GameObject objective_dailoug;
	public GameObject rateus;

	public GameObject gp_1,gp_2,gp_3;

	public GameObject main_camera, second_camera, third_camera;
	
	public GameObject loading_screen;

	public GameObject pause_dailoug;

	public GameObject level_fail, level_complete;

	private GameObject GP_sound;

	/// <summary>
	/// Set by whichever end panel runs first. Both panels check it, and Update uses it to keep
	/// Escape from opening the pause panel over an end panel.
	/// </summary>
	public bool   level_complete_or_fail_event;

	/// <summary>
	/// Lets showAds run its rotation only once while this component lives.
	/// </summary>
	public bool displayAdsOnce=false;

	public bool using_trafficSystem=false;

	/// <summary>
	/// Number of passes of the loading animation. Awake picks 1 or 2, because Random.Range with
	/// ints excludes its upper bound.
	/// </summary>
	public int random_loading_number;

	/// <summary>
	/// Child count of loading_screen, read once in Awake. Each child is one frame of the loading
	/// animation.
	/// </summary>
	public int length_loading_game_object;

	/// <summary>
	/// Filled at the end of the loading coroutine; pause and resume toggle every listener in this
	/// array.
	/// </summary>
	private AudioListener[] audioListeners;
	private TrafficSystemVehicle[] tsv;

	public string my_vehicle_tag;

	public GameObject Car_Audio;

	/// <summary>
	/// Inspector switches for testing. Setting one makes the next Update open the matching end
	/// panel and clear the switch.
	/// </summary>
	public bool test_fail;
	public bool test_complete;

	
	void Awake ()
	{		
		PlayerPrefs.SetInt ("admob",1);

		MelrovikAds.logScreen ("User started playing : " + Application.loadedLevelName);

		MelrovikAds.destroyBanners ();

		random_loading_number=UnityEngine.Random.Range(1,3);
		length_loading_game_object=loading_screen.transform.childCount;
		
		// Resets time to normal speed. Pause and the end panels leave it near zero, and that value
		// carries over scene loads.
		Time.timeScale=1;

		// An object named GP must exist in the scene. Pause and both end panels switch it off.
		GP_sound=GameObject.Find("GP").gameObject;

		StartCoroutine(loadingScreen());

	}


	
	void Start()
	{
		MelrovikAds.destroyBanners ();
		// Banners are removed now and again half a second later, so one that appears shortly after
		// the scene starts is also cleared.
		StartCoroutine(destory_all_type_of_banners());
	}
	
	IEnumerator destory_all_type_of_banners()
	{
		MelrovikAds.destroyBanners ();
		yield return new WaitForSeconds(0.5f);
		MelrovikAds.destroyBanners ();
	}


	void Update ()
	{
		// Escape pauses only once the loading screen is gone and no end panel is up. The loading
		// screen is hidden only after audioListeners is filled, which pause_game_play needs.
		if(Input.GetKeyDown(KeyCode.Escape) && !loading_screen.activeSelf && !level_complete_or_fail_event)
		{
			pause_game_play();
		}

		if (test_fail) {
						test_fail = false;
						level_fail_dailoug ();		
				}

		if (test_complete) {
						test_complete = false;
						level_complete_dailoug ();
				}
	}



	public void hide_all_game_play_buttons()
	{
		gp_1.SetActive(false);
		gp_2.SetActive(false);
		gp_3.SetActive(false);
	}

	public void show_all_game_play_buttons()
	{
		gp_1.SetActive(true);
		gp_2.SetActive(true);
		gp_3.SetActive(true);
	}
	
	/// <summary>
	/// Each pass lights the children one at a time, 0.1 s apart, then hides them all at once. With
	/// 4 children and 2 passes that is 8 steps, about 0.8 s, before play is set up.
	/// </summary>
	IEnumerator loadingScreen()
	{

		hide_all_game_play_buttons (); 

		loading_screen.SetActive(true);

		for(int i=0;i<random_loading_number;i++)
		{
			for(int j=0;j<length_loading_game_object;j++)
			{
				loading_screen.transform.GetChild(j).gameObject.SetActive(true);
				yield return new WaitForSeconds(0.1f);
			}
			
			for(int k=0;k<length_loading_game_object;k++)
			{
				loading_screen.transform.GetChild(k).gameObject.SetActive(false);
			}
		}

		if (using_trafficSystem) {

			// Only when using_trafficSystem is set, every TrafficSystemVehicle in the scene gets
			// my_vehicle_tag as its my_car_name.
			tsv = FindObjectsOfType (typeof(TrafficSystemVehicle)) as TrafficSystemVehicle[];
			foreach (TrafficSystemVehicle a in tsv)
				a.my_car_name = my_vehicle_tag;

				}

		// Listeners are cached here, after loading, so pause and resume later toggle the same set.
		audioListeners=FindObjectsOfType (typeof(AudioListener)) as AudioListener[];

		loading_screen.SetActive(false);

		// The objective panel stays up, with the controls still hidden, until Ok_dailoug_pressed
		// runs.
		display_objective_dailoug ();
		
	}

	void display_objective_dailoug()
	{
		objective_dailoug.SetActive (true);
		objective_text ();
	}

	/// <summary>
	/// Picks the panel text from the scene name and writes it to the Text on the first child of the
	/// first child. Scenes not listed keep whatever text the panel already has.
	/// </summary>
	void objective_text()
	{
		if (Application.loadedLevelName == "FreeMode 4") {
				
				objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Fly the Helicopter Car through the Destination.";
						}


		if (Application.loadedLevelName == "FreeMode 5") {
				
				objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Fly the car and Park it on the destination. Find the arrow leading to parking.";
						}


		if (Application.loadedLevelName == "FreeMode 6") {
				
				objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Fly through the rings and collect three of them.";
						}
		
		if (Application.loadedLevelName == "FreeMode 7") {
				
				objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Collect five out of Seven Rings while flying.";
						}


		if (Application.loadedLevelName == "FreeMode 8") {
				
				objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Collect all the Rings in given Time. There are Seven.";
						}

		if (Application.loadedLevelName == "FreeMode 2") {
			
			objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Fly this Futuristic Helicopter Freely and Have Fun.";
		}


	}

	public void Ok_dailoug_pressed()
	{
		
		objective_dailoug.SetActive (false);
		// The controls reappear 0.3 s after the panel closes. WaitForSeconds counts scaled time,
		// which runs normally at this point.
		StartCoroutine (show_game_play_buttons_after (0.3f));

	}

	IEnumerator show_game_play_buttons_after(float delay)
	{
		
		yield return new WaitForSeconds(delay);
		
		show_all_game_play_buttons ();   
		
	}

	public void change_camera_prespective()                    // changing camera  prespective
	{

		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();

		// The checks run in order and each one returns, so one press moves one step: main to
		// second, second to third, third to main. If no camera is active, nothing changes.
		if (main_camera.activeSelf)
				{
						main_camera.SetActive (false);
						second_camera.SetActive (true);
						third_camera.SetActive (false);
						return;
				}

		if (second_camera.activeSelf)
				{
						main_camera.SetActive (false);
						second_camera.SetActive (false);
						third_camera.SetActive (true);
						return;
				}

		if (third_camera.activeSelf)
				{
						main_camera.SetActive (true);
						second_camera.SetActive (false);
						third_camera.SetActive (false);
						return;
				}
	}


	public void pause_game_play()
	{
		//Play Button click Sound
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();

		MelrovikAds.getInterestitial("MainMenu");
	
		GP_sound.SetActive (false);
		foreach (AudioListener a in audioListeners) {
						a.enabled = false;//stop game sound.
				}
		hide_all_game_play_buttons ();
		// Uses near zero rather than zero. WaitForSeconds and physics both follow scaled time, so
		// gameplay stays effectively frozen until resume sets it back to 1.
		Time.timeScale=0.0000001f;	//stop game time.
		pause_dailoug.SetActive(true); //show pause screen.

	}

	/// <summary>
	/// Reverses pause_game_play step for step, using the same cached audioListeners.
	/// </summary>
	public void resume_game_play()
	{

		//Play Button click Sound
        GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();

		MelrovikAds.getInterestitial("MainMenu");
		

		foreach (AudioListener a in audioListeners) {
						a.enabled = true;//resume game sound.
				}

		GP_sound.SetActive (true);

		show_all_game_play_buttons (); 
		Time.timeScale=1;	//resume game time.
		pause_dailoug.SetActive(false); //hide pause screen.

	}

	public void restart_game_play()
	{
		MelrovikAds.logScreen ("User restarted : " + Application.loadedLevelName);

		//Play Button click Sound
        GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		
		// Set before reloading because timeScale carries into the reloaded scene, and the pause or
		// end panels may have left it near zero.
		Time.timeScale=1;
				
		//restart level.
		Application.LoadLevel(Application.loadedLevelName);

	}

	public void home()
	{
		MelrovikAds.logScreen ("User went on home screen"  );

		//Play Button click Sound
        GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();

		MelrovikAds.getInterestitial("MainMenu");


		Time.timeScale=1;

		//load Home screen.

		Application.LoadLevel("MainMenu");
	}

	public void level_fail_dailoug()
	{
			// Only the first fail or complete call acts. It silences GP, plays the fail sound,
			// hides the controls, vibrates, freezes time, shows the fail panel, then hands off to
			// showAds.
			if (!level_complete_or_fail_event) 
			{
				level_complete_or_fail_event=true;
				MelrovikAds.logScreen("User Failed : " + Application.loadedLevelName );

				GP_sound.SetActive (false);
						
				GameObject.Find ("Level_fail").GetComponent<AudioSource> ().Play ();

				hide_all_game_play_buttons();
				Handheld.Vibrate ();
				Time.timeScale=0.0000001f;
				
				level_fail.SetActive(true);

				showAds ();
			}
	}

	public void rateUSButton()
	{
		MelrovikAds.logScreen ("Rate us Cliked");
		Application.OpenURL("market://details?id=" + AdNetworkID_Android.PACKAGE_NAME);
		rateus.SetActive (false);
	}

	public void level_complete_dailoug()
	{
		
		if (!level_complete_or_fail_event)
		{
			
			level_complete_or_fail_event = true;
			MelrovikAds.logScreen("User Completed : " + Application.loadedLevelName);

			// Progress moves only from the exact previous step: each branch needs
			// already_level_unlocked to equal the value the prior level wrote. Example: finishing
			// FreeMode 5 while it is 2 sets it and unlockLevel to 3, and replaying FreeMode 4
			// afterwards changes nothing because the value is no longer 1. Only the FreeMode 4
			// check defaults to 1 when the key is missing; the others default to 0.
			if(Application.loadedLevelName == "FreeMode 4" && PlayerPrefs.GetInt("already_level_unlocked",1)== 1)
			{
				PlayerPrefs.SetInt("unlockLevel",2);

				PlayerPrefs.SetInt("already_level_unlocked",2);

			}
			else if(Application.loadedLevelName == "FreeMode 5" && PlayerPrefs.GetInt("already_level_unlocked")==2)
			{
				PlayerPrefs.SetInt("unlockLevel",3);
				
				PlayerPrefs.SetInt("already_level_unlocked",3);
				
			}
			else if(Application.loadedLevelName == "FreeMode 6" && PlayerPrefs.GetInt("already_level_unlocked")==3)
			{
				PlayerPrefs.SetInt("unlockLevel",4);
				
				PlayerPrefs.SetInt("already_level_unlocked",4);
				
			}
			else if(Application.loadedLevelName == "FreeMode 7" && PlayerPrefs.GetInt("already_level_unlocked")==4)
			{
				PlayerPrefs.SetInt("unlockLevel",5);
				
				PlayerPrefs.SetInt("already_level_unlocked",5);
				
			}
			else if(Application.loadedLevelName == "FreeMode 8" && PlayerPrefs.GetInt("already_level_unlocked")==5)
			{
				PlayerPrefs.SetInt("unlockLevel",6);
				
				PlayerPrefs.SetInt("already_level_unlocked",6);
				
			}
			else if(Application.loadedLevelName == "Level6" && PlayerPrefs.GetInt("already_level_unlocked")==6)
			{
				PlayerPrefs.SetInt("unlockLevel",7);
				
				PlayerPrefs.SetInt("already_level_unlocked",7);
				
			}
			else if(Application.loadedLevelName == "Level7" && PlayerPrefs.GetInt("already_level_unlocked")==7)
			{
				PlayerPrefs.SetInt("unlockLevel",8);
				
				PlayerPrefs.SetInt("already_level_unlocked",8);
				
			}
			else if(Application.loadedLevelName == "Level8" && PlayerPrefs.GetInt("already_level_unlocked")==8)
			{
				PlayerPrefs.SetInt("unlockLevel",9);
				
				PlayerPrefs.SetInt("already_level_unlocked",9);
				
			}
			else if(Application.loadedLevelName == "Level9" && PlayerPrefs.GetInt("already_level_unlocked")==9)
			{
				PlayerPrefs.SetInt("unlockLevel",10);
				
				PlayerPrefs.SetInt("already_level_unlocked",10);
				
			}
			
			GP_sound.SetActive (false);

			Handheld.Vibrate ();

			GameObject.Find ("Level_complete").GetComponent<AudioSource> ().Play ();

			hide_all_game_play_buttons ();
					
			Time.timeScale=0.0000001f;
					
			level_complete.SetActive (true);

			if(Application.loadedLevelName == "L2")
			{
				rateus.SetActive(true);
			}

			showAds ();
		}
	}

	public void next_button_pressed()
	{
		
		//Play Button click Sound
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		
		// Maps the current scene name to the next scene. For names not listed, such as FreeMode 2,
		// the button only plays the click sound.
		if (Application.loadedLevelName.Equals ("FreeMode 4")) 
		{
			Application.LoadLevel ("FreeMode 5");
		}

		if(Application.loadedLevelName.Equals("FreeMode 5"))
		{
			Application.LoadLevel("FreeMode 6");
		}

		if(Application.loadedLevelName.Equals("FreeMode 6"))
		{
			Application.LoadLevel("FreeMode 7");
		}

		if(Application.loadedLevelName.Equals("FreeMode 7"))
		{
			Application.LoadLevel("FreeMode 8");
		}

		if(Application.loadedLevelName.Equals("FreeMode 8"))
		{
			Application.LoadLevel("flytest");
		}

		if(Application.loadedLevelName.Equals("Level6"))
		{
			Application.LoadLevel("Level7");
		}
		if(Application.loadedLevelName.Equals("Level7"))
		{
			Application.LoadLevel("Level8");
		}
		if(Application.loadedLevelName.Equals("Level8"))
		{
			Application.LoadLevel("Level9");
		}
		if(Application.loadedLevelName.Equals("Level9"))
		{
			Application.LoadLevel("Level10");
		}
		if(Application.loadedLevelName.Equals("Level10"))
		{
			Application.LoadLevel("MainMenu");
		}

	}

	/// <summary>
	/// Rotates among five interstitial placements using the stored Ads counter mod 5, then stores
	/// the counter plus one. Example: Ads 7 gives 7 % 5 = 2, so GamePlay2 is requested and Ads
	/// becomes 8. A missing key reads as 0 and starts at GamePlay.
	/// </summary>
	private void showAds()
	{
		if (!displayAdsOnce) 
		{

			displayAdsOnce=true;
			int adCount= PlayerPrefs.GetInt ("Ads");
			if (adCount % 5 == 0) {
					MelrovikAds.getInterestitial("GamePlay");
					MelrovikAds.logScreen ("Admob Interstitial");
					Debug.Log ("Admob Interstitial");
					adCount++;
					PlayerPrefs.SetInt ("Ads", adCount);
			} else if (adCount % 5 == 1) {
					MelrovikAds.getInterestitial ("GamePlay1");
					Debug.Log ("Chartboost Interstitial");
					MelrovikAds.logScreen ("Chartboost Interstitial");
					adCount++;
					PlayerPrefs.SetInt ("Ads", adCount);
			} else if (adCount % 5 == 2) {
					MelrovikAds.getInterestitial("GamePlay2");
					MelrovikAds.logScreen ("Admob Interstitial");
					Debug.Log ("Admob Interstitial");
					adCount++;
					PlayerPrefs.SetInt ("Ads", adCount);
			} else if (adCount % 5 == 3) {
					MelrovikAds.getInterestitial ("GamePlay3");
					MelrovikAds.logScreen ("Chartboost Interstitial");
					Debug.Log ("Chartboost Interstitial");
					adCount++;
					PlayerPrefs.SetInt ("Ads", adCount);
			} else if (adCount % 5 == 4) {
					MelrovikAds.getInterestitial("GamePlay4");
					MelrovikAds.logScreen ("Admob Interstitial");
					Debug.Log ("Admob Interstitial");
					adCount++;
					PlayerPrefs.SetInt ("Ads", adCount);
			}
		}
	}
	
}
