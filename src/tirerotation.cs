using UnityEngine;

public class tirerotation : MonoBehaviour {
	public WheelCollider Wheel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// This is true for any rpm except exactly 1.
		if(Wheel.rpm>1 || Wheel.rpm<1){
			// Converts revolutions per minute to degrees this frame, e.g. 120 rpm at 0.02 s gives
			// 48 degrees.
			transform.Rotate(Wheel.rpm / 60 * 360 * Time.deltaTime,0, 0);
		}
	}
}
