using System;
using UnityEngine;

[Serializable]
public class GameRules {
	/// <summary>
	/// Not allocated here; it stays null until assigned.
	/// </summary>
	public Law[] laws;
}
