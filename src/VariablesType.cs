/// <summary>
/// Named slots of GameState.somethings that Lua mods read and change. The agent count has a slot
/// of its own that no other rule uses.
/// </summary>
public enum VariablesType
{
    agent = 797
}
