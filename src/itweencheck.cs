/*
 * Moves this object with iTween among four fixed positions arranged as a ring: left and right each
 * step one place and wrap at the ends, and each move stores the target's index, 1 to 4, under the
 * PlayerPrefs key "Car". The counter field must match the last target for stepping to stay
 * consistent.
 */
using UnityEngine;

public class itweencheck : MonoBehaviour {
	public Transform target;
	Vector3 car1, car2, car3, car4;
	/// <summary>
	/// Starts at 1 to match the first move in Start, which does not write "Car".
	/// </summary>
	int counter = 1;
	void Start () {
		car1 = new Vector3 (-155.1f, -4.1f, -207.3f);
		car2 = new Vector3 (8.1f, 3.6f, -46.7f);
		car3 = new Vector3 (-417, 48.7f, -292.6f);
		car4 = new Vector3 (0.92f, 4.6f, -425.6f);
		iTween.MoveTo (this.gameObject, car1, 5f);

	}

	void Update () {

	}

	public void left()
	{
		switch (counter) {
		
		// Stepping left from 1 wraps to 4.
		case 1:
			towardscar4 ();
			counter = 4;
			break;

		case 2:
			towardscar1 ();
			counter--;
			break;

		case 3:
			towardscar2 ();
			counter--;
			break;

		case 4:
			towardscar3 ();
			counter--;
			break;
		}

	}


	public void right()
	{
		switch (counter) {

		case 1:
			towardscar2 ();
			counter++;
			break;

		case 2:
			towardscar3 ();
			counter++;
			break;

		case 3:
			towardscar4 ();
			counter++;
			break;

		case 4:
			towardscar1 ();
			counter = 1;
			break;

		}
	}



	public void towardscar2()
	{
		PlayerPrefs.SetInt ("Car", 2);
		iTween.MoveTo (this.gameObject, car2, 5f);
	}



	public void towardscar3()
	{
		
		iTween.MoveTo (this.gameObject, car3, 5f);
		PlayerPrefs.SetInt ("Car", 3);
	}


	public void towardscar4()
	{
		iTween.MoveTo (this.gameObject, car4, 5f);
		PlayerPrefs.SetInt ("Car", 4);
		
	}


	public void towardscar1()
	{
		iTween.MoveTo (this.gameObject, car1, 5f);
		PlayerPrefs.SetInt ("Car", 1);

	}


	public void OnButtonClickSelect()
	{
		
		Application.LoadLevel ("LssRoadway");
	}


}
