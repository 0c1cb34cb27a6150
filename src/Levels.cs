/*
 * Counts the rings the player touches and reports completion to the gameplay object by message.
 * Three rings finish FreeMode 6, five finish FreeMode 7, and in FreeMode 8 seven rings reveal a
 * checkpoint that finishes the level on contact.
 */
using UnityEngine;

public class Levels : MonoBehaviour {
		private	int counter = 0;
		
		public GameObject Gameplayscript;
		public GameObject checkpoint;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
		{
				// Sends every frame once the count is reached. The repeats do nothing because
				// level_complete_dailoug acts only once.
				if(Application.loadedLevelName == "FreeMode 6" && counter == 3)
				{
					Gameplayscript.SendMessage ("level_complete_dailoug");
				}
						
				if(Application.loadedLevelName == "FreeMode 7" && counter == 5)
				{
					Gameplayscript.SendMessage ("level_complete_dailoug");
				}
				if(Application.loadedLevelName == "FreeMode 8" && counter == 7)
				{
						checkpoint.SetActive(true);
				}

		}
		
		void OnTriggerEnter(Collider other)
		{
				if (other.gameObject.name == "checkpoint") {
						other.gameObject.SetActive (false);
					Gameplayscript.SendMessage ("level_complete_dailoug");
				}
				if (other.gameObject.name == "Ring") {
						counter++;
						other.gameObject.SetActive (false);
				}
		}

}
