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
    /// A region's life expectancy in tenths of a year (lifeData's 520..900): 52 years plus up to
    /// 38 more as the classes' prosperity (class_data 6..8, weighted by population) rises.
    /// </summary>
    public static float CalculateLifeExpectancy(Region r)
    {
        float sum = 0, people = 0;
        for (int cls = 0; cls < 3; cls++)
        {
            sum += (float)r.class_population[cls] * r.class_data[Region.class_dostniz + cls];
            people += r.class_population[cls];
        }
        return 520 + 380 * (people > 0 ? sum / people : 0) / 1000f;
    }

    /// <summary>
    /// The country's life expectancy in years: each region's lifeData[0], weighted by population.
    /// </summary>
    public static float GetAvrgLifeExpectancy(GameState a)
    {
        float sum = 0, people = 0;
        foreach (Region r in a.regions)
        {
            int population = r.class_population[0] + r.class_population[1] + r.class_population[2];
            sum += population * r.lifeData[0] / 10f;
            people += population;
        }
        return people > 0 ? sum / people : 0;
    }

    /// <summary>
    /// Businesses of one type (Region.econ_numberstate .. econ_numbersmall) over all regions.
    /// </summary>
    public static int GetNumberOfBusiness(int type, GameState a)
    {
        int sum = 0;
        foreach (Region r in a.regions)
            sum += r.economy_data[type];
        return sum;
    }

    /// <summary>
    /// The percentage of all businesses that are of this type.
    /// </summary>
    public static float GetPercentOfAllBusiness(GameState a, int type)
    {
        int all = 0;
        for (int i = Region.econ_numberstate; i <= Region.econ_numbersmall; i++)
            all += GetNumberOfBusiness(i, a);
        return all > 0 ? 100f * GetNumberOfBusiness(type, a) / all : 0;
    }

    /// <summary>
    /// The yearly change of foreign capital in percent: what investors bring into the regions
    /// (data_investors) less the capital that leaves them (econ_utakaet_kapital), averaged.
    /// </summary>
    public static float GetDeltaForeignCapital(GameState a)
    {
        float sum = 0;
        foreach (Region r in a.regions)
            sum += r.data[Region.data_investors] - r.economy_data[Region.econ_utakaet_kapital];
        return sum / a.regions.Length / 10f;
    }

    /// <summary>
    /// The three freedom scales, somethings[263], [264] and [265] (read as shares of 24, 34 and
    /// 44): each law in a scale's list adds its level less 2, so each ranges over twice its count.
    /// </summary>
    public static void FreedomChanges(GameState a)
    {
        for (int scale = 0; scale < 3; scale++)
        {
            int sum = 0;
            foreach (int law in FreedomLaws[scale])
                sum += a.laws[law] - 2;
            a.somethings[263 + scale] = sum;
        }
    }

    // The laws behind each scale, by the law numbers that LuaModManager names: personal (weapon,
    // justice, prisons, alcohol, smoke, drugs, militia, special services, religion, abortion,
    // language, gambling), political and economic.
    static readonly int[][] FreedomLaws =
    {
        new[] { 0, 6, 7, 8, 9, 10, 11, 12, 15, 16, 21, 22 },
        new[] { 0, 2, 5, 6, 7, 11, 12, 13, 15, 18, 19, 20, 21, 23, 24, 26, 31 },
        new[] { 1, 2, 3, 4, 5, 8, 9, 13, 14, 17, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33 },
    };
}
