using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The new game (scene 4, GameSelectController) and the prologue (scene 15, PrologueController),
/// each screen built as its scene wires it.
/// </summary>
public class NewGameTests
{
    /// <summary>
    /// Set by the scene 15 handler that NewGameScreen registers, and read by Answer.
    /// </summary>
    static PrologueController prologue;

    /// <summary>The new-game screen as scene 4 wires it: party buttons 0..6, achievements (20),
    /// start (10) and the scroll list of the six scenarios; scene 15 gets the prologue when it loads.</summary>
    static GameSelectController NewGameScreen()
    {
        // Registered before the load so the prologue exists as soon as scene 15 loads.
        SceneManager.sceneLoaded += (scene, mode) => { if (scene.buildIndex == 15) prologue = PrologueScreen(); };
        Game.Load(4);
        GameSelectController screen = Game.Screen<GameSelectController>(setup: c =>
        {
            foreach (int num in new[] { 0, 1, 2, 3, 4, 5, 6, 10, 20 })
                Button(c, "button" + num, num);
            // The achievements switch is button 20.
            c.ach_button = c.transform.Find("button20").GetComponent<SimpleButtonScript>();
            AdvancedScrollController list = c.advancedScroll;
            list.settingsScipt = c;
            list.number_of_objects = 6;
            list.objects = Enumerable.Range(0, 6).Select(i => Button(c, "scenario" + i, -1)).ToArray();
            Game.Wire(list);
            list.scrollReceiver = null;
            Game.Wire(list.scrollScript);
        });
        // One frame passes so the screen starts before the first press.
        Engine.Step();
        return screen;
    }

    /// <summary>Plays the new-game screen as a player: party, scenario, achievements, start.</summary>
    internal static GameState NewGame(int party, int scenario, bool achievements)
    {
        NewGameScreen();
        Game.Press("button" + party);
        Game.Press("scenario" + scenario);
        if (achievements) Game.Press("button20");
        Game.Press("button10");
        Game.Step();
        return GlobalScript.inst.gameState;
    }

