/*
 * Works like the fixed-size pooled list but adds a cutoff. Up to treshold items are laid out from
 * index 0 with the Scroller object hidden, and longer lists show Scroller and follow
 * scrollScript.k_now. RecalcParamsAndRepaint is the only place max_bias is set; it also resets the
 * scroll to 1 and paints. Hovered buttons get enter, stay, exit and down events.
 */
using System;
using UnityEngine;

public class AdvancedScrollControllerScrollActiveControl : MonoBehaviour, IScrollReceiver {
    void OnMouseExit()
    {
        if (entered != null)
        {
            entered.OnButtonExit();
        }
        entered = null;
    }

    void OnMouseOver()
    {
        // Layer mask 4 picks the collider under the cursor, and no hit ends the current hover.
        Collider2D mouse = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition), 4);

        if (!mouse)
        {
            if (entered != null)
            {
                entered.OnButtonExit();
                entered = null;
            }
            return;
        }

        IButton button = mouse.gameObject.GetComponent<IButton>();
        if (button != null)
        {
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                button.OnButtonDown();
            }
            // entered carries the previous frame's button, so a change sends exit then enter, and
            // a repeat sends stay.
            if (entered != button)
            {
                if (entered != null)
                    entered.OnButtonExit();
                entered = button;
                button.OnButtonEnter();
            }
            else
            {
                button.OnButtonStay();
            }
        }
    }
	public Material text;
	public Material sprite;
	public GameObject[] objects;
	public int number_of_objects;
	public GenericScrollScript scrollScript;
	public float half_size;
	public float object_size;
	public float distance_beetwen_objects;
	public ObjectSettingsScipt settingsScipt;
    public GameObject Scroller;
    public int treshold = 8;

	private float max_bias;
    IButton entered;

    public void RecalcParamsAndRepaint()
    {
        // Overflow of the pool beyond the viewport, in slots of object_size plus spacing, counting
        // P - 2 gaps.
        this.max_bias = this.half_size * 2f - ((float)this.objects.Length - 1f) * this.object_size - ((float)this.objects.Length - 2f) * this.distance_beetwen_objects;
        this.max_bias = -this.max_bias / (this.object_size + this.distance_beetwen_objects);
        this.scrollScript.SetK(1f);
        this.Repaint();
    }

    private void Repaint()
    {
        // The viewport edges go to the materials before layout in both modes.
        this.text.SetFloat("max_y", base.transform.position.y + this.half_size);
        this.text.SetFloat("min_y", base.transform.position.y - this.half_size);
        this.sprite.SetVector("miny_maxy", new Vector4(base.transform.position.y - this.half_size, base.transform.position.y + this.half_size, 0f, 0f));
        int num2;
        float num;
        Vector3 position;
        // With treshold 8, a list of 8 items does not scroll: item 0 heads the pool flush with the
        // top edge and Scroller is hidden.
        if (this.number_of_objects <= this.treshold)
        {
            Scroller.SetActive(false);

            num2 = 0;
            num = this.number_of_objects;

            position = new Vector3(base.transform.position.x, base.transform.position.y + this.half_size - this.object_size * 0.5f, base.transform.position.z + 1f);
        } else
        {
            Scroller.SetActive(true);

            // Fractional first index, running from 0 at k_now 1 to N - P + 1 + max_bias at k_now
            // 0. Its fraction slides the stack between one slot above the top and flush with it.
            num = ((float)this.number_of_objects - (float)this.objects.Length + 1f + this.max_bias) * (1f - this.scrollScript.k_now);
            num2 = Mathf.FloorToInt(num);

            position = new Vector3(base.transform.position.x, Mathf.Lerp(base.transform.position.y + this.half_size + this.distance_beetwen_objects + this.object_size * 0.5f, base.transform.position.y + this.half_size - this.object_size * 0.5f, 1f - (float)(num - Math.Truncate((double)num))), base.transform.position.z + 1f);
        }
        this.objects[0].transform.position = position;
        this.settingsScipt.SetObject(num2, this.objects[0]);
        // Each following object moves down one object plus one gap and is hidden once its index
        // reaches number_of_objects.
        for (int i = 1; i < this.objects.Length; i++)
        {
            if (num2 + i >= this.number_of_objects)
            {
                this.objects[i].SetActive(false);
            }
            else
            {
                this.objects[i].SetActive(true);
                position.y -= this.distance_beetwen_objects + this.object_size;
                this.objects[i].transform.position = position;
                this.settingsScipt.SetObject(num2 + i, this.objects[i]);
            }
        }
    }

    void IScrollReceiver.Repaint()
    {
        Repaint();
    }
}
