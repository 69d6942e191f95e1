using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Mods: the Workshop list, text mods, Lua mods and the upload.</summary>
public class ModTests
{
    /// <summary>A fresh folder with the Steam stand-in running from its steam/ folder.</summary>
    static string Steam()
    {
        string steam = Path.Combine(Game.NewFolder(), "steam");
        Environment.SetEnvironmentVariable("STEAM_STANDIN", steam);
        return Path.Combine(steam, "workshop");
    }

    /// <summary>A Workshop item: its folder with short_name.txt and compatibility.txt, and its details.</summary>
    static string Item(string workshop, long id, string compatibility, string title = "")
    {
        // Each item is a folder named by its id holding short_name.txt and compatibility.txt.
        // Beside it sit id.txt with the details and id.png as the preview.
        string folder = Path.Combine(workshop, id.ToString());
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "short_name.txt"), "short " + id);
        File.WriteAllText(Path.Combine(folder, "compatibility.txt"), compatibility);
        File.WriteAllText(folder + ".txt", "title: " + title + "\npreview: " + id + ".png\ndescription:\ndesc " + id);
        File.WriteAllText(folder + ".png", "");
        return folder;
    }

    /// <summary>A text mod: the built-in English tables with each line marked "mod".</summary>
    static string TextMod(string workshop, long id)
    {
        // Compatibility 145 marks a text mod this build accepts, while 144 is refused with message
        // 937.
        string folder = Item(workshop, id, "145", "title " + id);
        foreach (string table in new[] { "event_text", "gui_text", "system_text", "other_text", "credits_text" })
        {
            string text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "en_text", table + ".txt"));
            // Every "gui " becomes "mod gui ", so the mod's texts can be told from the built-in
            // ones: gui_text[6] reads "mod gui 6" once they are loaded.
            File.WriteAllText(Path.Combine(folder, table + ".txt"), text.Replace("gui ", "mod gui "));
        }
        return folder;
    }

    /// <summary>The mods screen wired as its scene: 12 rows (a label and a button each), the
    /// enable (100) and disable (200) buttons.</summary>
    static ModLoader ModsScreen()
    {
        // Row buttons are numbered 0..11, enable is 100 and disable is 200. Each row's label is
        // its first child, which shows the short name.
        return Game.Screen<ModLoader>(12, s =>
        {
            for (int i = 0; i < 12; i++)
            {
                new GameObject("label").AddComponent<TextMesh>().transform.SetParent(s.mods[i].transform);
                s.mods[i].AddComponent<SimpleButtonScript>();
                Button(s.mods[i], s, i);
            }
            Button(s.enableButton, s, 100);
            Button(s.disableButton, s, 200);
            Game.Wire(s.descriptionHandler);
        });
    }

    static void Button(GameObject go, MonoBehaviour controller, int num)
    {
        GenericButtonPressScript button = go.AddComponent<GenericButtonPressScript>();
        button.controller = controller;
        button.num = num;
    }

    /// <summary>
    /// Null when the message box is closed.
    /// </summary>
    static string Message()
    {
        return MessageManager.inst.gameObject.activeSelf ? MessageManager.inst.textMesh.text : null;
    }

    [Fact]
    public void TheModsScreenEnablesATextModWhoseTextsTheNextStartLoads()
    {
        string workshop = Steam();
        // Both ids exceed Int32.MaxValue (2147483647), so they must stay long from the folder name
        // through to the "mod" pref.
        TextMod(workshop, 5000000000);
        Item(workshop, 9000000000, "lua");
        Host.Boot();
        ModLoader screen = ModsScreen();
        Assert.Equal("short 5000000000", screen.mods[0].transform.GetChild(0).GetComponent<TextMesh>().text);
        Assert.Equal("short 9000000000", screen.mods[1].transform.GetChild(0).GetComponent<TextMesh>().text);
        // Two items fill rows 0 and 1, and the rest stay hidden.
        Assert.False(screen.mods[2].activeSelf);

        Engine.Click(screen.mods[0]);
        Engine.Step();
        Assert.Equal("title 5000000000\ngui 1922", screen.title.text);
        Assert.Equal("desc 5000000000", screen.descriptionHandler.textMesh.text);
        Assert.NotNull(screen.img_mag.mainTexture);
        Engine.Click(screen.enableButton);
        // The title's second line changes from 1922 to 1456 once the mod is enabled. The choice is
        // stored at once as the id string.
        Assert.Equal("title 5000000000\ngui 1456", screen.title.text);
        Assert.Equal("gui 7", Message());
        Assert.Equal("5000000000", PlayerPrefs.GetString("mod"));

        Game.Restart();
        // The restart goes through the disclaimer, scene 19, and loads the mod without any
        // message.
        Assert.Equal(19, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(0, ModManager.inst.loadedMod);
        Assert.True(ModManager.inst.mods[0].activated);
        Assert.Equal("mod gui 6", LanguageManager.inst.gui_text[6]);
        Assert.Null(Message());
    }

    [Fact]
    public void TheListTypesEachModAsItsCompatibilityFileSaysAndDisablingForgetsTheChoice()
    {
        string workshop = Steam();
        // Each item gets its type from its compatibility text. "LUA" counts as Lua regardless of
        // case, and "145" then "Combined" is Combined. "145" then "lua", three other lines and a
        // missing file are each Error.
        Item(workshop, 1, "LUA");
        Item(workshop, 2, "145\nCombined");
        Item(workshop, 3, "145\nlua");
        Item(workshop, 4, "1\n2\n3");
        File.Delete(Path.Combine(Item(workshop, 6, "145"), "compatibility.txt"));
        Item(workshop, 7, "lua", "title 7");
        PlayerPrefs.SetString("mod", "7");
        Host.Boot();
        // Items come in id order, so the stored "7" selects index 5. A Lua mod leaves the built-in
        // texts in place.
        Assert.Equal(new[] { ModType.Lua, ModType.Combined, ModType.Error, ModType.Error, ModType.Error, ModType.Lua },
            ModManager.inst.mods.ConvertAll(m => m.type));
        Assert.Equal(5, ModManager.inst.loadedMod);
        Assert.Equal("gui 6", LanguageManager.inst.gui_text[6]);

        ModLoader screen = ModsScreen();
        Assert.Equal("title 7\ngui 1456", screen.title.text);
        Engine.Click(screen.disableButton);
        Assert.Equal("gui 7", Message());
        // Disabling shows message 7 and deletes the pref rather than storing an empty value.
        Assert.False(PlayerPrefs.HasKey("mod"));
        Game.Restart();
        Assert.Equal(-1, ModManager.inst.loadedMod);

        Environment.SetEnvironmentVariable("STEAM_STANDIN", null);
        Game.Restart();
        Assert.Empty(ModManager.inst.mods);
    }

    [Fact]
    public void ATextModWithAnotherVersionOrAMissingFileGives937Or936AndTheBuiltInTexts()
    {
        // The text tables are checked before use. A wrong version gives 937 and a missing table
        // gives 936, and both keep the built-in gui 6.
        string folder = TextMod(Steam(), 3);
        PlayerPrefs.SetString("mod", "3");
        File.WriteAllText(Path.Combine(folder, "compatibility.txt"), "144");
        Host.Boot();
        Assert.Equal("gui 937", Message());
        Assert.Equal("gui 6", LanguageManager.inst.gui_text[6]);

        File.WriteAllText(Path.Combine(folder, "compatibility.txt"), "145");
        File.Delete(Path.Combine(folder, "other_text.txt"));
        Game.Restart();
        Assert.Equal("gui 936", Message());
        Assert.Equal("gui 6", LanguageManager.inst.gui_text[6]);
    }

    /// <summary>The upload screen with its button, pressed; the frames that bring Steam's answers.</summary>
    static ModCreator Upload()
    {
        GameObject upload = new GameObject("upload");
        ModCreator screen = Game.Screen<ModCreator>(setup: s => Button(upload, s, 0));
        Engine.Click(upload);
        Engine.Step();
        Engine.Step();
        return screen;
    }

    [Fact]
    public void UploadCreatesAWorkshopItemAndThenUpdatesTheOneInModId()
    {
        string workshop = Steam();
        Host.Boot();
        Directory.CreateDirectory("mod_developing/content");
        // The lines of info.txt are language, title and description, in that order.
        File.WriteAllText("mod_developing/info.txt", "english\ntitle\ndesc");
        File.WriteAllText("mod_developing/image.jpg", "");
        File.WriteAllText("mod_developing/content/short_name.txt", "short");
        File.WriteAllText("mod_developing/content/compatibility.txt", "lua");
        Upload();
        // Creating the item shows 529 and then 530, each closed by a press, and writes the new id
        // 1 to mod_id.txt.
        Assert.Equal("gui 529", Message());
        MessageManager.inst.ButtonPress();
        Assert.Equal("gui 530", Message());
        MessageManager.inst.ButtonPress();
        Assert.Equal("1", File.ReadAllText("mod_developing/mod_id.txt"));
        Assert.Equal("lua", File.ReadAllText(Path.Combine(workshop, "1", "compatibility.txt")));
        // The preview is stored as 1.preview.jpg, and the language goes into the details after the
        // title.
        Assert.Equal("title: title\nlanguage: english\npreview: 1.preview.jpg\ndescription:\ndesc", File.ReadAllText(Path.Combine(workshop, "1.txt")));

        File.WriteAllText("mod_developing/info.txt", "russian\ntitle 2\ndesc 2");
        File.WriteAllText("mod_developing/content/Events.lua", "");
        // With mod_id.txt present the upload updates item 1. There is still one folder, the new
        // Lua file is in it, and the details carry the new title and language.
        Upload();
        Assert.Equal("gui 529", Message());
        Assert.Single(Directory.GetDirectories(workshop));
        Assert.True(File.Exists(Path.Combine(workshop, "1", "Events.lua")));
        Assert.StartsWith("title: title 2\nlanguage: russian", File.ReadAllText(Path.Combine(workshop, "1.txt")));
    }

    [Fact]
    public void UploadWithAFileMissingGives527AndWithSteamOffGives528()
    {
        Steam();
        Host.Boot();
        Directory.CreateDirectory("mod_developing/content");
        File.WriteAllText("mod_developing/info.txt", "english\ntitle\ndesc");
        File.WriteAllText("mod_developing/content/compatibility.txt", "lua");
        ModCreator screen = Upload();
        // The missing short_name.txt is listed in red and the upload stops with 527.
        Assert.Contains("gui 1918\n<color=red>", screen.text.text);
        Assert.Equal("gui 527", Message());

        File.WriteAllText("mod_developing/content/short_name.txt", "short");
        // With Steam off, the upload gives 528 and writes no mod id.
        Environment.SetEnvironmentVariable("STEAM_STANDIN", null);
        Game.Restart();
        MessageManager.inst.ButtonPress();
        Upload();
        Assert.Equal("gui 528", Message());
        Assert.False(File.Exists("mod_developing/mod_id.txt"));
    }

    /// <summary>A Lua mod (type "lua") with its modifier texts and the given Lua files, enabled,
    /// then the start.</summary>
    static void LuaMod(params string[] files)
    {
        string folder = Item(Steam(), 4, "lua");
        // Fifteen lines, "mod 0" to "mod 14". The text numbers returned by the Lua files index
        // these.
        File.WriteAllText(Path.Combine(folder, "mod_text_en.txt"), string.Join("\n", Enumerable.Range(0, 15).Select(i => "mod " + i)));
        // files alternates name and content, so it must hold an even count.
        for (int i = 0; i < files.Length; i += 2)
            File.WriteAllText(Path.Combine(folder, files[i]), files[i + 1]);
        PlayerPrefs.SetString("mod", "4");
        Game.Boot();
    }

    /// <summary>A new game (party 2, scenario 2 as its list sets it, achievements on, the new-game
    /// screen's start), then the prologue (scene 15) skipped to its end, where the mod runs.</summary>
    static GameState NewGameToTheProloguesEnd()
    {
        GameSelectController select = Game.Screen<GameSelectController>();
        // Party 2, achievements (20) on, then start (10). The Lua mod still turns achievements
        // off.
        select.ButtonPress(2);
        select.selected_scenario = 2;
        select.ButtonPress(20);
        select.ButtonPress(10);
        Engine.Step();
        Assert.Equal(15, SceneManager.GetActiveScene().buildIndex);
        IButtonPressReceiver prologue = Game.Screen<PrologueController>(setup: p => Game.Wire(p.scrollScript));
        // -1 is the skip.
        prologue.OnButtonDown(-1);
        return GlobalScript.inst.gameState;
    }

    /// <summary>
    /// SetRules gets 4 here, seen as "rules 4". With party 2 played, Nationalist, Communist and the
    /// player land in parties 5, 6 and 2.
    /// </summary>
    const string StartData = "function SetRules(n) Console('rules ' .. n) end\n"
        + "function SetStates(n) Parties.Nationalist.Money = 5 Parties.Communist.Money = 6 Parties.Player.RusRelations = 30"
        + " AddAgents(3) states.somethings[10] = 42 end";
    /// <summary>
    /// GetEventText returns 11 and 12, shown as the description "mod 11" and the title "mod 12".
    /// The result sets somethings[11] to the answer plus 7, so answer 0 gives 7.
    /// </summary>
    const string Events = "function GetEventType(n) return event end function GetEvent() return 900 end\n"
        + "function GetEventText(n) return 11, 12 end\n"
        + "function GetEventAnswers(n) answers.answer[0] = 1 answers.text_num[0] = 13 return true end\n"
        + "function GetEventResultAndProcessIt(n, a) states.somethings[11] = a + 7 return 14 end";
    const string Modifies = "function SetModifiesDesc(n) return 1, 0 end function SetModifiesPlace(n) return 2 end "
        + "function SetModifiesInfluence() states.somethings[12] = states.somethings[12] + 5 end";
    /// <summary>
    /// Returns 3 and somethings[10], which SetStates set to 42.
    /// </summary>
    const string Endings = "function GetEndingNum() return 3, states.somethings[10] end";

    [Fact]
    public void ALuaModAtTheProloguesEndSetsTheStateAndAddsEventsModifiersAndEndings()
    {
        LuaMod("StartData.lua", StartData, "Events.lua", Events, "Modifies.lua", Modifies, "Endings.lua", Endings);
        Assert.Equal(ModType.Lua, ModManager.inst.mods[ModManager.inst.loadedMod].type);
        GameState state = NewGameToTheProloguesEnd();
        Assert.Equal("rules 4", Message());
        Assert.Equal(new[] { 5, 6, 30 }, new[] { state.parties[5].money, state.parties[6].money, state.parties[2].RusRelations });
        Assert.Equal(3, state.somethings[(int)VariablesType.agent]);
        Assert.False(state.can_get_achivments);

        Assert.Equal(900, EventsScript.GetEvent(state));
        EventController window = Game.Screen<EventController>(6, c => { foreach (GameObject b in c.buttons) b.AddComponent<EventButton>().controller = c; });
        window.MakeNewEvent(900);
        Assert.Equal(("mod 12", "mod 11"), (window.main.text, window.desc.text));
        window.ButtonDown(-1);
        Assert.Equal(new[] { true, false }, new[] { window.buttons[0].activeSelf, window.buttons[1].activeSelf });
        Assert.Equal(("mod 1", "mod 13"), (window.buttons_meshes[0].text, window.opis[0]));
        Engine.Click(window.buttons[0]);
        Assert.Equal("mod 14", EventsScript.GetEventResultAndProcessIt(state, 900, 0));
        Assert.Equal(7, state.somethings[11]);
        Assert.Equal("mod 1", LanguageManager.inst.GetModificatorName(3));
        LuaModManager.ModGetEndingNum();
        Assert.Equal(new[] { 42, 3, 10 }, new[] { state.somethings[285], state.somethings[100], state.somethings[286] });
        int before = state.somethings[12];
        // SetModifiesInfluence runs in the daily changes and adds 5 to somethings[12].
        GameUtils.DailyChanges(state);
        Assert.Equal(before + 5, state.somethings[12]);
    }

    [Fact]
    public void ABrokenLuaFileShowsItsOwnMessageAndTheOtherStagesStillRun()
    {
        // Only Events.lua fails to parse. Its messages 1618 and 1619 come one after the other, and
        // the modifier and ending stages still answer.
        LuaMod("StartData.lua", "function SetRules(n) end", "Events.lua", "function GetEvent(", "Modifies.lua", Modifies, "Endings.lua", Endings);
        GameState state = NewGameToTheProloguesEnd();
        Assert.Equal("gui 1618", Message());
        MessageManager.inst.ButtonPress();
        Assert.Equal("gui 1619", Message());
        MessageManager.inst.ButtonPress();
        Assert.Null(Message());
        Assert.Equal(2, LuaModManager.ModModifiesPlace(0));
        LuaModManager.ModGetEndingNum();
        Assert.Equal(3, state.somethings[100]);
        Assert.False(state.can_get_achivments);
    }
}
