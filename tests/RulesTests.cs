using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class RulesTests
{
    static T Load<T>(string name) where T : class
    {
        using (var ms = new MemoryStream((Resources.Load("scenario\\" + name) as TextAsset).bytes))
            return new BinaryFormatter().Deserialize(ms) as T;
    }

    [Fact]
    public void NewGameDayElectionsAndVoteFollowTheRules()
    {
        Game.NewFolder();
        GameState a = Load<GameState>("scenario0");
        GameRules rules = Load<GameRules>("scenario_rules0");
        a.somethings[201] = a.somethings[198] = 10;
        GameUtils.DailyChanges(a);
        // A cooldown runs down; a switch that is on (10) stays on, and a spent countdown stays at 0.
        Assert.Equal((9, 10, 0), (a.somethings[201], a.somethings[198], a.somethings[338]));

        int seats = a.deputies.Sum() > 0 ? a.deputies.Sum() : 100;
        GameUtils.Elections(a, 1f, true, false);
        Assert.Equal(seats, a.deputies.Sum());
        int first = Enumerable.Range(0, 7).OrderByDescending(p => GameUtils.GetNumberOfVoters(a, p, -1, -1)).First();
        Assert.Equal(first, a.prez_num);
        Assert.Equal(a.deputies.Max(), a.deputies[first]);

        // A party votes for moving one law to its wish and against moving it away again.
        int law = Enumerable.Range(0, a.laws.Length).First(l => a.laws[l] != rules.laws[l].party[1]);
        int[] wish = (int[])a.laws.Clone();
        wish[law] = rules.laws[law].party[1];
        float[] calm = new float[3];
        Assert.True(GameUtils.CalculateVote(a.laws, wish, Party.conservative, 0, calm, 500, rules));
        Assert.False(GameUtils.CalculateVote(wish, a.laws, Party.conservative, 0, calm, 500, rules));
    }
}
