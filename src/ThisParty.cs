using System;
using UnityEngine;

[Serializable]
public class ThisParty {
	public int evidence;
	public int money;
	public int admin;
	public int old_elections, old_elections_d;
	public bool smi_popularity;
	public int anti_actions;
	/// <summary>
	/// Four values clamped to 0..1000 by IntArray, indexed by the constants below.
	/// </summary>
	public IntArray data = new IntArray (0, 1000, 4);
	public const int data_Unity = 0, data_USARel = 1, data_RUSRel = 2, data_Falsh = 3;

	/// <summary>
	/// The properties go through the clamp: setting 1200 stores 1000.
	/// </summary>
	public int Unity {
		get {
			return data [data_Unity];
		}

		set {
			data [data_Unity] = value;
		}
	}

	public int UsaRelations {
		get {
			return data [data_USARel];
		}

		set {
			data [data_USARel] = value;
		}
	}

	public int RusRelations {
		get {
			return data [data_RUSRel];
		}

		set {
			data [data_RUSRel] = value;
		}
	}
}
