/*
 * Once at start, scales x by the camera aspect over 16:9, then removes this component.
 */
using UnityEngine;

public class SizeScript : MonoBehaviour {
	
	void Awake() {	
		transform.localScale = new Vector3(transform.localScale.x * (Camera.main.aspect / 1.7777778f), transform.localScale.y, 1f);
		Destroy(this);
	}
}
