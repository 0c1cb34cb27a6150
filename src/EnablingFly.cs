/*
 * Switches a vehicle between ground-car and flying modes. FixedUpdate makes the flying button
 * usable above speed 10 while WingOpen is false, and unusable below 10. Switch opens the body
 * animation and, after 4 seconds, swaps the control panels, lightens the rigidbody and starts the
 * tilt controller's take-off; WingOpen follows 20 seconds later. Enable_simple_car reverses this:
 * it cancels the pending WingOpen and, 0.2 seconds later, restores the car controls and the heavy
 * rigidbody settings.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class EnablingFly : MonoBehaviour {
	public GameObject Car;
	public GameObject wing1;
	bool once;
	public GameObject Car_body;
	public GameObject landingbutton;
	public GameObject a1;
	public GameObject a2;
	public GameObject a3;
	public GameObject a4;
	public GameObject a5;
	public GameObject a6;
	public GameObject a7;
	public GameObject a8;
	public Button Flying_button;
	public bool WingOpen;
	public GameObject Car_controls;
	public GameObject Flying_controls;
	public GameObject nos_particle;
	public GameObject temp_eular_angle;
	public bool wingsopen;
	// Use this for initialization
	void Start () 
	{

	
	
	}




	
	// Update is called once per frame
	void Update () 
	{

		
	
	}
	void FixedUpdate()
	{
	
		// A speed of exactly 10 matches neither branch, so the button keeps its last state; below
		// 10 it is disabled even in flight.
		if(Car.rigidbody.velocity.magnitude > 10)
		{

				if(WingOpen == false)
				{
					Enable_FylingBUtton();
	
				}

		}
		else if(Car.rigidbody.velocity.magnitude < 10)
		{
			
			Disable_FylingBUtton();
		
		}
	}
	void Disable_FylingBUtton()
	{
		Flying_button.interactable = false;
	}
	void Enable_FylingBUtton()
	{
		Flying_button.interactable = true;
	}
	IEnumerator wait()
	{
		
		yield return new WaitForSeconds(4);
		
		Car.SendMessage("disable");   //Car node 


		Flying_controls.SetActive(true);
		Car_controls.SetActive(false);

		
		Debug.Log("Wait function");
		Car.GetComponent<Rigidbody>().mass = 100;
		Car.GetComponent<Rigidbody>().drag = 1;
		Car.GetComponent<Rigidbody>().angularDrag = 4;
		Car.GetComponent<accelerometerwithtilt>().enabled = true;
		Car.GetComponent<accelerometerwithtilt>().AccelerometerControls();
		Car.GetComponent<accelerometerwithtilt>().TakeOff();
		// Started by name so that Enable_simple_car's StopCoroutine("set_wingopen") can cancel it;
		// a coroutine started by string can only be stopped by that string.
		StartCoroutine("set_wingopen");
		landingbutton.SetActive(true);
		
	}	
		
		
	IEnumerator waitformin()
	{

		yield return new WaitForSeconds(1);

	}
		


	IEnumerator set_wingopen()
	{
		yield return new WaitForSeconds(20);

		WingOpen = true;
			
	}	
	IEnumerator set_wingclose()
	{
		yield return new WaitForSeconds(20);

		WingOpen = false;
		
	}	
	
		IEnumerator Wait1()
	{
		
		
		yield return new WaitForSeconds(0.2f);
		
		WingOpen =false;
		Flying_controls.SetActive(false);
		Car_controls.SetActive(true);
		nos_particle.SetActive(false);
		
		Car.SendMessage("Enable");
		Car.GetComponent<accelerometer>().enabled = false;
		Car.GetComponent<accelerometerwithtilt>().enabled = false;
		// Restores the ground-car values that wait() replaced with mass 100, drag 1 and angular
		// drag 4.
		Car.GetComponent<Rigidbody>().mass = 1380;
		Car.GetComponent<Rigidbody>().drag = 0;
		Car.GetComponent<Rigidbody>().angularDrag = 0.05f;
		
	}
	
	
	public void Switch()
	{
	Debug.Log("Switch");
	Car_body.GetComponent<Animator>().SetBool("isin",false);
	Car_body.GetComponent<Animator>().SetBool("Isopen",true);
	StartCoroutine(wait());
	}
	
	public void Enable_simple_car()
	{
		StopCoroutine("set_wingopen");
		StartCoroutine(Wait1());

			Car_body.GetComponent<Animator>().SetBool("isin",true);
			Car_body.GetComponent<Animator>().SetBool("Isopen",false);
		landingbutton.SetActive(false);
	}



			 
}
