using UnityEngine;

public class removeAds : MonoBehaviour {
    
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
    }

}
