/*
 * Drives the ending screen through whole games: each test starts the game, puts a state on the map
 * and triggers an ending, then LoadEnding hooks sceneLoaded so that when scene 16 becomes active
 * its controller is built with wired page buttons and scroll bar. Page clicks a button, steps and
 * reads back the title, body and name texts. Steam sets the STEAM_STANDIN variable only around
 * Game.Boot and hands back the achievements file, which the tests compare line by line. The static
 * screen field is filled only by that sceneLoaded handler, so LoadEnding has to run before any
 * call to Page.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>An ending opens scene 16 (EndingController, wired as the scene wires it), its page
/// buttons, the achievements it earns (AchManager through the Steam stand-in) and the ironman save.</summary>
public class EndingTests
{
    /// <summary>
    /// Written by the sceneLoaded handler in LoadEnding and read by Page; static because the
    /// handler is a lambda on a static event.
    /// </summary>
    static EndingController screen;

    static string Steam(string folder)
    {
        // The variable points at folder/steam only while Game.Boot runs and is cleared right
        // after. The returned achievements.txt path need not exist yet; the Lua mod test checks
        // that it never appears.
        string steam = Path.Combine(folder, "steam");
        Environment.SetEnvironmentVariable("STEAM_STANDIN", steam);
        Game.Boot();
        Environment.SetEnvironmentVariable("STEAM_STANDIN", null);
        return Path.Combine(steam, "achievements.txt");
    }

    /// <summary>Scene 16 as TimeManager loads it (after GameUtils.ToEnding, or a mod's ending),
    /// with the screen wired: eight page buttons on the controller and the scroll bar.</summary>
    static EndingController LoadEnding()
    {
        // Registered before the load is asked for, because LoadScene takes effect only at the next
        // Step, and that is when sceneLoaded is raised; other build indexes pass through
        // untouched.
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.buildIndex != 16) return;
            screen = Game.Screen<EndingController>(8, c =>
            {
                for (int i = 0; i < c.buttons.Length; i++)
                {
                    // Each page button gets its index as num and the controller, which is what
                    // Page's click on buttons[i] relies on.
                    GenericButtonPressScript button = c.buttons[i].gameObject.AddComponent<GenericButtonPressScript>();
                    button.controller = c;
                    button.num = i;
                }
                Game.Wire(c.scrollScript);
                c.scrollScript.controller = c;
            });
        };
        // Scene 16 is asked for only when somethings[286] is 10; the Step below then performs the
        // load and raises sceneLoaded, which fills screen.
        if (GlobalScript.inst.gameState.somethings[286] == 10) SceneManager.LoadScene(16);
        Game.Step();
        return screen;
    }

    static string[] Page(int button)
    {
        // A negative button reads the current page without a click; the Step comes after any
        // click, so the new page is in place before its texts are read.
        if (button >= 0) Engine.Click(screen.buttons[button].gameObject);
        Game.Step();
        return new[] { screen.title.text, screen.textMesh.text, string.Join(",", screen.thenames.Select(t => t.text)) };
    }

    [Fact]
    public void AFullTermOpensTheEndingPagesStoresWhatItEarnsAndRemovesTheIronmanSave()
    {
        string store = Steam(Game.NewFolder());
        // A scenario 3 ironman game: its save file exists before the ending and is gone after it,
        // with the save list empty.
        GameState a = Game.OnMap(3, 3, true);
        Assert.True(File.Exists(Path.Combine("saves", "ironman-0.save")));
        (a.somethings[263], a.somethings[264], a.somethings[265]) = (18, -23, 17);
        foreach (Region r in a.regions) r.data[4] = 700;
        GameUtils.ToEnding(a, 2, 1);
        LoadEnding();
        Assert.Equal(16, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(new[] { "event 3656", "event 3660", "gui 1493,gui 1494,gui 1495,gui 1496,gui 1497,event 8017,event 8018,event 8019" }, Page(-1));
        Assert.Equal(new[] { "event 3769", "event 3770" }, Page(2).Take(2));
        // After button 2 is pressed, that button itself is inactive.
        Assert.False(screen.buttons[2].active);
        Assert.Equal("event 8022", Page(7)[0]);
        // the full term earns 40 (scenario 3), 66 (somethings[166] < 20), 67 (modifies 128..130 off); page 2 the scales at 75% (8) and -67% (11);
        // investment averages 700 over the five regions, not above 950, so not 60 (NEW_ACHIEVEMENT_2_28)
        Assert.Equal(new[] { "NEW_ACHIEVEMENT_1_11", "NEW_ACHIEVEMENT_1_8", "NEW_ACHIEVEMENT_2_8", "NEW_ACHIEVEMENT_3_2", "NEW_ACHIEVEMENT_3_3" }, File.ReadAllLines(store));
        Assert.False(File.Exists(Path.Combine("saves", "ironman-0.save")));
        Assert.Empty(SaveLoadManager.inst.saves);
    }

    /// <summary>
    /// Uses Game.Start rather than Steam, so the variable is never set during start-up and
    /// achievement 21 stays off; ending (0, 4) shows the same page before and after a click on
    /// button 1.
    /// </summary>
    [Fact]
    public void ABadOverthrowWithSteamOffShowsOnePageAndUnlocksNothing()
    {
        Game.Start();
        GameState a = Game.OnMap(2, 2, true);
        GameUtils.ToEnding(a, 0, 4);
        LoadEnding();
        Assert.Equal(new[] { "event 3626", "event 3627" }, Page(-1).Take(2));
        Assert.Equal(new[] { "event 3626", "event 3627" }, Page(1).Take(2));
        Assert.False(AchManager.inst.Aches[21]);
        Assert.False(File.Exists(Path.Combine("saves", "ironman-0.save")));
    }

    [Fact]
    public void ALuaModsFastEndingShowsTheModsPagesAndEarnsNoAchievement()
    {
        string store = Steam(Game.NewFolder());
        string mod = Path.GetFullPath("mod");
        Directory.CreateDirectory(mod);
        // Mod text lines "mod 0".."mod 23", so every number the mod returns names its own line.
        // GetEndingText echoes n (5) and then returns 1..23: page k's title is value k, its body
        // value k+8, and its names values 16..23. So page 0 shows mod 5 and mod 8, and page 3
        // shows mod 3 and mod 11.
        File.WriteAllLines(Path.Combine(mod, "mod_text_en.txt"), Enumerable.Range(0, 24).Select(i => "mod " + i));
        foreach (string file in new[] { "Events.lua", "Modifies.lua" })
            File.WriteAllText(Path.Combine(mod, file), "");
        File.WriteAllText(Path.Combine(mod, "StartData.lua"), "function SetRules(n) end\nfunction SetStates(n) end");
        File.WriteAllText(Path.Combine(mod, "Endings.lua"), "function GetEndingNum() return 5, 1 end\n"
            + "function GetEndingText(n) return true, n,1,2,3,4,5,6,7, 8,9,10,11,12,13,14,15, 16,17,18,19,20,21,22,23 end");
        // The mod is registered and selected as index 0 before Game.OnMap and ModGetEndingNum run.
        ModManager.inst.mods.Add(new Mod { type = ModType.Lua, folder = mod });
        ModManager.inst.loadedMod = 0;
        Game.OnMap(3, 3, true);
        LuaModManager.ModGetEndingNum();
        LoadEnding();
        Assert.Equal(new[] { "mod 5", "mod 8", "mod 16,mod 17,mod 18,mod 19,mod 20,mod 21,mod 22,mod 23" }, Page(-1));
        Assert.Equal(new[] { "mod 3", "mod 11" }, Page(3).Take(2));
        // No achievements file is written: the mod's ending earns nothing.
        Assert.False(File.Exists(store));
    }

    [Fact]
    public void AchievementsMirrorTheStoreAndUnlockOnlyAboveScenario1WhenTheyCount()
    {
        string folder = Game.NewFolder();
        Directory.CreateDirectory(Path.Combine(folder, "steam"));
        // The store starts with one name. After Boot and a Step, only index 32 is set, so
        // NEW_ACHIEVEMENT_2_0 is index 32.
        File.WriteAllText(Path.Combine(folder, "steam", "achievements.txt"), "NEW_ACHIEVEMENT_2_0\n");
        string store = Steam(folder);
        Game.Step();
        AchManager ach = AchManager.inst;
        Assert.Equal(new[] { 32 }, Enumerable.Range(0, 100).Where(i => ach.Aches[i]));
        // Scenario 1 blocks unlocking even when can_get_achivments is set, and scenario 2 blocks
        // it while the flag is false; neither 5 nor 6 is set.
        GlobalScript.inst.gameState = new GameState { scenario = 1, can_get_achivments = true };
        ach.UnlockAchievement(5);
        GlobalScript.inst.gameState = new GameState { scenario = 2, can_get_achivments = false };
        ach.UnlockAchievement(6);
        Assert.False(ach.Aches[5] || ach.Aches[6]);
        GlobalScript.inst.gameState.can_get_achivments = true;
        foreach (int n in new[] { 31, 64, 99 }) ach.UnlockAchievement(n);
        Game.Step();
        // Indexes 31, 32, 64 and 99 read back as 1_31, 2_0, 3_0 and 3_35: 0..31 go to group 1,
        // 32..63 to group 2 and 64 up to group 3, less 0, 32 or 64. The lines are in ordinal
        // order, so 1_11 comes before 1_8.
        Assert.Equal(new[] { "NEW_ACHIEVEMENT_1_31", "NEW_ACHIEVEMENT_2_0", "NEW_ACHIEVEMENT_3_0", "NEW_ACHIEVEMENT_3_35" }, File.ReadAllLines(store));
        // Index -1 clears everything: the store file ends up empty and no entry in Aches stays
        // true.
        ach.UnlockAchievement(-1);
        Game.Step();
        Assert.Empty(File.ReadAllLines(store));
        Assert.DoesNotContain(true, ach.Aches);
    }
}
