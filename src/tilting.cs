/*
 * Each switchtilt call swaps which of two accelerometer components on this object is enabled, sets
 * it up again, toggles the joystick and flips done.
 */
using UnityEngine;

public class tilting : MonoBehaviour {
	/// <summary>
	/// False unless set in the Inspector, so the first call goes to the else branch: the plain
	/// accelerometer is enabled and the joystick is shown.
	/// </summary>
	public bool done;
	public GameObject joystick;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void switchtilt(){
		if (done) {
			GetComponent<accelerometer>().enabled=false;
			GetComponent<accelerometerwithtilt>().enabled=true;
			GetComponent<accelerometerwithtilt>().AccelerometerControls();
			GetComponent<accelerometerwithtilt>().TakeOff();
			joystick.SetActive(false);
			done = false;
		} else {
			GetComponent<accelerometerwithtilt>().enabled=false;
			GetComponent<accelerometer>().enabled=true;
			GetComponent<accelerometer>().AccelerometerControls();
			GetComponent<accelerometer>().TakeOff();
			joystick.SetActive(true);
			done=true;
		}
	}
}
