/*
 * Runs the main menu. Awake plays a loading animation that steps through the children of
 * loadingScreenObject and then reveals allbuttons, while Start keeps the MM object alive across
 * scenes and asks SelteMex.MelrovikAds for interstitials. The button handlers open the store, send
 * feedback mail, invite friends, restore purchases and buy ad removal through TorlaRa, with this
 * object as the purchase listener. HideAll and ShowAll toggle the same seven menu objects so the
 * rate dialog can have the screen to itself. Pause, resume and quit are forwarded to the ad
 * library.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class Main_Menu_Script : MonoBehaviour,  TorlaRa.IinAppPurchaseEvents{
	
	
	public GameObject allbuttons;  
	public GameObject RemoveAdsButton, loadingScreenObject, RateDialog, PlayButton, RateButton, MoreButton, logo, app_invite,restore;

    public   int random_loading_number,length_loading_game_object;
	public GameObject inAppSheet;

    void Awake()
    {
        // WaitForSeconds runs on scaled time, so a time scale left at zero by another scene would
        // stall the loading coroutine and the buttons would never appear.
        Time.timeScale = 1.0f;
        // The integer form of Range excludes its upper bound, so this yields 1 and the animation
        // runs one pass.
        random_loading_number = UnityEngine.Random.Range(1, 2);
        length_loading_game_object = loadingScreenObject.transform.childCount;
        StartCoroutine(loadScreenDisplay());
    }
    /// <summary>
    /// Each pass lights the children one by one, 0.15 seconds apart, then hides them all. With five
    /// children a pass takes 0.75 seconds, and the buttons appear two seconds after the last pass.
    /// </summary>
    IEnumerator loadScreenDisplay()
    {
        loadingScreenObject.SetActive(true);

        for (int i = 0; i < random_loading_number; i++)
        {
            for (int j = 0; j < length_loading_game_object; j++)
            {
                loadingScreenObject.transform.GetChild(j).gameObject.SetActive(true);
                yield return new WaitForSeconds(0.15f);
            }

          
            for (int l = 0; l < length_loading_game_object; l++)
            {
                loadingScreenObject.transform.GetChild(l).gameObject.SetActive(false);
            }
        }
        loadingScreenObject.SetActive(false);
        yield return new WaitForSeconds(2);
        allbuttons.SetActive(true);
    }

    void Start ()
	{
        DontDestroyOnLoad(GameObject.Find("MM"));     
		SelteMex.MelrovikAds.logScreen("Main Menu");
        SelteMex.MelrovikAds.getInterestitial("MainMenu");

            // The flag is cleared after use, so this extra interstitial runs once each time the
            // flag is set. MM_Ad_Call flips on every run to alternate between the MainMenu and
            // MainMenu1 placements.
            if (PlayerPrefs.GetInt("ChartBoastPart") == 1)
            {
                SelteMex.MelrovikAds.logScreen("In Back to main menu ads");
                if (PlayerPrefs.GetInt("MM_Ad_Call") == 0)
                {
                    SelteMex.MelrovikAds.getInterestitial("MainMenu");
                    Debug.Log("MM AD HZ");
                    PlayerPrefs.SetInt("MM_Ad_Call", 1);
                }
                else
                {
                    SelteMex.MelrovikAds.getInterestitial("MainMenu1");
                    Debug.Log("MM AD Unity");
                    PlayerPrefs.SetInt("MM_Ad_Call", 0);
                }
                PlayerPrefs.SetInt("ChartBoastPart", 0);

            }
	}

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SelteMex.MelrovikAds.getExitAd("MainMenu");
        }
    }

	public void FeedBackButtonClicked()
	{
		SelteMex.MelrovikAds.logScreen ("User pressed feedback button generating feedback email");

        AndroidJavaClass jc = new AndroidJavaClass("com.oas.emailcompose.EmailActivity");
        AndroidJavaObject ajo = jc.CallStatic<AndroidJavaObject>("instance");
        // Passes a subject, the package name, a version and a recipient address to the Java
        // class's sendEmail, called on the object its static instance returns.
        ajo.Call("sendEmail", new object[4] { AdNetworkID_Android.EMAIL_SUBJECT, AdNetworkID_Android.PACKAGE_NAME, AdNetworkID_Android.EMAIL_VERSION, "help@gamestudio.example" });

       

		HideRateDialog ();

	}

	public void NotNowButtonClicked()
	{
		
		SelteMex.MelrovikAds.logScreen ("User choose not give feedback");
		HideRateDialog ();
	}

	void ShowRateDialog()
	{
		SelteMex.MelrovikAds.logScreen ("Display rate dialoug");

		HideAll ();
		RateDialog.SetActive (true);
	}

	void HideRateDialog()
	{
		ShowAll ();
		RateDialog.SetActive (false);
	}
	
	void HideAll()
	{
		PlayButton.SetActive (false);
		RateButton.SetActive (false);
		MoreButton.SetActive (false);
        RemoveAdsButton.SetActive(false);
        logo.SetActive(false);
        app_invite.SetActive(false);
        restore.SetActive(false);
		
	}
	void ShowAll()
	{
		app_invite.SetActive (true);
        PlayButton.SetActive(true);
		RateButton.SetActive (true);
		MoreButton.SetActive (true);
		logo.SetActive (true);
        restore.SetActive(true);
		// The remove-ads button comes back only while ads are still active.
		if(!SelteMex.MelrovikAds.areAllAdsRemoved())
		{
			RemoveAdsButton.SetActive (true);
		}
		else
		{
			RemoveAdsButton.SetActive (false);
		}

	}
	
	
	public void rateUSButton()
	{
		SelteMex.MelrovikAds.logScreen ("Rate us Cliked");
	
		Application.OpenURL("market://details?id=" + AdNetworkID_Android.PACKAGE_NAME);
	}
	
	public void moreAppsButton()
	{
		SelteMex.MelrovikAds.logScreen ("more apps us Cliked");
	
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Game+Studio");
	}

	/// <summary>
	/// The Id is not checked, so any success reported to this object, including a restored
	/// purchase, removes ads.
	/// </summary>
	public void PurchaseSuccessful(string Id)
	{
		SelteMex.MelrovikAds.logScreen ("In App For Remove Ads PurchaseSuccessful");
		RemoveAdsButton.SetActive(false);
		SelteMex.MelrovikAds.removeAllAds();
		
	}
	
	public void RemoveAdsButtonPressed()
	{
		handlerIAPItem("com.tgp.rcgames.droneflying.removeads");
	}
	
	public void handlerIAPItem(string id)
	{
		TorlaRa.AndroidInAppPurchases.PurchaseItem(id,this);
	}

	

    public void playButton()
    {
        Application.LoadLevel("FreeMode");
    }

	public void RestoreButtonClick()
	{
		TorlaRa.AndroidInAppPurchases.RestorePurchases(this);
	}

	public void inviteFreinds()
	{
		SelteMex.MelrovikAds.logScreen ("Inviting friends");
		SelteMex.MelrovikAds.sendAppInvite ("Invitation to Play : " + AdNetworkID_Android.EMAIL_SUBJECT, "Hello I am playing this amazing new game made by Sample Game Studio. Come and join me");
	}




	
	void OnApplicationQuit()
	{	
		SelteMex.MelrovikAds.onApplicationQuit ();
	}

	void OnApplicationPause(bool isPaused) 
	{
		SelteMex.MelrovikAds.onApplicationPause (isPaused);
		// A pause callback with false means the app has come back, which triggers the resume
		// forward.
		onApplicationResume (!isPaused);
	}
	
	void onApplicationResume(bool isResumed) 
	{ 
		if (isResumed) 
		{ 
			SelteMex.MelrovikAds.onApplicationResume (); 
		} 
	}



}
