/*
 * Scene-selection button: a click loads scene, and hover shows a localized pop-up for known
 * targets, which is hidden on exit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SimpleSceneScwitch2 : MonoBehaviour {
	
	public int scene;
	
	
	void OnMouseDown () {
		// The negated Tutorial index loads nothing on click, but its hover text still shows.
		if (scene != -(int)GameScene.Tutorial) {
			SceneManager.LoadScene(scene);
		}
	}


	void OnMouseEnter () {
		if (scene == (int)GameScene.Manual){PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[612]); return;}
		if (scene == (int)GameScene.PersonalFiles){PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[613]); return;}
		if (scene == (int)GameScene.Achievements){PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[614]); return;}
		if (scene == (int)GameScene.Credits){PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[615]); return;}
		// The tutorial hint depends on the current party: a party value of 2 reads
		// event_text[2481].
		if (scene == (int)GameScene.Tutorial){PopUpWindowManager.inst.Show(LanguageManager.inst.event_text[2479 + (int)GlobalScript.inst.gameState.party]); return;}
		if (scene == (int)GameScene.Settings){PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[617]); return;}
		if (scene == -(int)GameScene.Tutorial){PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[830]); return;}
	}
	
	void OnMouseExit () {
		// Only buttons that showed a pop-up hide it, so other scene buttons leave an open pop-up
		// alone.
		if (scene == (int)GameScene.Manual ||
		    scene == (int)GameScene.PersonalFiles ||
		    scene == (int)GameScene.Achievements ||
		    scene == (int)GameScene.Credits ||
		    scene == (int)GameScene.Tutorial ||
		    scene == (int)GameScene.Settings ||
		    scene == -(int)GameScene.Tutorial) {
			PopUpWindowManager.inst.Hide ();
		}
	}
}
