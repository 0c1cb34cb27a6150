// Stand-in for the traffic system package's vehicle: the one field the game's scripts set.
using UnityEngine;

public class TrafficSystemVehicle : MonoBehaviour
{
	public string my_car_name;
}
