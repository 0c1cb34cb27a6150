using UnityEngine;

public class rotatecheck : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        // Turns 10 degrees per frame about y, so spin speed follows the frame rate.
        transform.Rotate(new Vector3(0, 10, 0));
    }
}
