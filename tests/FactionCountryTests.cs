using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Factions (scene 8, FactionController) and foreign countries (scene 9, CountryController),
/// each screen built as its scene wires it, opened from the main map of a new game.
/// </summary>
public class FactionCountryTests
{
    /// <summary>The info panel and the five columns of actions: a press sends 10 * (column + 1) + row.</summary>
    static void Grid(MonoBehaviour c, InfoController info, params SimpleButtonScript[][] columns)
    {
        PartyMinistryTests.WireInfo(info);
        for (int i = 0; i < columns.Length; i++) PartyMinistryTests.Buttons(c, columns[i], 10 * (i + 1));
    }

    /// <summary>Scene 8: the scroll list of the nine entries (eight groups, research), the actions,
    /// the coup buttons (16, 17) and the manual (18); info_text holds six lines and
    /// border_indication five, as the code writes them.</summary>
    static FactionController FactionScreen()
    {
        Game.Load(8);
        new GameObject("camera").AddComponent<Camera>();
        FactionController screen = Game.Screen<FactionController>(setup: c =>
        {
            c.info_text = new TextMesh[6];
            c.border_indication = new TextMesh[5];
            Game.Wire(c);
            Grid(c, c.infoController, c.actions_buttons_column_0, c.actions_buttons_column_1, c.actions_buttons_column_2, c.actions_buttons_column_3, c.actions_buttons_column_4);
            for (int i = 0; i < 2; i++)
            {
                GenericButtonPressScript b = c.coupDetat[i].AddComponent<GenericButtonPressScript>();
                (b.controller, b.num, b.name) = (c, 16 + i, "button" + (16 + i));
            }
            PartyMinistryTests.Extra(c, 18);
            AdvancedScrollController list = c.advancedScrollController;
            list.settingsScipt = c;
            list.number_of_objects = 9;
            list.objects = Enumerable.Range(0, 9).Select(i =>
            {
                GameObject entry = new GameObject("entry" + i);
                entry.AddComponent<TextMesh>();
                entry.AddComponent<SimpleButtonScript>();
                entry.AddComponent<GenericButtonPressScript>().controller = c;
                return entry;
            }).ToArray();
            Game.Wire(list);
            list.scrollReceiver = null;
            Game.Wire(list.scrollScript);
        });
        Engine.Step();
        return screen;
    }

    /// <summary>Scene 9: the tabs (0, 1 the two powers, 2 the shared tab) as factions_buttons 0..2,
    /// the actions and the manual (-120); info_text holds four lines, as the code writes them.</summary>
    static CountryController CountryScreen()
    {
        Game.Load(9);
        new GameObject("camera").AddComponent<Camera>();
        CountryController screen = Game.Screen<CountryController>(setup: c =>
        {
            c.info_text = new TextMesh[4];
            Game.Wire(c);
            Grid(c, c.infoController, c.actions_buttons_column_0, c.actions_buttons_column_1, c.actions_buttons_column_2, c.actions_buttons_column_3, c.actions_buttons_column_4);
            for (int i = 0; i < 3; i++)
            {
                GenericButtonPressScript tab = c.factions_buttons[i].gameObject.AddComponent<GenericButtonPressScript>();
                (tab.controller, tab.num, tab.name) = (c, i, "tab" + i);
            }
            PartyMinistryTests.Extra(c, -120);
        });
        Engine.Step();
        return screen;
    }

    static int Scene() { Engine.Step(); return SceneManager.GetActiveScene().buildIndex; }

    static bool Green(TextMesh t) => t.color.Equals((Color)new Color32(0, 106, 39, 255));

    [Fact]
    public void FactionsActWhenRelationsAllowAndSendAGroupsLawResearchAndCoupOn()
    {
        GameState a = Game.OnMap(1);
        FactionController screen = FactionScreen();
        Assert.Equal("<color=#0027FF>gui 1505</color>", GameObject.Find("entry0").GetComponent<TextMesh>().text);
        Game.Press("button10");
        Assert.Equal((6400, 303, 325, 275), (a.parties[1].money, a.factions[0].data[4], a.factions[0].rel[1], a.factions[6].rel[1]));
        Assert.Equal("gui 255 32.5", screen.info_text[1].text);
        Game.Press("button30");
        Assert.Equal((303, 8), (a.factions[0].data[4], Scene()));

        a.factions[2].rel[1] = 500;
        Game.Press("entry2");
        int law = GameUtils.LawFactionNo(a, GlobalScript.inst.gameRules, 2);
        Game.Press("button30");
        Assert.Equal((250, 14), (a.factions[2].data[4], Scene()));
        Assert.Equal(GlobalScript.inst.gameRules.laws[law].factions[2], PartyMinistryTests.Proposed()[law]);

        screen = FactionScreen();
        a.somethings[210] = 1;
        Game.Press("entry8");
        Game.Press("button12");
        Assert.Equal((168, 1, "gui 641"), (a.somethings[211], a.somethings[168], screen.info_text[1].text));
        Game.Press("entry0");
        Game.Press("button17");
        Assert.Equal((1, 5), (a.somethings[11], Scene()));
    }

