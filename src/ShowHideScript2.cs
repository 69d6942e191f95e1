/*
 * Shows target while the pointer is over this object and hides it on exit, if enabled.
 */
using UnityEngine;

public class ShowHideScript2 : MonoBehaviour {
	
	public bool enabled = true;
	public GameObject target;

	void OnMouseEnter () {
		if (enabled) {
			target.SetActive(true);
		}
	}

	void OnMouseExit () {
		if (enabled) {
			target.SetActive(false);
		}
	}
}
