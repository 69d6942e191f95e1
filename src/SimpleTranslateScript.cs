/*
 * On Awake, sets each mesh's text from the system or GUI language table using the matching
 * gui_numbers entry, with {0} becoming a line break.
 */
using UnityEngine;

public class SimpleTranslateScript : MonoBehaviour {

	public bool is_system_text;
	public TextMesh[] meshes;
	public int[] gui_numbers;

	void Awake() {
		for (int i = 0; i < meshes.Length; i++) {
			if (is_system_text) {
				meshes[i].text = string.Format(LanguageManager.inst[GameText.System, gui_numbers[i]],"\n");
			} else {
				meshes[i].text = string.Format(LanguageManager.inst[GameText.GUI, gui_numbers[i]],"\n");
			}
		}
	}
}
