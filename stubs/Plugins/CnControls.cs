// Stand-in for the CnControls touch-controls package: its input manager hands on to Unity's input
// axes, which the host sets.
namespace CnControls
{
	public static class CnInputManager
	{
		public static float GetAxis(string axisName) { return UnityEngine.Input.GetAxis(axisName); }
	}
}
