using System;
using UnityEngine;

/// <summary>
/// Plain serializable counters; GameState holds six.
/// </summary>
[Serializable]
public class BalansInfo {
	public int economy, laws, modief, science, regions, foreign, ministries;
}
