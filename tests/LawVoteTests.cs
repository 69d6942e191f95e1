/*
 * Tests the law vote screen of scene 14, building it through a sceneLoaded hook so that each load
 * of that scene gets a LawsVotingController with test-made buttons, law rows, a scroll list and a
 * message box, kept in the static screen field. OnMap boots the program, closes the start message,
 * subscribes the hook, reads scenario 0's state and rules straight from resources, makes party 2
 * the player's and loads the map. Each test then reaches the vote through Propose, AIPropose or
 * PlayerProposeFixedLaws, clicks buttons by their num through Press, and checks the game state and
 * the screen's texts. Press only searches under screen, so it needs the hook to have run for the
 * current load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The law vote (scene 14, LawsVotingController), its screen built as the scene wires it.</summary>
public class LawVoteTests
{
    /// <summary>
    /// Set by OnSceneLoaded on each load of scene 14 and read by Press and the assertions; a later
    /// load replaces it.
    /// </summary>
    static LawsVotingController screen;

    /// <summary>Scene 14: the fixed buttons 0..5, the seven parties (bribe buttons 100 + party), the
    /// seat chart (20000), the camera and a scroll list of 17 law rows, each a header with its five states and
    /// their description buttons, as SetObject and RepaintLaws read them.</summary>
    internal static void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        // The hook runs on every scene load, the map included, and acts only for scene 14.
        if (scene.buildIndex != 14) return;
        new GameObject("camera").AddComponent<Camera>();
        screen = Game.Screen<LawsVotingController>(setup: c =>
        {
            // Each fixed button carries its own index as num, so Press(2) clicks button2; the
            // tests read the screen's phase from which of these six are active.
            c.buttons = Enumerable.Range(0, 6).Select(i => Button(c, c.transform, "button" + i, i).gameObject).ToArray();
            // Party buttons carry 100 + party, so Press(105) clicks party 5's; the TextMesh on the
            // same object is the stance text the tests compare with values such as "gui 320".
            c.parties = Enumerable.Range(0, 7).Select(i => Button(c, c.transform, "party" + i, 100 + i).gameObject.AddComponent<TextMesh>()).ToArray();
            // The first test hovers diagramm's first child, which is this object because the wired
            // diagramm starts with no children.
            Button(c, c.diagramm.transform, "diagram", 20000);
            // These replace the 40-entry arrays that Screen's Wire gave, since 17 rows of five
            // states need 85 slots, indexed r * 5 + j.
            c.laws_states = new TextMesh[85];
            c.laws_state_buttons = new UpdatedButtonScript[85];
            var rows = new GameObject[17];
            for (int r = 0; r < 17; r++)
            {
                rows[r] = new GameObject("row" + r);
                rows[r].transform.SetParent(c.advancedScroll.transform);
                // Header, state and description buttons start at num 0; the tests later reach them
                // by nums such as -10000 - law for a header and 1000 + 10 * law + state for a
                // state, so those come from the screen's own code.
                Transform header = Button(c, rows[r].transform, "header" + r, 0).transform;
                c.laws_names[r] = header.gameObject.AddComponent<TextMesh>();
                // The header's sprite script is linked to the same object's TextMesh, so the law
                // name and its button share one object.
                c.laws_names_sprites[r] = header.gameObject.AddComponent<SimpleButtonScript>();
                c.laws_names_sprites[r].text = c.laws_names[r];
                for (int j = 0; j < 5; j++)
                {
                    GenericButtonPressScript state = Button(c, header, "state" + r + "_" + j, 0);
                    c.laws_states[r * 5 + j] = state.gameObject.AddComponent<TextMesh>();
                    c.laws_state_buttons[r * 5 + j] = state.gameObject.AddComponent<UpdatedButtonScript>();
                    c.laws_state_buttons[r * 5 + j].text = c.laws_states[r * 5 + j];
                    // The state button gets two colour variants, white and blue, to switch
                    // between.
                    c.laws_state_buttons[r * 5 + j].text_variants = new[] { Color.white, Color.blue };
                    Button(c, state.transform, "desc" + r + "_" + j, 0);
                }
            }
            // The list is told of 34 entries, all of type 0 since objects_types stays zeroed, but
            // has only 17 row objects, so it shows 17 rows at a time; the first test scrolls to
            // reach law 18.
            AdvancedScrollControllerDifferentLength list = c.advancedScroll;
            (list.objects, list.settingsScipt, list.scrollReceiver) = (rows, c, c.gameObject);
            (list.objects_types, list.types_length, list.number_of_objects) = (new int[34], new[] { 0.5f, 1.5f }, 34);
            (list.half_size, list.distance_beetwen_objects) = (5f, 0.1f);
            // Wire creates the list's missing scrollScript, which is then pointed back at the list
            // and wired itself; this order matters because scrollScript is null until Wire runs.
            Game.Wire(list);
            list.scrollScript.controller = list;
            Game.Wire(list.scrollScript);
            // The controller shares the list's scroll script, so the first test can see scrolling
            // turned off while the message box shows.
            c.scrollScript = list.scrollScript;
            LawsVotingMessageManager message = c.messageManager;
            message.controller = c;
            Game.Wire(message);
            message.scrollScript.controller = message;
            Game.Wire(message.scrollScript);
            // A press script on the message box lets a click on it reach the manager; the first
            // test closes it this way.
            message.gameObject.AddComponent<GenericButtonPressScript>().controller = message;
            // Hidden from the start, so Press skips its buttons until the screen shows it.
            message.gameObject.SetActive(false);
        });
    }

    /// <summary>
    /// Makes a child object under parent with a press script sending num to c; Press later finds it
    /// by that num.
    /// </summary>
    static GenericButtonPressScript Button(MonoBehaviour c, Transform parent, string name, int num)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        GenericButtonPressScript button = go.AddComponent<GenericButtonPressScript>();
        (button.controller, button.num) = (c, num);
        return button;
    }

    /// <summary>The game on the map (scene 5) with the rules of scenario 0, the player's party 2.</summary>
    static GameState OnMap()
    {
        Game.Start();
        // Closes the start message so the program moves on past it.
        MessageManager.inst.ButtonPress();
        // Subscribed before the map loads, so any later load of scene 14 builds the screen.
        SceneManager.sceneLoaded += OnSceneLoaded;
        var bf = new BinaryFormatter();
        // The state and rules come straight from scenario 0's serialized resources, skipping the
        // new-game screen.
        GlobalScript.inst.gameState = (GameState)bf.Deserialize(new MemoryStream((Resources.Load("scenario/scenario0") as TextAsset).bytes));
        GlobalScript.inst.gameRules = (GameRules)bf.Deserialize(new MemoryStream((Resources.Load("scenario/scenario_rules0") as TextAsset).bytes));
        GlobalScript.inst.gameState.party = (Party)2;
        Game.Load(5);
        return GlobalScript.inst.gameState;
    }

    /// <summary>Clicks the active button of the screen that carries num.</summary>
    internal static void Press(int num)
    {
        // Searches the screen's tree depth first for the first active object whose press script
        // carries num; inactive ones are skipped, and First throws when none matches, which fails
        // the test.
        GameObject go = All(screen.transform).First(t => t.gameObject.activeInHierarchy && t.GetComponent<GenericButtonPressScript>() is GenericButtonPressScript b && b.num == num).gameObject;
        Engine.Click(go);
        // One frame after the click lets the screen react before the test reads it.
        Engine.Step();
    }

    /// <summary>
    /// Pre-order: the node, then each child's subtree in child order.
    /// </summary>
    static IEnumerable<Transform> All(Transform t) => new[] { t }.Concat(Enumerable.Range(0, t.childCount).SelectMany(i => All(t.GetChild(i))));

    /// <summary>
    /// Clicking an object that carries a Test component starts a proposal; the tests then expect
    /// scene 14.
    /// </summary>
    static void Propose() { Engine.Click(new GameObject("propose").AddComponent<Test>().gameObject); Engine.Step(); }

    static void Scroll(float wheel, int frames)
    {
        // Holds the wheel at that value for the given frames, then sets it back to 0 so later
        // frames stop scrolling.
        Input.SetAxis("Mouse ScrollWheel", wheel);
        for (int i = 0; i < frames; i++) Engine.Step();
        Input.SetAxis("Mouse ScrollWheel", 0);
    }

    [Fact]
    public void ThePlayerProposesFromTheMapAProposalThatPassesAndOneThatFailsForWantOfTwoThirds()
    {
        GameState a = OnMap();
        Propose();
        Assert.Equal(14, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(new[] { false, false, true, true, false, false }, screen.buttons.Select(b => b.activeSelf));
        Assert.Equal("gui 322", screen.parties[2].text);
        Input.SetMousePosition(new Vector3(0, Screen.height / 2f, 0));
        Engine.Hover(screen.diagramm.transform.GetChild(0).gameObject);
        Assert.Equal("system 16 - 120 gui 1512", PopUpWindowManager.inst.textMesh.text);
        Press(-10000);
        Press(-1001);
        Assert.True(screen.messageManager.is_showed);
        Assert.Equal("gui 340", screen.messageManager.textMesh.text);
        Assert.False(screen.scrollScript.can_mouse_scroll);
        Engine.Click(screen.messageManager.gameObject);
        Assert.False(screen.messageManager.gameObject.activeSelf);
        Press(1000);
        Press(-10001);
        Press(1010);
        Assert.True(screen.laws_states.Take(10).All(t => t.gameObject.activeInHierarchy));
        Assert.Equal(new[] { "gui 321", "gui 320", "gui 322", "gui 321", "gui 321", "gui 321", "gui 320" }, screen.parties.Select(t => t.text));
        Press(2);
        Assert.Equal(new[] { 0, 0, 3 }, a.laws.Take(3));
        // The vote costs party 2 512 money and 256 admin, taking it from 500 and 100 to -12 and
        // -156.
        Assert.Equal((500 - 512, 100 - 256), (a.parties[2].money, a.parties[2].admin));
        Assert.StartsWith("system 10:\ngui 321(10)\nsystem 11:\ngui 320(80)\nsystem 12:\ngui 320(60) - gui 321(0)\n", screen.result.text);
        Assert.EndsWith("system 16:\ngui 320(120)\ngui 324", screen.result.text);
        Assert.Equal(270, a.factions[0].rel[2]);
        Assert.Equal(new[] { false, false, false, true, false, false }, screen.buttons.Select(b => b.activeSelf));
        Press(3);
        Engine.Step();
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);

        // Law 18 lies past the 17 rows the list shows: the player scrolls down to it.
        Propose();
        Scroll(-1, 5);
        Press(-10018);
        Press(1180);
        Press(2);
        Assert.EndsWith("gui 320(120)\ngui 325", screen.result.text);
        Assert.Equal(1, a.laws[18]);
        // The second vote costs 594 money and 297 admin more, again two to one.
        Assert.Equal((-12 - 594, -156 - 297), (a.parties[2].money, a.parties[2].admin));

        // Party 6 follows the player's vote (modifier 133) against its own will: law clicks only preview the vote, and the
        // vote itself moves somethings[588] by 50 for the split and 100 for the passed bill.
        (a.modifies[133], a.somethings[581], a.somethings[587], a.somethings[588]) = (1, 1, 6, 0);
        Propose();
        Press(-10000);
        Press(1001);
        Press(1000);
        Press(1001);
        Assert.Equal(0, a.somethings[588]);
        Press(2);
        // The vote moved somethings[588] by 150, 50 for the split and 100 for the passed bill,
        // while the law clicks before it left the value at 0.
        Assert.Equal(-50 - 100, a.somethings[588]);
    }

    [Fact]
    public void ABotsProposalCarriesItsCoalitionPartnerBribedDeputiesTurnAndTheOutvotedPlayerCallsAProtest()
    {
        GameState a = OnMap();
        int[] bill = new int[34], cores = new int[7];
        // HeuristicAlgo fills bill and cores for party 5; its positive result is checked before
        // the bill is proposed.
        Assert.True(GameUtils.HeuristicAlgo(5, a.laws, bill, a, GlobalScript.inst.gameRules, cores) > 0);
        a.coalitions[0] = new Coalition(true, 5, 3, 0);
        a.parties[6].evidence = 130;
        LawsVotingController.AIPropose(bill, 5, cores);
        Engine.Step();
        Assert.Equal(new[] { true, true, false, false, false, false }, screen.buttons.Select(b => b.activeSelf));
        Assert.Equal("gui 326", screen.parties[5].text);
        Press(105);
        Press(106);
        // Bribing party 6 took its evidence from 130 to 10 and turned its stance to "gui 323".
        Assert.Equal((10, "gui 323"), (a.parties[6].evidence, screen.parties[6].text));
        Press(1);
        Assert.Equal("system 10:\ngui 321(10)\nsystem 11:\ngui 320(80)\nsystem 12:\ngui 320(0) - gui 321(60)\nsystem 13:\ngui 320(70)\n"
            + "system 14:\ngui 321(60)\nsystem 15:\ngui 320(50)\nsystem 16:\ngui 320(114) - gui 321(6)\ngui 324", screen.result.text);
        Assert.Equal((4, 0, 1), (a.laws[8], a.laws[24], a.laws[29]));
        Assert.Equal((464, 82, -150), (a.parties[5].money, a.parties[5].admin, a.coalitions[0].relations));
        Assert.Equal(new[] { false, false, false, true, true, false }, screen.buttons.Select(b => b.activeSelf));
        Press(4);
        Engine.Step();
        // The protest raises somethings[238] to 44, that is 20 + 15 + 9.
        Assert.Equal((5, 20 + 15 + 9), (SceneManager.GetActiveScene().buildIndex, a.somethings[238]));
        Assert.Equal(new[] { 3, 1, 2 }, a.meetings_active.Single().demanded_laws.Where(l => l >= 0));

        // Party 0's bill carried over the player's no: the protest is open against it too.
        (a.somethings[238], a.deputies[0]) = (0, 320);
        GameUtils.HeuristicAlgo(0, a.laws, bill, a, GlobalScript.inst.gameRules, cores);
        LawsVotingController.AIPropose(bill, 0, cores);
        Engine.Step();
        Press(1);
        Assert.EndsWith("gui 324", screen.result.text);
        Assert.True(screen.buttons[4].activeSelf);

        // At full aggression in every class party 4 turns against party 5's bill, and the screen shows it from the start.
        Press(3);
        Engine.Step();
        foreach (Region r in a.regions) (r.class_data[3], r.class_data[4], r.class_data[5]) = (1000, 1000, 1000);
        GameUtils.HeuristicAlgo(5, a.laws, bill, a, GlobalScript.inst.gameRules, cores);
        LawsVotingController.AIPropose(bill, 5, cores);
        Engine.Step();
        Assert.Equal("gui 321", screen.parties[4].text);
    }

    /// <summary>The player's fixed bill (as a faction or the party screen hands it on): one that angers
    /// the lower class, party 6 pressed to vote no; more than half the seats pass it, two thirds when law 17 changes too.</summary>
    [Fact]
    public void AFixedProposalNeedsMoreThanHalfOrTwoThirdsAndAPassedOneThatAngersAClassStartsAProtest()
    {
        GameState a = OnMap();
        GameRules rules = GlobalScript.inst.gameRules;
        // pres gives party 6 -1000 and the other parties 0; old keeps the laws in force, to check
        // that failed votes leave them unchanged.
        int[] old = (int[])a.laws.Clone(), bill = (int[])a.laws.Clone(), pres = { 0, 0, 0, 0, 0, 0, -1000 };
        // Each of the first 17 laws is set to state 0 when its rating for class 0 is above 1,
        // otherwise to state 4.
        for (int l = 0; l < 17; l++) bill[l] = rules.laws[l].classes[0] > 1 ? 0 : 4;
        foreach (Region r in a.regions) r.class_data[3] = 600;
        string Vote(int[] laws, int mine)
        {
            // The seats always total 450: with 225, exactly half, the bill fails; with 290 it
            // passes plainly but fails once law 17 changes, as two thirds would be 300.
            a.deputies = new[] { 0, 0, mine, 0, 0, 0, 450 - mine };
            LawsVotingController.PlayerProposeFixedLaws(laws, pres);
            Engine.Step();
            Press(2);
            // The last line of the result text is the verdict, "gui 324" for passed and "gui 325"
            // for failed.
            return screen.result.text.Substring(screen.result.text.LastIndexOf('\n') + 1);
        }
        Assert.Equal("gui 325", Vote(bill, 225));
        int[] big = (int[])bill.Clone();
        big[17] = 0;
        Assert.Equal("gui 325", Vote(big, 290));
        Assert.Equal(old, a.laws);
        Assert.Equal(500, a.parties[2].money);
        Assert.Equal("gui 324", Vote(bill, 290));
        Assert.Equal(bill, a.laws);
        // The passed bill's anger leaves agression[0] at 64, and somethings[237] is 10 for each
        // point above 60, giving 40.
        Assert.Equal((64, (64 - 60) * 10, 2), (a.agression[0], a.somethings[237], a.somethings[334]));
        Assert.Equal(old.Take(17), a.meetings_active.Single().demanded_laws.Take(17));

        // A free proposal after it carries none of the pressure on party 6.
        float[] agr = new float[3];
        GameUtils.CalculateAvAgrFloat(a, agr);
        // Picks the first law-state index n, law n / 5 and state n % 5, that is not in force and
        // that CalculateVote approves for Party.communist from the current average aggression.
        int liked = Enumerable.Range(0, 85).First(n => n % 5 != a.laws[n / 5] && GameUtils.CalculateVote(a.laws,
            a.laws.Select((v, l) => l == n / 5 ? n % 5 : v).ToArray(), Party.communist, 0, agr, a.parties[6].data[0], rules));
        Propose();
        // Opens that law's header, then picks the chosen state in it.
        Press(-10000 - liked / 5);
        Press(1000 + liked / 5 * 10 + liked % 5);
        Assert.Equal("gui 320", screen.parties[6].text);
        Press(5);
        Assert.True(screen.buttons[3].activeSelf);
    }

    [Fact]
    public void TheVoteTestSceneHoldsElectionsAndShowsTheHeuristicBillOfParty0AndItsTally()
    {
        GameState a = OnMap();
        // The test screen is built without a scene; its first frame holds elections and tallies
        // party 0's bill.
        LawsVotingTest test = Game.Screen<LawsVotingTest>();
        Engine.Step();
        Assert.Equal(450, a.deputies.Sum());
        // After the elections the seats still sum to 450 but differ from the split 10, 80, 60, 70,
        // 60, 50, 120 seen in the earlier tallies.
        Assert.NotEqual(new[] { 10, 80, 60, 70, 60, 50, 120 }, a.deputies);
        Assert.All(a.parties, p => Assert.Equal(1000, p.admin));
        Assert.Matches("^(Закон: system \\d+\nбыл: system \\d+\nстал: system \\d+\n\n)+$", test.text.text);
        Assert.Matches("\n\nЗА: \\d+ ПРОТИВ: \\d+\nПРИНЯТ: (ДА|НЕТ)$", test.text2.text);
    }
}
