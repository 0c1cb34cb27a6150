/*
 * Slides a dialog in when it is enabled and slides it off-screen before deactivating it when
 * asked.
 */
using UnityEngine;

public class DialogAnimation : MonoBehaviour
{

	// Use this for initialization
	void OnEnable ()
	{
		playAnimation ();
	}
		
	void playAnimation()
	{
		// random is fixed at 1, so the first branch always runs and the dialog slides in from x =
		// 0 over one second.
		int random = 1;
		if (random == 1) {
			iTween.MoveFrom (gameObject, iTween.Hash ("x", 0f, "time", 1f));
		} else if (random == 2) {
			iTween.MoveFrom (gameObject, iTween.Hash ("y", 0f, "time", 1f));
		} else if (random == 3) {
			iTween.MoveFrom (gameObject, iTween.Hash ("y", Screen.height, "time", 1f));
		} else {
			iTween.MoveFrom (gameObject, iTween.Hash ("x", Screen.width, "time", 1f));
		}

	}

	public void exitAnimation()
	{
		// Random.Range with int arguments returns 1 to 9999, so the remainder is 0–3. For example,
		// 6 gives 2, which sends the dialog downward, and a remainder of 0 falls to the leftward
		// branch.
		int random = Random.Range (1, 10000)%4;
		if (random == 1) {
			iTween.MoveTo (gameObject, iTween.Hash ("x", Screen.width*2, "time", 1.25f, "oncomplete", "hideObject"));
		} else if (random == 2) {
			iTween.MoveTo (gameObject, iTween.Hash ("y", -(Screen.height*2), "time", 1.25f, "oncomplete", "hideObject"));
		} else if (random == 3) {
			iTween.MoveTo (gameObject, iTween.Hash ("y", Screen.height*2, "time", 1.25f, "oncomplete", "hideObject"));
		} else {
			iTween.MoveTo (gameObject, iTween.Hash ("x", -(Screen.width*2), "time", 1.25f, "oncomplete", "hideObject"));
		}

	}

	/// <summary>
	/// Called by iTween's oncomplete by name, so renaming it would leave the dialog visible.
	/// </summary>
	public void hideObject()
	{
		gameObject.SetActive (false);
	}
}
