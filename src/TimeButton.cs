/*
 * A time-panel button: a click passes num to TimeManager.ButtonDown, and hovering shows the on
 * sprite. Codes of 300 and above, except 306, also open and close a tooltip through the manager.
 */
using UnityEngine;

public class TimeButton : MonoBehaviour
{
    SpriteRenderer spriteRenderer;
    public int num;
    public Sprite on;
    public Sprite off;
    public TimeManager manager;

    private void Awake()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    public void OnMouseDown() {
        manager.ButtonDown(num);
    }

    private void OnMouseEnter() {
        if (num >= 300 && num != 306) {
            manager.ButtonEnter(num);
        }
        spriteRenderer.sprite = on;
    }

    private void OnMouseExit() {
        if (num >= 300 && num != 306) {
            manager.ButtonExit();
        }
        // The sprite goes back to off unless num is the current speed, so the active speed button
        // stays lit after the cursor leaves.
        if(manager.speed != num) {
            spriteRenderer.sprite = off;
        }
    }
}
