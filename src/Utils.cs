/*
 * Static helpers that rescale values authored for fixed reference resolutions to the current
 * screen, plus back-key and network checks.
 */
using UnityEngine;

public class Utils {

	/// <summary>
	/// Maps an x from an 800-wide reference layout to pixels: 400 is 50 percent, so it becomes 960
	/// on a 1920-wide screen. percX does the same, and getY and percY use a 480-high reference.
	/// </summary>
	public static float getX(float valX){
		float perx = ((valX / 800f) * 100);
		return (perx / 100) * Screen.width;
	}

	public static float getY(float valY){
		float pery = ((valY / 480f) * 100);
		return (pery / 100) * Screen.height;
	}

	public bool isBackKeyPressed(){
		return Input.GetKeyDown (KeyCode.Escape);
	}

	public static float percX(float valX){
		float perx = ((valX / 800f) * 100);
		return (perx / 100) * Screen.width;
	}
	
	public static float percY(float valY){
		float pery = ((valY / 480f) * 100);
		return (pery / 100) * Screen.height;
	}

	public static Vector3 getVector3(Vector3 vect){
		vect.x = vect.x * 480 / 800f * Screen.width / Screen.height;
		return vect;
	}

	public static void makeMultiresObject(Transform obj){
		float x = obj.localScale.x;

		// Evaluated left to right, so the product stays a float. The factor is 1 on a 960×640
		// screen and about 1.19 on 1920×1080.
		float xscale = x * 640 / 960f * Screen.width / Screen.height;
		
		obj.localScale = new Vector3(xscale, obj.localScale.y, obj.localScale.z);
		
		float posx = obj.localPosition.x * 640 / 960f * Screen.width / Screen.height;
		
		obj.localPosition = new Vector3(posx, obj.localPosition.y, obj.localPosition.z);
	}

	public static float getMultiObjectX(Transform obj){
		float x = obj.localScale.x;
		return x * 640 / 960f * Screen.width / Screen.height;
	}
	public static float getMultiObjectY(Transform obj){
		float y = obj.localScale.y;
		return y * 960 / 640f * Screen.width / Screen.height;
	}

	public static float getMultiObjPosX(float x){
		return x * 640 / 960f * Screen.width / Screen.height;
	}

	/// <summary>
	/// True for local-network or carrier-data reachability, and false when unreachable.
	/// </summary>
	public static bool isInternetConnected(){
		if((Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) ||
			(Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork))
			return true;
		else
			return false;
	}
}
