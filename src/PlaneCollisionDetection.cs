/*
 * Decides how a plane's level ends from its collisions and triggers. Hitting anything not tagged
 * Road spawns an explosion and shows the fail dialog. Entering OceanWater notifies the camera rig
 * and fails quickly. Entering ParkingSpot freezes and aligns the plane, then shows the completion
 * animation and dialog. collisionTimer is shared by collision and trigger callbacks, and any exit
 * resets it to zero.
 */
using UnityEngine;
using System.Collections;

public class PlaneCollisionDetection : MonoBehaviour {

	public GameObject levelFailDialog, levelCompleteDialog;
	public GameObject levelCompleteAnimation, controls, brake;

	float collisionTimer;

	void Start () {
	
	}
	void OnCollisionEnter(Collision collision)
	{

		if (!collision.transform.tag.Equals ("Road"))
		{
			// Loads the explosion prefab from Resources at the plane's root position and parents
			// it to the plane, so it moves with the plane.
			GameObject explosion = Instantiate(Resources.Load("Prefab/explosion", typeof(GameObject))) as GameObject;
			explosion.transform.position = transform.root.position;
			explosion.transform.SetParent(transform);
			StartCoroutine(ShowLevelFailDialog(3f));
		}
		else if (collision.transform.tag.Equals ("Road")) {
		}	
	}
	void OnCollisionStay(Collision collisionInfo){

	}

	void OnCollisionExit(Collision collisionInfo){

		if (collisionInfo.transform.tag.Equals ("Road"))
		{
		}
		collisionTimer = 0;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.transform.name.Equals ("OceanWater")) {
		
			
			GameObject.Find("Propellor Plane Camera Rig").SendMessage("PlaneDestroyed");
			StartCoroutine(ShowLevelFailDialog(0.75f));
		}
		if (other.transform.name.Equals ("ParkingSpot")) {
			if(gameObject.rigidbody)
			{
				rigidbody.isKinematic = true;
			}
			// Snaps the plane onto the spot's local position and yaw with no pitch or roll. Making
			// the rigidbody kinematic first stops physics from pulling the plane away.
			transform.localPosition = other.transform.localPosition;
			transform.localEulerAngles = new Vector3(0, other.transform.localEulerAngles.y, 0);
			StartCoroutine(ShowLevelCompleteAnimation(1f));
			StartCoroutine(ShowLevelCompleteDialog(4.5f));
		} else if (other.transform.name.Equals("PlaneHelp"))
		{
			GameObject.Find("Canvas").transform.GetChild(0).gameObject.SetActive(true);
			StartCoroutine(HideHelp(5f));
		}
	}

	void OnTriggerStay(Collider other)
	{
		// Excludes by tag here, while OnTriggerEnter matches ParkingSpot by name.
		if (!other.transform.tag.Equals ("ParkingSpot")) {
			collisionTimer += 1 * Time.deltaTime;
			// Fires once, on the frame the accumulated time crosses 2 seconds. With deltaTime 0.5,
			// the fourth frame gives 2.0 with 1.5 before it, so it fires. The fifth frame gives
			// 2.5 with 2.0 before it, so it does not fire again.
			if (collisionTimer >= 2 && collisionTimer - Time.deltaTime < 2) {
				GameObject explosion = Instantiate (Resources.Load ("Prefab/explosion", typeof(GameObject))) as GameObject;
				explosion.transform.position = transform.root.position;
				explosion.transform.SetParent(transform);
					StartCoroutine (ShowLevelFailDialog(2f));
				}
		}
	}

	void OnTriggerExit(Collider other)
	{
		collisionTimer = 0;
	}

	IEnumerator ShowLevelCompleteAnimation(float delay)
	{
		yield return new WaitForSeconds(delay);
		levelCompleteAnimation.SetActive(true);
	}

	IEnumerator ShowLevelCompleteDialog(float delay)
	{
		yield return new WaitForSeconds(delay);
		levelCompleteDialog.SetActive(true);
	}

	IEnumerator ShowLevelFailDialog(float delay)
	{
		yield return new WaitForSeconds(delay);
		levelFailDialog.SetActive(true);
	}

	IEnumerator HideHelp(float delay)
	{
		yield return new WaitForSeconds(delay);
		GameObject.Find("Canvas").transform.GetChild(0).gameObject.SetActive(false);
	}
}
