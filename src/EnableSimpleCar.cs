/*
 * Handles contact with objects tagged floor. A trigger contact while the linked EnablingFly
 * reports WingOpen switches back to the ground car and sets khulna false and band true on the four
 * bus animators. While the trigger stays on the floor, it rights the object if it lies roughly
 * upside down.
 */
using UnityEngine;
using System.Collections;

public class EnableSimpleCar : MonoBehaviour {
	public GameObject enablyflying_script;
	public GameObject flying_bus1;
	public GameObject flying_bus2;
	public GameObject flying_bus3;
	public GameObject flying_bus4;
	bool once;
	// Use this for initialization
	void Start () {

	}

	
	// Update is called once per frame 
	void Update () {
	
	
	}
	void OnCollisionEnter(Collision other) {
		
		if (other.transform.tag == "floor"){
			print("Colliding with floor");
			
			
		
		}
		
		
	} 
	void OnTriggerEnter(Collider other) {

		
		if (other.transform.tag == "floor") {
			print("trigger with floor");

			// WingOpen is set by EnablingFly's set_wingopen coroutine, about 24 seconds after
			// Switch, so floor contact before then keeps flight mode.
			if(enablyflying_script.GetComponent<EnablingFly>().WingOpen ==true)
			{
				enablyflying_script.GetComponent<EnablingFly>().Enable_simple_car();
				flying_bus1.GetComponent<Animator>().SetBool("khulna",false);
				flying_bus1.GetComponent<Animator>().SetBool("band",true);
				flying_bus2.GetComponent<Animator>().SetBool("khulna",false);
				flying_bus2.GetComponent<Animator>().SetBool("band",true);
				flying_bus3.GetComponent<Animator>().SetBool("khulna",false);
				flying_bus3.GetComponent<Animator>().SetBool("band",true);
				flying_bus4.GetComponent<Animator>().SetBool("khulna",false);
				flying_bus4.GetComponent<Animator>().SetBool("band",true);

				
			}

		}
		
		
		
	} 
	void OnTriggerStay(Collider other) {
		
		
		if (other.gameObject.tag == "floor") {

			// eulerAngles.z is reported in the 0–360 range, so 170–190 means rolled about half a
			// turn, e.g. 180; the rotation is then reset upright with heading 90.
			if(gameObject.transform.eulerAngles.z >=170)
			{
				if(gameObject.transform.eulerAngles.z <= 190)
				{
					gameObject.transform.eulerAngles = new Vector3(0,90,0);
				}
			}
			
		}

	} 
	IEnumerator Reset_Once()
	{
	
		yield return new WaitForSeconds(2);
		
		once= false;
		StartCoroutine(Reset_Once());
	}
}
