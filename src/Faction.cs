using System;
using UnityEngine;

[Serializable]
public class Faction {
    public int ally;
	/// <summary>
	/// Five slots clamped to 0..1000; index 0 has no named constant. rel has seven slots, the same
	/// count as GameState.parties.
	/// </summary>
	public IntArray data = new IntArray (0, 1000, 5);
	public IntArray rel = new IntArray (0, 1000, 7);
	/// <summary>data[0], the slot with no named constant.</summary>
	public enum StatsEnum { Obstructionism = 0 }
	public const int data_Influence = 1, data_pol1 = 2, data_pol2 = 3, data_CountryInf = 4;
}