    static GameObject Button(MonoBehaviour c, string name, int num)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(c.transform);
        go.AddComponent<SimpleButtonScript>();
        GameSelectButton button = go.AddComponent<GameSelectButton>();
        // Null unless c is a GameSelectController.
        button.controller = c as GameSelectController;
        button.num = num;
        GameObject text = new GameObject("text");
        text.transform.SetParent(go.transform);
        text.AddComponent<TextMesh>();
        return go;
    }

    static PrologueController PrologueScreen()
    {
        GameObject skip = new GameObject("PrologueButton");
        GenericButtonPressScript skipButton = skip.AddComponent<GenericButtonPressScript>();
        skipButton.num = -1;
        GameObject label = new GameObject("PrologueText");
        label.transform.SetParent(skip.transform);
        label.AddComponent<TextMesh>();
        return Game.Screen<PrologueController>(setup: p =>
        {
            skipButton.controller = p;
            for (int i = 0; i < 3; i++)
            {
                GenericButtonPressScript answer = p.g_answers[i].AddComponent<GenericButtonPressScript>();
                answer.controller = p;
                answer.num = i;
            }
            Game.Wire(p.scrollScript);
        });
    }

    /// <summary>Answers each event with the next of the given answers (any press moves past a
    /// result) until the prologue ends; returns the title and text of each event shown.</summary>
    static string[] Answer(params int[] choices)
    {
        var shown = new System.Collections.Generic.List<string>();
        // Choices cycle, so with (1, 2, 0) events 0, 1, 2 and 3 get answers 1, 2, 0 and 1. An
        // answer that does not exist falls back to g_answers0, and the second press moves past the
        // result.
        for (int n = 0; SceneManager.GetActiveScene().buildIndex == 15; n++)
        {
            shown.Add(prologue.main_text.text + " " + prologue.textMesh.text);
            Engine.Click(GameObject.Find("g_answers" + choices[n % choices.Length]) ?? GameObject.Find("g_answers0"));
            Game.Press("g_answers0");
            Game.Step(1);
        }
        // One more frame after scene 15 is left.
        Game.Step();
        return shown.ToArray();
    }

    [Fact]
    public void NewGameLoadsTheScenarioWithTheChosenPartyAndOpensThePrologue()
    {
        Game.Start();
        GameSelectController screen = NewGameScreen();
        Assert.Equal(new[] { "gui 12", "gui 13", "gui 14", "gui 19", "gui 20", "gui 21" },
            screen.advancedScroll.objects.Select(o => o.transform.GetChild(0).GetComponent<TextMesh>().text));
        Game.Press("button3");
        Game.Press("scenario2");
        Game.Press("button20");
        Assert.Equal(new[] { "system 13", "gui 755", "gui 17" }, new[] { screen.now_party_name_1.text, screen.party_desc.text, screen.scenario_desc.text });
        Game.Press("button10");
        Game.Step();
        GameState a = GlobalScript.inst.gameState;
        // Button 3 plays the social democrats. The switch takes special number 0 and moves the
        // next free number to 1.
        Assert.Equal((2, Party.social_democratic, true, 0), (a.scenario, a.party, a.can_get_achivments, a.special_save_number));
        Assert.Equal(1, SaveLoadManager.inst.last_free_special_save_number);
        Assert.Equal(15, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(("event 1377", "event 1378", "gui 2013"), (prologue.main_text.text, prologue.textMesh.text, GameObject.Find("PrologueText").GetComponent<TextMesh>().text));
    }

    [Fact]
    public void AchievementsCountOnlyWhenSwitchedOnAboveScenario1AndTheSwitchTakesTheNextFreeSpecialNumber()
    {
        Game.Start();
        // Scenario 1 takes special number 0 yet does not count, and a game with the switch off
        // gets -1. With the switch on above scenario 1, the game takes the next free number and
        // bumps it from 5 to 6.
        GameState a = NewGame(0, 1, true);
        Assert.Equal((1, false, 0), (a.scenario, a.can_get_achivments, a.special_save_number));
        a = NewGame(5, 4, false);
        Assert.Equal((Party.nationalist, false, -1), (a.party, a.can_get_achivments, a.special_save_number));
        SaveLoadManager.inst.last_free_special_save_number = 5;
        a = NewGame(1, 3, true);
        Assert.Equal((true, 5, 6), (a.can_get_achivments, a.special_save_number, SaveLoadManager.inst.last_free_special_save_number));
    }

    [Fact]
    public void ThePrologueAnsweredToItsEndAppliesTheStartAndWritesTheIronmanSave()
    {
        Game.Start();
        GameState a = NewGame(6, 4, true);
        Assert.Equal(new[] { "event 1379", "event 1381", "event 1383" }, prologue.answers.Select(t => t.text));
        Game.Press("g_answers0");
        Assert.Equal(("event 1380", "event 4481", "gui 337"), (prologue.textMesh.text, prologue.res_text.text, prologue.answers[0].text));
        Game.Press("g_answers0");
        // After the first event, answers cycle 1, 2, 0 while 20 more events are shown.
        string[] shown = Answer(1, 2, 0);
        Assert.Equal(20, shown.Length);
        Assert.Equal("event 1385 event 1386", shown[0]);
        Assert.Equal("event 1604 event 1606", shown[^1]);
        Assert.Equal((1, 3, 2), (a.modifies[40], a.modifies[41], a.somethings[25]));
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(3014, a.somethings[299]);
        Assert.Equal(200, a.factions[7].rel[6]);
        Assert.Equal("system 1664", a.neighbors[7].name);
        Assert.Equal(69.8f, a.graphLefeExpectancy[0], 1);
        Assert.False(LuaModManager.modIsTurnedOn);
        // The ironman save is named by special number 0. With achievements off, none is written.
        Assert.True(File.Exists(Path.Combine("saves", "ironman-0.save")));
    }

    [Fact]
    public void ThePrologueChainBranchesOnTheAnswersToEvents1And3()
    {
        Game.Start();
        NewGame(2, 0, false);
        string[] shown = Answer(0);
        Assert.Equal(21, shown.Length);
        Assert.Equal(new[] { "event 1414 event 1415", "event 1456 event 1457", "event 1464 event 1470", "event 1491 event 1492", "event 1525 event 1526" },
            new[] { shown[4], shown[7], shown[8], shown[9], shown[11] });
        GameState a = GlobalScript.inst.gameState;
        Assert.Equal((1, 1), (a.modifies[41], a.somethings[25]));
        Assert.Equal((2, 2), (a.prez_num, a.ministers[13].owner));
        Assert.False(File.Exists(Path.Combine("saves", "ironman-0.save")));
    }

    [Fact]
    public void SkipGoesToTheEndAndStartsALuaModButNotATextMod()
    {
        Game.Start();
        string mod = Path.GetFullPath("mod");
        Directory.CreateDirectory(mod);
        File.WriteAllText(Path.Combine(mod, "mod_text_en.txt"), "");
        foreach (string file in new[] { "Events.lua", "Modifies.lua", "Endings.lua" })
            File.WriteAllText(Path.Combine(mod, file), "");
        File.WriteAllText(Path.Combine(mod, "StartData.lua"), "function SetRules(n) end\nfunction SetStates(n) states.budget = 1234 end");
        foreach (ModType type in new[] { ModType.Lua, ModType.Pure })
        {
            ModManager.inst.mods.Clear();
            ModManager.inst.mods.Add(new Mod { type = type, folder = mod });
            ModManager.inst.loadedMod = 0;
            GameState a = NewGame(4, 5, false);
            // Two presses of the skip reach the end of the prologue.
            Game.Press("PrologueButton");
            Game.Press("PrologueButton");
            Game.Step();
            Assert.Single(a.elections);
            Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
            // Only a Lua mod runs at the end. Its StartData sets the budget to 1234, while a Pure
            // mod leaves it at 3500.
            Assert.Equal(type == ModType.Lua, LuaModManager.modIsTurnedOn);
            Assert.Equal(type == ModType.Lua ? 1234 : 3500, a.budget);
            Assert.InRange(a.somethings[25], 1, 2);
            Assert.Equal((0, 11), (a.somethings[780], a.family[1].edu));
        }
    }
}
