/*
 * Handles losing a level, unless LevelComplete already ran: it shows the fail dialogue, stops
 * sounds and the stopwatch, and flags LevelComplete as failed. It also grounds the drone and
 * requests an interstitial one second later on every other failure.
 */
using UnityEngine;

public class LevelFail : MonoBehaviour {
	public GameObject Drone;
	public GameObject gameplaySounds;
	public AudioSource FailSound;
	public bool isCompleted;
	public GameObject FailDialogue;
	static int adCountLevelEnd = 0;
	// Use this for initialization
	void Start () {
		isCompleted = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void LevelFailed() {
		if (isCompleted == false) {

			FailDialogue.SetActive(true);
			gameplaySounds.SetActive(false);
			FailSound.Play();
			GetComponent<stopWatch>().StopStopWatch();
			GetComponent<LevelComplete>().isFailed = true;
			Drone.GetComponent<accelerometer>().IsOnGround = true;
			if (adCountLevelEnd % 2 == 0) {
				Invoke ("Ads",1);
			}
			adCountLevelEnd++;
		}
	}
	void Ads() {
		SelteMex.MelrovikAds.getInterestitial("GamePlay");
	}
}
