/*
 * Handles the flying object's trigger events. Reaching the Destination ends the level after one
 * second. Touching a ring hides the ring and counts it toward a per-level total, and that count
 * also ends the level once it is exceeded. Hitting the floor with wings open switches back to the
 * ground vehicle through EnablingFly. While it rests on the floor, an upside-down roll is reset to
 * upright.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CollisionDectection : MonoBehaviour {
	public GameObject Gameplayscript;
	public bool istrigger;
	public int count;
	public Text Ring_Count_Text;
	// Use this for initialization
	void Start () {
		count = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other){
		print ("Trigger Enter  ");
		
		if (other.transform.root.tag == "Destination") {
			
			StartCoroutine(Wait());

		}else if(other.transform.root.tag == "Rings"){
						other.transform.gameObject.SetActive (false);
						StartCoroutine ("Ring_wait");
				}
		else if(other.transform.gameObject.tag == "floor"){
			
			
			 if(gameObject.GetComponent<EnablingFly>().WingOpen){
				print ("Colliding wiht floor ");	
				
				gameObject.GetComponent<EnablingFly>().Enable_simple_car();
			}
		}
	}
	void OnTriggerStay(Collider other){
		
		 if(other.transform.gameObject.tag == "floor"){
			
			// Treats a z rotation between 170 and 190 degrees as flipped over and snaps the object
			// to yaw 90 with no roll.
			if(gameObject.transform.eulerAngles.z >= 170){
				if(gameObject.transform.eulerAngles.z <= 190){
					gameObject.transform.eulerAngles = new Vector3(0, 90, 0);
				}
			}
		}
	}
	/// <summary>
	/// Waits one second, then asks the GamePlay_Script on Gameplayscript to show the level-complete
	/// dialog.
	/// </summary>
	IEnumerator Wait()
	{
		yield return new WaitForSeconds(1f);		
		Gameplayscript.GetComponent<GamePlay_Script>().level_complete_dailoug ();
		StopCoroutine ("Wait");
	}
	/// <summary>
	/// The short delay runs before counting. In Level2, count rises from 0 to 6 over the first six
	/// rings, and the seventh ring (count 6 &gt; 5) starts Wait instead. Level3 and Level4 do the
	/// same with limits 8 and 15.
	/// </summary>
	IEnumerator Ring_wait()
	{
		yield return new WaitForSeconds(0.09f);
		if(Application.loadedLevelName == "Level2"){
			if (count <= 5) {
				count += 1;
				
				Ring_Count_Text.text = count + string.Empty;
				
				
			}else{
				StartCoroutine("Wait");
			}
			
		}
		if(Application.loadedLevelName == "Level3"){
			if (count <= 8) {
				count += 1;
				Ring_Count_Text.text = count + string.Empty;
				
				
			}else{
				StartCoroutine("Wait");
			}
			
		}

		if(Application.loadedLevelName == "Level4"){
			if (count <= 15) {
				count += 1;
				
				Ring_Count_Text.text = count + string.Empty;
				
			}else{
				StartCoroutine("Wait");
			}
			
		}
		// The ring-pass sound plays for every ring in any level, including the one that completes
		// it.
		GameObject.Find ("RingPass").GetComponent<AudioSource>().Play ();
		
	}
}
