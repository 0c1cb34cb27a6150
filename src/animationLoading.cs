using UnityEngine;
using UnityEngine.UI;

public class animationLoading : MonoBehaviour {

	public bool isPlaying;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each call flips the attached Image between empty and full fill. The object needs an Image
	/// component.
	/// </summary>
	public void animaiton(){

		if(!isPlaying)
		{
			isPlaying = true;
			gameObject.GetComponent<Image>().fillAmount =0.0f;
			
		}
		else
		{
			
			isPlaying =false;
			gameObject.GetComponent<Image>().fillAmount =1f;
		}

	}
}
