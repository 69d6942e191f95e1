/// <summary>
/// Named indices into Foreigner.data for the scenario events.
/// </summary>
public static class Countries
{
    public enum Data { International = Foreigner.data_Relations, Army = Foreigner.data_InfluenceForeign }
}
