/// <summary>
/// Autosave interval options; each value is its position in the declaration.
/// </summary>
public enum AutoSaveType
{
	No,
	Week,
	Month,
	Year,
	/// <summary>
	/// HalfYear is 4, after Year's 3, so the values don't sort by period length.
	/// </summary>
	HalfYear
}
