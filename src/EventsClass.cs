using System;
using UnityEngine;

[Serializable]
public class EventsClass {
	public bool done;
	public int cooldown;
	/// <summary>
	/// -1 until a result is set.
	/// </summary>
	public int result = -1;
	public int[] variables = new int[3];
	/// <summary>
	/// -1 means the image comes from the event's own number. 0 or more shares that image index, as
	/// in EventImageManager.GetImage.
	/// </summary>
	public int photo=-1; 
}
