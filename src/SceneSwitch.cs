/*
 * Loads scene by build index when keyCode is pressed, unless enabled is cleared.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneSwitch : MonoBehaviour {
	public bool enabled = true;
	public KeyCode keyCode;
	public int scene;
	
	void Update () {
		if (enabled) {
			if (Input.GetKeyDown(keyCode)) {
				SceneManager.LoadScene(scene);
			}
		}
	}
}
