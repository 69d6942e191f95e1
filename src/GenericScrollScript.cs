/*
 * Moves a handle vertically between the down and up anchors and keeps k_now as its position, 0 at
 * down and 1 at up. Dragging, or the wheel when can_mouse_scroll is set, updates it and asks
 * controller, as IScrollReceiver, to Repaint. SetK places it from code without a repaint.
 */
using UnityEngine;

public class GenericScrollScript : MonoBehaviour {

	public bool can_mouse_scroll;
	[Range(0.5f,4f)]
	public float ScrollSpeed = 1.5f;

	public Transform up;
	public Transform down;

	public float k_now;

	public MonoBehaviour controller;

	void OnMouseDrag()
	{
		float y = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		y = Utils.Clamp (y, down.transform.position.y, up.transform.position.y);
		transform.position = new Vector3(transform.position.x, y, transform.position.z);

		// With down at y 0 and up at y 4, a drag to y 1 gives k_now 0.25.
		k_now = (y-down.transform.position.y) / (up.transform.position.y-down.transform.position.y);

		((IScrollReceiver)controller).Repaint();
	}

	public void SetK(float k)
	{
		k_now = Utils.Clamp (k, 0f, 1f);
		transform.position = new Vector3(transform.position.x, Utils.Lerp (down.transform.position.y, up.transform.position.y, k_now), transform.position.z);
	}

	void Update() {
		if (can_mouse_scroll) {
			float wheel = Input.GetAxis("Mouse ScrollWheel") * ScrollSpeed;
			if (wheel != 0) {
				k_now = Utils.Clamp (k_now + wheel * Time.deltaTime * 10f, 0f, 1f);

				transform.position = new Vector3(transform.position.x, Utils.Lerp (down.transform.position.y, up.transform.position.y, k_now), transform.position.z);
				((IScrollReceiver)controller).Repaint();
			}
		}
	}
}
