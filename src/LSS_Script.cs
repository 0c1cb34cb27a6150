/*
 * Drives the level-select and drone-select menus from PlayerPrefs progress. Start reads
 * UnlockedLevels, UnlockedDrones and the per-drone DroneN flags to hide lock overlays and purchase
 * buttons. The click handlers then move from the menu to the level list and on to the drone list,
 * storing CurrentLevel and CurrentDrone before a short coroutine loads the play scene. The
 * unlock-all-levels purchase is sent through TorlaRa with this object as the listener, and
 * PurchaseSuccessful applies it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LSS_Script : MonoBehaviour, TorlaRa.IinAppPurchaseEvents {
	
	public GameObject MenuScreen,DroneScreen;
	public GameObject ButtonSound;
	public GameObject  LS_Screen,loadingScreen;
	public Text TotalGems;
	/// <summary>
	/// These arrays are indexed by level or drone number minus one. LevelsLocked, LevelsBestTime
	/// and bestTime need at least 12 entries, and DronesLocked needs at least as many as
	/// UnlockedDrones, or the loops below throw.
	/// </summary>
	public GameObject [] LevelsLocked, LevelsBestTime, DronesLocked;
	public Text[] bestTime;
	public GameObject UnlockAllLevelsButton,UnlockAllDronesButton;

	void Awake () {
	}
	
	void Start () {

		// The first drone is always owned, so its flag is written on every start before the lock
		// loop reads it.
		PlayerPrefs.SetInt ("Drone1", 1);
		UpdateGems ();
		MenuScreen.SetActive (true);

		#region Drones Initialization
		// Only the first UnlockedDrones slots are checked, and each one also needs its own DroneN
		// flag; with UnlockedDrones 2 and Drone2 set, locks 0 and 1 are hidden.
		for (int i = 0; i < PlayerPrefs.GetInt ("UnlockedDrones", 1); i++) {
			if (DronesLocked[i].activeSelf && PlayerPrefs.GetInt ("Drone" + (i + 1), 0) == 1)
			{
				DronesLocked[i].SetActive (false);
			}
		}

		if (PlayerPrefs.GetInt ("Drone2", 0) == 1 && PlayerPrefs.GetInt ("Drone3", 0) == 1) {
			UnlockAllDronesButton.SetActive(false);
		}
		#endregion Drones Initialization

		#region Levels Initialization
		for (int i = 0; i < PlayerPrefs.GetInt ("UnlockedLevels", 1); i++) {
			if (LevelsLocked[i].activeSelf)
			{
				LevelsLocked[i].SetActive (false);
				LevelsBestTime[i].SetActive(true);
			}
		}
		ShowBestTime ();
		// Twelve is the full level count, the same number UnlockAllLevels and ShowBestTime use.
		if (PlayerPrefs.GetInt ("UnlockedLevels", 1) == 12) {
			UnlockAllLevelsButton.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("UnlockedDrones", 1) == 3) {
			UnlockAllDronesButton.SetActive (false);
		}
		#endregion Levels Initialization
	}

	#region In App Purchases success Events
	//function called on purchase succesful
	public void PurchaseSuccessful(string Id) 
	{
		
		Debug.Log("PurchaseSuccessful => "+Id);
		// Any other product id is only logged.
		if (Id.Equals("com.tgp.rcgames.droneflying.unlockalllevels")) {
			UnlockAllLevels();
			Debug.Log("PurchaseSuccessful => UnlockAllLevels");
		}
		
	}

    public void unlockAllLevelsButtonClicked()
    {
        ButtonSound.audio.Play();
        handlerIAPItem("com.tgp.rcgames.droneflying.unlockalllevels");
    }

	public void handlerIAPItem(string id)
	{
		TorlaRa.AndroidInAppPurchases.PurchaseItem(id,this);
	}
	#endregion In App Purchases success Events
	

	#region Unlock/Show Activities
	public void UnlockAllLevels()
	{
		PlayerPrefs.SetInt ("UnlockedLevels",12);
		// The loop reads back the value just written, so it runs over all 12 levels.
		for (int i = 0; i < PlayerPrefs.GetInt ("UnlockedLevels", 12); i++) {
			if (LevelsLocked[i].activeSelf)
			{
				LevelsLocked[i].SetActive (false);
			}
		}
		UnlockAllLevelsButton.SetActive (false);
	}

	public void UnlockAllDrones()
	{
		PlayerPrefs.SetInt ("UnlockedDrones", 3);
		for (int i = 0; i < PlayerPrefs.GetInt ("UnlockedDrones", 3); i++) {
			if (DronesLocked[i].activeSelf)
			{
				DronesLocked[i].SetActive (false);
			}
			PlayerPrefs.SetInt ("Drone" + (i + 1), 1);
		}
		UnlockAllDronesButton.SetActive (false);
	}
	
	public void ShowBestTime()
	{
		for (int i = 0; i < 12; i++) {
			// A level with no saved time shows 90.
			bestTime[i].text = PlayerPrefs.GetInt("BestTime"+(i+1),90).ToString();
		}
	}
	#endregion Unlock/Show Activities


	public void PlayClicked()
	{
		ButtonSound.GetComponent<AudioSource> ().Play ();
		MenuScreen.SetActive (false);
		LS_Screen.SetActive (true);
		ShowBestTime ();
	}

	public void BacktoMenuClicked()
	{
		ButtonSound.GetComponent<AudioSource> ().Play ();
		MenuScreen.SetActive (true);
		LS_Screen.SetActive (false);
		DroneScreen.SetActive (false);
	}
	
	public void selectLevel(int level)
	{
		ButtonSound.GetComponent<AudioSource> ().Play ();
		PlayerPrefs.SetInt ("CurrentLevel", level);
		DroneScreen.SetActive (true);
		UpdateGems ();
		LS_Screen.SetActive (false);
	}

	public void UpdateGems()
	{
		TotalGems.text = PlayerPrefs.GetInt ("Gems",0).ToString ();
		if (PlayerPrefs.GetInt ("Drone2", 0) == 1 && PlayerPrefs.GetInt ("Drone3", 0) == 1) {
			UnlockAllDronesButton.SetActive(false);
		}
	}

	public void selectDrone(int Drone)
	{
		ButtonSound.GetComponent<AudioSource> ().Play ();
		PlayerPrefs.SetInt ("CurrentDrone", Drone);
		// The coroutine is started by name, so this string must match the method below.
		StartCoroutine ("LoadingScreen");
	}
	IEnumerator LoadingScreen()
	{
		// The first delay gives the button sound time to play before the drone screen goes away;
		// the second keeps the loading screen up for a second before the named scene loads.
		yield return new WaitForSeconds (0.3f);
		DroneScreen.SetActive (false);
		loadingScreen.SetActive (true);
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("Accelearometer");
	}

    public void PurchaseFailed()
    {
        Debug.Log("PurchaseFailed");
    }

	void Update () {
	
	}
}
