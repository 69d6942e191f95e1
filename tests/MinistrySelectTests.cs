using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The cabinet screen on a new game's state, wired as its scene would be.</summary>
public class MinistrySelectTests
{
    MinistrySelectController screen;
    GameObject[] plus = new GameObject[14], minus = new GameObject[14], ministry = new GameObject[14];
    GameObject finish;

    /// <summary>A new game of scenario 0 for the party, started as the new-game screen does, then the cabinet screen.</summary>
    GameState Open(int party, Action<GameState> change = null)
    {
        Game.Start();
        GameSelectController select = Game.Screen<GameSelectController>(setup: s => s.advancedScroll.objects = new GameObject[0]);
        select.ButtonPress(party);
        select.ButtonPress(10);
        Engine.Step();
        GameState a = GlobalScript.inst.gameState;
        change?.Invoke(a);
        Game.Screen<MinistrySelectController>(setup: s =>
        {
            screen = s;
            new GameObject("Main Camera").AddComponent<Camera>();
            Game.Wire(s.scrollScript);
            s.actions.gameObject.AddComponent<MeshRenderer>();
            Button(s.next_turn_button, -2);
            finish = Button(new GameObject("finish"), -1);
            for (int i = 0; i < 14; i++)
            {
                ministry[i] = Button(s.ministry_buttons[i].gameObject, i);
                plus[i] = Button(new GameObject("plus" + i), i, s.money_buttons[i]);
                minus[i] = Button(new GameObject("minus" + i), 100 + i, s.money_buttons[i]);
                s.money_buttons[i].SetActive(false);
            }
        });
        return a;
    }

    GameObject Button(GameObject go, int num, GameObject parent = null)
    {
        if (parent != null) go.transform.SetParent(parent.transform);
        GenericButtonPressScript b = go.AddComponent<GenericButtonPressScript>();
        b.controller = screen;
        b.num = num;
        return go;
    }

