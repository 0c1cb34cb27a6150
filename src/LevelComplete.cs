/*
 * Handles winning a level, unless LevelFail has already flagged it failed. One second later it
 * saves level progress and gems, shows the dialogue with the total and stored best time, and stops
 * the drone. Then it nearly freezes time. It flags LevelFail as completed so that a later failure
 * is ignored, and LevelRestart restores normal time before reloading the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelComplete : MonoBehaviour {
	private static int adCountLevelEnd;
	public GameObject Drone;
	public GameObject gameplaySounds;
	public AudioSource completeSound;
	public bool isFailed;
	public Text TotalTime;
	public Text BestTime;
	public GameObject CompleteDialogue;

	// Use this for initialization
	void Start () {
		isFailed = false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void LevelCompleted() {

		if (isFailed == false) {

			Invoke ("ShowLevelComplete", 1f);	

		}
	}
	void ShowLevelComplete(){
		// Each completion unlocks one more level, up to the hangar's 12, and adds 12 gems, even
		// when replaying a level.
		PlayerPrefs.SetInt("UnlockedLevels", Mathf.Min(PlayerPrefs.GetInt("UnlockedLevels", 1) + 1, 12));
		PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems", 0) + 12);
		CompleteDialogue.SetActive(true);
		gameplaySounds.SetActive(false);
		completeSound.Play();
		GetComponent<stopWatch>().StopStopWatch();
		TotalTime.text = Mathf.RoundToInt(GetComponent<stopWatch>().GetTotalTime()).ToString();
		GetComponent<LevelFail>().isCompleted = true;
		BestTime.text = PlayerPrefs.GetInt("BestTime" + PlayerPrefs.GetInt("CurrentLevel", 1) ,90).ToString(); 
		Drone.GetComponent<accelerometer>().IsOnGround = true;
		Drone.GetComponent<accelerometer>().movingSpeed = 0;
		// The static counter survives scene reloads, so an interstitial is requested on the 1st,
		// 3rd, 5th completion and so on.
		if (adCountLevelEnd % 2 == 0) {
			Ads();
		}
		adCountLevelEnd++;
		Time.timeScale = 0.00001f;
	}
	public void LevelRestart() {
		Time.timeScale=1;
		Application.LoadLevel(Application.loadedLevelName);
	}
	void Ads() {
		SelteMex.MelrovikAds.getInterestitial("GamePlay");
	}
}
