/*
 * Passes a click on this collider to LocalMusicController.ButtonDown along with the button's code.
 */
using UnityEngine;

public class MusicButton : MonoBehaviour
{
    public int num;
    public LocalMusicController controller;

    public void OnMouseDown() {
        controller.ButtonDown(num);
    }
}
