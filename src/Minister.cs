using System;
using UnityEngine;

[Serializable]
public class Minister {
	public enum Type { LENGTH = 14 }
	/// <summary>An index into value; slot 24 is read by no other rule.</summary>
	public enum ValueEnum { Spravedlivyi = 24 }
	/// <summary>Values of Relative.dep: 0 none, 2 dependent (screens test dep &gt; 1).</summary>
	public enum PeopleDependetE { RELS = 1, DEP = 2, REJECT = 3 }
	public int price, owner, nado, have_money, pecent,rabota;
	public int[] value = new int[25];
	/// <summary>
	/// Two values clamped to 0..1000 by IntArray.
	/// </summary>
	public IntArray data = new IntArray (0, 1000, 2);
	public int[] vrem_m = new int[3];
}
