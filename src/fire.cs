/*
 * Each time activate runs, it shows the muzzle object for 0.1 seconds and the sound object for 0.5
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class fire : MonoBehaviour {

	public GameObject gunmuzzle;
	public GameObject gunmusic;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void activate(){
		
		StartCoroutine(activate1());
		// Invoke finds deactivate by its name, so renaming that method breaks this call.
		Invoke("deactivate", 0.5f);

	}

	public void deactivate(){
		gunmusic.SetActive(false);
	}
	

	IEnumerator activate1(){
		gunmuzzle.SetActive(true);
		gunmusic.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		gunmuzzle.SetActive(false);
	}
}
