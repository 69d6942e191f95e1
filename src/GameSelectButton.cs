/*
 * Sends clicks, hover and drag on a selection button to its GameSelectController, keyed by num. On
 * hover it shows a popup for any num the controller maps to a line.
 */
using UnityEngine;

public class GameSelectButton : MonoBehaviour, IButton
{
	public GameSelectController controller;
	public int num;
	public bool has_show;

	void IButton.OnButtonDown()
	{
		OnMouseDown();
	}

	void IButton.OnButtonEnter()
	{
		GetComponent<SimpleButtonScript>().OnMouseEnter();
	}

	void IButton.OnButtonExit()
	{
		GetComponent<SimpleButtonScript>().OnMouseExit();
	}

	void IButton.OnButtonStay()
	{
	}

	void OnMouseDown()
	{
		controller.ButtonPress(num);
	}

	void OnMouseEnter()
	{
		if (controller.NumShowLine(num) >= 0)
		{
			has_show = true;
			PopUpWindowManager.inst.Show(controller.NumShowLine(num));
		}
	}

	void OnMouseExit()
	{
		// has_show is never cleared, so after one popup every later exit calls Hide.
		if (has_show)
		{
			PopUpWindowManager.inst.Hide();
		}
	}

	void OnMouseDrag()
	{
		// Only nums 13 and 14 repeat while dragging, so holding them keeps scrolling frame by
		// frame.
		if (num == 13 || num == 14)
		{
			controller.ButtonPress(num);
		}
	}
}
