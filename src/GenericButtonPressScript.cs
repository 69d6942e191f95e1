/*
 * Forwards pointer events from Unity mouse callbacks or the IButton interface to controller, cast
 * as IButtonPressReceiver, tagged with num so one controller can serve many buttons. IButton enter
 * and exit also drive a SimpleButtonScript highlight or, if there is none, an UpdatedButtonScript
 * highlight on this object.
 */
using UnityEngine;

public class GenericButtonPressScript : MonoBehaviour, IButton {

	public MonoBehaviour controller;
	public int num;

	void IButton.OnButtonDown() { OnMouseDown(); }
	void IButton.OnButtonEnter() { 
		OnMouseEnter();
		if (GetComponent<SimpleButtonScript>()) {
			GetComponent<SimpleButtonScript>().OnMouseEnter();
		} else if (GetComponent<UpdatedButtonScript>()) {
			GetComponent<UpdatedButtonScript>().OnMouseEnter();
		} 
	}
	void IButton.OnButtonExit() { 
		OnMouseExit();
		if (GetComponent<SimpleButtonScript>()) {
			GetComponent<SimpleButtonScript>().OnMouseExit();
		} else if (GetComponent<UpdatedButtonScript>()) {
			GetComponent<UpdatedButtonScript>().OnMouseExit();
		} 
	}
	void IButton.OnButtonStay() { OnMouseOver(); }

	/// <summary>
	/// controller must implement IButtonPressReceiver, or each cast here throws an
	/// InvalidCastException.
	/// </summary>
	void OnMouseDown() { ((IButtonPressReceiver)controller).OnButtonDown(num); }
	void OnMouseEnter() { ((IButtonPressReceiver)controller).OnButtonEnter(num); }
	void OnMouseExit() { ((IButtonPressReceiver)controller).OnButtonExit(num); }
	void OnMouseOver() { ((IButtonPressReceiver)controller).OnButtonStay(num); }
}
