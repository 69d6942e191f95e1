/*
 * One row of the music list. A click passes its slot number to TrackDown, and Playing switches a
 * scrolling marquee on or off. While playing, the first text moves right at 0.1 local units per
 * second and the second copy trails one text length behind, so the name wraps between
 * controller.left and controller.right.
 */
using UnityEngine;

public class TrackScript : MonoBehaviour
{
    public int num;
    private float length;
    public LocalMusicController controller;
    public TextMesh first;
    public TextMesh second;
    public Transform first_t;
    public Transform second_t;
    private void OnMouseDown() {
        controller.TrackDown(num);
    }

    public bool now_playing = false;

    public void Playing(bool a) {
        now_playing = a;
        if (!a) {
            // When not playing, the copy is cleared and the name sits still at the left edge.
            second.text = "";
            first_t.localPosition = new Vector3(controller.left, first_t.localPosition.y, first_t.localPosition.z);
            return;
        }
        // World width divided by the lossy x scale gives roughly the local width, plus a 0.1 gap
        // before the copy.
        length = first_t.GetComponent<MeshRenderer>().bounds.size.x / first_t.transform.lossyScale.x + 0.1f;
        first_t.localPosition = new Vector3(controller.left, first_t.localPosition.y, first_t.localPosition.z);
        second_t.localPosition = new Vector3(controller.left - length, first_t.localPosition.y, first_t.localPosition.z);
    }

    private void Update() {
        if (now_playing) {
            float next_pos = first_t.localPosition.x + Time.deltaTime * 0.1f;
            // A name longer than the span is followed closely by its copy; a shorter name's copy
            // enters from the left by the overflow, e.g. left 0, right 2, length 1.5, next_pos 1
            // puts it at -1.
            if(length > controller.right - controller.left) {
                second_t.localPosition = new Vector3(next_pos - length, first_t.localPosition.y, first_t.localPosition.z);
            }
            else if(next_pos + length > controller.right) {
                second_t.localPosition = new Vector3(controller.left - (controller.right - next_pos), first_t.localPosition.y, first_t.localPosition.z);
            }
            // When the first text reaches the right edge, it jumps to the copy's position and the
            // copy resets one length left of the edge, so the two swap roles.
            if (next_pos >= controller.right) {
                next_pos = second_t.localPosition.x;
                second_t.localPosition = new Vector3(controller.left - length, first_t.localPosition.y, first_t.localPosition.z);
            }
            first_t.localPosition = new Vector3(next_pos, first_t.localPosition.y, first_t.localPosition.z);
        }
    }
}
