using UnityEngine;

public class hurdles : MonoBehaviour {

	public GameObject failed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision col){
		// Only colliders tagged "ring" show the failed screen; other hits are ignored.
		if (col.collider.tag == "ring") {
			failed.SetActive(true);
				}
	}
}
