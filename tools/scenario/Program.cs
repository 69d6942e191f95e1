using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Writes the starting GameState and GameRules of each scenario that the new-game screen offers
/// (0 to 5) as BinaryFormatter output, with every array as large as the game's code indexes it.
/// Run from the work tree: dotnet run --project tools/scenario (it writes Resources/scenario).
/// </summary>
static class Program
{
    const int Scenarios = 6, Parties = 7, Factions = 8, Laws = 34;

    static void Main()
    {
        string folder = Path.Combine("Resources", "scenario");
        Directory.CreateDirectory(folder);
        GameRules rules = Rules();
        for (int n = 0; n < Scenarios; n++)
        {
            Write(Path.Combine(folder, $"scenario{n}.bytes"), State(n));
            Write(Path.Combine(folder, $"scenario_rules{n}.bytes"), rules);
        }
        Console.WriteLine($"{Scenarios} scenarios written to {folder}");
    }

    static void Write(string path, object value)
    {
        using FileStream file = File.Create(path);
        new BinaryFormatter().Serialize(file, value);
    }

    // Support shares per class (low, middle, high) for parties 0..6, each summing to 1000.
    static readonly int[][] Shares = {
        new[] { 60, 120, 100, 150, 180, 140, 250 },
        new[] { 40, 180, 200, 200, 140, 110, 130 },
        new[] { 30, 300, 260, 160, 80, 90, 80 },
    };
    // Highest level of each law (GetLawValueName keeps five per law).
    static readonly int[] LawMax = { 1, 2, 4, 4, 4, 4, 2, 3, 4, 4, 4, 4, 4, 4, 3, 4, 4, 4, 4, 4, 4, 4, 4, 2, 4, 3, 4, 4, 4, 2, 4, 4, 4, 4 };

    static GameState State(int scenario)
    {
        GameState a = new GameState();
        a.scenario = scenario;
        a.date = new DateTime(1991, 9, 1);
        a.next_elections = new DateTime(1995, 9, 1);
        a.deputies = new[] { 10, 80, 60, 70, 60, 50, 120 };
        a.vvp = 32; a.mvf = 500; a.monopoly = 300; a.budget = 3500; a.prez_num = 1;
        a.modifies = new int[300];
        a.our_popularity = new[] { 100, 100, 100 };
        a.agression = new[] { 200, 150, 100 };
        a.events_done = new bool[1000];
        a.eventResults = new int[1000];
        for (int i = 0; i < a.events.Length; i++) a.events[i] = new EventsClass();
        for (int i = 0; i < a.laws.Length; i++) a.laws[i] = Math.Min(LawMax[i], 1 + i % 3);
        a.decisions = new Decision[0];
        // Counters and choices that the events read as running once they are 0 or more (no region chosen for a media campaign
        // 430, which event 291 waits for; no faction's closing event due 84, 85; wars, a minister's change, a rival's name),
        // and 445, no faction sways the player's deputies (FactionController toggles it): none yet.
        foreach (int i in new[] { 84, 85, 212, 214, 215, 311, 312, 340, 423, 430, 445, 572, 573, 587, 627, 628, 629, 696 }) a.somethings[i] = -1;
        // The foreign powers' actions that CountryController offers as available (1) until done (2).
        for (int i = 32; i <= 55; i++) if (i != 44) a.somethings[i] = 1;
        a.somethings[431] = 1;

        for (int r = 0; r < a.regions.Length; r++)
        {
            Region region = a.regions[r] = new Region();
            int size = r == 1 ? 2 : 1; // region 1 holds the capital
            region.class_population = new[] { 2000 * size, 1200 * size, 300 * size };
            region.class_data = new IntArray(0, 1000, new[] { 900, 920, 950, 200, 150, 100, 200, 300, 400 });
            region.data = new IntArray(0, 1000, new[] { 1, 200, 100, 300, 200, 400 + 100 * size, 300, 500, 100 });
            region.economy_data = new[] { 600 * size, 100 * size, 20 * size, 50, 30 * size, 50, 50, 50, 50, 50, 0, 0, 0 };
            region.buildings = new[] { -100, -100, -100 }; // empty slots, open to building
            for (int c = 0; c < 3; c++)
            {
                int[] share = (int[])Shares[c].Clone();
                share[6] -= 10 * r; share[2] += 10 * r; // the regions lean apart a little
                region.class_support[c] = new Support(share);
            }
        }

        for (int p = 0; p < Parties; p++)
        {
            a.parties[p] = new ThisParty { money = 500, admin = 100 };
            // After event 493, event 184 comes due while data[0] is below 600 for the nationalists (5), 250 for party 0, 400 for the others.
            a.parties[p].data = new IntArray(0, 1000, new[] { p == 5 ? 600 : 500, 500, 500, 0 });
        }
        // Each region is held by the party with the most supporters there, so no party starts with
        // all five (total control, event 429, is what play is to win).
        for (int r = 0; r < a.regions.Length; r++) a.regions[r].data[0] = GameUtils.GetMostPopularParty(a, r);

        int[] ally = { 2, 5, 1, 3, 1, 4, 6, 5 };
        a.factions = new Faction[Factions];
        for (int f = 0; f < Factions; f++)
        {
            a.factions[f] = new Faction { ally = ally[f] };
            a.factions[f].data = new IntArray(0, 1000, new[] { 0, 300, 0, 0, 300 });
            a.factions[f].rel = new IntArray(0, 1000, new[] { 300, 300, 300, 300, 300, 300, 300 });
        }

        int[] owner = { 1, 1, 2, 3, 1, 6, 6, 4, 3, 1, 2, 6, 5, 1 };
        for (int m = 0; m < owner.Length; m++)
        {
            a.ministers[m] = new Minister { owner = owner[m], price = 100, nado = 300 };
            a.ministers[m].data = new IntArray(0, 1000, new[] { 0, 500 });
        }

        a.countries[0] = new Foreigner { data = new IntArray(0, 1000, new[] { 300, 500, 300, 500, 500 }) };
        a.countries[1] = new Foreigner { data = new IntArray(0, 1000, new[] { 600, 500, 500, 500, 500 }) };

        for (int i = 0; i < 3; i++) a.family[i] = new Relative { loyal = 500, est = true };
        a.neighbors = new Neighbors[8];
        for (int i = 0; i < a.neighbors.Length; i++) a.neighbors[i] = new Neighbors();
        for (int i = 0; i < 3; i++) a.coalitions[i] = new Coalition(false, -1, -1, 0);
        for (int i = 0; i < 6; i++) a.balanceinfoes[i] = new BalansInfo();
        a.dmz = new IntArray(0, 100, new[] { 20, 50, 50, 50, 40, 50, 0 });
        return a;
    }

    static GameRules Rules()
    {
        Random random = new Random(1991);
        GameRules rules = new GameRules { laws = new Law[Laws] };
        for (int i = 0; i < Laws; i++)
        {
            Law law = rules.laws[i] = new Law { factions = new int[Factions] };
            for (int p = 0; p < Parties; p++)
            {
                law.party[p] = random.Next(LawMax[i] + 1);
                law.major[p] = random.Next(4) == 0;
                law.minor[p] = !law.major[p] && random.Next(3) == 0;
            }
            for (int c = 0; c < law.classes.Length; c++) law.classes[c] = random.Next(LawMax[i] + 1);
            for (int f = 0; f < Factions; f++) law.factions[f] = random.Next(LawMax[i] + 1);
        }
        return rules;
    }
}
