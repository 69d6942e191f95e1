using System;
using UnityEngine;

[Serializable]
public class ElectionHistory {
	public int percent;
	public int party;
	public DateTime date;
}

/// <summary>
/// Serializable float array whose indexer clamps writes into [min, max]. Writing to array directly
/// skips the clamp.
/// </summary>
[Serializable]
public class FloatArray {
	public float[] array;
	public float min, max;

	public FloatArray (float min, float max, int length) {
		this.max = max;
		this.min = min;
		this.array = new float[length];
	}

	/// <summary>
	/// Clones the source, so later edits to the caller's array do not show here.
	/// </summary>
	public FloatArray (float min, float max, float[] array)
	{
		this.max = max;
		this.min = min;
		this.array = array.Clone () as float[];
	}

	public float this[int index] {
		get {
			return array[index];
		}

		set {
			if (value > max) {
				array [index] = max;
			} else if (value < min) {
				array [index] = min;
			} else {
				array [index] = value;
			}
		}
	}
}
