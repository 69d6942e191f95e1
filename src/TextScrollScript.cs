/*
 * Scroll bar thumb for the MessageManager text. Dragging or the mouse wheel sets k_now, from 0 at
 * the down marker to 1 at the up marker, and passes it to MessageManager.inst.SetK; SetK here only
 * moves the thumb.
 */
using UnityEngine;

public class TextScrollScript : MonoBehaviour
{

    [Range(0.5f, 4f)]
    public float ScrollSpeed = 1.5f;
    public GameObject up;
    public GameObject down;
    public float k_now;

    void OnMouseDrag()
    {
        float y = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

        y = Utils.Clamp(y, down.transform.position.y, up.transform.position.y);

        transform.position = new Vector3(transform.position.x, y, transform.position.z);

        k_now = (y - down.transform.position.y) / (up.transform.position.y - down.transform.position.y);

        MessageManager.inst.SetK(k_now);
    }

    public void SetK(float k)
    {
        k_now = k;
        transform.position = new Vector3(transform.position.x, Utils.Lerp(down.transform.position.y, up.transform.position.y, k), transform.position.z);
    }

    void Update()
    {
        float scroll = Input.GetAxis("Mouse ScrollWheel") * ScrollSpeed;
        if (scroll != 0f)
        {
            // Wheel input is scaled by deltaTime and 30, then held to 0..1. For example, axis 0.1
            // at speed 1.5 with deltaTime 0.02 adds 0.09.
            k_now = Utils.Clamp(k_now + (scroll * Time.deltaTime) * 30f, 0f, 1f);
            transform.position = new Vector3(transform.position.x, Utils.Lerp(down.transform.position.y, up.transform.position.y, k_now), transform.position.z);
            MessageManager.inst.SetK(k_now);
        }
    }
}
