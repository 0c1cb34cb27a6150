/*
 * Runs a three-second countdown, then records the device's x-axis tilt as the neutral steering
 * value. It passes that value to the AircraftPropeller object, reveals the flight controls, and
 * hides this setup screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class InputSetupScript : MonoBehaviour {

	public GameObject controls;

	float initialAccelVal;

	Text timerText;

	void Start () {
		controls.SetActive(false);
	}
	
	public void CallibrateInput(Transform button)
	{
		// The check on child 0 lets the calibration start only once per button press sequence.
		// Child 0 is hidden and the timer text in child 1 is shown.
		if(button.GetChild(0).gameObject.activeSelf)
		{
			button.GetChild(0).gameObject.SetActive(false);
			GameObject timerObject = button.GetChild(1).gameObject;
			timerObject.SetActive(true);
			timerText = timerObject.GetComponent<Text>();
			StartCoroutine(TimerText(1f));
			StartCoroutine(SetInitialAccelVal(3f));
		}

	}

	IEnumerator TimerText(float delay)
	{
		yield return new WaitForSeconds(delay);
		// The timer text must hold an integer, or int.Parse throws. Each tick schedules the next
		// tick, and the chain ends when this GameObject is deactivated.
		timerText.text = (int.Parse(timerText.text) - 1) + string.Empty;
		StartCoroutine(TimerText(1f));
	}

	IEnumerator SetInitialAccelVal(float delay)
	{
		yield return new WaitForSeconds(delay);
		initialAccelVal = Input.acceleration.x;
		controls.SetActive(true);
		GameObject.Find("AircraftPropeller").SendMessage("SetInitialAccelValue", initialAccelVal);
		// Deactivating this GameObject also stops its running coroutines, which ends the countdown
		// chain.
		gameObject.SetActive(false);
	}
}
