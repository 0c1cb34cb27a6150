/*
 * Runs a rate-us dialog with three buttons. Each one plays the click sound from the root object's
 * AudioSource, records the answer in the rateus preference, logs it through SelteMex.MelrovikAds
 * on Android or iPhone, and hides the dialog. Only the like button opens the store page; the bug
 * button first composes a feedback email.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class  RateusScript   : MonoBehaviour
{

	AudioSource buttonSound;
	GameObject senderObj;
	
	[DllImport ("__Internal")]
	private static extern void sendMail(string subject);

	void Start ()
	{
		buttonSound = transform.root.gameObject.GetComponent<AudioSource>();

	}
	

	public void showRateUs(GameObject sender_)
	{
		senderObj = sender_;
	}
	public void likeItButton_OnClickListener()
	{
		buttonSound.Play ();
		PlayerPrefs.SetInt ("rateus", 1);
		// Save writes the preference to disk at once rather than waiting for a normal quit.
		PlayerPrefs.Save();
		Application.OpenURL("market://details?id=" + AdNetworkID_Android.PACKAGE_NAME);

		if (
			Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer
			)
		{
			SelteMex.MelrovikAds.logScreen ("Like It Button Click");

		}
		
		gameObject.SetActive (false);
	}
	
	public void notNowButton_OnClickListener()
	{
		
		buttonSound.Play ();
		PlayerPrefs.SetInt ("rateus", 0);
		PlayerPrefs.Save();
		if (
			Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer
			)
		{
			SelteMex.MelrovikAds.logScreen("Not Now Button Click");

		}
		
		gameObject.SetActive (false);
	}
	
	public void bugButton_OnClickListener()
	{
		
		buttonSound.Play ();
		
				SendFeedbackMail ();
		PlayerPrefs.SetInt ("rateus", 0);
		PlayerPrefs.Save();
		if (
			Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer
			)
		{
			SelteMex.MelrovikAds.logScreen("Bug Button Click ");
			
		}
		
		gameObject.SetActive (false);
	}

    public void SendFeedbackMail()
    {
        // Uses the same Java email call as the main menu's feedback button, with a different
        // recipient.
        AndroidJavaClass jc = new AndroidJavaClass("com.oas.emailcompose.EmailActivity");
        AndroidJavaObject ajo = jc.CallStatic<AndroidJavaObject>("instance");
        ajo.Call("sendEmail", new object[4] { AdNetworkID_Android.EMAIL_SUBJECT, AdNetworkID_Android.PACKAGE_NAME, AdNetworkID_Android.EMAIL_VERSION, "production@gamestudio.example" });
    }


}
