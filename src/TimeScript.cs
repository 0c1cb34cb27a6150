/*
 * Counts a value down by one each second, shows it in a text element, and tells another object to
 * run its level-failure handler once the value reaches zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TimeScript : MonoBehaviour
{

    public Text TimerText;
    public float TimerVal;

    public GameObject GPscript;

    // Use this for initialization
    void Start()
    {
        TimerText.text = TimerVal.ToString();
    }
    void OnEnable()
    {
        StartCoroutine(TimeCounter());
    }
    IEnumerator TimerStart()
    {
        yield return new WaitForSeconds(3f);
        StartCoroutine(TimeCounter());
    }


    /// <summary>
    /// Each run waits one second, decrements, refreshes the label and then starts a new copy of
    /// itself, so the countdown keeps going.
    /// </summary>
    IEnumerator TimeCounter()
    {
        yield return new WaitForSeconds(1f);
        TimerVal = TimerVal - 1;
        TimerText.text = TimerVal.ToString();
        StartCoroutine(TimeCounter());
    }

    // Update is called once per frame
    void Update()
    {
        // The check is for exactly zero, and it repeats every frame while the value stays there.
        if (TimerVal == 0)
        {
            GPscript.SendMessage("level_fail_dailoug");
        }
    }
}
