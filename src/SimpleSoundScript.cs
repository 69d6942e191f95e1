/*
 * Switches NoiseController to 0 on hover enter and to 1 on exit, unless is_active is cleared.
 */
using UnityEngine;

public class SimpleSoundScript : MonoBehaviour {

	public bool is_active = true;

	void OnMouseEnter () {
		if (is_active) NoiseController.inst.Switch(0);
	}

	void OnMouseExit () {
		if (is_active) NoiseController.inst.Switch(1);
	}
	
}
