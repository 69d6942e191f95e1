using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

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

    /// <summary>
    /// Each freedom scale in percent of its range (number[s]) and the gui_text index of its rating
    /// (name[s]): six ratings per scale from 954, in steps of 35 points from -65 (the bounds that
    /// CountryController's conditions name: 956 and 962 at -30, 957 and 963 at 5, 964 at 40).
    /// </summary>
    public static void GetFreedomNames(GameState a, int[] name, int[] number)
    {
        for (int s = 0; s < 3; s++)
        {
            number[s] = a.somethings[263 + s] * 100 / (FreedomLaws[s].Length * 2);
            name[s] = 954 + 6 * s + Math.Min((number[s] + 100) / 35, 5);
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
    /// <summary>Fills our_popularity with the player's party's average support in each class.</summary>
    public static void CalculateAvSupport(GameState a)
    {
        for (int cls = 0; cls < a.our_popularity.Length; cls++)
            a.our_popularity[cls] = Mathf.RoundToInt(CalculateBotAvSupport(a, (int)a.party, cls));
    }

    /// <summary>Fills supports[cls] with every party's support in that class, averaged over the regions by population.</summary>
    public static void CalcuclateAvgSupportForAllParties(GameState a, Support[] supports)
    {
        for (int cls = 0; cls < supports.Length; cls++)
        {
            int[] shares = new int[a.parties.Length];
            for (int p = 0; p < shares.Length; p++)
                shares[p] = Mathf.RoundToInt(CalculateBotAvSupport(a, p, cls));
            supports[cls] = new Support(shares);
        }
    }

    /// <summary>Fills agr[cls] with the class's aggression (class_data[3 + cls]) averaged by population, in percent.</summary>
    public static void CalculateAvAgr(GameState a, int[] agr)
    {
        float[] f = new float[agr.Length];
        CalculateAvAgrFloat(a, f);
        for (int cls = 0; cls < agr.Length; cls++)
            agr[cls] = (int)Math.Round(f[cls] * 1000) / 10;
    }

    /// <summary>The same as a share (0..1), the weight by which LawsVotingMessageManager blends a class's wishes.</summary>
    public static void CalculateAvAgrFloat(GameState a, float[] agr)
    {
        for (int cls = 0; cls < agr.Length; cls++)
        {
            float sum = 0, people = 0;
            foreach (Region r in a.regions)
            {
                sum += (float)r.class_population[cls] * r.class_data[3 + cls];
                people += r.class_population[cls];
            }
            agr[cls] = people > 0 ? sum / people / 1000f : 0;
        }
    }

    /// <summary>Changes the party's support in one class of the region by delta points of 1000.</summary>
    public static void ChangePopularity(int party, Region r, int cls, int delta)
    {
        r.class_support[cls].Add(party, delta);
    }

    /// <summary>The party's support in one class of the region, in percent.</summary>
    public static float GetPercentOfPartyRegion(Region r, int party, int cls)
    {
        return r.class_support[cls].support_read[party] / 10f;
    }

    /// <summary>The party with the most supporters in the region (the lowest index on a tie).</summary>
    public static int GetMostPopularParty(GameState a, int region)
    {
        int best = 0;
        for (int p = 1; p < a.parties.Length; p++)
            if (GetNumberOfVoters(a, p, -1, region) > GetNumberOfVoters(a, best, -1, region))
                best = p;
        return best;
    }

    /// <summary>People of the class (-1: all classes) in the region (-1: all regions) who support the party.</summary>
    public static int GetNumberOfVoters(GameState a, int party, int cls, int region)
    {
        long sum = 0;
        for (int i = 0; i < a.regions.Length; i++)
            for (int c = 0; c < 3; c++)
                if ((region < 0 || region == i) && (cls < 0 || cls == c))
                    sum += (long)a.regions[i].class_population[c] * a.regions[i].class_support[c].support_read[party] / 1000;
        return (int)sum;
    }

    public static int GetNumberOfPopulation(GameState a)
    {
        return a.regions.Sum(r => r.class_population.Sum());
    }

    /// <summary>The party's members: one per thousand of its voters in the class (or in all classes).</summary>
    public static float GetPartyNumbers(int party, int cls, GameState a)
    {
        return GetNumberOfVoters(a, party, cls, -1) / 1000f;
    }

    public static float GetPartyNumbers(int party, GameState a)
    {
        return GetPartyNumbers(party, -1, a);
    }

    /// <summary>The working part of the class in the region: class_data[cls] is its per-mille share (Region.addWorkingPopulation).</summary>
    public static int GetManpowerInNumbers(int cls, int region, GameState a)
    {
        Region r = a.regions[region];
        return (int)((long)r.class_population[cls] * r.class_data[cls] / 1000);
    }

    /// <summary>Share in percent of the region's businesses (economy_data 0..4) that are of this type.</summary>
    public static float GetPercentOfRegionBusiness(Region r, int type)
    {
        float all = 0;
        for (int t = 0; t < 5; t++) all += r.economy_data[t];
        return all > 0 ? r.economy_data[type] * 100f / all : 0;
    }

    /// <summary>The region's income from one type of business: their number times their output (economy_data t and t + 5).</summary>
    static float Income(Region r, int type)
    {
        return (float)r.economy_data[type] * r.economy_data[type + 5];
    }

    /// <summary>Share in percent of the region's income made by this type.</summary>
    public static float GetPercentOfRegionIncome(Region r, int type, GameState a)
    {
        float all = 0;
        for (int t = 0; t < 5; t++) all += Income(r, t);
        return all > 0 ? Income(r, type) * 100f / all : 0;
    }

    public static float GetPercentOfAllIncome(int type, GameState a)
    {
        float all = 0, part = 0;
        foreach (Region r in a.regions)
            for (int t = 0; t < 5; t++)
            {
                all += Income(r, t);
                if (t == type) part += Income(r, t);
            }
        return all > 0 ? part * 100f / all : 0;
    }

    /// <summary>The country's income from all businesses, and that income per person.</summary>
    public static (double, double) GetVVP(GameState a)
    {
        double all = 0;
        foreach (Region r in a.regions)
            for (int t = 0; t < 5; t++) all += (double)r.economy_data[t] * r.economy_data[t + 5];
        int people = GetNumberOfPopulation(a);
        return (all, people > 0 ? all / people : 0);
    }

    /// <summary>How much further the new laws are from what the faction wants than the old ones (negative: closer).</summary>
    public static int CalcFactionDelta(int[] newLaws, int[] laws, int faction, GameRules rules)
    {
        int delta = 0;
        for (int l = 0; l < laws.Length; l++)
        {
            int want = rules.laws[l].factions[faction];
            delta += Math.Abs(newLaws[l] - want) - Math.Abs(laws[l] - want);
        }
        return delta;
    }

    /// <summary>The same for a class, weighted by its aggression there (classData, 0..1000): angry people feel laws more.</summary>
    public static int CalcPeopleDelta(int[] newLaws, int[] laws, int cls, int classData, GameRules rules)
    {
        int delta = 0;
        for (int l = 0; l < laws.Length; l++)
        {
            int want = rules.laws[l].classes[cls];
            delta += Math.Abs(newLaws[l] - want) - Math.Abs(laws[l] - want);
        }
        return delta * (1000 + classData) / 1000;
    }

    /// <summary>
    /// A party votes for a bill that brings the laws nearer to its wishes (major laws count 3, minor 2,
    /// others 1), plus the pressure on it, as far as its unity (0..1000) lets pressure hold it; each
    /// changed law costs it a point per 50% of the classes' average aggression (a share, 0..1).
    /// </summary>
    public static bool CalculateVote(int[] laws, int[] newLaws, Party party, int pressure, float[] aggression, int unity, GameRules rules)
    {
        int p = (int)party;
        float score = 0;
        float agr = aggression.Average();
        for (int l = 0; l < laws.Length; l++)
        {
            if (newLaws[l] == laws[l]) continue;
            int want = rules.laws[l].party[p];
            int weight = rules.laws[l].major[p] ? 3 : rules.laws[l].minor[p] ? 2 : 1;
            score += (Math.Abs(laws[l] - want) - Math.Abs(newLaws[l] - want)) * weight - agr * 2f;
        }
        return score + pressure * unity / 1000f > 0;
    }

    /// <summary>
    /// A bot's bill: moves the laws the party cares most about (major, then minor, at most three) to
    /// its wish, sets no pressure (cores) and returns the share of seats it expects minus the share
    /// needed (two thirds for laws 17, 18, 19, 31, 33); above zero it is worth proposing.
    /// </summary>
    public static float HeuristicAlgo(int party, int[] laws, int[] proposal, GameState a, GameRules rules, int[] cores)
    {
        laws.CopyTo(proposal, 0);
        Array.Clear(cores, 0, cores.Length);
        int changes = 0;
        for (int pass = 0; pass < 2; pass++)
            for (int l = 0; l < laws.Length && changes < 3; l++)
                if ((pass == 0 ? rules.laws[l].major[party] : rules.laws[l].minor[party]) && proposal[l] != rules.laws[l].party[party])
                {
                    proposal[l] = rules.laws[l].party[party];
                    changes++;
                }
        if (changes == 0) return 0f;
        float[] agr = new float[3];
        CalculateAvAgrFloat(a, agr);
        int yes = 0;
        for (int p = 0; p < a.deputies.Length; p++)
            if (p == party || AreBotsinCoalition(a, p, party) || CalculateVote(laws, proposal, (Party)p, cores[p], agr, a.parties[p].data[0], rules))
                yes += a.deputies[p];
        bool big = new[] { 17, 18, 19, 31, 33 }.Any(l => proposal[l] != laws[l]);
        return (float)yes / Math.Max(1, a.deputies.Sum()) - (big ? 0.66f : 0.5f);
    }

    /// <summary>
    /// After a vote: a passed bill becomes law, each region's class aggression moves by the class's
    /// delta, and factions judge every party that voted yes by theirs. Pressure that failed to pass
    /// a bill costs the pressed parties unity.
    /// </summary>
    public static void HandleReform(int[] newLaws, int[] pressure, GameRules rules, GameState a, bool[] vote, bool isLaw)
    {
        if (!isLaw)
        {
            for (int p = 0; p < pressure.Length; p++)
                a.parties[p].data[0] -= pressure[p];
            return;
        }
        foreach (Region r in a.regions)
            for (int cls = 0; cls < 3; cls++)
                r.class_data[3 + cls] += CalcPeopleDelta(newLaws, a.laws, cls, r.class_data[3 + cls], rules);
        for (int f = 0; f < a.factions.Length; f++)
        {
            int delta = CalcFactionDelta(newLaws, a.laws, f, rules);
            for (int p = 0; p < vote.Length; p++)
                if (vote[p]) a.factions[f].rel[p] -= delta * 10;
        }
        newLaws.CopyTo(a.laws, 0);
    }

    /// <summary>True when the two different parties are members of one active coalition.</summary>
    public static bool AreBotsinCoalition(GameState a, int p1, int p2)
    {
        return p1 != p2 && a.coalitions.Any(c => c.active && (c.member1 == p1 && c.member2 == p2 || c.member1 == p2 && c.member2 == p1));
    }

    /// <summary>A protest after a reform: ten points for each percent by which a class's aggression rose, where it is now at least 50%.</summary>
    public static void IsMeeting(int[] before, int[] after, out int meeting)
    {
        meeting = 0;
        for (int cls = 0; cls < after.Length; cls++)
            if (after[cls] >= 50 && after[cls] > before[cls])
                meeting += (after[cls] - before[cls]) * 10;
    }

    /// <summary>A protest the player calls: as strong as the classes' aggression added up.</summary>
    public static void CreateMeeting(int[] agr, out int meeting)
    {
        meeting = agr.Sum();
    }

    /// <summary>The first law (major ones first) whose level differs from what the party wants; -1 if none.</summary>
    public static int LawNo(GameState a, GameRules rules, int party)
    {
        for (int pass = 0; pass < 2; pass++)
            for (int l = 0; l < a.laws.Length; l++)
                if ((pass == 1 || rules.laws[l].major[party]) && a.laws[l] != rules.laws[l].party[party])
                    return l;
        return -1;
    }

    /// <summary>The first law whose level differs from what the faction wants; -1 if none.</summary>
    public static int LawFactionNo(GameState a, GameRules rules, int faction)
    {
        for (int l = 0; l < a.laws.Length; l++)
            if (a.laws[l] != rules.laws[l].factions[faction])
                return l;
        return -1;
    }

    /// <summary>
    /// Parliament's deputies are shared out by support: each party's share of all voters, with the
    /// player's share times playerFactor, by largest remainder (as many seats as now, or 100).
    /// A presidential vote also gives the presidency to the winner; a recorded one adds it to history
    /// and each party's share of the vote, in percent, to its graph.
    /// </summary>
    public static void Elections(GameState a, float playerFactor, bool presidential, bool record)
    {
        int n = a.deputies.Length, seats = a.deputies.Sum() > 0 ? a.deputies.Sum() : 100;
        float[] share = new float[n];
        for (int p = 0; p < n; p++)
            share[p] = GetNumberOfVoters(a, p, -1, -1) * (p == (int)a.party ? playerFactor : 1f);
        float all = Math.Max(1f, share.Sum());
        for (int p = 0; p < n; p++)
            a.deputies[p] = (int)(share[p] / all * seats);
        foreach (int p in Enumerable.Range(0, n).OrderByDescending(p => share[p] / all * seats - a.deputies[p]).Take(seats - a.deputies.Sum()))
            a.deputies[p]++;
        int winner = Array.IndexOf(share, share.Max());
        if (presidential) a.prez_num = winner;
        if (!record) return;
        a.elections.Add(new ElectionHistory { party = winner, percent = Mathf.RoundToInt(share[winner] / all * 100), date = a.date });
        List<float>[] graphs = { a.graph_party0_elections, a.graph_party1_elections, a.graph_party2_elections, a.graph_party3_elections, a.graph_party4_elections, a.graph_party5_elections, a.graph_party6_elections };
        for (int p = 0; p < n; p++)
            graphs[p].Add(Mathf.RoundToInt(share[p] / all * 100));
    }

    /// <summary>
    /// Parliament elects the president: every party's deputies (those already counted stay) vote
    /// for their own candidate; returns the party with the most votes, never the excluded one.
    /// </summary>
    public static int PresidentialElectionsByParliament(GameState a, ref int[] deputies, int excluded)
    {
        for (int p = 0; p < deputies.Length; p++)
            if (deputies[p] == 0) deputies[p] = a.deputies[p];
        int best = -1;
        for (int p = 0; p < deputies.Length; p++)
            if (p != excluded && (best < 0 || deputies[p] > deputies[best])) best = p;
        return best;
    }

    /// <summary>The player's debate opponent: the other party with the most voters.</summary>
    public static int FindDebateEnemy(GameState a)
    {
        int best = -1;
        for (int p = 0; p < a.parties.Length; p++)
            if (p != (int)a.party && (best < 0 || GetNumberOfVoters(a, p, -1, -1) > GetNumberOfVoters(a, best, -1, -1))) best = p;
        return best;
    }

    /// <summary>
    /// Runs down by one day the countdowns: the slots that the screens and events set to a number
    /// of days and read as time left (cooldowns and event timers). A new year adds its graph points.
    /// </summary>
    public static void DailyChanges(GameState a)
    {
        foreach (int i in Countdowns)
            if (a.somethings[i] > 0) a.somethings[i]--;
        if (a.date.DayOfYear == 1) NewYear(a);
        LuaModManager.ModModifiesInfluence();
    }

    static readonly int[] Countdowns =
    {
        196, 200, 201, 202, 203, 204, 205, 206, 208, 209, 338, 339, 535, 566, 718, 720, 722, 724, 725, 726,
        728, 729, 730, 731, 732, 733, 735, 736, 737, 738, 741, 743, 745, 748, 750, 751, 752, 753, 755, 762,
        763, 765, 767, 770, 771, 772, 774, 776, 778, 779,
    };

    /// <summary>
    /// Each region's life expectancy follows its prosperity again, and every yearly series gains a
    /// point: those the prologue starts, counted as it counts them, and the economy panel's figures.
    /// </summary>
    static void NewYear(GameState a)
    {
        foreach (Region r in a.regions)
            r.lifeData[0] = (int)CalculateLifeExpectancy(r);
        a.graph_budget.Add(a.budget);
        a.graphLefeExpectancy.Add(GetAvrgLifeExpectancy(a));
        List<float>[] classes = { a.graph_low_cl, a.graph_moddle_cl, a.graph_high_cl }, prosperity = { a.graph_low_dost, a.graph_moddle_dost, a.graph_high_dost };
        for (int c = 0; c < 3; c++)
        {
            classes[c].Add(a.regions.Sum(r => r.class_population[c]));
            prosperity[c].Add(a.regions.Sum(r => r.class_population.Sum() * r.class_data[6 + c] / 10) / GetNumberOfPopulation(a));
        }
        List<float>[] types = { a.graph_type_gos, a.graph_type_smesh, a.graph_type_kr, a.graph_type_ko, a.graph_type_small };
        for (int t = 0; t < types.Length; t++)
            types[t].Add(GetNumberOfBusiness(t, a));
        var (industry, gdp, perPerson, index) = StatisticsEconomyController.Figures(a);
        a.graph_promka.Add((float)industry);
        a.graph_vvp.Add((float)(gdp / 1000000000));
        a.graph_vvp_people.Add((float)perPerson);
        a.graph_ichr.Add((float)index);
    }

    /// <summary>The player may act abroad as CountryController checks it: holding the power that law 19 gives.</summary>
    public static bool CanChooseInForeignEvents(GameState a)
    {
        int me = (int)a.party;
        return a.ministers[0].owner == me && a.prez_num == me ||
            a.laws[19] == 2 && (a.ministers[0].owner == me || a.prez_num == me) && a.ministers[2].owner == me ||
            a.laws[19] < 2 && a.prez_num == me || a.laws[19] > 2 && a.ministers[0].owner == me;
    }

    /// <summary>A budget figure for rich text: green with a plus when positive, red when negative; in tenths if asked.</summary>
    public static string GetColorBudget(int value, bool tenths = false)
    {
        string v = tenths ? (value / 10f).ToString() : value.ToString();
        return value > 0 ? $"<color=#006814>+{v}</color>" : value < 0 ? $"<color=#FF001D>{v}</color>" : v;
    }

    public static string ToRoman(int month)
    {
        return new[] { "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X", "XI", "XII" }[month - 1];
    }

    /// <summary>The date and time as digits, dashes and an underscore, safe in a file name.</summary>
    public static string GetStringFromDate(DateTime d)
    {
        return d.ToString("yyyy-MM-dd_HH-mm-ss", System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>After a toggle in ministry 6 (energy): each switched-on measure adds 10 to its own need (nado);
    /// somethings[798] keeps what the measures added last time, so the need the game set stays under it.</summary>
    public static void ElectricityChanges(GameState a)
    {
        int measures = 10 * a.ministers[6].value.Count(v => v > 0);
        a.ministers[6].nado += measures - a.somethings[798];
        a.somethings[798] = measures;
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
