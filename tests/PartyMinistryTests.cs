/*
 * Builds the ministry screen (scene 10) and the party screen (scene 12) in code from a new game's
 * state, gives each control a GenericButtonPressScript number and a findable name, then presses
 * controls by name through Game.Press and checks the game state. WireInfo, Buttons and Extra are
 * internal static so other test classes can wire screens the same way, and Proposed reads the laws
 * a press put up for a vote. Each test first gets a game on the map (party 1 through Game.OnMap,
 * or MapTests.NewGameOnTheMap where the event window is needed), then builds a screen, whose setup
 * runs before the first frame.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Ministries (scene 10, MinistryController) and the party (scene 12, PartyController), each
/// screen built as its scene wires it, opened from the main map of a new game.
/// </summary>
public class PartyMinistryTests
{
    /// <summary>The info panel that both screens repaint: its twelve values.</summary>
    internal static void WireInfo(InfoController info)
    {
        // The loop runs over the array the controller already holds, so it fills every slot of
        // that array but never resizes it.
        for (int i = 0; i < info.infos.Length; i++)
        {
            info.infos[i] = new GameObject("info" + i).AddComponent<InfoScript>();
            // num tells each InfoScript which value it shows; Game.Wire then fills in its other
            // references.
            info.infos[i].num = i;
            Game.Wire(info.infos[i]);
        }
    }

    /// <summary>Action buttons as the scene has them: a press sends 10 * (column + 1) + row.</summary>
    internal static void Buttons(MonoBehaviour c, SimpleButtonScript[] column, int first)
    {
        for (int i = 0; i < column.Length; i++)
        {
            GenericButtonPressScript b = column[i].gameObject.AddComponent<GenericButtonPressScript>();
            b.controller = c;
            // Each row gets first + i, so with first 20 the fourth row sends 23, and the renaming
            // to "button23" is what lets Game.Press find it by name.
            b.num = first + i;
            column[i].gameObject.name = "button" + b.num;
        }
    }

    internal static void Extra(MonoBehaviour c, params int[] nums)
    {
        foreach (int num in nums)
        {
            // These buttons have no look of their own; they exist only to be pressed by name, as
            // "button-120" for the manual.
            GenericButtonPressScript b = new GameObject("button" + num).AddComponent<GenericButtonPressScript>();
            b.controller = c;
            b.num = num;
        }
    }

    /// <summary>Scene 10: the tabs are the scroll list of the fourteen ministries (seven shown),
    /// each showing its name through MinistryButtonSetter; then the five columns of actions, the
    /// flag (120), budget share +/- (121, 122) and the manual (-120).</summary>
    static MinistryController MinistryScreen()
    {
        Game.Load(10);
        MinistryController screen = Game.Screen<MinistryController>(setup: c =>
        {
            WireInfo(c.infoController);
            Buttons(c, c.actions_buttons_column_0, 10);
            Buttons(c, c.actions_buttons_column_1, 20);
            Buttons(c, c.actions_buttons_column_2, 30);
            Buttons(c, c.actions_buttons_column_3, 40);
            Buttons(c, c.actions_buttons_column_4, 50);
            Extra(c, 120, 121, 122, -120);
            GameObject list = new GameObject("ministries");
            // Unity delays Awake on an inactive object, so the scroll controller wakes only when
            // the list is turned on, after its setter, receiver, count and tabs are set.
            list.SetActive(false);
            AdvancedScrollController scroll = list.AddComponent<AdvancedScrollController>();
            scroll.settingsScipt = list.AddComponent<MinistryButtonSetter>();
            scroll.scrollReceiver = c.gameObject;
            scroll.number_of_objects = 14;
            scroll.objects = new GameObject[7];
            for (int i = 0; i < 7; i++)
            {
                scroll.objects[i] = new GameObject("tab" + i);
                // The pressable part is the child named "ministry" + i, not the tab itself; its
                // TextMesh is where the tests read the ministry's name.
                GameObject button = new GameObject("ministry" + i);
                button.transform.SetParent(scroll.objects[i].transform);
                button.AddComponent<TextMesh>();
                c.factions_buttons[i] = button.AddComponent<SimpleButtonScript>();
                c.factions[i] = button.AddComponent<GenericButtonPressScript>();
                c.factions[i].controller = c;
            }
            Game.Wire(scroll);
            // scrollScript is read only after the first Wire call, so it is wired as that call
            // leaves it.
            Game.Wire(scroll.scrollScript);
            list.SetActive(true);
        });
        // One frame runs so the screen has drawn before a test reads it.
        Engine.Step();
        return screen;
    }

    /// <summary>Scene 12: the tabs (0 actions, -1 policy, -2 international, -3 annexation,
    /// -4 family, -120 manual) and the 25 action buttons, button i sending (i / 5 + 1) * 10 + i % 5.</summary>
    static PartyController PartyScreen()
    {
        Game.Load(12);
        PartyController screen = Game.Screen<PartyController>(setup: c =>
        {
            WireInfo(c.infoController);
            for (int i = 0; i < 5; i++)
                Buttons(c, c.actions_buttons_column.Skip(5 * i).Take(5).ToArray(), 10 * (i + 1));
            for (int i = 0; i < 5; i++)
            {
                GenericButtonPressScript tab = c.party_buttons[i].gameObject.AddComponent<GenericButtonPressScript>();
                tab.controller = c;
                // Setting a component's name renames its GameObject, so Game.Press("tab3") reaches
                // this tab and sends -3, the annexation tab.
                tab.num = -i;
                tab.name = "tab" + i;
            }
            Extra(c, -120);
        });
        Engine.Step();
        return screen;
    }

    /// <summary>
    /// new_laws is a private static field of LawsVotingController, read by reflection and indexed
    /// by law number.
    /// </summary>
    internal static int[] Proposed() => (int[])typeof(LawsVotingController).GetField("new_laws", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);

    [Fact]
    public void MinistriesRunTheChosenMinistrysActionsAndMoveTheBudgetShare()
    {
        GameState a = Game.OnMap(1);
        Minister m = a.ministers[1];
        (m.pecent, m.rabota, m.have_money) = (3, 500, 340);
        MinistryController screen = MinistryScreen();
        Assert.Equal("<color=#0027FF>gui 265</color>", GameObject.Find("ministry1").GetComponent<TextMesh>().text);
        Game.Press("ministry1");
        Assert.False(screen.factions_buttons[1].active);
        Game.Press("button10");
        // From 6500 the party paid 100 and the ministry's money rose by 10, from 340 to 350.
        Assert.Equal((6400, 350), (a.parties[1].money, m.have_money));
        int[] before = { a.somethings[343], a.somethings[344] };
        Game.Press("button30");
        // The action moves 5 from somethings[344] to somethings[343] and costs 10 work (500 to
        // 490), but no money.
        Assert.Equal((before[0] + 5, before[1] - 5, 340, 490), (a.somethings[343], a.somethings[344], m.have_money, m.rabota));
        Game.Press("button32");
        Assert.Equal(0, m.value[12]);
        Game.Press("button122");
        Assert.Equal((2, 1, 2), (m.pecent, a.somethings[444], a.somethings[443]));
    }

    [Fact]
    public void PartyActionsPayTheirCostsMoveTheElectionsAndProposeTheAnnexationLaw()
    {
        GameState a = Game.OnMap(1);
        ThisParty p = a.parties[1];
        PartyController screen = PartyScreen();
        // The copy keeps the old support, since the presses change the live array.
        int[] support = (int[])a.our_popularity.Clone();
        Game.Press("button11");
        Assert.Equal((6450, 650), (p.money, p.data[0]));
        Assert.True(a.our_popularity[0] < support[0]);
        Game.Press("button12");
        Assert.Equal((5950, 2600, true), (p.money, p.admin, p.smi_popularity));
        p.money = 40;
        Game.Press("button11");
        // With only 40 the action refuses: money and data[0] stay as they were.
        Assert.Equal((40, 650), (p.money, p.data[0]));
        a.prez_num = 2;
        Game.Press("button30");
        // With prez_num at 2 the elections move to 1 December 1991, and unity drops from 650 to
        // 400.
        Assert.Equal((new DateTime(1991, 12, 1), 400, 2350), (a.next_elections, p.data[0], p.admin));

        a.somethings[587] = 2;
        Game.Press("tab3");
        Assert.Equal("gui 1624", screen.info_text[3].text);
        int law = GameUtils.LawNo(a, GlobalScript.inst.gameRules, 2);
        Game.Press("button14");
        // The scene the press asks for loads on the next frame.
        Engine.Step();
        Assert.Equal(14, SceneManager.GetActiveScene().buildIndex);
        int[] proposed = Proposed();
        Assert.Equal(GlobalScript.inst.gameRules.laws[law].party[2], proposed[law]);
        Assert.Equal((law, 1), (a.somethings[574], a.somethings[566]));
    }

    [Fact]
    public void MinistryActionsNeedOwnershipWorkAndMoneyButAnActionOnCanAlwaysBeSwitchedOff()
    {
        GameState a = Game.OnMap(1);
        Minister m = a.ministers[1];
        a.ministers[2].owner = 3;
        MinistryScreen();
        Game.Press("ministry2");
        Game.Press("button10");
        // Ministry 2 belongs to party 3, so its action runs for no one: neither the party's money
        // nor the ministry's changes.
        Assert.Equal((6500, 0), (a.parties[1].money, a.ministers[2].have_money));
        Game.Press("ministry1");
        Game.Press("button121");
        Game.Press("button122");
        Assert.Equal((0, 0), (m.pecent, a.somethings[444]));
        m.value[12] = 1;
        Game.Press("button20");
        Game.Press("button32");
        Assert.Equal((0, 0), (m.value[5], m.value[12]));
        (m.rabota, m.have_money) = (750, 20);
        Game.Press("button54");
        // The action takes all 20 money, 100 work (750 to 650) and sets data[1] to 400.
        Assert.Equal((0, 650, 400), (m.have_money, m.rabota, m.data[1]));
        Game.Press("button43");
        Assert.Equal(0, m.value[18]);

        // Ministry 6: each measure on adds 10 to its need; a refused one changes nothing.
        (a.ministers[6].rabota, a.ministers[6].have_money) = (1000, 500);
        Game.Press("ministry6");
        Game.Press("button32");
        // The measure was refused, so value[12] stays 0 and the need stays 300; two measures on
        // would make it 320, and switching one off brings it to 310.
        Assert.Equal((0, 300), (a.ministers[6].value[12], a.ministers[6].nado));
        Game.Press("button34");
        Game.Press("button20");
        Assert.Equal(320, a.ministers[6].nado);
        Game.Press("button20");
        Assert.Equal(310, a.ministers[6].nado);

        // Ministry 0 moves the elections three months on, past the year's end, then three months back.
        (a.ministers[0].rabota, a.ministers[0].have_money, a.next_elections) = (1000, 500, new DateTime(1995, 11, 1));
        Game.Press("ministry0");
        Game.Press("button32");
        // 1 November 1995 plus three months crosses the year to 1 February 1996.
        Assert.Equal(new DateTime(1996, 2, 1), a.next_elections);
        Game.Press("button33");
        Assert.Equal(new DateTime(1995, 11, 1), a.next_elections);

        // Ministry 2's slot 20 for the socialists goes to the map for its event; while its cooldown runs the player stays.
        (a.party, a.modifies[13], a.somethings[748]) = (Party.socialist, 1, 5);
        (a.ministers[2].owner, a.ministers[2].rabota, a.ministers[2].have_money) = (4, 1000, 100);
        Game.Press("ministry2");
        Game.Press("button50");
        Engine.Step();
        // While somethings[748] is above 0 the press keeps the player on scene 10 and leaves the
        // counter at 5.
        Assert.Equal((10, 5), (Game.Scene, a.somethings[748]));
        a.somethings[748] = 0;
        Game.Press("button50");
        Engine.Step();
        // At 0 the press goes to the map and sets the cooldown to 100.
        Assert.Equal((5, 100), (Game.Scene, a.somethings[748]));
    }

    [Fact]
    public void PartyActionsKeepTheirThresholdsCooldownsAndCosts()
    {
        GameState a = Game.OnMap(1);
        ThisParty p = a.parties[1];
        PartyController screen = PartyScreen();
        Game.Press("button30");
        Assert.Equal(new DateTime(1995, 9, 1), a.next_elections);
        (a.prez_num, a.date) = (2, new DateTime(1991, 10, 5));
        Game.Press("button30");
        // With prez_num 2 on 5 October 1991 the elections move to 1 February 1992, where the first
        // press left them on 1 September 1995.
        Assert.Equal(new DateTime(1992, 2, 1), a.next_elections);
        Game.Press("button12");
        Game.Press("button13");
        int money = p.money;
        Game.Press("button13");
        // The second press falls in the cooldown somethings[201] = 10 and costs nothing.
        Assert.Equal((10, money), (a.somethings[201], p.money));

        Game.Press("tab1");
        Assert.Equal("0,25,50,75,100", string.Join(",", screen.up_text.Select(t => t.text)));
        p.data[0] = 400;
        Game.Press("button30");
        // At 400 unity the action does nothing; at 500 it runs, sets a cooldown of 10 and counts
        // one anti-action.
        Assert.Equal((0, 0), (a.somethings[204], p.anti_actions));
        p.data[0] = 500;
        Game.Press("button30");
        Assert.Equal((10, 1, 1), (a.somethings[204], p.anti_actions, a.somethings[368]));

        Game.Press("tab3");
        Game.Press("button14");
        Assert.Equal(0, a.somethings[566]);
        Game.Press("button10");
        Engine.Step();
        // This annexation action sets somethings[562] and goes back to the map.
        Assert.Equal((1, 5), (a.somethings[562], SceneManager.GetActiveScene().buildIndex));
    }

    [Fact]
    public void FamilyFundsCostMoneyAndSupport()
    {
        GameState a = Game.OnMap(1);
        ThisParty p = a.parties[1];
        PartyScreen();
        Game.Press("tab4");
        Game.Press("button10");
        // Funding costs 100, sets cipr to 1 and lowers unity from the starting 650 to 450.
        Assert.Equal((6400, 1, 450), (p.money, a.cipr, p.data[0]));
        Game.Press("button11");
        Assert.Equal((6500, 0, 490), (p.money, a.cipr, a.family[0].loyal));
        Game.Press("button-120");
        // The manual button changes neither money nor cipr.
        Assert.Equal((6500, 0), (p.money, a.cipr));
        p.money = 99;
        Game.Press("button10");
        // With 99 the 100 cost can't be paid, so nothing changes.
        Assert.Equal((99, 0), (p.money, a.cipr));
    }

    [Fact]
    public void AfterEvent740TheSocialistsPartyActionOpensAgainOnceItsDaysRunOut()
    {
        Game.Start();
        // The map is built as MapTests wires it so the event window the action opens can be read
        // and answered.
        GameState a = MapTests.NewGameOnTheMap(4);
        (a.parties[4].smi_popularity, a.parties[4].data[0]) = (true, 1000); // unity kept above event 184's 400
        a.factions[0].rel[4] = 0; // faction 0, not the player's ally, can be asked
        a.date = new DateTime(1991, 10, 4); // 180 days on, the action's season (April 1992) has come
        PartyScreen();
        Game.Press("button32");
        // Frames for the map scene to load and its event to open.
        for (int i = 0; i < 3; i++) Engine.Step();
        Assert.Equal((5, "740"), (SceneManager.GetActiveScene().buildIndex, MapTests.time.textevent.text));
        foreach (string button in new[] { "next", "buttons0", "next", "next" }) Game.Press(button);
        // After the answers the action is locked (somethings[744] at 0) with 180 days to run in
        // somethings[745].
        Assert.Equal((0, 180), (a.somethings[744], a.somethings[745]));
        // 180 days from 4 October 1991 reach 1 April 1992, when the countdown reaches 0.
        MapTests.Play(a, 180);
        Assert.Equal((0, new DateTime(1992, 4, 1)), (a.somethings[745], a.date));
        PartyScreen();
        Game.Press("button32");
        Assert.Equal(1, a.somethings[744]);
    }
}
