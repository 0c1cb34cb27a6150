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
		for (int i = 0; i < 3; i++) Make("dot" + i, loading, false);
		menu.loadingScreenObject = loading;
		menu.RemoveAdsButton = Make("RemoveAds"); menu.RateDialog = Make("RateDialog"); menu.PlayButton = Make("Play");
		menu.RateButton = Make("Rate"); menu.MoreButton = Make("More"); menu.logo = Make("logo");
		menu.app_invite = Make("invite"); menu.restore = Make("restore");
		menu.gameObject.SetActive(true);
	}

	[Fact]
	public void MainMenuOpensWithLoadingScreenThenButtonsAndAds()
	{
		Open();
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
		Scene("FreeMode");
		Assert.True(menu.gameObject.activeInHierarchy && menu == GameObject.Find("MM").GetComponent<Main_Menu_Script>());
	}
}
