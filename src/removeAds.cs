/*
 * Handles a remove-ads button. A click plays the sound and asks TorlaRa for the remove-ads
 * product; any success sets the removeAds preference and hides the button.
 */
using UnityEngine;

public class removeAds : MonoBehaviour, TorlaRa.IinAppPurchaseEvents {
    
	public GameObject removeAdsButton;
	public AudioSource buttonSound;
    public void PurchaseSuccessful(string Id)
    {
        PlayerPrefs.SetInt("removeAds", 1);
        removeAdsButton.SetActive(false);
    }

    public void removeAdsButtonClicked()
    {
        buttonSound.Play();
        handlerIAPItem("com.tgp.rcgames.droneflying.removeads");
    }

    public void handlerIAPItem(string id)
    {
        TorlaRa.AndroidInAppPurchases.PurchaseItem(id,this);
    }

}
