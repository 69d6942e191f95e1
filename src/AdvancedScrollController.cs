/*
 * Shows number_of_objects list items through a smaller pool of GameObjects. Repaint turns
 * scrollScript.k_now into a fractional first-item index, stacks the pool downward from there and
 * has settingsScipt fill each object with its item. Awake computes max_bias, then Start sets k_now
 * to 1 and paints the list from its top. Repaints also arrive through InvokeRepaint or
 * IScrollReceiver.Repaint, and each is passed on to scrollReceiver when one is assigned.
 * OnMouseOver and OnMouseExit track the hovered button to send it enter, stay, exit and down
 * events.
 */
using System;
using UnityEngine;

public class AdvancedScrollController : MonoBehaviour, IScrollReceiver {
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
    public bool activate_additional_space;
    public UnityEngine.GameObject scrollReceiver;
	public Material text;
	public Material sprite;
	public GameObject[] objects;
	public int number_of_objects;
	public GenericScrollScript scrollScript;
	public float half_size;
	public float object_size;
	public float distance_beetwen_objects;
	public ObjectSettingsScipt settingsScipt;
    IButton entered;

	private float max_bias;

    public void InvokeRepaint() {
		Repaint();
	}

	private void Repaint() {
		// With P the pool size, this is 0 (top of the list) at k_now 1 and N - P + 1 + max_bias at
		// k_now 0. For example N 20, P 6, max_bias 0.5 and k_now 0.5 give 7.75, so item 7 heads
		// the pool.
		float num = ((float)this.number_of_objects - (float)this.objects.Length + 1f + this.max_bias) * (1f - this.scrollScript.k_now);
		int num2 = Mathf.FloorToInt(num);
		float x = base.transform.position.x;
		// num3 is one slot above the top edge and num4 is the flush-top spot. A fraction of 0 in
		// num lands on num4, and larger fractions slide the stack up toward num3.
		float num3 = base.transform.position.y + this.half_size + this.distance_beetwen_objects + this.object_size * 0.5f;
		float num4 = base.transform.position.y + this.half_size - this.object_size * 0.5f;
		float num5 = this.distance_beetwen_objects;
		int num6;

        // While item 0 is first, activate_additional_space lowers the flush spot by one gap.
        if (num2 == 0 && activate_additional_space)
        {
            num6 = 1;
        }
        else
        {
            num6 = 0;
        }

		Vector3 position = new Vector3(x, Mathf.Lerp(num3, num4 - num5 * (float)num6, 1f - (float)(num - Math.Truncate((double)num))), base.transform.position.z + 1f);
		this.objects[0].transform.position = position;
		this.settingsScipt.SetObject(num2, this.objects[0]);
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
		this.text.SetFloat("max_y", base.transform.position.y + this.half_size);
		this.text.SetFloat("min_y", base.transform.position.y - this.half_size);
		this.sprite.SetVector("miny_maxy", new Vector4(base.transform.position.y - this.half_size, base.transform.position.y + this.half_size, 0f, 0f));
        if (scrollReceiver)
            scrollReceiver.GetComponent<IScrollReceiver>().Repaint();
	}

	void IScrollReceiver.Repaint()
	{
		Repaint();
	}

	private void Start()
	{
		this.scrollScript.k_now = 1f;
		this.Repaint();
	}

	private void Awake()
	{
		// Example with half_size 5, pool 6, object_size 2, spacing 0.5 and no additional space: 10
		// - 5*2 - 4*0.5 = -2, so max_bias becomes 2 / 2.5 = 0.8 slots.
		this.max_bias = this.half_size * 2f - ((float)this.objects.Length - 1f) * this.object_size - ((float)this.objects.Length - (this.activate_additional_space ? 1f : 2f)) * this.distance_beetwen_objects;
		this.max_bias = -this.max_bias / (this.object_size + this.distance_beetwen_objects);


	}
}
