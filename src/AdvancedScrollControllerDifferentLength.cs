/*
 * Scrolls a list whose items have different heights, where each item is
 * types_length[objects_types[i]] tall and last_length caches the whole content height including
 * gaps. Repaint maps scrollScript.k_now to the offset of the first item's upper edge and skips
 * items above the viewport. It then places pooled objects down to the lower edge, hides the unused
 * ones and repaints scrollReceiver. ChangeObjectType swaps one item's height and adjusts k so the
 * content top stays put. OnMouseOver tracks the button under the cursor for enter, stay, exit and
 * down events.
 */
using UnityEngine;

public class AdvancedScrollControllerDifferentLength : MonoBehaviour, IScrollReceiver
{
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
        // OverlapPoint uses layer mask 4, and a miss ends any current hover. A new button gets
        // exit sent to the old one before its own enter, while the same button gets stay.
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
	public int[] objects_types;
	public float[] types_length;
	private float last_length;
	public GameObject scrollReceiver;
	public Material text;
	public Material sprite;
	public GameObject[] objects;
	public int number_of_objects;
	public GenericScrollScript scrollScript;
	public float half_size;
	public float distance_beetwen_objects;
	public ObjectSettingsScipt settingsScipt;
	IButton entered;
	private float max_bias;
	private void RecalcLength()
	{
		// N items have N - 1 gaps, so heights 2, 1 and 2 with spacing 0.5 total 6.
		float num = (float)(this.number_of_objects - 1) * this.distance_beetwen_objects;
		for (int i = 0; i < this.number_of_objects; i++)
		{
			num += this.types_length[this.objects_types[i]];
		}
		this.last_length = num;
	}

	public void Repaint()
	{
		// The total is rebuilt only while it is still 0, so type edits made outside
		// ChangeObjectType are not picked up.
		if (this.last_length == 0f)
		{
			this.RecalcLength();
		}
		// This is the upper-edge offset from the transform. At k_now 1 it is half_size, putting
		// the content top at the viewport top. At k_now 0 it is last_length - half_size, putting
		// the content bottom at the viewport bottom.
		float num = Mathf.Lerp(this.last_length - this.half_size, this.half_size, this.scrollScript.k_now);
		int num2 = 0;
		for (int i = 0; i < this.number_of_objects; i++)
		{
			if (num2 >= this.objects.Length || num < -this.half_size)
			{
				break;
			}
			if (num2 == 0)
			{
				// Items whose lower edge is still above the viewport top are skipped while num
				// walks past them, and the first one reaching in takes pool slot 0.
				if (num - this.types_length[this.objects_types[i]] <= this.half_size)
				{
					num2 = 1;
					this.objects[0].SetActive(true);
					this.objects[0].transform.position = new Vector3(base.transform.position.x, num + base.transform.position.y, 1f + base.transform.position.z);
					this.settingsScipt.SetObject(i, this.objects[0]);
				}
				num -= this.types_length[this.objects_types[i]] + this.distance_beetwen_objects;
			}
			else
			{
				this.objects[num2].SetActive(true);
				this.objects[num2].transform.position = new Vector3(base.transform.position.x, num + base.transform.position.y, 1f + base.transform.position.z);
				this.settingsScipt.SetObject(i, this.objects[num2]);
				num -= this.types_length[this.objects_types[i]] + this.distance_beetwen_objects;
				num2++;
			}
		}
		for (int j = num2; j < this.objects.Length; j++)
		{
			this.objects[j].SetActive(false);
		}
		this.text.SetFloat("max_y", base.transform.position.y + this.half_size);
		this.text.SetFloat("min_y", base.transform.position.y - this.half_size);
		this.sprite.SetVector("miny_maxy", new Vector4(base.transform.position.y - this.half_size, base.transform.position.y + this.half_size, 0f, 0f));
		this.scrollReceiver.GetComponent<IScrollReceiver>().Repaint();
	}

	public void ChangeObjectType(int obj, int type)
	{
		float num = this.last_length;
		float k_now = this.scrollScript.k_now;
		float num2 = this.half_size;
		this.last_length -= this.types_length[this.objects_types[obj]];
		this.last_length += this.types_length[type];
		// Solves for the k that keeps num, the first offset, unchanged. For example, half_size 5,
		// length 30 growing to 34 and k 0.5 give (-15 - 5 + 34) / 24 ≈ 0.583, and both settings
		// put num at 15. This relies on last_length already holding the total.
		this.scrollScript.SetK((num * (k_now - 1f) - 2f * k_now * num2 + this.last_length) / (this.last_length - 2f * num2));
		this.objects_types[obj] = type;
		this.Repaint();
	}

	void IScrollReceiver.Repaint()
	{
		Repaint();
	}
}
