/*
 * Checks the statistics scene's five panels against a game in progress, then the GameUtils
 * freedom, income and business figures and the graphs after a new year. Screen builds a
 * StatisticControlller through Game.Screen, wiring each panel's controller, its Total2 graphs
 * (Graph gives each a renderer and material) and the icon rows of the modifier list. Press clicks
 * a numbered button and steps 150 times so that a panel's animation finishes before its text is
 * read. Points reads the values a graph passed to its material through the private "values" field
 * of Material, which lets a test check where each plotted point landed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The statistics screen, wired as its scene would be, on a game in progress.</summary>
public class StatisticsTests
{
    static Total2 Graph(Total2 t)
    {
        Game.Wire(t, 4);
        // The material is what Points reads the graph's points from later.
        t.gameObject.AddComponent<MeshRenderer>().sharedMaterial = new Material();
        return t;
    }

    /// <summary>The five panels' buttons and backs, each panel's controller with its graphs, and
    /// the modifier grid (rows of four icons); the scene's camera beside it.</summary>
    static StatisticControlller Screen()
    {
        new GameObject("camera").AddComponent<Camera>();
        return Game.Screen<StatisticControlller>(5, s =>
        {
            // The five-element arrays are sized before Wire fills the controller.
            s.statistic_back = new GameObject[5];
            s.statistic_buttons = new Transform[5];
            s.simpleButtonScripts = new SimpleButtonScript[5];
            s.statistic_elements = new GameObject[5];
            s.clip_materials = new Material[10];
            Game.Wire(s, 5);
            StatisticsRegionController region = s.statisticsRegionController;
            // Eleven region graphs, each prepared by the loop below.
            region.graphController = new Total2[11];
            Game.Wire(region);
            Game.Wire(region.mapController);
            Game.Wire(s.statisticsPartyController);
            // The party panel's graph is marked as an elections graph.
            Graph(s.statisticsPartyController.graphController).is_for_elections = true;
            Game.Wire(s.statisticsEconomyController);
            Game.Wire(s.statisticFamilyController);
            foreach (Total2 t in region.graphController.Concat(s.statisticsEconomyController.graphController).Concat(s.statisticsEconomyController.inside_graphController)) Graph(t);
            StatisticModificatorsController mods = s.statisticModificatorsController;
            Game.Wire(mods, 4);
            mods.laws_0 = new[] { 0, 6 };
            mods.Text.AddComponent<TextMesh>();
            mods.Text.AddComponent<MeshRenderer>();
            Game.Wire(mods.scrollScript);
            AdvancedScrollControllerScrollActiveControl list = mods.scrollController;
            Game.Wire(list, 3);
            list.settingsScipt = mods;
            Game.Wire(list.scrollScript);
            // Every list row gets four icons, each a button reporting to the modifier controller;
            // row 2's first icon ends up with number 8.
            foreach (GameObject row in list.objects)
                for (int i = 0; i < 4; i++)
                {
                    GameObject icon = new GameObject("icon" + i);
                    icon.transform.SetParent(row.transform);
                    icon.AddComponent<SpriteRenderer>();
                    icon.AddComponent<GenericButtonPressScript>().controller = mods;
                }
        });
    }

    /// <summary>A statistics button: under 10 opens a panel (its animation runs out), else panel and item.</summary>
    static void Press(StatisticControlller s, int num)
    {
        GenericButtonPressScript button = new GameObject("statistic" + num).AddComponent<GenericButtonPressScript>();
        button.controller = s;
        button.num = num;
        Engine.Click(button.gameObject);
        // 150 steps let the panel's animation run to its end.
        for (int i = 0; i < 150; i++) Engine.Step();
    }

    [Fact]
    public void TheStatisticsButtonsShowEachPanelFromTheGameInProgressAndALuaModsModifier()
    {
        Game.Start();
        string mod = Path.GetFullPath("mod");
        // A Lua mod with a modifier icon folder, English texts, stub scripts and descriptions for
        // modifier 250.
        Directory.CreateDirectory(Path.Combine(mod, "modifImg"));
        File.WriteAllLines(Path.Combine(mod, "mod_text_en.txt"), new[] { "mod 0", "mod 1", "mod 2" });
        File.WriteAllText(Path.Combine(mod, "Events.lua"), "");
        File.WriteAllText(Path.Combine(mod, "Endings.lua"), "");
        File.WriteAllText(Path.Combine(mod, "StartData.lua"), "function SetRules(n) end\nfunction SetStates(n) end");
        // Only modifier 250 has a description and a place; every other number gets -1.
        File.WriteAllText(Path.Combine(mod, "Modifies.lua"), "function SetModifiesDesc(n) if n == 250 then return 1, 2 end return -1, -1 end\n"
            + "function SetModifiesPlace(n) if n == 250 then return 2 end return -1 end\nfunction SetModifiesInfluence() end");
        byte[] png = { 0x89, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 128, 0, 0, 0, 128 };
        File.WriteAllBytes(Path.Combine(mod, "modifImg", "250.png"), png);
        // This mod becomes the only one and is the one loaded.
        ModManager.inst.mods.Clear();
        ModManager.inst.mods.Add(new Mod { type = ModType.Lua, folder = mod });
        ModManager.inst.loadedMod = 0;
        GameState a = Game.OnMap(3, 2, false);
        Assert.Equal(5, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        a.modifies[250] = 1;
        a.coalitions[1] = new Coalition(true, 1, 3, 0);
        // The text lines hold no placeholders; here they list the values the panels hand them.
        string[] gui = LanguageManager.inst.gui_text;
        // Each chosen line becomes n placeholders joined by '#', e.g. 312 with 5 becomes
        // "{1}#{2}#{3}#{4}#{5};", so a panel's text shows the raw values it passes.
        foreach (var (i, n) in new[] { (305, 17), (308, 6), (312, 5), (1610, 8) })
            gui[i] = string.Join("#", Enumerable.Range(1, n).Select(k => "{" + k + "}")) + ";";
        StatisticControlller s = Screen();

        // Panel 1 opens, then item 11 fills the region text with three five-value lines.
        Press(s, 1);
        Press(s, 11);
        Assert.Equal("gui 2148gui 309\n4000#3600#20#40#20;gui 310\n2400#2208#15#50#10;gui 311\n600#570#10#60#6;\ngui 313",
            s.statisticsRegionController.text.text);
        // Item 16 shows the same line with the larger values 12000 and 10800.
        Press(s, 16);
        Assert.Contains("gui 309\n12000#10800#200#40#20;", s.statisticsRegionController.text.text);
        Press(s, 2);
        Press(s, 23);
        // Party values separated at '#' so single fields can be compared.
        string[] party = s.statisticsPartyController.text.text.Replace("\n", "").Split('#');
        Assert.Equal(("15", "20", "16", "250", "gui 267; gui 272; ", "gui 2006; ;"), (party[1], party[2], party[3], party[7], party[12], party[16]));
        Press(s, 3);
        Press(s, 36);
        Assert.Equal("32#B- (500)#30#20#88#4.13;", s.statisticsEconomyController.text.text);
        Press(s, 37);
        Assert.EndsWith("#106.22056041445052#gui 1616;", s.statisticsEconomyController.text.text);
        Press(s, 4);
        Press(s, 41);
        Assert.StartsWith("gui 2015: event 7595\ngui 2016: 10\n", s.statisticFamilyController.text.text);
        Press(s, 5);
        Press(s, 52);
        AdvancedScrollControllerScrollActiveControl list = s.statisticModificatorsController.scrollController;
        Assert.Equal(3, list.number_of_objects);
        GameObject icon = list.objects[2].transform.GetChild(0).gameObject;
        // The icon for modifier 250 is loaded from the mod's image, 128 pixels wide.
        Assert.Equal((8, 128), (icon.GetComponent<GenericButtonPressScript>().num, icon.GetComponent<SpriteRenderer>().sprite.texture.width));
        Engine.Hover(icon);
        // Hovering shows the mod's third text line.
        Assert.Equal("mod 2", PopUpWindowManager.inst.textMesh.text);
        Press(s, 56);
        Assert.Equal("\n<color=#0000FF>gui 985</color>: -16.0\n\ngui 956\n\ngui 1544\n\nsystem 24\nsystem 30\n",
            s.statisticModificatorsController.Text.GetComponent<TextMesh>().text);
        // Reading modifier 167's description changes no region, and reading 183's changes no party.
        (a.modifies[167], a.regions[0].data[0], a.regions[0].class_data[7], a.modifies[183]) = (1, 2, 1000, 1);
        // Copied so the values after the reads below can be compared with these.
        int[] before = a.regions[0].class_data.array.ToArray();
        int money = a.parties[5].money;
        LanguageManager.inst.GetModificatorDesc(167);
        LanguageManager.inst.GetModificatorDesc(183);
        Assert.Equal(before, a.regions[0].class_data.array);
        Assert.Equal(money, a.parties[5].money);
    }

    [Fact]
    public void FreedomScalesAndTheirRatingsFollowTheLaws()
    {
        GameState a = new GameState();
        int[] name = new int[3], number = new int[3];
        // A default state: the three scales at -24, -34 and -44 report -100 each, the lowest
        // rating.
        GameUtils.FreedomChanges(a);
        GameUtils.GetFreedomNames(a, name, number);
        Assert.Equal(new[] { -24, -34, -44, -100, -100, -100, 954, 960, 966 }, a.somethings.Skip(263).Take(3).Concat(number).Concat(name));
        // All 34 laws at 4 push each scale's number to 100.
        a.laws = Enumerable.Repeat(4, 34).ToArray();
        GameUtils.FreedomChanges(a);
        GameUtils.GetFreedomNames(a, name, number);
        Assert.Equal(new[] { 100, 100, 100, 959, 965, 971 }, number.Concat(name));
        // Ratings change every 35 points from -65: -33 is still the second, 5 starts the fourth.
        a.somethings[263] = -8; a.somethings[264] = 2; a.somethings[265] = 13;
        // The name is the first call's base plus the rating: -33 gives 954 + 1, 5 gives 960 + 3,
        // 29 gives 966 + 3, while 100 earlier gave each base + 5.
        GameUtils.GetFreedomNames(a, name, number);
        Assert.Equal(new[] { -33, 5, 29, 955, 963, 969 }, number.Concat(name));
    }

    [Fact]
    public void IncomeAndBusinessSharesSplitTheWholeAndAnEmptyEconomyHasNone()
    {
        GameState a = new GameState();
        // Region r has income 10 * r in its first field; the rest is the same for all five
        // regions.
        for (int r = 0; r < 5; r++)
            a.regions[r] = new Region { economy_data = new[] { 10 * r, 5, 0, 1, 4, 2, 2, 0, 10, 5, 0, 0, 0 } };
        Assert.Equal(100f, Enumerable.Range(0, 5).Sum(t => GameUtils.GetPercentOfAllIncome(t, a)), 3);
        // Share 0 is 200 of a total of 400, i.e. 50 percent.
        Assert.Equal(100f * 200 / 400, GameUtils.GetPercentOfAllIncome(0, a), 3);
        Assert.Equal(100f * 100 / 150, GameUtils.GetPercentOfAllBusiness(a, 0), 3);
        Assert.Equal((0f, 50f), (GameUtils.GetPercentOfRegionIncome(a.regions[0], 0, a), GameUtils.GetPercentOfRegionBusiness(a.regions[0], 1)));
        // A single empty region gives zero shares instead of a division by zero.
        a.regions = new[] { new Region() };
        Assert.Equal((0f, 0f, 0f), (GameUtils.GetPercentOfAllIncome(1, a), GameUtils.GetPercentOfAllBusiness(a, 1), GameUtils.GetPercentOfRegionIncome(a.regions[0], 1, a)));
    }

    /// <summary>What a graph hands its shader: one point per value, each at an x and a y in the panel.</summary>
    static Vector4[] Points(Total2 t) => (Vector4[])((Dictionary<string, object>)typeof(Material).GetField("values", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(t.GetComponent<MeshRenderer>().sharedMaterial))["points"];

    [Fact]
    public void ANewYearGivesEveryGraphItsSecondPointAndTheRegionsTheirLifeExpectancyAndAnElectionEachPartyItsResult()
    {
        Game.Start();
        // The player is party 3 on a new game on the map.
        GameState a = MapTests.NewGameOnTheMap(3);
        Region capital = a.regions[1];
        capital.class_data[6] += 100; // the capital's poor prosper
        // The last day of the year, so one played day crosses into 1992.
        a.date = new DateTime(1991, 12, 31);
        MapTests.Play(a, 1);
        // Clicking speed0 stops the time before the checks.
        Engine.Click(GameObject.Find("speed0"));
        Assert.Equal((new DateTime(1992, 1, 1), 713, "69.1 69.83"), (a.date, capital.lifeData[0], string.Join(" ", a.graphLefeExpectancy.Select(y => y.ToString("0.##")))));
        GameUtils.Elections(a, 1f, false, true);
        List<float>[] parties = { a.graph_party0_elections, a.graph_party1_elections, a.graph_party2_elections, a.graph_party3_elections, a.graph_party4_elections, a.graph_party5_elections, a.graph_party6_elections };
        // Each party's elections graph holds a 0 and then the result of this election.
        Assert.Equal("0 5;0 16;0 17;0 17;0 16;0 13;0 18", string.Join(";", parties.Select(g => string.Join(" ", g))));
        StatisticControlller s = Screen();
        // Opening these panels and items draws every graph checked below.
        foreach (int button in new[] { 1, 16, 2, 23, 3, 36, 37 }) Press(s, button);
        StatisticsEconomyController economy = s.statisticsEconomyController;
        foreach (Total2 graph in s.statisticsRegionController.graphController.Concat(economy.graphController).Concat(economy.inside_graphController).Append(s.statisticsPartyController.graphController))
        {
            Vector4[] points = Points(graph);
            // Exactly two points, both inside the panel's unit square; on failure the graph's name
            // and its points are reported.
            Assert.True(points.Length == 2 && points.All(p => p.x >= 0 && p.x <= 1 && p.y >= 0 && p.y <= 1), graph.name + ": " + string.Join(" ", points.Select(p => $"({p.x}, {p.y})")));
        }
    }
}
