using UnityEngine;

public class arrowlookat : MonoBehaviour {

    public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Re-aims every frame so the forward axis keeps following a moving target.
        transform.LookAt(target);
	}
}
