/*
 * Drives the level selection menu: a loading animation on open, a five-page carousel of level
 * images, buttons that load scenes by name, and an info panel whose current sprite decides which
 * scene its play button opens. The stored unlockLevel decides how many level buttons are
 * interactable. A successful unlock-all purchase raises it to the level count and opens every
 * level. Most buttons that leave the menu first destroy the object named MM.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;



public class LevelSelectionScript : MonoBehaviour, TorlaRa.IinAppPurchaseEvents  {
	/// <summary>
	/// Index of the carousel page shown, 0 to 4. front and back move it one step and wrap around at
	/// the ends.
	/// </summary>
	int levelcount=0;
	public GameObject[] level;
	public GameObject loadingScreenObject;
	public GameObject unlockAllButton;
	int playerPrefUnlockValue;
	
	Color aplhaValue;
	Image img;
	public GameObject level_info_game_object;
	public GameObject inAppSheet;
	
	public int random_loading_number;
	
	public int length_loading_game_object;
	public int max_levels;
	public Sprite[] level_info;
	
	public GameObject mode_selection_dialog;
	public GameObject level_selection_dialog;

	public GameObject[] levelimages;
	void Awake ()
	{
		// Gives 0 or 1 animation passes, since the int upper bound is excluded. On 0 the coroutine
		// never yields, so the loading screen is shown and hidden within the same call.
		random_loading_number = UnityEngine.Random.Range(0,2);
		length_loading_game_object=loadingScreenObject.transform.childCount;
		
		// The unlock-all button is hidden once unlockLevel already covers every entry of level.
		if (PlayerPrefs.GetInt ("unlockLevel") >= level.Length) {
			unlockAllButton.SetActive (false);
		}

		StartCoroutine(loadScreenDisplay());
	}
	
	IEnumerator loadScreenDisplay()
	{

		loadingScreenObject.SetActive (true);

		for(int i=0;i<random_loading_number;i++)
		{
			for(int j=0;j<length_loading_game_object;j++)
			{
				loadingScreenObject.transform.GetChild(j).gameObject.SetActive(true);
				yield return new WaitForSeconds(0.1f);
			}
			
			for(int k=0;k<length_loading_game_object;k++)
			{
				loadingScreenObject.transform.GetChild(k).gameObject.SetActive(false);
			}
		}

		loadingScreenObject.SetActive (false);
		
	}	
	
	// Use this for initialization
	void Start () {
		
		PlayerPrefs.SetInt("ChartBoastPart",1);
		// With no stored value this reads as 1, so only the first entry is opened. Entry i becomes
		// interactable when unlockLevel is greater than i.
		playerPrefUnlockValue =PlayerPrefs.GetInt ("unlockLevel", 1);
		for (int i=0;i<playerPrefUnlockValue;i++) 
		{
			levelimages[i].GetComponent<Button>().interactable = true;
		}
	}
	

	void Update(){
		if (Input.GetKeyDown(KeyCode.Escape)){
			backButton();		
		}
	}
	
	
	public void level_info_button_clicked()
	{
		
		Destroy (GameObject.Find ("MM"));
		// The sprite is compared by reference with the level_info entries, so the panel must hold
		// exactly one of those sprites to load anything. Entry 0 opens L1 and entry 9 opens
		// Level10.
		if (level_info_game_object.GetComponent<Image>().sprite==level_info[0]) {
			Application.LoadLevel ("L1");
		}
		if (level_info_game_object.GetComponent<Image>().sprite==level_info[1]) {
			Application.LoadLevel ("L2");
		}
		if (level_info_game_object.GetComponent<Image>().sprite==level_info[2]) {
			Application.LoadLevel ("L3");
		}
		if (level_info_game_object.GetComponent<Image>().sprite==level_info[3]) {
			Application.LoadLevel ("L4");
		}
		if (level_info_game_object.GetComponent<Image>().sprite==level_info[4]) {
			Application.LoadLevel ("L5");
		}
		if (level_info_game_object.GetComponent<Image>().sprite==level_info[5]) {
			Application.LoadLevel ("Level6");
		}
		if (level_info_game_object.GetComponent<Image>().sprite==level_info[6]) {
			Application.LoadLevel ("Level7");
		}
		
		if (level_info_game_object.GetComponent<Image>().sprite==level_info[7]) {
			Application.LoadLevel ("Level8");
		}
		if (level_info_game_object.GetComponent<Image>().sprite==level_info[8]) {
			Application.LoadLevel ("Level9");
		}
		
		if (level_info_game_object.GetComponent<Image>().sprite==level_info[9]) {
			Application.LoadLevel ("Level10");
		}
		
	}
	
	public void level1Button()
	{
		Destroy (GameObject.Find ("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel("FreeMode 4");
	}
	
	public void level2Button()
	{
		Destroy (GameObject.Find ("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel("FreeMode 5");
	}
	
	public void FreeModeButton()
	{
		Destroy (GameObject.Find ("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel("FreeMode 2");
	}	
	
	
	
	public void level3Button()
	{
		Destroy (GameObject.Find ("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel("FreeMode 6");
	}
	
	public void level4Button()
	{
		Destroy (GameObject.Find ("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel("FreeMode 7");
	}
	
	public void level5Button()
	{
		Destroy (GameObject.Find ("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel("FreeMode 8");
	}
	
	public void level6Button()
	{
		SelteMex.MelrovikAds.logScreen ("Level 6 clicked");
		// Only selects the info sprite; the scene loads later, through level_info_button_clicked.
		level_info_game_object.GetComponent<Image>().sprite=level_info[5];
	}
	
	public void level7Button()
	{
		SelteMex.MelrovikAds.logScreen ("Level 7 clicked");
		level_info_game_object.GetComponent<Image>().sprite=level_info[6];
	}
	
	public void level8Button()
	{
		SelteMex.MelrovikAds.logScreen ("Level 8 clicked");
		level_info_game_object.GetComponent<Image>().sprite=level_info[7];
	}
	
	public void level9Button()
	{
		SelteMex.MelrovikAds.logScreen ("Level 9 clicked");
		level_info_game_object.GetComponent<Image>().sprite=level_info[8];
	}
	
	public void level10Button()
	{
		SelteMex.MelrovikAds.logScreen ("Level 10 clicked");
		level_info_game_object.GetComponent<Image>().sprite=level_info[9];
	}
	
	public void backButton()
	{
		Destroy (GameObject.Find ("MM"));
		Application.LoadLevel ("MainMenu");
	}
	
	public void PurchaseSuccessful(string Id)
	{
		SelteMex.MelrovikAds.logScreen ("In App For Unlock All Levels PurchaseSuccessful");
		// Progress is set to the length of level, so the loop below visits every entry, making its
		// image fully opaque and its button interactable.
		PlayerPrefs.SetInt ("unlockLevel", level.Length);
		unlockAllButton.SetActive (false);
		for (int i=0;i<PlayerPrefs.GetInt ("unlockLevel"); i++) 
		{
			level[i].GetComponent<Image> ().color = new Color (level[i].GetComponent<Image> ().color.r, 
			                                                 level[i].GetComponent<Image> ().color.g, 
			                                                 level[i].GetComponent<Image> ().color.b, 1f);
			level[i].GetComponent<Button>().interactable = true;
		}
	}
	
	public void unlockAllButtonPressed()
	{
		SelteMex.MelrovikAds.logScreen ("unlock all levels button pressed");
		// This object is passed as the event receiver, and PurchaseSuccessful is its handler for
		// that interface.
		handlerIAPItem ("paraglider.stunts.remove.ads");
	}
	public void handlerIAPItem(string id)
	{
		TorlaRa.AndroidInAppPurchases.PurchaseItem(id,this);
	}

	public void Home_button()
	{
		Application.LoadLevel ("flytest");
	}

	public void Load_free_mode()
	{
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel ("FreeMode");
	}

	/// <summary>
	/// Swaps the mode panel for the level panel and replays the loading animation over the switch.
	/// </summary>
	public void hide_mode_selection()
	{
		StartCoroutine(loadScreenDisplay());

		mode_selection_dialog.SetActive (false);
		level_selection_dialog.SetActive (true);
	}

	public void Enable_mode_selection()
	{
		mode_selection_dialog.SetActive (true);
		level_selection_dialog.SetActive (false);
	}

	public void front(){
		// Shows the next page and hides the current one; page 4 wraps back to 0. A levelcount
		// outside 0 to 4 matches no case, so nothing happens.
		switch(levelcount){
		case 0:
						levelimages[1].SetActive(true);
						levelimages[0].SetActive(false);
						levelcount++;
						break;
		case 1:
						levelimages[2].SetActive(true);
						levelimages[1].SetActive(false);
						levelcount++;
						break;
		case 2:
						levelimages[3].SetActive(true);
						levelimages[2].SetActive(false);
						levelcount++;
						break;
		case 3:
						levelimages[4].SetActive(true);
						levelimages[3].SetActive(false);
						levelcount++;
						break;
		case 4:
						levelimages[0].SetActive(true);
						levelimages[4].SetActive(false);
						levelcount=0;
						break;
		}
	}
	
	public void back(){
		// Mirror of front: page 0 wraps to 4, and every other page steps down by one.
		switch(levelcount){
		case 0:
						levelimages[4].SetActive(true);
						levelimages[0].SetActive(false);
						levelcount=4;
						break;
		case 1:
						levelimages[0].SetActive(true);
						levelimages[1].SetActive(false);
						levelcount--;
						break;
		case 2:
						levelimages[1].SetActive(true);
						levelimages[2].SetActive(false);
						levelcount--;
						break;
		case 3:
						levelimages[2].SetActive(true);
						levelimages[3].SetActive(false);
						levelcount--;
						break;
		case 4:
						levelimages[3].SetActive(true);
						levelimages[4].SetActive(false);
						levelcount--;
						break;
		}
	}
	
}
