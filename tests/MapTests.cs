using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The main map (scene 5) as its scene wires it; the days pass.</summary>
public class MapTests
{
    internal static TimeManager time;

    static T Inactive<T>() where T : MonoBehaviour
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    /// <summary>Scene 5: the event window (its answers under its answer panel, and Next) and region panel (closed),
    /// the top bar, the map, the clock and its speed buttons.</summary>
    static void MapScene()
    {
        new GameObject("Main Camera").AddComponent<Camera>();
        EventController events = Inactive<EventController>();
        RegionWindowController region = Inactive<RegionWindowController>();
        InfoController info = Inactive<InfoController>();
        MapControllerScript map = Inactive<MapControllerScript>();
        time = Inactive<TimeManager>();
        time.gameObject.AddComponent<Animator>();
        (time.eventController, time.infoController, time.mapController, time.regionWindowController) = (events, info, map, region);
        (map.manager, map.eventcontroller, map.regionWindowController, map.controller) = (time, events.gameObject, region, info);
        (region.time1, region.mapController, events.time1) = (time, map, time);
        info.infos = Enumerable.Range(0, 13).Select(i =>
        {
            InfoScript s = new GameObject("info" + i).AddComponent<InfoScript>();
            (s.num, s.controller, s.text) = (i, info, s.gameObject.AddComponent<TextMesh>());
            return s;
        }).ToArray();
        time.buttons = new[] { 0, 2, 4, 6 }.Select(n =>
        {
            SpriteRenderer sprite = new GameObject("speed" + n).AddComponent<SpriteRenderer>();
            TimeButton b = sprite.gameObject.AddComponent<TimeButton>();
            (b.num, b.manager) = (n, time);
            return sprite;
        }).ToArray();
        foreach (MonoBehaviour c in new MonoBehaviour[] { events, region, info, map, time }) Game.Wire(c, 8);
        foreach (GameObject warning in time.info_crisis) warning.SetActive(false);
        for (int i = 0; i < 6; i++)
        {
            events.buttons[i].transform.SetParent(events.buttons_system.transform);
            events.buttons_text[i].transform.SetParent(events.buttons_system.transform);
            events.buttons_meshes[i].transform.SetParent(events.buttons_text[i].transform);
            EventButton b = events.buttons[i].AddComponent<EventButton>();
            (b.controller, b.num) = (events, i);
            events.ButtonScripts[i] = events.buttons[i].AddComponent<SimpleButtonScript>();
        }
        EventButton next = new GameObject("next").AddComponent<EventButton>();
        next.transform.SetParent(events.transform);
        (next.controller, next.num) = (events, -1);
        foreach (MonoBehaviour c in new MonoBehaviour[] { info, map, time }) c.gameObject.SetActive(true);
    }

    /// <summary>A new game (the given party and scenario) with the prologue skipped: scene 5, the clock paused.</summary>
    internal static GameState NewGameOnTheMap(int party = 2, int scenario = 0)
    {
        SceneManager.sceneLoaded += (scene, mode) => { if (scene.buildIndex == 5) MapScene(); };
        return Game.OnMap(party, scenario, false);
    }

    static void Key(KeyCode key)
    {
        Input.PressKey(key);
        Engine.Step();
    }

    /// <summary>Runs frames until the next day has begun (or the map is left); the clock must run.</summary>
    static void Day(GameState a)
    {
        DateTime today = a.date;
        for (int f = 0; f < 100 && a.date == today && Game.Scene == 5; f++) Engine.Step();
        Engine.Step(); // a scene the day asked for loads on the next frame
    }

    /// <summary>Puts the calendar on the eve of the given day and lets that day begin.</summary>
    static void DayOn(GameState a, DateTime day)
    {
        a.date = day.AddDays(-1);
        Day(a);
    }

    /// <summary>
    /// Plays the days at full speed, the rivals kept from putting bills (no means); an event that
    /// opens is closed as a test closes it and the clock runs on. Gives the events that opened.
    /// </summary>
    internal static List<string> Play(GameState a, int days)
    {
        List<string> opened = new List<string>();
        foreach (ThisParty p in a.parties.Where((p, i) => i != (int)a.party)) p.money = p.admin = 0;
        Key(KeyCode.Alpha3);
        for (int d = 0; d < days; d++)
        {
            Day(a);
            if (!time.eventController.gameObject.activeSelf) continue;
            opened.Add(time.textevent.text);
            time.eventController.gameObject.SetActive(false);
            Key(KeyCode.Alpha3);
        }
        return opened;
    }

