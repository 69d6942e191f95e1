/*
 * Pressing key triggers buttonScript's button-down while this object is active in the hierarchy.
 */
using UnityEngine;

public class SimpleKeyPressScript : MonoBehaviour {

	public KeyCode key;
	public GenericButtonPressScript buttonScript;
	void Update () {
		if (gameObject.activeInHierarchy) {
			if (Input.GetKeyDown(key)) {
				((IButton)buttonScript).OnButtonDown();
			}
		}
	}
}
