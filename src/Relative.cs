using System;
using UnityEngine;

/// <summary>
/// Serializable record per relative; GameState holds three.
/// </summary>
[Serializable]
public class Relative {
	public int name;
	public int loyal;
	public int years;
	public int dn_m;
	public int dn_d;
	public int mar;
	public int edu;
	public bool dr;
	public int dep;
	public bool est;
	public int pred;
}
