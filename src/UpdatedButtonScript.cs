/*
 * Hover highlight that works like SimpleButtonScript but has no child. Enter sets the on look and
 * exit sets the off look, by swapping the sprite when sprite_sp_on is set and by tinting
 * otherwise. While active is false, enter and exit are ignored. SetVariant also applies an indexed
 * look from the variant arrays.
 */
using UnityEngine;

public class UpdatedButtonScript : MonoBehaviour {

	public bool active = true;
	public bool on_disable;

	public Color text_on = new Color (0.75f, 0.75f, 0.75f, 1f);
	public Color text_off = Color.white;
	
	public Color sprite_on = new Color (0.75f, 0.75f, 0.75f, 1f);
	public Color sprite_off = Color.white;
	
	public TextMesh text;
	public SpriteRenderer spriteRenderer;
	public Sprite sprite_sp_on;
	public Sprite sprite_sp_off;

	public Sprite[] sprite_variants;
	public Color[] text_variants;
	public Color[] sprite_color_variants;

	

	/// <summary>
	/// SetVariant ignores active and is replaced by the next enter or exit. num must be a valid
	/// index into text_variants and into whichever sprite array is used.
	/// </summary>
	public void SetVariant(int num) {
		if (text) {
			text.color = text_variants[num];
		}
		if (spriteRenderer) {
			// Sprite variants are used when that array is non-empty. Otherwise the sprite is
			// tinted from sprite_color_variants.
			if (sprite_variants!=null && sprite_variants.Length!=0) {
				spriteRenderer.sprite = sprite_variants[num];
			} else {
				spriteRenderer.color = sprite_color_variants[num];
			}
		}
	}

	public void SetMode (bool a) {
		if (a) {
			OnMouseEnter();
		} else {
			OnMouseExit();
		}
	}
	
	/// <summary>
	/// Enabling resets the look to off. Disabling keeps the current look.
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
	/// When on_disable is set, the button returns to its off look as it is disabled.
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
			if (sprite_sp_on) {
				spriteRenderer.sprite = sprite_sp_off;
			} else {
				spriteRenderer.color = sprite_off;
			}
		}
	}
}
