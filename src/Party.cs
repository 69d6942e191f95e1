/// <summary>
/// Order differs from SystemText's party names, where nationalist comes before socialist.
/// </summary>
public enum Party
{
    Alone, conservative , liberal, social_democratic, socialist, nationalist, communist,
    /// <summary>Scenario 5's names for existing slots, compared by order only (README).</summary>
    none = Alone, monarchist = conservative, humanist = liberal
}
