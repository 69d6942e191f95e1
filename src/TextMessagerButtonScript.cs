/*
 * Clicking this object's collider advances the message window through MessageManager.ButtonPress.
 */
using UnityEngine;

public class TextMessagerButtonScript : MonoBehaviour
{
    void OnMouseDown()
    {
        MessageManager.inst.ButtonPress();
    }
}
