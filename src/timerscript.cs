using UnityEngine;
using UnityEngine.UI;

public class timerscript : MonoBehaviour {

	public float timeLimit = 10.0f;

	public GameObject gameplayscript;
	public Text time;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Counting stops once the value is at or under 0.5, so the display never reaches zero or
		// goes negative.
		if (timeLimit > 0.5) {
			timeLimit -= Time.deltaTime;
			time.text = timeLimit.ToString();
				}
	}
}
