/*
 * Loads scene, by build index, asynchronously when clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SimpleSceneScwitch : MonoBehaviour {
	
	public int scene;
	
	void OnMouseDown () {
		SceneManager.LoadSceneAsync(scene);
	}
}
