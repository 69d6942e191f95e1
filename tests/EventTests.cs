/*
 * Plays events through the screens that show them. EventWindow builds scene 5's event window with
 * answer, back and next buttons, and registers a handler that builds the dialog screen whenever
 * scene 7 loads. OpenDue asks EventsScript for the due event and opens it, and Press clicks a
 * named object and steps. Shown flattens the active texts of whichever controller exists, plus the
 * hint window, into "name=text" pairs joined by " | ". After each press, the tests compare that
 * string and the game state's event records.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Events: the map's event window (scene 5, EventController) and the dialog scene (7,
/// DialogEventController), each wired as its scene holds it; a due event is opened as TimeManager
/// opens it on a new day (the days themselves are not played here).
/// </summary>
public class EventTests
{
    /// <summary>The event window as scene 5 holds it: answer buttons 0..5 under its answer panel,
    /// next (-1), back (-2), a camera, and the map's clock that it repaints (not running).</summary>
    static EventController EventWindow()
    {
        // Registered before any event opens, so an event that moves to scene 7 has its dialog
        // screen built when the load lands on the next Step. The handler stays registered for
        // every later load in the same test.
        SceneManager.sceneLoaded += (scene, mode) => { if (scene.buildIndex == 7) DialogScene(); };
        // Camera.main returns the first enabled camera on an active object, so each screen gets
        // one.
        new GameObject("camera").AddComponent<Camera>();
        EventController w = Game.Screen<EventController>(setup: c =>
        {
            c.time1.gameObject.SetActive(false);
            (c.time1.eventController, c.time1.infoController, c.time1.button_meeting) = (c, c.time1.gameObject.AddComponent<InfoController>(), new GameObject("meeting"));
            // The event window's answer panel is buttons_system; each EventButton gets this
            // controller and its index.
            Buttons<EventButton>(c, c.buttons_system, c.buttons, c.buttons_text, c.buttons_meshes, c.nazadbutton, (b, num) => (b.controller, b.num) = (c, num));
            Game.Wire(c.scrollScript);
        });
        // One Step before returning, so the new window has been through a frame before OpenDue
        // uses it.
        Engine.Step();
        return w;
    }

    /// <summary>
    /// Internal, so other test classes can build the dialog screen too. It has the same button
    /// layout as the event window, with second_stage as the answer panel and
    /// GenericButtonPressScript on every button.
    /// </summary>
    internal static DialogEventController DialogScene()
    {
        new GameObject("camera").AddComponent<Camera>();
        return Game.Screen<DialogEventController>(setup: d =>
        {
            Buttons<GenericButtonPressScript>(d, d.second_stage, d.buttons, d.buttons_text, d.buttons_meshes, d.nazadbutton, (b, num) => (b.controller, b.num) = (d, num));
            Game.Wire(d.scrollScript);
        });
    }

    /// <summary>Answer buttons (their texts with them) under the answer panel; back and a "next" button.</summary>
    static void Buttons<T>(MonoBehaviour c, GameObject panel, GameObject[] buttons, GameObject[] texts, TextMesh[] meshes, GameObject back, Action<T, int> set) where T : Component
    {
        // The next button is created here and hangs under the controller, not the panel, so it
        // stays reachable while answers are hidden.
        GameObject next = new GameObject("next");
        next.transform.SetParent(c.transform);
        // Exactly six answers: buttons and texts go under the panel, and each mesh under its text.
        // Hiding the panel therefore hides every answer, and in Shown the meshes appear as
        // buttons_meshes0..5.
        for (int i = 0; i < 6; i++)
        {
            buttons[i].transform.SetParent(panel.transform);
            texts[i].transform.SetParent(panel.transform);
            meshes[i].transform.SetParent(texts[i].transform);
        }
        // Answers get 0..5, back gets -2 and next gets -1; set puts the controller and that number
        // on the new component.
        foreach (var (go, num) in buttons.Select((b, i) => (b, i)).Append((back, -2)).Append((next, -1)))
            set(go.AddComponent<T>(), num);
    }

    /// <summary>Opens the event that is due, as TimeManager does on a new day.</summary>
    static int OpenDue(EventController w)
    {
        // quote_num is set to -1 before MakeNewEvent. The Step then lets the window, or a move to
        // scene 7, take effect before Shown reads it.
        int n = EventsScript.GetEvent(GlobalScript.inst.gameState);
        w.quote_num = -1;
        w.MakeNewEvent(n);
        Engine.Step();
        return n;
    }

    /// <summary>
    /// Every press is followed by a Step, so the click's effects are on screen before the next
    /// Shown.
    /// </summary>
    static void Press(string name) { Game.Press(name); Engine.Step(); }

    /// <summary>The texts on screen in the event window or dialog scene, and the hint box.</summary>
    static string Shown() => string.Join(" | ", Texts(GameObject.Find("EventController") ?? GameObject.Find("DialogEventController")).Concat(Texts(PopUpWindowManager.inst.gameObject)));

    static System.Collections.Generic.IEnumerable<string> Texts(GameObject go)
    {
        // A missing or inactive object yields nothing and cuts off its whole subtree. An object's
        // own text comes before its children's, so the order of Shown is depth first.
        if (go == null || !go.activeInHierarchy) yield break;
        TextMesh t = go.GetComponent<TextMesh>();
        if (t && !string.IsNullOrEmpty(t.text)) yield return go.name + "=" + t.text;
        for (int i = 0; i < go.transform.childCount; i++)
            foreach (string s in Texts(go.transform.GetChild(i).gameObject)) yield return s;
    }

    [Fact]
    public void ADueEventIsAnsweredRecordedAndClosedAndItsChainFollowsOnceItIsDone()
    {
        Game.Start();
        GameState a = Game.OnMap(3, 0, false);
        EventController w = EventWindow();
        (a.date, a.prez_num, a.ministers[0].owner) = (new DateTime(2002, 2, 5), 3, 3);
        Assert.Equal(808, OpenDue(w));
        Assert.Equal("main=event 7970 | desc=event 7971 | additional=gui 145", Shown());
        Press("next");
        Assert.Equal("buttons_meshes0=event 7972 | buttons_meshes1=event 7973 | buttons_meshes2=event 7974 | main=event 7970 | additional=gui 145", Shown());
        Press("buttons1");
        Press("next");
        Assert.Equal("main=event 7970 | desc=event 7976 | additional=gui 145", Shown());
        Assert.Equal((1, 1, true), (a.eventResults[808], a.events[808].result, a.events_done[808]));
        Press("next");
        Assert.False(w.gameObject.activeSelf);
        // 807 waits for 808 to be done; not holding the government, its three last answers are not open.
        (a.date, a.prez_num, a.ministers[0].owner) = (new DateTime(2003, 9, 5), 0, 0);
        Assert.Equal(807, OpenDue(w));
        Press("next");
        Assert.Equal("buttons_meshes0=event 7962 | buttons_meshes1=event 7931 | buttons_meshes2=event 7931 | buttons_meshes3=event 7931 | main=event 7960 | additional=gui 128", Shown());
        // Answer 1 is not open: pressing it and then next leaves result -1 with the answer panel
        // still shown, so answer 0 is taken instead and recorded as 0.
        Press("buttons1");
        Press("next");
        Assert.Equal(-1, a.events[807].result);
        Assert.True(w.buttons_system.activeSelf);
        Press("buttons0");
        Press("next");
        Press("next");
        Assert.Equal((0, false), (a.eventResults[807], w.gameObject.activeSelf));
    }

    [Fact]
    public void ADialogEventOpensScene7ShowsItsClosedAnswersAndHintsAndReturnsToTheMap()
    {
        Game.Start();
        GameState a = Game.OnMap(3, 0, false);
        EventController w = EventWindow();
        (a.somethings[719], a.regions[0].data[0]) = (1, 0);
        Assert.Equal(720, OpenDue(w));
        Assert.Equal(7, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal("main=event 6698 | desc2=event 4958 | desc=event 6699 | textevent=720", Shown());
        Press("next");
        Assert.Equal("buttons_meshes0=event 6700 | buttons_meshes1=event 6711 | buttons_meshes2=event 6711 | buttons_meshes3=event 6707 | buttons_meshes4=event 6707 | buttons_meshes5=event 6716 | main=event 6698 | textevent=720", Shown());
        // Answer 1 is closed, so its button object is not found at all.
        Assert.False(GameObject.Find("buttons1"));
        // Hovering an open answer fills the hint window, which Shown reads after the controller's
        // texts.
        Engine.Hover(GameObject.Find("buttons0"));
        Assert.Contains("text=event 6214: - 15", Shown());
        Press("buttons5");
        Press("next");
        Assert.EndsWith("desc=event 6717 | textevent=720", Shown());
        // Answer 5 is recorded in both places, and somethings[719] goes back to 0.
        Assert.Equal((5, 0, 5), (a.eventResults[720], a.somethings[719], a.events[720].result));
        Press("next");
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void ALuaModsEventShowsItsTextsPictureClosedAnswerAndHintAndItsGetEventSeesItDone()
    {
        Game.Start();
        string mod = Path.GetFullPath("mod");
        Directory.CreateDirectory(Path.Combine(mod, "images"));
        // The mod's picture 900.png is a copy of an event image, so the window gets a sprite.
        File.Copy(Path.Combine(AppContext.BaseDirectory, "Resources", "event_sp", "0.png"), Path.Combine(mod, "images", "900.png"));
        File.WriteAllLines(Path.Combine(mod, "mod_text_en.txt"), Enumerable.Range(0, 6).Select(i => "mod " + i));
        // Text pair (1, 0) gives desc mod 1 and main mod 0. Answer 0 shows mod 2 with hint mod 4
        // (text_num). Answer 1 is given as -3: it shows mod 3 but is closed, so pressing it leaves
        // result -1. The result script sets budget to 77 and returns 5, shown as desc mod 5.
        // GetEvent stops offering 900 once events_done[900] is set.
        File.WriteAllText(Path.Combine(mod, "Events.lua"), @"
function GetEventType(n) if n == 900 then return 1 end return -1 end
function GetEvent() if not states.events_done[900] then return 900 end return -1 end
function GetEventText(n) if n == 900 then return 1, 0 end return -1, -1 end
function GetEventAnswers(n)
  if n ~= 900 then return false end
  answers.answer[0] = 2; answers.answer[1] = -3; answers.text_num[0] = 4
  return true
end
function GetEventResultAndProcessIt(n, a) if n ~= 900 then return -1 end states.budget = 77 return 5 end");
        foreach (string file in new[] { "Modifies.lua", "Endings.lua" }) File.WriteAllText(Path.Combine(mod, file), "");
        File.WriteAllText(Path.Combine(mod, "StartData.lua"), "function SetRules(n) end function SetStates(n) end");
        ModManager.inst.mods.Add(new Mod { type = ModType.Lua, folder = mod });
        ModManager.inst.loadedMod = 0;
        GameState a = Game.OnMap(2, 0, false);
        EventController w = EventWindow();
        Assert.Equal(900, OpenDue(w));
        Assert.Equal((true, "main=mod 0 | desc=mod 1 | additional=gui 145"), (w.spriteRenderer.sprite != null, Shown()));
        Press("next");
        Engine.Hover(GameObject.Find("buttons0"));
        Assert.StartsWith("buttons_meshes0=mod 2 | buttons_meshes1=mod 3 | main=mod 0 | additional=gui 145 | text=mod 4", Shown());
        Press("buttons1");
        Press("next");
        Assert.Equal(-1, a.events[900].result);
        Press("buttons0");
        Press("next");
        Assert.Equal(("main=mod 0 | desc=mod 5 | additional=gui 145", 77, 0), (Shown(), a.budget, a.events[900].result));
        Press("next");
        Assert.NotEqual(900, EventsScript.GetEvent(a));
    }

    [Fact]
    public void Scenario5GoesToMysticalScriptFor720AndUpTooAnEventIsMarkedDoneBeforeItsScriptRunsAndOneWithNoCodeHasOneAnswerInScene7()
    {
        Game.Start();
        GameState a = Game.OnMap(2, 5, false);
        EventController w = EventWindow();
        // Scenario 5 on 20 Mar 1992: MysticalScript offers 541, which opens in scene 7. Answer 0
        // sets somethings[531] to 1 and marks 541 done with result 0.
        a.date = new DateTime(1992, 3, 20);
        w.MakeNewEvent(MysticalScript.GetEvent(a));
        Engine.Step();
        Assert.Equal((7, "main=event 5040 | desc2=event 5047 | desc=event 5246 | textevent=541"), (SceneManager.GetActiveScene().buildIndex, Shown()));
        Press("next");
        Press("buttons0");
        Press("next");
        Assert.Equal((1, true, 0), (a.somethings[531], a.events_done[541], a.eventResults[541]));
        Press("next");
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        // 184 (type 2) lies outside scenario 5's chain and below 720: no code, the stand-in.
        DialogEventController.StartEvent(184);
        Engine.Step();
        Assert.Equal("main=event 0 | desc2=event 4958 | textevent=184", Shown());
        Press("next");
        Assert.Equal("buttons_meshes0=event 6716 | main=event 0 | textevent=184", Shown());
        Press("buttons0");
        Press("next");
        Assert.Equal(("main=event 0 | desc2=event 4958 | textevent=184", 0), (Shown(), a.events[184].result));
        Press("next");
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        // In scenario 5, 808's text is event 1 with name 0. In scenario 0 with modifies[190] = 10,
        // 721 gives event 6731 and name 6729, and GetEventText alone leaves 721 not done.
        Assert.Equal(("event 1", 0), (EventsScript.GetEventText(a, 808, out int name, out bool fromMod), name));
        a.scenario = 0;
        a.modifies[190] = 10;
        Assert.Equal(("event 6731", 6729), (EventsScript.GetEventText(a, 721, out name, out fromMod), name));
        Assert.False(a.events_done[721]);
        // The president chain (somethings[760] = 3): EVENT_FATHER (778) puts the largest party in, EVENT_MER (779) restores the president and leaves minister 0 alone.
        (a.prez_num, a.ministers[0].owner, a.somethings[760], a.deputies) = (1, 2, 3, new[] { 0, 10, 20, 30, 40, 5, 0 });
        EventsScript.GetEventText(a, 778, out name, out fromMod);
        Assert.Equal((4, 2), (a.prez_num, a.ministers[0].owner));
        EventsScript.GetEventText(a, 779, out name, out fromMod);
        Assert.Equal((1, 2, 0), (a.prez_num, a.ministers[0].owner, a.somethings[760]));
    }
}