    static string[] Saves() => Directory.Exists("saves") ? Directory.GetFiles("saves", "*.save").Select(Path.GetFileName).OrderBy(n => n).ToArray() : new string[0];

    [Fact]
    public void TheDaysPassAtTheChosenSpeedWithAutosavesWarningsTheTopBarAndRivalProposals()
    {
        Game.Start();
        SaveLoadManager.inst.autoSave = AutoSaveType.Week;
        GameState a = NewGameOnTheMap();
        Assert.Equal((5, 0, "3.5М."), (Game.Scene, time.speed, time.infoController.infos[12].text.text));
        Engine.Click(GameObject.Find("speed2"));
        for (int f = 0; f < 60; f++) Engine.Step();
        Assert.Equal(new DateTime(1991, 9, 3), a.date);
        Key(KeyCode.Space);
        for (int f = 0; f < 60; f++) Engine.Step();
        Assert.Equal((0, 3), (time.speed, a.date.Day));
        Key(KeyCode.Space);
        Assert.Equal(2, time.speed);
        Key(KeyCode.Alpha3);
        Assert.Equal(6, time.speed);
        a.budget = 1200;
        a.parties[2].money = -200;
        Day(a);
        Assert.Equal(("1.2М.", "<color=#ff0000ff>-20</color>"), (time.infoController.infos[12].text.text, time.infoController.infos[2].text.text));
        Assert.True(time.info_crisis[2].activeSelf);
        while (Game.Scene == 5) Day(a);
        // Parties 0, 1 and 3 had their turn and passed; on 14 October party 4 puts a bill to parliament.
        Assert.Equal((14, new DateTime(1991, 10, 14), 4), (Game.Scene, a.date, a.party_turn));
        Assert.Equal(new[] { "1991-09-02", "1991-09-09", "1991-09-16", "1991-09-23", "1991-09-30", "1991-10-07", "1991-10-14" }, Saves().Select(n => n.Substring(0, 10)));
        Assert.Contains("_auto_", Saves()[0]);
    }

    [Fact]
    public void EachAutosaveKindSavesOnItsDaysAndAnIronmanGameKeepsOneSave()
    {
        Game.Start();
        GameState a = NewGameOnTheMap();
        Key(KeyCode.Alpha3);
        var cases = new (AutoSaveType kind, DateTime day, bool saves)[]
        {
            (AutoSaveType.Month, new DateTime(1991, 12, 1), true), (AutoSaveType.Month, new DateTime(1991, 12, 2), false),
            (AutoSaveType.Year, new DateTime(1992, 1, 1), true), (AutoSaveType.HalfYear, new DateTime(1991, 7, 2), true),
            (AutoSaveType.HalfYear, new DateTime(1991, 12, 30), false),
            (AutoSaveType.No, new DateTime(1992, 1, 1), false),
        };
        foreach (var c in cases)
        {
            SaveLoadManager.inst.autoSave = c.kind;
            int before = Saves().Length;
            DayOn(a, c.day);
            Assert.True(Saves().Length == before + (c.saves ? 1 : 0), $"{c.kind} {c.day:d}");
        }
        Assert.Contains(Saves(), n => n.StartsWith("1991-07-02_") && n.Contains("_auto_"));
        a.special_save_number = 3;
        SaveLoadManager.inst.autoSave = AutoSaveType.Month;
        DayOn(a, new DateTime(1992, 2, 1));
        DayOn(a, new DateTime(1992, 3, 1));
        Assert.Equal(4, Saves().Length);
        Assert.Contains("ironman-3.save", Saves());
    }

    [Fact]
    public void AnEndingDueOpensTheEndingSceneUnlessAModTurnedEndingsOff()
    {
        Game.Start();
        GameState a = NewGameOnTheMap();
        Key(KeyCode.Alpha3);
        a.budget = -2000;
        a.modTurnOffEndings = true;
        Day(a);
        Assert.Equal((5, 0), (Game.Scene, a.somethings[286]));
        a.modTurnOffEndings = false;
        a.budget = 0;
        // The last day of the full term: its event still opens on the map, then scene 16 loads.
        string errors = Game.Errors(() => DayOn(a, new DateTime(2005, 1, 1)));
        Assert.Equal((16, 2, 1, ""), (Game.Scene, a.somethings[285], a.somethings[100], errors));
    }

