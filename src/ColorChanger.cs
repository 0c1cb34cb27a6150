/*
 * Tints the arrow's material from green toward red according to its distance from the abject
 * transform.
 */
using UnityEngine;

public class ColorChanger : MonoBehaviour {
	public GameObject arrow;
	public Transform abject;
	public float distance;
	public Color colour;
	public float red,green;
	// Use this for initialization
	void Start () {
		arrow.renderer.material.color = new Color (0f,255f,0f);
	}
	
	// Update is called once per frame
	void Update () {
		distance = Vector3.Distance(arrow.transform.position,abject.position);
		
		
		// 0.003921569 is 1/255. At distance 51, red becomes 0.8 and green 0.2. Note that green
		// fills the red channel and red fills the green channel, giving RGB (0.2, 0.8, 0) at half
		// alpha.
		red = 0.003921569f*(255f-distance);
		green = 0.003921569f*distance;
		arrow.renderer.material.color = new Color (green, red, 0.0f, 0.5f);
	}
}
