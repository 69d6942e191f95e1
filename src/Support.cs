using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;

/// <summary>
/// Shares of 1000 points. Add and Remove change one entry, then Balance rescales the others to fill
/// what remains.
/// </summary>
[Serializable]
public class Support : ICloneable {
	/// <summary>
	/// Copies the values into a new array, so the clone shares no storage.
	/// </summary>
	object ICloneable.Clone ()
	{
		Support clone = new Support (support.Length);
		for (int i = 0; i < support.Length; i++) {
			clone.support [i] = support [i];
		}
		return clone;
	}

	int[] support;

	ReadOnlyCollection<int> Support_read;

	/// <summary>
	/// Returns the live array; writes through it bypass Balance.
	/// </summary>
	public int[] GetArrayPointer ()
	{
		return support;
	}

	/// <summary>
	/// Built once over the same array, so it shows later changes.
	/// </summary>
	public ReadOnlyCollection<int> support_read {
		get {
			if (Support_read != null) {
				return Support_read;
			} else {
				Support_read = Array.AsReadOnly<int> (support);
				return Support_read;
			}
		}
	}

	/// <summary>
	/// Negative values go to Remove. Reaching 1000 or more hands that entry everything and zeroes
	/// the rest.
	/// </summary>
	public void Add (int num, int value, int playerParty)
	{
		if (value < 0) {
			Remove (num, -value, playerParty);
		} else {
			support [num] += value;
			if (support [num] >= 1000) {
				SetMax (num);
			} else {
				Balance (num, playerParty);
			}
		}
	}

	public void Add (int num, int value)
	{
		if (value < 0) {
			Remove (num, -value);
		} else {
			support [num] += value;
			if (support [num] >= 1000) {
				SetMax (num);
			} else {
				Balance (num);
			}
		}
	}

	/// <summary>
	/// The same points of 1000, given as a float and rounded to the nearest whole point.
	/// </summary>
	public void Add (int num, float value)
	{
		Add (num, Mathf.RoundToInt (value));
	}

	public void Remove (int num, float value)
	{
		Remove (num, Mathf.RoundToInt (value));
	}

	public void SetMax (int num)
	{
		for (int i = 0; i < support.Length; i++) {
			if (num == i) {
				support [i] = 1000;
			} else {
				support [i] = 0;
			}
		}
	}

	public void Remove (int num, int value)
	{
		if (value < 0) {
			Add (num, -value);
		} else {
			support [num] -= value;
			// Clamped to 0..1000 before rebalancing.
			support [num] = Utils.Clamp (support [num], 0, 1000);
			Balance (num);
		}
	}

	public void Remove (int num, int value, int playerParty)
	{
		if (value < 0) {
			Add (num, -value, playerParty);
		} else {
			support [num] -= value;
			support [num] = Utils.Clamp (support [num], 0, 1000);
			Balance (num, playerParty);
		}
	}

	/// <summary>
	/// Rescales every entry except num and playerParty so they sum to 1000 - support[num] - support[playerParty];
	/// playerParty keeps its value.
	/// </summary>
	public void Balance (int num, int playerParty)
	{
        Debug.Log("САППОРТ ДО: "+support[playerParty].ToString());
		int totalPointsReal = 1000 - support [num] - (playerParty != num ? support [playerParty] : 0);
		int oldTotalPoints = 0;
		// Считаем суммарное количество поддержки у оставшихся партий
		for (int i = 0; i < support.Length; i++) {
			if (i == num)
				continue;

			if (i == playerParty)
				continue;

			oldTotalPoints += support [i];
		}
		// Если вся поддержка ушла одной партии, то остальные поровну получают по 1 пункту поддержки
		if (oldTotalPoints == 0) {
			for (int i = 0; i < support.Length; i++) {
				if (i == num)
					continue;

				if (i == playerParty)
					continue;
				
				support [i] = 1;
				oldTotalPoints += 1;
			}
		}
		float mnozByPoint = (float)totalPointsReal / (float)oldTotalPoints;
		int totalPointsReady = totalPointsReal;
		int partyWithMaxPoints = 0;
		int partyWithMinPoints = 0;
		// Делаем балансировку
		for (int i = 0; i < support.Length; i++) {
			if (i == num)
				continue;

			if (i == playerParty)
				continue;

			support [i] = Mathf.RoundToInt (support [i] * mnozByPoint);
			// After the loop this is the rounding remainder: the target minus what the rescaled
			// entries add up to.
			totalPointsReady -= support [i];
			// The max/min search starts at index 0, skips zero entries, and keeps the earlier
			// index on ties.
			if (support [i] != 0) {
				if (support [i] > support [partyWithMaxPoints]) {
					partyWithMaxPoints = i;
				}

				if (support [i] < support [partyWithMinPoints]) {
					partyWithMinPoints = i;
				}
			}
		}
            Debug.Log("САППОРТ ПОСЛЕ: " + support[playerParty].ToString());
		bool isZeroError = false;
		// Добавляем погрешность
		if (totalPointsReady < 0) {
			support [partyWithMaxPoints] += totalPointsReady;

			if (support [partyWithMaxPoints] < 0) {
				totalPointsReady = support [partyWithMaxPoints];
				support [partyWithMaxPoints] = 0;
				isZeroError = true;
			}
		} else {
			support [partyWithMinPoints] += totalPointsReady;

			if (support [partyWithMinPoints] > 1000) {
				totalPointsReady = support [partyWithMinPoints] - 1000;
				support [partyWithMinPoints] = 1000;
				isZeroError = true;
			}
		}


		// If that pushed an entry past 0 or 1000, it is pinned there. The leftover then goes to
		// the largest or smallest nonzero entry over the whole array, num included.
		if (isZeroError) {

			partyWithMaxPoints = 0;
			partyWithMinPoints = 0;

			for (int i = 0; i < support.Length; i++) {
				if (support [i] != 0) {
					if (support [i] > support [partyWithMaxPoints]) {
						partyWithMaxPoints = i;
					}

					if (support [i] < support [partyWithMinPoints]) {
						partyWithMinPoints = i;
					}
				}
			}

			if (totalPointsReady < 0) {
				support [partyWithMaxPoints] += totalPointsReady;
			} else {
				support [partyWithMinPoints] += totalPointsReady;
			}
		}
            Debug.Log("САППОРТ ЕРРОР: " + support[playerParty].ToString());
	}

