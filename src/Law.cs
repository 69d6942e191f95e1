using System;
using UnityEngine;

[Serializable]
public class Law {
	/// <summary>
	/// Seven slots each for party, factions, major and minor, matching GameState's seven parties
	/// and factions; six for classes.
	/// </summary>
	public int[] party = new int[7], classes = new int[6], factions = new int[7];
	public bool[] major = new bool[7];
	public bool[] minor = new bool[7];
}
