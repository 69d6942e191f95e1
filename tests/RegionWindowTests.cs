/*
 * Drives the region window and the map of scene 5 through simulated clicks and hovers on a new
 * game, and checks texts, costs paid, region data and region colours. MapScene builds every
 * controller on an inactive object, links them to each other, adds the button scripts and only
 * then activates them all and runs one engine step. Button stores each presser in the static
 * pressers dictionary by its number, and Find, Hover and Press read it from there. The window, map
 * and time fields are static and set by MapScene, so a test must call it before touching them. The
 * last test calls GameUtils directly on a hand-built GameState.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The region window and the map (scene 5: MapControllerScript, RegionWindowController),
/// wired as the scene wires them, on a new game.
/// </summary>
public class RegionWindowTests
{
    /// <summary>
    /// Set by each MapScene call and kept between tests, so they always point at the most recently
    /// built scene.
    /// </summary>
    static RegionWindowController window;
    static MapControllerScript map;
    static TimeManager time;

    // The action buttons in ButtonRepaint's order: buttons[i] carries num[i].
    static readonly int[] nums = { 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 39, 40, 41, 30, 31, 32, 33, 34, 35, 36, 37, 38, 42 };

    /// <summary>The main map as scene 5 wires it, on a new game whose prologue was skipped.</summary>
    static GameState MapScene(int party)
    {
        GameState a = Game.OnMap(party, 0, false);
        new GameObject("Main Camera").AddComponent<Camera>();
        T Make<T>(string name) where T : Component { GameObject go = new GameObject(name); go.SetActive(false); return go.AddComponent<T>(); }
        time = Make<TimeManager>("time");
        time.gameObject.AddComponent<Animator>();
        EventController events = Make<EventController>("events");
        InfoController info = Make<InfoController>("info");
        map = Make<MapControllerScript>("map");
        window = Make<RegionWindowController>("region_window");
        (time.eventController, time.infoController, time.mapController, time.regionWindowController) = (events, info, map, window);
        (map.regionWindowController, map.manager, map.controller, map.eventcontroller) = (window, time, info, events.gameObject);
        (window.mapController, window.time1, events.time1) = (map, time, time);
        // Eight empty sprite slots, one per party index the window may look up.
        window.party_sprites = new Sprite[8];
        window.standart = new List<GameObject> { new GameObject("standart") };
        window.special = new List<GameObject> { new GameObject("special0"), new GameObject("special1") };
        // Wire fills the window's own references; the loops below rely on window.buttons and
        // window.all_buildings already existing.
        Game.Wire(window);
        // Pairs by index, so Find(nums[i]) returns window.buttons[i]: buttons[0] answers to 7 and
        // buttons[12] to 39.
        for (int i = 0; i < nums.Length; i++) Button(window.buttons[i].gameObject, window, nums[i]);
        for (int i = 0; i < 8; i++)
        {
            // The eight building buttons go under buildings_select and are numbered 101 to 108, so
            // all_buildings[7] answers to 108.
            window.all_buildings[i].transform.SetParent(window.buildings_select.transform);
            Button(window.all_buildings[i].gameObject, window, 101 + i);
        }
        // These numbers have no object in the scene; each gets a fresh root object named "button"
        // plus its number, which Button parents under the window.
        foreach (int num in new[] { 0, 1, 3, 4, 20, 21, 43, 100, 109, 110, 200, 201, 202 })
            Button(new GameObject("button" + num), window, num);
        Game.Wire(map);
        // Regions 0 to 4 get scripts numbered 0 to 4, and i == 5 goes to map.special, which is why
        // clicking the special region later opens window.region 5.
        for (int i = 0; i <= 5; i++)
        {
            RegionScript r = (i < 5 ? map.regions[i].gameObject : map.special.gameObject).AddComponent<RegionScript>();
            (r.num, r.controller) = (i, map);
        }
        // The second test looks this object up under the map by the name "map_mode".
        GameObject modeButton = new GameObject("map_mode");
        modeButton.transform.SetParent(map.transform);
        modeButton.AddComponent<MapButtonScript>().controller = map;
        Game.Wire(info);
        // Each info panel carries its own index as num.
        for (int i = 0; i < info.infos.Length; i++)
        {
            Game.Wire(info.infos[i]);
            (info.infos[i].num, info.infos[i].controller) = (i, info);
        }
        Game.Wire(events);
        for (int i = 0; i < 6; i++) events.buttons[i].AddComponent<EventButton>().controller = events;
        Game.Wire(time);
        // Activation runs the deferred Awake and OnEnable calls in this order, with time last, and
        // the step after it lets one engine frame pass before the test acts.
        foreach (Component c in new Component[] { events, info, map, window, time }) c.gameObject.SetActive(true);
        Engine.Step();
        return a;
    }

    /// <summary>
    /// Only rootless objects named "button..." are moved under the controller; objects the scene
    /// already placed keep their parent.
    /// </summary>
    static void Button(GameObject go, MonoBehaviour controller, int num)
    {
        if (go.name.StartsWith("button") && go.transform.parent == null) go.transform.SetParent(controller.transform);
        GenericButtonPressScript b = go.AddComponent<GenericButtonPressScript>();
        (b.controller, b.num) = (controller, num);
        // A later registration with the same number replaces the earlier one.
        pressers[num] = go;
    }

    /// <summary>
    /// Throws KeyNotFoundException for a number no Button call registered.
    /// </summary>
    static GameObject Find(int num) => pressers[num];
    static readonly Dictionary<int, GameObject> pressers = new Dictionary<int, GameObject>();

    /// <summary>
    /// Null while the popup is hidden, so a hover that shows nothing makes Hover return null.
    /// </summary>
    static string Popup => PopUpWindowManager.inst.is_visible ? PopUpWindowManager.inst.textMesh.text : null;

    /// <summary>
    /// Reads the popup between entering and leaving, so the popup is closed again before the next
    /// check.
    /// </summary>
    static string Hover(int num)
    {
        Engine.Hover(Find(num));
        string shown = Popup;
        Engine.Leave(Find(num));
        return shown;
    }

    /// <summary>
    /// Clicks run in the order given, with no engine step between them.
    /// </summary>
    static void Press(params int[] nums) { foreach (int num in nums) Engine.Click(Find(num)); }

    [Fact]
    public void ARegionsWindowRunsItsActionsPayingOrRefusingAndTheMapRepaints()
    {
        Game.Start();
        GameState a = MapScene(1);
        ThisParty me = a.parties[1];
        Region r = a.regions[1];
        r.data[0] = 1; // the player holds the capital
        MapControllerScript.mode = MapControllerScript.MapMode.Support;
        // A running speed is set here so the click below can be seen to pause time: speed goes
        // from 4 to 0.
        time.speed = 4;
        map.RepaintMap();
        // Kept to compare with the colour after the window closes at the end of the test.
        float red = map.regions[1].color.r;
        Engine.Click(map.regions[1].gameObject);
        Assert.Equal((1, true, 0), (window.region, window.gameObject.activeSelf, time.speed));
        Assert.Equal(("10%", "501", "30", "gui 154"), (window.agression.text, window.loyalty.text, window.corrupted.text, window.peregovory.text));
        Assert.Contains("system 11 - 15.6%", Hover(1));
        Assert.Equal("gui 214 <color=green>☑</color>\ngui 215 <color=green>☑</color>\ngui 216 <color=green>☑</color>\ngui 636 - 1995: <color=red>☐</color>", Hover(7));
        int admin = me.admin, money = me.money;
        // Actions 7 and 8 together cost 100 admin and no money, and they set the region's frauds
        // flag.
        Press(7, 8);
        Assert.Equal((admin - 100, money, true), (me.admin, me.money, r.frauds));
        Assert.Contains("gui 216 <color=red>☐</color>", Hover(8));
        Press(12);
        // Action 12 costs another 10 admin (admin - 100 becomes admin - 110) and brings data[7] to
        // 2.
        Assert.Equal((2, admin - 110, "3"), (r.data[7], me.admin, window.loyalty.text));
        Press(17);
        // Action 17 is paid in money, 100, and the map repaints at once in support mode.
        Assert.Equal((money - 100, 123), (me.money, r.class_support[0].support_read[1]));
        Assert.Equal((0f, 1f), (map.regions[1].color.r, map.regions[1].color.b));

        // Buildings: the minister's ministry pays; one demolished costs the party's admin and leaves its slot open to building.
        Press(200, 101);
        Assert.Equal(-100, r.buildings[0]);
        // Each minister gets 600; both end with 100, so each building paid 500 from its minister's
        // ministry.
        a.ministers[4].have_money = a.ministers[1].have_money = 600;
        Press(101, 201, 102, 202, 108);
        Assert.Equal(new[] { 0, 1, -100 }, r.buildings);
        Assert.Equal((100, 100), (a.ministers[4].have_money, a.ministers[1].have_money));
        Assert.Equal((330, 400, 330, 400), (a.factions[0].data[4], a.factions[0].rel[1], a.factions[4].data[4], a.factions[4].rel[1]));
        Assert.Equal(new[] { "gui 199", "gui 200", "gui 198" }, window.building_cells.Select(t => t.text));
        Assert.True(window.buildings_select.activeSelf);
        Press(202, 200, 108);
        // Demolishing takes another 60 admin (admin - 110 becomes admin - 170) and lowers faction
        // 0's data[4] from 330 to 297.
        Assert.Equal((-1, admin - 170, 297), (r.buildings[0], me.admin, a.factions[0].data[4]));
        Press(200);
        Assert.Equal(new[] { true, false, true, true, true, true, true, false }, window.all_buildings.Select(b => b.active));

        // The demilitarised zone: its controls wait for event 80.
        Engine.Click(map.special.gameObject);
        Assert.Equal((5, "gui 290", "gui 197", "51%"), (window.region, window.regime.text, window.peregovory.text, window.loyalty.text));
        Assert.Equal("gui 1148 (0):  <color=red>☐</color>", Hover(40));
        // Before event 80 the press still costs 100 money, but dmz[5] stays at 50.
        Press(40);
        Assert.Equal((money - 100, 50), (me.money, a.dmz[5]));
        a.events_done[80] = true;
        Press(40);
        Assert.Equal((money - 200, 51, 51, "52%"), (me.money, a.dmz[5], a.dmz[1], window.loyalty.text));
        // Button 0 closes the window and resets region to -1.
        Press(0);
        Assert.Equal((-1, false), (window.region, window.gameObject.activeSelf));
        Assert.True(map.regions[1].color.r > red);
    }

    [Fact]
    public void MapModesCycleAndColourTheRegionsAModsMapIsUsedAndTheMediaEventOpensItsDialog()
    {
        Game.Start();
        // The mod folder sits in the working directory.
        string mod = Path.GetFullPath("mod");
        Directory.CreateDirectory(mod);
        byte[] png = new byte[24];
        new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 16, 0, 0, 0, 8, 0 }.CopyTo(png, 0);
        File.WriteAllBytes(Path.Combine(mod, "map.png"), png);
        // Reset in finally so that a failed scene build still leaves no mod folder set for later
        // tests.
        LuaModManager.folder_here = mod;
        GameState a;
        try { a = MapScene(1); } finally { LuaModManager.folder_here = null; }
        Assert.Equal((4096, 2048), (map.obj.sprite.texture.width, map.obj.sprite.texture.height));

        MapControllerScript.mode = MapControllerScript.MapMode.Agr;
        GameObject modes = map.transform.Find("map_mode").gameObject;
        // One click moves the mode from Agr to RegionParty and shows a popup naming the new mode.
        Engine.Click(modes);
        Assert.Equal(MapControllerScript.MapMode.RegionParty, MapControllerScript.mode);
        Assert.EndsWith("system 23\n<color=green>system 497</color>\n", Popup);
        Assert.Equal((2f / 7, 6f / 7), (map.regions[3].color.r, map.special.color.r));
        // Hovering colours the region with r 0 and b 1; leaving restores the mode's colour of 2/7.
        Engine.Hover(map.regions[3].gameObject);
        Assert.Equal((0f, 1f), (map.regions[3].color.r, map.regions[3].color.b));
        Engine.Leave(map.regions[3].gameObject);
        Assert.Equal(2f / 7, map.regions[3].color.r);
        Engine.Click(modes);
        Assert.Equal((MapControllerScript.MapMode.Physic, Color.clear), (MapControllerScript.mode, map.regions[2].color));

        // The media event needs the party's media popularity: refused without it, then it opens
        // the dialog scene with the region chosen.
        Engine.Click(map.regions[3].gameObject);
        // Setting data[0] alone is not enough: press 42 leaves somethings[430] at -1 and
        // somethings[535] at 0.
        a.parties[1].data[0] = 700;
        Press(42);
        Assert.Equal((-1, 0), (a.somethings[430], a.somethings[535]));
        a.parties[1].smi_popularity = true;
        Press(42);
        // The extra step lets the scene load finish before the active scene index is read.
        Engine.Step();
        Assert.Equal((3, 5, 7), (a.somethings[430], a.somethings[535], SceneManager.GetActiveScene().buildIndex));
    }

    [Fact]
    public void TheZonesControlsNeedThePowerThatLaw19GivesAndItsStatusChoiceWaitsForTheLastToRunOut()
    {
        Game.Start();
        GameState a = MapScene(1);
        a.events_done[80] = true;
        Engine.Click(map.special.gameObject);
        // Law 19 below 3 gives the power to the president, above 3 to minister 0, at 3 to either.
        var cases = new[] { (2, 1, 2, true), (4, 1, 2, false), (2, 2, 1, false), (3, 2, 1, true), (4, 2, 1, true), (3, 1, 2, true) };
        for (int i = 0; i < cases.Length; i++)
        {
            (a.laws[19], a.prez_num, a.ministers[0].owner, bool may) = cases[i];
            int before = a.dmz[3];
            // Case i presses 30 + i, so an allowed press leaves dmz[3] equal to i and a refused
            // one leaves its earlier value.
            Press(30 + i);
            Assert.Equal(may ? i : before, a.dmz[3]);
        }
        // 37 then 36 settles the zone's status choice, stored as 2 in somethings[7].
        Press(37, 36);
        Assert.Equal(2, a.somethings[7]);
    }

    [Fact]
    public void ARegionsSharesComeFromItsWorkersAndItsSupport()
    {
        // Only one region exists, so region index 0 in the calls below is this one.
        GameState a = new GameState { regions = new[] { new Region() } };
        Region r = a.regions[0];
        r.class_population = new[] { 1000, 400, 0 };
        (r.class_data[0], r.class_data[1]) = (600, 250);
        // The class 1 support sums to 1000, of which party 3 holds 400, hence the 40 percent
        // asserted below.
        r.class_support[1] = new Support(new[] { 100, 200, 300, 400, 0, 0, 0 });
        Assert.Equal((600, 100, 0), (GameUtils.GetManpowerInNumbers(0, 0, a), GameUtils.GetManpowerInNumbers(1, 0, a), GameUtils.GetManpowerInNumbers(2, 0, a)));
        Assert.Equal(40f, GameUtils.GetPercentOfPartyRegion(r, 3, 1));
    }
}