	public void Balance (int num)
	{
		int totalPointsReal = 1000 - support [num];
		int oldTotalPoints = 0;
		// Считаем суммарное количество поддержки у оставшихся партий
		for (int i = 0; i < support.Length; i++) {
			if (i == num)
				continue;

			oldTotalPoints += support [i];
		}
		// Если вся поддержка ушла одной партии, то остальные поровну получают по 1 пункту поддержки
		if (oldTotalPoints == 0) {
			for (int i = 0; i < support.Length; i++) {
				if (i == num)
					continue;
				
				support [i] = 1;
				oldTotalPoints += 1;
			}
		}

		// Example with [200,400,200,200] and num=1 raised to 500: the target is 500, the others
		// hold 600, and the factor is 0.833. Each other entry becomes 167, the remainder is -1,
		// and index 0 ends at 166, for a total of 1000.
		float mnozByPoint = (float)totalPointsReal / (float)oldTotalPoints;
		int totalPointsReady = totalPointsReal;
		int partyWithMaxPoints = 0;
		int partyWithMinPoints = 0;
		// Делаем балансировку
		for (int i = 0; i < support.Length; i++) {
			if (i == num)
				continue;
			
			support [i] = Mathf.RoundToInt (support [i] * mnozByPoint);
			totalPointsReady -= support [i];
			if (support [i] != 0) {
				if (support [i] > support [partyWithMaxPoints]) {
					partyWithMaxPoints = i;
				}

				if (support [i] < support [partyWithMinPoints]) {
					partyWithMinPoints = i;
				}
			}
		}

		bool isZeroError = false;
		// Добавляем погрешность
		if (totalPointsReady < 0) {
			support [partyWithMaxPoints] += totalPointsReady;

			if (support [partyWithMaxPoints] < 0) {
				totalPointsReady = support [partyWithMaxPoints];
				support [partyWithMaxPoints] = 0;
				isZeroError = true;
			}
		} else {
			support [partyWithMinPoints] += totalPointsReady;

			if (support [partyWithMinPoints] > 1000) {
				totalPointsReady = support [partyWithMinPoints] - 1000;
				support [partyWithMinPoints] = 1000;
				isZeroError = true;
			}
		}


		if (isZeroError) {

			partyWithMaxPoints = 0;
			partyWithMinPoints = 0;

			for (int i = 0; i < support.Length; i++) {
				if (support [i] != 0) {
					if (support [i] > support [partyWithMaxPoints]) {
						partyWithMaxPoints = i;
					}

					if (support [i] < support [partyWithMinPoints]) {
						partyWithMinPoints = i;
					}
				}
			}

			if (totalPointsReady < 0) {
				support [partyWithMaxPoints] += totalPointsReady;
			} else {
				support [partyWithMinPoints] += totalPointsReady;
			}
		}
	}

	/// <summary>
	/// Entry 0 starts with all 1000 points.
	/// </summary>
	public Support (int number)
	{
		support = new int[number];
		support [0] = 1000;
	}

	/// <summary>
	/// Keeps the given array itself, not a copy.
	/// </summary>
	public Support (int[] support)
	{
		this.support = support;
	}

	public int this[int index] {
		get {
			return support [index];
		}
	}
}
