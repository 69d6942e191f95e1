using System;
using UnityEngine;

/// <summary>
/// Serializable per-neighbor name and flags; GameState holds seven.
/// </summary>
[Serializable]
public class Neighbors {
	public string name;
	public bool torg;
	public bool deepTrade;
	public bool newEconomicUnion;
	public bool frienship;
}
