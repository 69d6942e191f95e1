/*
 * Quits the application when this object is clicked.
 */
using UnityEngine;

public class SimpleExit : MonoBehaviour {
	
	void OnMouseDown () {	
		Application.Quit();
	}
}
