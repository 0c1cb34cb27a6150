/*
 * Counts down a per-level time limit, shown in whole seconds. It warns once under ten seconds and
 * fails the level through LevelFail when time runs out. GetTotalTime reports the time used and
 * keeps the lowest as a best time.
 */
using UnityEngine;
using UnityEngine.UI;

public class stopWatch : MonoBehaviour {
    public AudioSource TimeoutSound;
    public Text Text_Time;
	float startTime;
	bool isStopwatch;
	float CurrentTime;
	bool isTimeOut;
	public float[] TotalTime;

	// Use this for initialization
	void Start () {
		startTime = 20;

		// The limit comes from TotalTime at CurrentLevel minus 1, so level 1, also the default,
		// uses entry 0.
		startTime = TotalTime[PlayerPrefs.GetInt ("CurrentLevel", 1) - 1];
		Text_Time.text = "" + Mathf.RoundToInt (startTime);
		isTimeOut = false;

	}
	
	// Update is called once per frame
	void Update () {
		if (isStopwatch)
        {
			// Remaining time is startTime minus the seconds since StartStopWatch. With a 60 s
			// limit started at time 5, the display shows 25 at time 40.
			Text_Time.text = "" + Mathf.RoundToInt(startTime + CurrentTime - Time.time);
			if(startTime+CurrentTime-Time.time < 10 && !isTimeOut)
			{
				isTimeOut = true;
				TimeoutSound.Play();
			}
			if(startTime+CurrentTime-Time.time < 0)
			{
				Debug.Log("Time Over");
				isStopwatch = false;
				gameObject.GetComponent<LevelFail>().LevelFailed ();
			}
        }
		else
		{
			TimeoutSound.Stop ();
		}
	}

	public void StartStopWatch()
    {
        CurrentTime = Time.time;
        isStopwatch = true;
        Debug.Log(" stopWatch Started");
    }

    public void StopStopWatch()
    {
        isStopwatch = false;
        return;
    }

    public float GetTotalTime()
    {
		// Elapsed time is Time.time minus the start. The best time is stored under BestTime plus
		// the level number, defaults to 90, and is replaced only by a lower rounded value.
		float time_completed_in = TotalTime [PlayerPrefs.GetInt ("CurrentLevel", 1) - 1] - (startTime + CurrentTime - Time.time);
		if (PlayerPrefs.GetInt ("BestTime" + PlayerPrefs.GetInt ("CurrentLevel", 1), 90) > Mathf.RoundToInt (time_completed_in)) {
						PlayerPrefs.SetInt ("BestTime" + PlayerPrefs.GetInt ("CurrentLevel", 1), Mathf.RoundToInt (time_completed_in));
				} 
		return time_completed_in;
    }
}
