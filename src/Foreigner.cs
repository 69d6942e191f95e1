using System;
using UnityEngine;

[Serializable]
public class Foreigner {
	/// <summary>
	/// Five values clamped to 0..1000, indexed by the constants below.
	/// </summary>
	public IntArray data = new IntArray (0, 1000, 5);
	public const int data_Zavisim = 0, data_Relations = 1, data_InfluenceForeign = 2, data_PlankaRelForeign = 3, data_PlankaInfForeign = 4;
}
