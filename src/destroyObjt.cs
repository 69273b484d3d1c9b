/*
 * When a layer 14 object hits this object, it lowers the score shown in txtscore and hides itself.
 * The size of the penalty depends on the MadLevel argument string. A hit in a level with an
 * unlisted argument only writes an empty log line.
 */
using UnityEngine;
using UnityEngine.UI;

public class destroyObjt : MonoBehaviour
{
	public int score = 100;
	public Text txtscore;
	public park parkVar;
	

	void Start ()
	{
		// This seeds the label with score. From here on the label text, not the score field, holds
		// the running total, and each hit parses it back.
		txtscore.text = score.ToString ();
		parkVar = FindObjectOfType(typeof(park))as park ;
	}

	void Update ()
	{
			

	}

	void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.layer == 14) {
			if (MadLevelManager.MadLevel.arguments == "P1") {

				int temp = int.Parse (txtscore.text);
				temp = temp - 25;
				txtscore.text = temp.ToString ();  
				gameObject.SetActive (false);
						
			} else if (MadLevelManager.MadLevel.arguments == "P2" || MadLevelManager.MadLevel.arguments == "P3" || MadLevelManager.MadLevel.arguments == "P6") {

				int temp = int.Parse (txtscore.text);
				temp = temp - 25;
						
				txtscore.text = temp.ToString ();
				gameObject.SetActive (false);
			} else if (MadLevelManager.MadLevel.arguments == "P4" || MadLevelManager.MadLevel.arguments == "P7") {

				int temp = int.Parse (txtscore.text);
				temp = temp - 100;
						
				txtscore.text = temp.ToString ();
				gameObject.SetActive (false);
			} else if (MadLevelManager.MadLevel.arguments == "P5") {

				int temp = int.Parse (txtscore.text);
				// In P5 a hit only counts while the score is above 0. At 0 or below the hit
				// changes nothing and the object stays active.
				if (temp > 0) {
					temp = temp - 50;
						
					txtscore.text = temp.ToString ();
					gameObject.SetActive (false);
				}
			} else {
				Debug.Log (string.Empty);
			}

		}
	}
}
