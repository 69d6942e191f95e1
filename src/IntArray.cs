using System;
using UnityEngine;

/// <summary>
/// Int version of FloatArray. With 0..1000, setting 1200 stores 1000. The public array field is not
/// clamped.
/// </summary>
[Serializable]
public class IntArray {
	public int[] array;
	public int min, max;

	public IntArray (int min, int max, int length) {
		this.max = max;
		this.min = min;
		this.array = new int[length];
	}

	/// <summary>
	/// Clones the source array.
	/// </summary>
	public IntArray (int min, int max, int[] array)
	{
		this.max = max;
		this.min = min;
		this.array = array.Clone () as int[];
	}

	public int this[int index] {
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
