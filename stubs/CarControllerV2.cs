// Stand-in for the car-controller asset: only the steering settings that changeControl reads and
// sets. The vehicle physics are not rebuilt.
using UnityEngine;

public class CarControllerV2 : MonoBehaviour
{
	public bool mobileController;
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;
}
