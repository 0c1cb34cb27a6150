using UnityEngine;

public class startgame : MonoBehaviour {

	public GameObject canvas;
	// Use this for initialization
	void Start () {
		// The canvas is hidden as soon as this object starts.
		canvas.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	public GameObject piv;
	void start1(){
		// rotation.x is a quaternion component, not an angle in degrees.
		piv.transform.Rotate(piv.transform.rotation.x,0,0);
		piv.transform.position = new Vector3(0, 2.1f, 5.2f);
	}
}
