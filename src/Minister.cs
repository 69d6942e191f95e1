using System;
using UnityEngine;

[Serializable]
public class Minister {
	public int price, owner, nado, have_money, pecent,rabota;
	public int[] value = new int[25];
	/// <summary>
	/// Two values clamped to 0..1000 by IntArray.
	/// </summary>
	public IntArray data = new IntArray (0, 1000, 2);
	public int[] vrem_m = new int[3];
}
