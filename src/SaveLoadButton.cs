/*
 * Opens the save/load window on click. A load-only button does nothing while no saves exist, and
 * Awake then turns off its hover highlight and sound.
 */
using UnityEngine;

public class SaveLoadButton : MonoBehaviour
{
	public bool only_load;
	public int last_window;
	void Awake()
	{
		if (only_load && SaveLoadManager.inst.saves.Count == 0) 
		{
			if (GetComponent<SimpleButtonScript>()) {
				GetComponent<SimpleButtonScript>().active = false;
			}
			if (GetComponent<SimpleSoundScript>()) {
				GetComponent<SimpleSoundScript>().is_active = false;
			}
		}
	}

	void OnMouseDown ()
	{
		if (!only_load || SaveLoadManager.inst.saves.Count > 0) {
			SaveLoadManager.inst.OpenSaveLoad(last_window, only_load);
		}
	}
}
