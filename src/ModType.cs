/// <summary>
/// Kinds of mod: pure, Lua, combined, or an error state.
/// </summary>
public enum ModType
{
	Pure,
	Lua,
	Combined,
	Error
}
