/*
 * Forwards mouse down, enter and exit events to the controller, passing num so one controller can
 * tell buttons apart.
 */
using UnityEngine;

public class EventButton : MonoBehaviour
{
    public EventController controller;
    public int num;

    private void OnMouseDown()
    {
        controller.ButtonDown(num);
    }

    private void OnMouseEnter()
    {
        controller.ButtonEnter(num);
    }

    private void OnMouseExit()
    {
        controller.ButtonExit(num);
    }

}
