/// <summary>
/// Order differs from SystemText's party names, where nationalist comes before socialist.
/// </summary>
public enum Party
{
    Alone, conservative , liberal, social_democratic, socialist, nationalist, communist
}