    [Fact]
    public void RivalTurnsSkipThePlayerAndWrapAndOnlyAPartyWithMeansAndSeatsProposes()
    {
        Game.Start();
        GameState a = NewGameOnTheMap(0, 0);
        Key(KeyCode.Alpha3);
        foreach (int p in new[] { 1, 2, 3, 4, 5 }) a.parties[p].money = a.parties[p].admin = 0;
        a.deputies[6] = 0;
        (int day, int turn)[] turns = { (14, 1), (28, 2), (14, 3), (28, 4), (14, 5), (28, 6), (14, 1) };
        foreach (var t in turns)
        {
            DayOn(a, new DateTime(1991, 11, t.day));
            Assert.Equal((5, t.turn), (Game.Scene, a.party_turn));
        }
        a.parties[4].money = 5;
        a.party_turn = 3;
        DayOn(a, new DateTime(1991, 12, 28));
        Assert.Equal((14, 4), (Game.Scene, a.party_turn));
    }

    [Fact]
    public void AnEventDuePausesTheClockOpensItAndTakesTheRivalsTurn()
    {
        Game.Start();
        GameState a = NewGameOnTheMap();
        Key(KeyCode.Alpha2);
        a.somethings[105] = 1;
        DayOn(a, new DateTime(1991, 9, 14));
        Assert.Equal((0, "227", true, 0), (time.speed, time.textevent.text, time.eventController.gameObject.activeSelf, a.party_turn));
        Key(KeyCode.Alpha3);
        Assert.Equal(0, time.speed);
        time.eventController.gameObject.SetActive(false);
        a.somethings[105] = 0;
        a.events_done[289] = true; // the event that follows 227
        a.somethings[97] = 1;
        Key(KeyCode.Space);
        Day(a);
        Assert.Equal(7, Game.Scene);
    }

    [Fact]
    public void InScenario0Party1StartsWithoutTotalControlSoItsEventStaysAway()
    {
        Game.Start();
        GameState a = NewGameOnTheMap(1);
        Assert.DoesNotContain("429", Play(a, 30));
        Assert.Equal((5, new DateTime(1991, 10, 1)), (Game.Scene, a.date));
    }

    /// <summary>
    /// Plays on until the day given or an ending, as a player who answers each event with its first open answer, votes
    /// each rival bill down and sets the clock running again. An event with no code here shows no text and one answer.
    /// </summary>
    static void PlayOn(GameState a, DateTime until)
    {
        for (int n = 0; n < 100000 && a.date < until && Game.Scene is 5 or 7 or 14; n++)
        {
            GameObject answer = Enumerable.Range(0, 6).Select(i => GameObject.Find("buttons" + i)).FirstOrDefault(b => b);
            EventController w = Game.Scene == 5 ? time.eventController : null;
            if (w && w.gameObject.activeSelf && int.Parse(time.textevent.text) < 720)
            {
                Assert.Equal("", w.desc.text);
                if (w.buttons_system.activeSelf) Assert.Equal(new[] { "event 6716" }, w.buttons_meshes.Where(m => m.transform.parent.gameObject.activeSelf).Select(m => m.text));
            }
            if (Game.Scene == 14)
            {
                LawVoteTests.Press(1);
                LawVoteTests.Press(3);
                Engine.Step();
            }
            else if (Game.Scene == 7 || w.gameObject.activeSelf)
            {
                if (answer) Engine.Click(answer);
                Engine.Click(GameObject.Find("next"));
                Engine.Step();
            }
            else if (time.speed == 0) Key(KeyCode.Alpha3);
            else Day(a);
        }
    }

    [Fact]
    public void PlayedOnEachEventWithNoCodeHereClosesWithItsOneAnswerAndTheFullTermEnds()
    {
        GameState OnMap(int party, int seed)
        {
            Game.Start();
            UnityEngine.Random.InitState(seed);
            SceneManager.sceneLoaded += (scene, mode) => { if (scene.buildIndex == 7) EventTests.DialogScene(); };
            SceneManager.sceneLoaded += LawVoteTests.OnSceneLoaded;
            return NewGameOnTheMap(party);
        }
        GameState a = OnMap(5, 0);
        PlayOn(a, new DateTime(1992, 6, 1));
        Assert.Equal((5, new DateTime(1992, 6, 1), 0, 0), (Game.Scene, a.date, a.events[367].result, a.events[11].result));
        // At seed 0 the prologue's roll somethings[28] is 1: from 1994-07-05 event 420 opens scene 7 once a day, as its
        // result, which would end that, has no code here.
        a = OnMap(2, 0);
        PlayOn(a, DateTime.MaxValue);
        Assert.Equal((16, new DateTime(2005, 1, 1), 2, 1, 1, 0), (Game.Scene, a.date, a.somethings[285], a.somethings[100], a.somethings[28], a.events[420].result));
    }
}
