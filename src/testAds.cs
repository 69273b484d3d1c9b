/*
 * An empty MonoBehaviour: its Start and Update do nothing.
 */
using UnityEngine;

public class testAds : MonoBehaviour
{

	void Start ()
	{
				
	}
	
	void Update ()
	{
				
	}
}
