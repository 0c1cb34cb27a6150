// Stand-in for the aircraft package's controller on the object named "AircraftPropeller": it
// keeps the tilt that InputSetupScript sends as its neutral value.
using UnityEngine;

public class AircraftController : MonoBehaviour
{
	public float initialAccelValue;
	public void SetInitialAccelValue(float value) { initialAccelValue = value; }
}