    int[] State(string name)
    {
        object state = typeof(MinistrySelectController).GetField("state", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
        return (int[])state.GetType().GetField(name).GetValue(state);
    }

    [Fact]
    public void APlayerClaimsMinistriesThenSplitsTheBudgetAndTheMainMapOpens()
    {
        GameState a = Open(0);
        int[] points = State("points"), owner = State("ministry_onwer"), money = State("ministry_money");
        // The parties seated before the player (all of them: party 0 has the fewest deputies) each took
        // one; the president moved first with the 1.1 bonus (80 deputies: 704 - 100).
        Assert.Equal(new[] { 1, 6, 3, 2, 4, 5, -1 }, owner.Take(7));
        Assert.Equal(new[] { 80, 604 }, points.Take(2));
        string log = screen.actions.text;
        Engine.Click(ministry[6]);
        Assert.Equal(-1, owner[6]);
        Assert.Equal(log, screen.actions.text);
        Engine.Click(screen.next_turn_button);
        Assert.Equal(140, points[0]);
        Engine.Click(ministry[12]);
        Assert.Equal(new[] { 1, 6, 3, 2, 4, 5, 1, 6, 3, 2, 4, 5, 0, 1 }, owner);
        Assert.False(screen.next_turn_button.activeSelf);
        Assert.True(screen.money_buttons[12].activeSelf);
        // Budget: 10 of 450 deputies give 77; the others fund what their ministries need (300) first.
        Assert.Equal(77, points[0]);
        Assert.Equal(new[] { 300, 466, 272, 233, 300, 300, 300, 466, 272, 233, 166, 88, 0, 22 }, money);
        Engine.Hover(minus[12]);
        Assert.Equal("gui 619", PopUpWindowManager.inst.textMesh.text);
        Engine.Leave(minus[12]);
        Assert.False(PopUpWindowManager.inst.gameObject.activeSelf);
        Engine.Click(plus[12]);
        Input.HoldKey(KeyCode.LeftControl, true);
        Engine.Click(plus[12]);
        Assert.Equal(11, money[12]);
        Input.HoldKey(KeyCode.LeftShift, true);
        Engine.Click(minus[12]);
        Input.HoldKey(KeyCode.LeftShift, false);
        Input.HoldKey(KeyCode.LeftControl, false);
        Assert.Equal(new[] { 0, 77 }, new[] { money[12], points[0] });
        Engine.Click(finish);
        Assert.NotEqual(5, SceneManager.GetActiveScene().buildIndex);
        Input.HoldKey(KeyCode.LeftAlt, true);
        Engine.Click(plus[12]);
        Engine.Click(plus[3]);
        Input.HoldKey(KeyCode.LeftAlt, false);
        Assert.Equal(new[] { 77, 233, 0 }, new[] { money[12], money[3], points[0] });
        Engine.Click(finish);
        Engine.Step();
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(owner, a.ministers.Select(m => m.owner));
        Assert.Equal(money, a.ministers.Select(m => m.have_money));
        Assert.Equal(new[] { 9, 14, 8, 7, 9, 9, 9, 14, 7, 6, 4, 2, 2, 0 }, a.ministers.Select(m => m.pecent));
        Assert.Equal(new[] { 0, 0 }, new[] { a.modifies[82], a.modifies[83] });
    }

    [Fact]
    public void Law19SetsWhoMovesFirstAndWhoGetsTheBonus()
    {
        // Above 2 the owner of ministry 0 moves first with the bonus (70 deputies: 616), the president
        // has none (640); the others follow by deputies.
        Open(3, a => { a.laws[19] = 3; a.ministers[0].owner = 3; });
        Assert.Equal(new[] { 3, 6, 1, 2, 4, 5, 0 }, State("order"));
        Assert.Equal(new[] { 640, 616 }, new[] { State("points")[1], State("points")[3] });
        // At 2 both have it, and one of them moves first and takes a ministry before the player.
        Open(6, a => { a.laws[19] = 2; a.ministers[0].owner = 3; });
        int[] points = State("points");
        Assert.Contains(State("order")[0], new[] { 1, 3 });
        Assert.Equal(704 + 616 - 100, points[1] + points[3]);
    }

    [Fact]
    public void AnAIPartyWaitsForADearMinistryOnlyWhileNoOneCanPayForIt()
    {
        Open(0, a => a.ministers[5].price = 1000);
        int[] owner = State("ministry_onwer");
        // The president (704) reaches 1000 by passing (+528) while no one has 1000: it passes. Then
        // party 6 (960) cannot wait, as the president can pay: it takes the dearest it can afford.
        Assert.Equal(1232, State("points")[1]);
        Assert.Equal(new[] { 6, -1 }, new[] { owner[0], owner[5] });
    }

    [Fact]
    public void APlayerAloneInParliamentTakesEveryMinistryAndTheWholeBudget()
    {
        GameState a = Open(1, g => { for (int p = 0; p < 7; p++) if (p != 1) g.deputies[p] = 0; });
        Engine.Click(finish);
        Assert.All(State("ministry_onwer"), o => Assert.Equal(1, o));
        Assert.False(screen.next_turn_button.activeSelf);
        // The president, owning ministry 0: both options are drawn.
        Assert.True(a.modifies[82] > 0 && a.modifies[83] > 0);
        Input.HoldKey(KeyCode.Backspace, true);
        Engine.Click(plus[4]);
        Engine.Click(finish);
        Engine.Step();
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(new[] { 3500, 100 }, new[] { a.ministers[4].have_money, a.ministers[4].pecent });
    }

    [Fact]
    public void LettingTheOthersFinishLeavesThePlayerNoMinistryAndNoShare()
    {
        GameState a = Open(0);
        Engine.Click(finish);
        int[] owner = State("ministry_onwer"), money = State("ministry_money");
        // The player never moved, so owns nothing; the budget goes by the deputies of the owners
        // only: party 6 has 120 of 440 (954), its three ministries' need (900) first.
        Assert.DoesNotContain(0, owner);
        Assert.Equal(0, State("points")[0]);
        Assert.Equal(new[] { 327, 327, 300 }, new[] { money[1], money[7], money[13] });
        Engine.Click(finish);
        Engine.Step();
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(100, a.ministers.Sum(m => m.pecent));
    }

    [Fact]
    public void CharacterDecideTakesTheFirstOptionWhoseWeightReachesTheRoll()
    {
        int[] weights = { 0, 4, 0, 2, 7 };
        Assert.Equal(new[] { 0, 1, 1, 4 }, new[] { 0, 1, 3, 5 }.Select(r => GameUtils.CharacterDecide(null, weights, r)));
    }
}
