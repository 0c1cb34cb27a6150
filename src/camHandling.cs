/*
 * Switches between the intro camera, the main camera and a first-person camera.
 */
using UnityEngine;

public class camHandling : MonoBehaviour {

	public GameObject StartCam;
	public GameObject MainCam;
	public GameObject FpsCam;

	public void startCamSwitch(){
		StartCam.SetActive (false);
		MainCam.SetActive (true);
	}
	public void SwitchCameras(){
		// Toggles between the FPS and main cameras. If neither is active, it changes nothing.
		if(FpsCam.activeSelf){
			FpsCam.SetActive (false);
			MainCam.SetActive(true);
		}else if(MainCam.activeSelf){
			FpsCam.SetActive (true);
			MainCam.SetActive(false);
		}
	}
}
