/*
 * Button handlers for an about panel. They open and close the panel with a click sound, and they
 * open external social and store pages through Application.OpenURL.
 */
using UnityEngine;

public class aboutUs : MonoBehaviour {

    public GameObject AboutUsDialogue;
    public AudioSource ButtonClick;
	// Use this for initialization
	public void AboutusClicked () {
        ButtonClick.Play();
        AboutUsDialogue.SetActive(true);
    }

    public void okFromAboutUsClicked()
    {
        ButtonClick.Play();
        AboutUsDialogue.SetActive(false);
    }

    /// <summary>
    /// The link handlers play no click sound and leave the panel as it is. Each only passes its
    /// address to the platform to open.
    /// </summary>
    public void facebookButtonClicked() {
        Application.OpenURL("https://www.facebook.com/examplestudio");
    }

    public void twitterButtonClicked() {
        Application.OpenURL("https://twitter.com/examplestudio");
    }

    public void gPlusButtonClicked() {
        Application.OpenURL("https://plus.google.com/+ExampleStudio/posts");
    }

    public void youtubeButtonClicked() {
        Application.OpenURL("https://www.youtube.com/user/examplestudio");
    }

    public void moreButtonClicked() {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
    }

    /// <summary>
    /// CargoTruck and the three methods after it open store listings for individual apps.
    /// </summary>
    public void CargoTruck()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cargo.truck.extreme.hill.driving");

    }

    public void TempleHorse()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.temple.horse.run");

    }

    public void ArmyCargoTruckTransport()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.army.cargo.truck.transport");
    }

    public void AirForceFighter()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.skywar.airforcefighter");
    }
}
