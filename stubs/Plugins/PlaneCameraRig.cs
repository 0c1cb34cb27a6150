// Stand-in for the aircraft package's camera rig on "Propellor Plane Camera Rig": once the plane
// is destroyed it stops following.
using UnityEngine;

public class PlaneCameraRig : MonoBehaviour
{
	public void PlaneDestroyed() { enabled = false; }
}