    [Fact]
    public void FactionGatesFollowPartyDateLawsAndTheRadicalMovementsOwnRules()
    {
        GameState a = Game.OnMap(6);
        FactionController screen = FactionScreen();
        Assert.Equal((0, false), (a.factions[0].rel[6], screen.actions_buttons_column_0[0].active));
        Game.Press("button10");
        Assert.Equal(300, a.factions[0].data[4]);
        // A group whose every law is in force takes the cost of a vote but sends none; no coup to end.
        a.factions[1].rel[6] = 500;
        Game.Press("entry1");
        for (int l = 0; l < a.laws.Length; l++) a.laws[l] = GlobalScript.inst.gameRules.laws[l].factions[1];
        Game.Press("button30");
        Game.Press("button16");
        Assert.Equal((250, 0, 8), (a.factions[1].data[4], a.somethings[12], Scene()));

        // Research: a later column waits for its year; a finished topic is not chosen again.
        a.somethings[210] = 6;
        Game.Press("entry8");
        Game.Press("button21");
        a.somethings[166] = 20;
        Game.Press("button10");
        (a.date, a.somethings[172]) = (new DateTime(1995, 1, 1), 20);
        Game.Press("button21");
        Assert.Equal(0, a.somethings[211]);
        Assert.True(Green(screen.actions_buttons_text[0]));

        // Radical movement: a column opens by relation, or by support unless the relation is past it;
        // 21 is never taken; 20 toggles its flag between -1 and the movement.
        (a.somethings[445], a.factions[7].rel[6]) = (-1, 300);
        Game.Press("entry7");
        Game.Press("button30");
        Game.Press("button23");
        Assert.Equal((300, 500), (a.factions[7].rel[6], a.parties[6].data[0]));
        a.factions[7].rel[6] = 1000;
        Game.Press("button50");
        Assert.Equal((7, true), (a.somethings[445], Green(screen.actions_buttons_text[20])));
        Game.Press("button51");
        Game.Press("button50");
        a.factions[7].rel[6] = 800;
        Game.Press("button41");
        Assert.Equal((-1, 0, 810, 14), (a.somethings[445], a.modifies[215], a.factions[7].rel[6], Scene()));
    }

    [Fact]
    public void CountryActionsFlipFromAvailableToDoneByYearAndInfluenceWithResearchAndCooldown()
    {
        GameState a = Game.OnMap(1);
        CountryController screen = CountryScreen();
        Assert.Equal(("gui 262 30", "1995"), (screen.info_text[0].text, screen.up_text[1].text));
        a.ministers[2].have_money = 300;
        Game.Press("button10");
        Assert.Equal((2, true), (a.somethings[32], Green(screen.actions_buttons_text[0])));
        Game.Press("button20");
        Assert.Equal(1, a.somethings[37]);
        Game.Press("button50");
        Assert.Equal((0, 3500), (a.modifies[85], a.budget));
        a.somethings[34] = 2;
        Game.Press("button50");
        Assert.Equal((500, 4000, 400, 590), (a.modifies[85], a.budget, a.countries[1].data[1], a.countries[1].data[0]));

        Game.Press("tab2");
        Assert.Equal("gui 939", screen.actions_buttons_text[0].text);
        (a.somethings[211], a.somethings[168]) = (168, 1);
        Game.Press("button12");
        Assert.Equal((3, 3050, 250, 310), (a.somethings[168], a.parties[1].admin, a.ministers[2].have_money, a.countries[0].data[0]));
        Game.Press("button13");
        Game.Press("button13");
        Assert.Equal((10, 540, 3990), (a.somethings[339], a.countries[1].data[0], a.budget));
        for (int d = 0; d < 10; d++) GameUtils.DailyChanges(a);
        Game.Press("button13");
        Assert.Equal((10, 490), (a.somethings[339], a.countries[1].data[0]));
        // Its mirror for the other power (33) acts from the same 50.0 influence, sharing the cooldown.
        for (int d = 0; d < 10; d++) GameUtils.DailyChanges(a);
        (a.countries[1].data[1], a.countries[0].data[0]) = (500, 300);
        Game.Press("button33");
        Assert.Equal((10, 250), (a.somethings[339], a.countries[0].data[0]));
    }

    [Fact]
    public void CountriesNeedThePowerThatLaw19GivesTheFirstDaysOfAMonthAndInfluence()
    {
        GameState a = Game.OnMap(2);
        a.laws[19] = 2;
        (a.ministers[0].owner, a.prez_num, a.ministers[2].owner, a.ministers[2].have_money) = (1, 2, 1, 300);
        Assert.False(GameUtils.CanChooseInForeignEvents(a));
        CountryController screen = CountryScreen();
        Game.Press("button10");
        Assert.Equal(1, a.somethings[32]);
        a.ministers[2].owner = 2;
        Assert.True(GameUtils.CanChooseInForeignEvents(a));
        (a.somethings[45], a.date) = (2, new DateTime(1991, 9, 6));
        Game.Press("tab1");
        Game.Press("button50");
        Assert.Equal((0, 3500), (a.modifies[86], a.budget));
        Game.Press("button10");
        Assert.Equal(2, a.somethings[32 + 13]);

        // The shared tab's second column opens at 25.0 influence and acts from 75.0.
        Game.Press("tab2");
        Game.Press("button20");
        Assert.Equal(0, a.somethings[261]);
        a.countries[0].data[1] = 750;
        Game.Press("button20");
        Game.Press("button20");
        Assert.Equal((1, 350), (a.somethings[261], a.countries[1].data[1]));
    }
}
