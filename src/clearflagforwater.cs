using UnityEngine;

public class clearflagforwater : MonoBehaviour {

	Camera cam;


	void Start () {
		
		cam = GetComponent<Camera> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		// World-space y; below -200 the camera clears to its background colour.
		if (transform.position.y < -200) {
			cam.clearFlags = CameraClearFlags.SolidColor;
		}
	
	}
}
