/*
 * Tests the main menu, remove-ads, about-us and rate-us behaviour by driving time with Engine.Run
 * and Engine.Frames, then checking GameObject active flags, PlayerPrefs values and the call log
 * read through Logged and Count. Open fills in every reference the menu uses before it activates
 * the object, so the menu's start-up logic always sees a complete setup. Store purchases only
 * finish when TorlaRa.AndroidInAppPurchases.Pay is called, so each purchase test can check state
 * both before and after payment.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : World
{
	Main_Menu_Script menu;
	GameObject loading;

	void Open()
	{
		menu = Script<Main_Menu_Script>("MM");
		menu.allbuttons = Make("allbuttons", null, false);
		loading = Make("loading", null, false);
		// The three children act as loading dots: the first test expects dot 0 to show at once and
		// dot 1 to show only after 0.2 s.
		for (int i = 0; i < 3; i++) Make("dot" + i, loading, false);
		menu.loadingScreenObject = loading;
		menu.RemoveAdsButton = Make("RemoveAds"); menu.RateDialog = Make("RateDialog"); menu.PlayButton = Make("Play");
		menu.RateButton = Make("Rate"); menu.MoreButton = Make("More"); menu.logo = Make("logo");
		menu.app_invite = Make("invite"); menu.restore = Make("restore");
		// Activation comes last so that start-up never runs against an unassigned field.
		menu.gameObject.SetActive(true);
	}

	[Fact]
	public void MainMenuOpensWithLoadingScreenThenButtonsAndAds()
	{
		Open();
		// The timeline being pinned down is this: the loading screen and first dot show at once,
		// the second dot shows by 0.2 s, the loading screen is gone by 0.6 s, and the buttons show
		// only by 2.6 s.
		Assert.True(loading.activeSelf && loading.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(loading.transform.GetChild(1).gameObject.activeSelf);
		Engine.Run(0.2f);
		Assert.True(loading.transform.GetChild(1).gameObject.activeSelf);
		Engine.Run(0.4f);
		Assert.False(loading.activeSelf);
		Assert.False(menu.allbuttons.activeSelf);
		Engine.Run(2f);
		Assert.True(menu.allbuttons.activeSelf);
		Assert.True(Logged("logScreen Main Menu") && Logged("getInterestitial MainMenu"));
		// After a scene change the menu is still active and is still the component found on "MM",
		// so it must outlive scene loads.
		Scene("FreeMode");
		Assert.True(menu.gameObject.activeInHierarchy && menu == GameObject.Find("MM").GetComponent<Main_Menu_Script>());
	}

	[Fact]
	public void ChartBoastPartAddsOneInterstitialThatAlternatesAndEscapeAsksForTheExitAd()
	{
		// With ChartBoastPart set to 1, opening requests one extra interstitial within a frame,
		// clears the flag and sets MM_Ad_Call to 1. The next opening sees MM_Ad_Call at 1, asks
		// for the "MainMenu1" variant instead and sets it back to 0, so the two variants
		// alternate.
		PlayerPrefs.SetInt("ChartBoastPart", 1);
		Open();
		Engine.Frames(1);
		Assert.Equal(2, Count("getInterestitial MainMenu"));
		Assert.Equal(1, PlayerPrefs.GetInt("MM_Ad_Call"));
		Assert.Equal(0, PlayerPrefs.GetInt("ChartBoastPart"));
		// The first menu is destroyed so that only the second menu is live when the flag is read
		// again.
		Object.Destroy(menu.gameObject);
		PlayerPrefs.SetInt("ChartBoastPart", 1);
		Open();
		Engine.Frames(1);
		Assert.Equal(1, Count("getInterestitial MainMenu1"));
		Assert.Equal(0, PlayerPrefs.GetInt("MM_Ad_Call"));
		Assert.False(Logged("getExitAd"));
		// Escape is held for two frames but must yield exactly one exit-ad request.
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frames(2);
		Assert.Equal(1, Count("getExitAd MainMenu"));
	}

	[Fact]
	public void PlayLoadsFreeMode()
	{
		Open();
		menu.playButton();
		Engine.Frames(1);
		Assert.Equal("FreeMode", Application.loadedLevelName);
	}

	[Fact]
	public void RateAndMoreAppsOpenTheStorePages()
	{
		Open();
		menu.rateUSButton();
		menu.moreAppsButton();
		Assert.True(Logged("OpenURL market://details?id=com.example.airstuntsflyingsimulator"));
		Assert.True(Logged("OpenURL https://play.google.com/store/apps/developer?id="));
	}

	[Fact]
	public void RateDialogAnswersHideItAndBringBackTheButtons()
	{
		Open();
		menu.FeedBackButtonClicked();
		// The feedback mail carries the app name, package, version and support address. Answering
		// it hides the dialog and brings back Play, RemoveAds and restore.
		Assert.True(Logged("com.oas.emailcompose.EmailActivity.sendEmail(Air Stunts Flying Simulator, com.example.airstuntsflyingsimulator, 1.0, help@gamestudio.example)"));
		Assert.False(menu.RateDialog.activeSelf);
		Assert.True(menu.PlayButton.activeSelf && menu.RemoveAdsButton.activeSelf && menu.restore.activeSelf);
		menu.RateDialog.SetActive(true);
		// Once ads are removed, NotNow still restores Play but keeps the RemoveAds button hidden.
		SelteMex.MelrovikAds.removeAllAds();
		menu.NotNowButtonClicked();
		Assert.False(menu.RateDialog.activeSelf);
		Assert.True(menu.PlayButton.activeSelf);
		Assert.False(menu.RemoveAdsButton.activeSelf);
	}

	[Fact]
	public void RemoveAdsChangesNothingUntilTheStoreIsPaid()
	{
		// The standalone removeAds component is built directly, with no main menu involved.
		removeAds remover = Script<removeAds>();
		remover.removeAdsButton = Make("button");
		remover.buttonSound = With<AudioSource>("sound");
		remover.gameObject.SetActive(true);
		// A click only starts the purchase and plays the sound. The removeAds pref stays 0 and the
		// button stays visible until Pay reports this exact product.
		remover.removeAdsButtonClicked();
		Assert.True(Logged("PurchaseItem com.tgp.rcgames.droneflying.removeads"));
		Assert.True(remover.removeAdsButton.activeSelf && remover.buttonSound.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("removeAds"));
		TorlaRa.AndroidInAppPurchases.Pay("com.tgp.rcgames.droneflying.removeads");
		Assert.Equal(1, PlayerPrefs.GetInt("removeAds"));
		Assert.False(remover.removeAdsButton.activeSelf);
	}

	[Fact]
	public void MainMenuRemoveAdsAndRestoreReachTheStore()
	{
		Open();
		menu.RestoreButtonClick();
		menu.RemoveAdsButtonPressed();
		Assert.True(Logged("RestorePurchases") && Logged("PurchaseItem com.tgp.rcgames.droneflying.removeads"));
		Assert.True(menu.RemoveAdsButton.activeSelf);
		Assert.False(SelteMex.MelrovikAds.areAllAdsRemoved());
		// On the main-menu path, payment also hides the button and makes SelteMex.MelrovikAds
		// report all ads removed.
		TorlaRa.AndroidInAppPurchases.Pay("com.tgp.rcgames.droneflying.removeads");
		Assert.False(menu.RemoveAdsButton.activeSelf);
		Assert.True(SelteMex.MelrovikAds.areAllAdsRemoved());
		// The log is cleared so the next assertion can only pass on a new restore result, not on
		// an earlier entry.
		log.Clear();
		menu.RestoreButtonClick();
		Assert.True(Logged("In App For Remove Ads PurchaseSuccessful"));
	}

	[Fact]
	public void InviteFriendsSendsTheAppInvite()
	{
		Open();
		menu.inviteFreinds();
		Assert.True(Logged("sendAppInvite Invitation to Play : Air Stunts Flying Simulator | Hello I am playing"));
	}

	[Fact]
	public void QuitPauseAndResumeReachTheAds()
	{
		Open();
		Engine.Pause();
		Engine.Resume();
		Engine.Quit();
		// Pause, resume and quit are forwarded with the pause flag, logged True first and then
		// False.
		Assert.True(Logged("onApplicationPause True") && Logged("onApplicationPause False") && Logged("onApplicationQuit"));
	}

	[Fact]
	public void AboutUsDialogAndLinks()
	{
		aboutUs about = Script<aboutUs>();
		about.AboutUsDialogue = Make("dialog", null, false);
		about.ButtonClick = With<AudioSource>("click");
		about.gameObject.SetActive(true);
		about.AboutusClicked();
		Assert.True(about.AboutUsDialogue.activeSelf && about.ButtonClick.isPlaying);
		// The OK button hides the dialog that AboutusClicked showed along with its click sound.
		about.okFromAboutUsClicked();
		Assert.False(about.AboutUsDialogue.activeSelf);
		about.facebookButtonClicked();
		about.AirForceFighter();
		Assert.True(Logged("OpenURL https://www.facebook.com/examplestudio"));
		Assert.True(Logged("OpenURL https://play.google.com/store/apps/details?id=com.example.skywar.airforcefighter"));
	}

	[Fact]
	public void RateUsPromptAnswersAndLogsOnlyOnPhones()
	{
		// The root stays inactive until both the AudioSource and RateusScript are on it; the rate
		// script plays the root's sound.
		GameObject root = Make("root", null, false);
		AudioSource sound = root.AddComponent<AudioSource>();
		RateusScript rate = With<RateusScript>("rate us", root);
		root.SetActive(true);
		Engine.Frames(1);
		// On the default platform, liking sets rateus to 1, opens the store page and hides the
		// prompt, but logs no screen view.
		rate.likeItButton_OnClickListener();
		Assert.True(sound.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("rateus"));
		Assert.True(Logged("OpenURL market://details?id=com.example.airstuntsflyingsimulator"));
		Assert.False(rate.gameObject.activeSelf);
		Assert.False(Logged("logScreen"));
		// On Android, Not Now resets rateus to 0 and logs the screen view.
		Application.platform = RuntimePlatform.Android;
		rate.gameObject.SetActive(true);
		rate.notNowButton_OnClickListener();
		Assert.Equal(0, PlayerPrefs.GetInt("rateus"));
		Assert.True(Logged("logScreen Not Now Button Click"));
		Assert.False(rate.gameObject.activeSelf);
		PlayerPrefs.SetInt("rateus", 1);
		rate.gameObject.SetActive(true);
		// On iPhone, the bug button mails the production address, resets rateus from 1 to 0, logs
		// the screen view and hides the prompt.
		Application.platform = RuntimePlatform.IPhonePlayer;
		rate.bugButton_OnClickListener();
		Assert.True(Logged("EmailActivity.sendEmail(Air Stunts Flying Simulator, com.example.airstuntsflyingsimulator, 1.0, production@gamestudio.example)"));
		Assert.Equal(0, PlayerPrefs.GetInt("rateus"));
		Assert.True(Logged("logScreen Bug Button Click") && !rate.gameObject.activeSelf);
	}
}
