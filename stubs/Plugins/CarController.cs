// Stand-in for the vehicle package's ground-driving controller on the car (the object EnablingFly
// holds as Car): the two messages EnablingFly sends it switch it off and on.
using UnityEngine;

public class CarController : MonoBehaviour
{
	public void disable() { enabled = false; }
	public void Enable() { enabled = true; }
}
