/*
 * On click, hides to_hide and shows to_show, then enables the to_active buttons and disables the
 * to_unactive ones.
 */
using UnityEngine;

public class ShowHideScript : MonoBehaviour {
	
	public SimpleButtonScript[] to_active = new SimpleButtonScript[1];
	public SimpleButtonScript[] to_unactive = new SimpleButtonScript[1];

	public GameObject[] to_hide = new GameObject[1];
	public GameObject[] to_show = new GameObject[1];

	void OnMouseDown () {
		foreach (var item in to_hide) {
			item.SetActive(false);
		}

		// Showing runs after hiding, so an object in both lists ends up visible.
		foreach (var item in to_show) {
			item.SetActive(true);
		}

		foreach (var item in to_active) {
			item.Active(true);
		}

		foreach (var item in to_unactive) {
			item.Active(false);
		}
	}
}
