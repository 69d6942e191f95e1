using System;
using UnityEngine;

[Serializable]
public class Region {
	public bool naz_men;
	public bool frauds;
	/// <summary>
	/// Indices 0..8 into class_data, which has nine slots.
	/// </summary>
	public const int class_rabniz = 0, class_rabmed = 1, class_rabhigh = 2, class_agrniz = 3, class_agrmed = 4, class_agrhigh = 5, class_dostniz = 6, class_dostmed = 7, class_dosthigh = 8;
	public const int econ_numberstate = 0, econ_numbermixed = 1, econ_numberprivate = 2, econ_numbercoop = 3, econ_numbersmall = 4, econ_quanstate = 5, econ_quanmixed = 6, econ_quanprivate = 7, econ_quancoop = 8, econ_quansmall = 9, econ_profitsumm = 10, econ_utakaet_kapital = 11;
	/// <summary>
	/// Three slots; the population methods index this and class_data with the same class_type, so
	/// only 0..2 fit there.
	/// </summary>
	public int[] class_population = new int[3];
	public IntArray class_data = new IntArray (0, 1000, 9);
	public int[] economy_data = new int[13];
	/// <summary>
	/// Clamped to 520..900.
	/// </summary>
	public IntArray lifeData = new IntArray (520, 900, 1);
	public IntArray data = new IntArray (0, 1000, 9);
	public int[] buildings = new int[3];
	public Support[] class_support = new Support[3];

	/// <summary>
	/// class_data[class_type] is read as a per-mille share of this population, and every added
	/// person counts toward it. Example: 100 people at 500, plus 20, gives 70/120, stored as 583.
	/// </summary>
	public void addWorkingPopulation (int class_type, int amount)
	{
		float things = class_population [class_type] * (class_data [class_type] / 1000f) + amount;
		class_population [class_type] += amount;
		class_data [class_type] = (int)((things / class_population [class_type]) * 1000f);
	}

	/// <summary>
	/// Every removed person comes out of the counted part. The population must stay above zero,
	/// since it is the divisor.
	/// </summary>
	public void subWorkingPopulation (int class_type, int amount)
	{
		float things = class_population [class_type] * (class_data [class_type] / 1000f) - amount;
		class_population [class_type] -= amount;
		class_data [class_type] = (int)((things / class_population [class_type]) * 1000f);
	}

	public const int data_governer = 0, data_criminal = 1, data_agrnazmen = 2, data_forsmallbusiness = 3, data_investors = 4, data_urbanization = 5, data_corruption = 6, data_vector = 7;
}
