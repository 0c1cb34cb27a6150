/*
 * Pauses by scaling time almost to zero and grounding the drone, with an interstitial unless the
 * removeAds preference is non-zero; resuming hides the dialogue and reverses both.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	public GameObject pauseDialogue;
	public GameObject Drone;
	// Use this for initialization
	void Start () {
	
	}
	public void PauseButtonClicked() {
		Time.timeScale = 0.000001f;
		pauseDialogue.SetActive(true);
		Drone.GetComponent<accelerometer> ().IsOnGround = true;
		if (PlayerPrefs.GetInt ("removeAds", 0) == 0) {
			SelteMex.MelrovikAds.getInterestitial("MainMenu");
		};
	}
	public void ResumeButtonClicked() {
		pauseDialogue.SetActive(false);
		Time.timeScale = 1;
		Drone.GetComponent<accelerometer> ().IsOnGround = false;
	}
}
