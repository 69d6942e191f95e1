/*
 * Hover highlight for a button: enter sets the text and sprite to their on state and exit sets
 * them to off. The sprite is swapped when sprite_sp_on is set and tinted otherwise. While active
 * is false, enter and exit do nothing, so the look freezes. When has_child is set and a sprite
 * renderer exists, child1 follows the same states.
 */
using UnityEngine;

public class SimpleButtonScript : MonoBehaviour {

	public bool active = true;
	public bool on_disable;
	
	public Color text_on = new Color (0.75f, 0.75f, 0.75f, 1f);
	public Color text_off = Color.white;

	public Color sprite_on = new Color (0.75f, 0.75f, 0.75f, 1f);
	public Color sprite_off = Color.white;

	public bool has_child;
	public SimpleButtonScript child1;
	public TextMesh text;
	public SpriteRenderer spriteRenderer;
	public Sprite sprite_sp_on;
	public Sprite sprite_sp_off;
	
	public void Display(bool a) {
		gameObject.SetActive(a);
	}

	public void SetMode (bool a) {
		if (a) {
			OnMouseEnter();
		} else {
			OnMouseExit();
		}
	}

	/// <summary>
	/// Enabling resets the look to off. Disabling keeps whatever look is current.
	/// </summary>
	public void Active (bool a) {
		if (a) {
			active = true;
			OnMouseExit();
		} else {
			active = false;
		}
	}

	/// <summary>
	/// When on_disable is set, the button returns to its off look as it is disabled, so it does not
	/// come back highlighted.
	/// </summary>
	void OnDisable()
	{
		if (!on_disable) return;
		if (text) {
			text.color = text_off;
		}
		if (spriteRenderer) {
			if (sprite_sp_on) {
				spriteRenderer.sprite = sprite_sp_off;
			} else {
				spriteRenderer.color = sprite_off;
			}
		}
	}

	public void OnMouseEnter () {
		if (!active) return;
		if (text) {
			text.color = text_on;
		}
		if (spriteRenderer) {
			if (has_child) child1.OnMouseEnter();
			if (sprite_sp_on) {
				spriteRenderer.sprite = sprite_sp_on;
			} else {
				spriteRenderer.color = sprite_on;
			}
		}
	}
	
	public void OnMouseExit () {
		if (!active) return;
		if (text) {
			text.color = text_off;
		}

		if (spriteRenderer) {
			if (has_child) child1.OnMouseExit();
			if (sprite_sp_on) {
				spriteRenderer.sprite = sprite_sp_off;
			} else {
				spriteRenderer.color = sprite_off;
			}
		}
	}
}
