using UnityEngine;

public class ari_plane_fail : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Unity calls this when a collider enters this object's trigger. One side needs a Rigidbody.
    /// </summary>
    void OnTriggerEnter(Collider col){
		
		
	}
	
}
