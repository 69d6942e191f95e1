/*
 * After a click, or a keyCode press when key_press is set, slides obj from pos_a_t to pos_b_t,
 * then shows to_show and deactivates itself.
 */
using UnityEngine;

public class SimpleAnimatedMove : MonoBehaviour {

	public bool key_press;
	public KeyCode keyCode = KeyCode.Return;
	public float speed = 1f;

	public GameObject to_show;
	public Transform obj;
	public Transform pos_a_t;
	public Transform pos_b_t;
	float t;
	bool is_moving;

	void Update() {
		if (key_press) {
			if (Input.GetKeyDown(keyCode)) {
				OnMouseDown();
			}
		}

		if (is_moving) {
			// MoveTowards stops exactly at 1, so the equality test below is met. At speed 1 the
			// trip takes one second.
			t = Mathf.MoveTowards(t, 1f, Time.deltaTime * speed);
			obj.position = Vector3.Lerp(pos_a_t.position, pos_b_t.position, t);
			if (t == 1) {
				is_moving = false;
				to_show.SetActive(true);
				gameObject.SetActive(false);
			}
		}
	}

	void OnMouseDown () {
		if (!is_moving) {
			is_moving = true;
			t = 0f;
		}
	}
}
