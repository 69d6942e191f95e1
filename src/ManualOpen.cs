/*
 * On click, opens the manual at section and subsection, passing the active scene's build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ManualOpen : MonoBehaviour {
	public int section;
	public int subsection;
	
	int last_scene;

	void OnMouseDown () {
		Scene scene = SceneManager.GetActiveScene();
		last_scene = scene.buildIndex;
		ManualController.OpenManual(section, subsection, last_scene);
	}
}
