/// <summary>
/// Named indices into GameState.laws and law levels for the scenario events. Law 19 decides who
/// holds power: below 2 the president, above 2 ministers[0], at 2 both (CountryController).
/// </summary>
public static class Laws
{
    public enum ID { Tourism = 19 }
    public enum Tourism { Strong = 2 }
}
