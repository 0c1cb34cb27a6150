/*
 * Shows the drone chosen in PlayerPrefs "CurrentDrone" (default 1) and remembers it for the crash.
 */
using UnityEngine;

public class CrashTheDrone : MonoBehaviour {
	public GameObject Drone1,Drone2,Drone3;
	public AudioSource flyingSound;
	GameObject SelectedDrone;
	// Use this for initialization
	void Start () {
		flyingSound.Stop ();
		// A stored value outside 1–3 activates no drone and leaves SelectedDrone null, so
		// StartCrash would then fail.
		if(PlayerPrefs.GetInt ("CurrentDrone",1) == 1){
			Drone1.SetActive (true);
			SelectedDrone = Drone1;
			Debug.Log (" Drone1 crashed");
		}else if(PlayerPrefs.GetInt ("CurrentDrone",1) == 2){
			Drone2.SetActive (true);
			SelectedDrone = Drone2;
			Debug.Log (" Drone2 crashed");
		}else if(PlayerPrefs.GetInt ("CurrentDrone",1) == 3){
			Drone3.SetActive (true);
			SelectedDrone = Drone3;
			Debug.Log (" Drone3 crashed");
		}
		
	}

	/// <summary>
	/// Turns the first BoxCollider found in the selected drone's children into a trigger, so it no
	/// longer blocks physically.
	/// </summary>
	public void StartCrash()
	{
		SelectedDrone.transform.GetComponentInChildren<BoxCollider>().isTrigger = true;
	}
}
