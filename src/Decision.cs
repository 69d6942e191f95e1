using System;

/// <summary>
/// A decision the player can take; GameState keeps them, so it goes through BinaryFormatter with
/// the rest of the state.
/// </summary>
[Serializable]
public class Decision
{
}
