/*
 * Activates one of four vehicle objects at scene load, chosen by the saved "Car" preference, and
 * deactivates the rest.
 */
using UnityEngine;

public class futuristichelicopterarbaz : MonoBehaviour {

    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    
	
	void Awake () {
        // GetInt returns 0 for a missing key, so a first run takes case 0. Cases 0 and 1 both show
        // car1, and cases 2 to 4 show car2 to car4. Any other value matches no case and leaves
        // every object as the scene set it.
        int carnum = PlayerPrefs.GetInt("Car");

        switch (carnum)
        { 
            case 0:
                car1.SetActive(true);
                car2.SetActive(false);
                car3.SetActive(false);
                car4.SetActive(false);
                break;
            case 1:
                car1.SetActive(true);
                car2.SetActive(false);
                car3.SetActive(false);
                car4.SetActive(false);
                break;
            case 2:
                car2.SetActive(true);
                car1.SetActive(false);
                car3.SetActive(false);
                car4.SetActive(false);
                break;
            case 3:
                car3.SetActive(true);
                car1.SetActive(false);
                car2.SetActive(false);
                car4.SetActive(false);
                break;
            case 4:
                car4.SetActive(true);
                car1.SetActive(false);
                car2.SetActive(false);
                car3.SetActive(false);
                break;
                
        }


	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
