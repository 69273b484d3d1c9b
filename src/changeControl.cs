/*
 * Finds the scene's CarControllerV2 when it starts. In mobile mode only, ChangeCont flips
 * accelerometer steering, and on either branch it also turns steering-wheel control off.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeControl : MonoBehaviour
{
	private CarControllerV2 carCon;

	void Start ()
	{
		carCon = FindObjectOfType (typeof(CarControllerV2))as CarControllerV2; 

	}

	public void ChangeCont ()
	{
		if (carCon.mobileController == true) {
			Debug.Log ("pressed");
			if (carCon.useAccelerometerForSteer == true) {
				carCon.useAccelerometerForSteer = false;
			} else {
				carCon.useAccelerometerForSteer = true;
			}
			carCon.steeringWheelControl = false;
		}


	}
}
