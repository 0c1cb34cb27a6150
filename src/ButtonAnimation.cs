using UnityEngine;

public class ButtonAnimation : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {
		// MoveFrom jumps to x = 0 and animates back to the position set in the scene.
		iTween.MoveFrom(gameObject, iTween.Hash("x", 0f, "time", 2f));
	}
}
