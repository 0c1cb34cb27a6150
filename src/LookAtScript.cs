using UnityEngine;

public class LookAtScript : MonoBehaviour {

	public Transform Target;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Re-aims every frame, so it follows a moving Target.
		transform.LookAt (Target);
	}
}
