using System;
using UnityEngine;

[Serializable]
public class Meeting
{
    public float power;
    /// <summary>
    /// One entry per law, the same count as the 34 in GameState.laws.
    /// </summary>
    public int[] demanded_laws = new int[34];
}
