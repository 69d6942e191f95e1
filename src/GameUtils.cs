/// <summary>
/// The game's shared rules. Support is kept per region and class in shares of 1000 points.
/// </summary>
public static class GameUtils
{
    /// <summary>
    /// The party's support in one class, averaged over the regions by that class's population.
    /// </summary>
    public static float CalculateBotAvSupport(GameState a, int party, int cls)
    {
        float sum = 0, people = 0;
        foreach (Region r in a.regions)
        {
            sum += (float)r.class_population[cls] * r.class_support[cls].support_read[party];
            people += r.class_population[cls];
        }
        return people > 0 ? sum / people : 0;
    }

    /// <summary>
    /// The party's support over all classes and regions, weighted by population.
    /// </summary>
    public static float CalculateSummSupport(GameState a, int party)
    {
        float sum = 0, people = 0;
        foreach (Region r in a.regions)
        {
            for (int cls = 0; cls < r.class_support.Length; cls++)
            {
                sum += (float)r.class_population[cls] * r.class_support[cls].support_read[party];
                people += r.class_population[cls];
            }
        }
        return people > 0 ? sum / people : 0;
    }

    /// <summary>
    /// Records the ending (somethings[285] its kind, somethings[100] its number) and flags it with
    /// somethings[286] = 10; TimeManager then opens the ending scene.
    /// </summary>
    public static void ToEnding(GameState a, int type, int num)
    {
        a.somethings[285] = type;
        a.somethings[100] = num;
        a.somethings[286] = 10;
    }

    /// <summary>
    /// Draws one of the options (an index into weights) from a roll: the first option whose
    /// weight reaches the roll. A heavier option covers more rolls; roll 0 lands on option 0,
    /// which is never filled, so the caller draws again.
    /// </summary>
    public static int CharacterDecide(GameState a, int[] weights, int roll)
    {
        int i = 0;
        while (weights[i] < roll)
        {
            i++;
        }
        return i;
    }
}
