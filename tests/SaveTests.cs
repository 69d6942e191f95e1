/*
 * Plays the save screen (scene 6) with clicks and typed keys: saving, naming, deleting, loading
 * and ironman slots, checking the saves folder and the game state each step leaves. StartOnMap
 * registers OnSceneLoaded, which rebuilds the screen's objects every time scene 6 loads and
 * records its buttons by number in Buttons and the controller in Controller. OpenScreen reaches
 * scene 6 from the current scene, and Press and Select click and then step the engine once. Every
 * test begins with StartOnMap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static SaveScreen;

public class SaveTests
{
    /// <summary>
    /// File names without folder, in the order the file system returns them.
    /// </summary>
    static string[] Files() => Array.ConvertAll(Directory.GetFiles("saves"), Path.GetFileName);

    /// <summary>
    /// Clicks one of the eleven slot entries and steps so its description updates.
    /// </summary>
    static void Select(int slot)
    {
        Engine.Click(Controller.saveLocalControllers[slot].gameObject);
        Engine.Step();
    }

    [Fact]
    public void APlayerSavesTwiceMistypesDeletesOneGoesBackAndLoads()
    {
        StartOnMap();
        OpenScreen();
        Assert.Equal(6, SceneManager.GetActiveScene().buildIndex);
        // Button 2 opens the save window, typing fills the name, and 4 confirms.
        Press(2);
        Type("rome1");
        Press(4);
        // Confirming with no name typed leaves the save window open, as checked below.
        Press(2);
        Press(4);
        Assert.True(Controller.save_window.activeSelf);
        Type("rome1");
        Press(4);
        // A second save under an existing name is refused with this message.
        Assert.Equal("gui 66", MessageManager.inst.textMesh.text);
        MessageManager.inst.ButtonPress();
        Press(5);
        // A different date for the second save, so its description can be told apart.
        GlobalScript.inst.gameState.date = new DateTime(1993, 5, 15);
        Press(2);
        Type("rome2");
        Press(4);
        Assert.Equal(new[] { "rome1", "rome2" }, Array.ConvertAll(Controller.saveLocalControllers, c => c.text.text)[..2]);
        // Each save writes a .save file and a .smeta file, two saves giving four files.
        Assert.Equal(4, Files().Length);
        Select(1);
        Assert.Equal("gui 56 - " + new DateTime(1993, 5, 15).ToShortDateString() + "\ngui 57\nsystem 12", Controller.text.text);
        // The delete button of slot 0 asks first; button 6 confirms, which removes both of rome1's
        // files.
        Engine.Click(Controller.saveLocalControllers[0].deletesystem);
        Engine.Step();
        Assert.True(Buttons[6].activeInHierarchy);
        Press(6);
        Assert.Equal(new[] { "rome2.save", "rome2.smeta" }, Files().OrderBy(f => f));
        Assert.Equal("rome2", Controller.saveLocalControllers[0].text.text);
        Assert.Equal("", Controller.saveLocalControllers[1].text.text);
        // Back returns to the scene recorded when the screen opened, here the map.
        Press(0);
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        GameState played = GlobalScript.inst.gameState;
        OpenScreen();
        Select(0);
        Press(1);
        Engine.Step();
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        // Loading replaces the game state with a new object carrying the saved date.
        Assert.NotSame(played, GlobalScript.inst.gameState);
        Assert.Equal(new DateTime(1993, 5, 15), GlobalScript.inst.gameState.date);
        played = GlobalScript.inst.gameState;
        // The save file now holds a dictionary instead of a GameState.
        using (FileStream fs = File.Create("saves/rome2.save"))
            new BinaryFormatter().Serialize(fs, new Dictionary<string, int> { ["rome2"] = 1 });
        OpenScreen();
        Select(0);
        // The failed load reports its exception and keeps the game in progress as the same object.
        Assert.Contains("SerializationException", Game.Errors(() => Press(1)));
        Assert.Same(played, GlobalScript.inst.gameState);
    }

    [Fact]
    public void ANameTakesOnlyLettersAndDigitsUpTo28()
    {
        StartOnMap();
        OpenScreen();
        Press(2);
        // The space is ignored and backspace removes the "b", leaving "ac" before the 30 sevens.
        Engine.TypeKey(KeyCode.Space, ' ');
        Type("ab");
        Engine.TypeKey(KeyCode.Backspace, '\b');
        Type("c" + new string('7', 30));
        Press(4);
        // The name stops at 28 characters: "ac" plus 26 sevens, the other four dropped.
        Assert.Equal("ac" + new string('7', 26) + ".save", Files().Single(f => f.EndsWith(".save")));
        // -1 asks to delete all and 20 confirms, emptying both the folder and the save list.
        Press(-1);
        Press(20);
        Assert.Empty(Files());
        Assert.Empty(SaveLoadManager.inst.saves);
        Assert.Equal("", Controller.saveLocalControllers[0].text.text);
    }

    [Fact]
    public void AtTheNextStartSavesOfOtherVersionsAreSkippedTheNextIronmanNumberFollowsTheHighestAndALoadRestoresTheWholeGame()
    {
        StartOnMap();
        // Three ironman saves written out of order, each carrying its own number.
        foreach (int n in new[] { 7, 3, 9 })
        {
            GlobalScript.inst.gameState.special_save_number = n;
            SaveLoadManager.inst.WriteSave("ironman-" + n, GlobalScript.inst.gameState);
        }
        // Replacing ironman-9's metadata with a single integer keeps that save out of the list at
        // the next start.
        using (BinaryWriter writer = new BinaryWriter(File.OpenWrite("saves/ironman-9.smeta")))
            writer.Write(224);
        Game.Restart();
        Assert.Equal(new[] { "ironman-3", "ironman-7" }, SaveLoadManager.inst.saves.Keys.OrderBy(k => k));
        // 8 follows 7, the highest number among the saves still listed; the skipped 9 does not
        // count.
        Assert.Equal(8, SaveLoadManager.inst.last_free_special_save_number);
        Save listed = SaveLoadManager.inst.saves["ironman-7"];
        Assert.Equal((new DateTime(1993, 4, 5), (Party)2, 7), (listed.date, listed.party, listed.special_save_number));
        SceneManager.sceneLoaded += OnSceneLoaded;
        Game.Load(1);
        // Opened for loading only, so the save button (2) is not shown.
        OpenScreen(true);
        Assert.False(Buttons[2].activeInHierarchy);
        Select(Array.FindIndex(Controller.saveLocalControllers, c => c.save == listed));
        Press(1);
        Engine.Step();
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        MemoryStream loaded = new MemoryStream();
        new BinaryFormatter().Serialize(loaded, GlobalScript.inst.gameState);
        // The loaded game serialises to exactly the bytes of the file it came from.
        Assert.Equal(File.ReadAllBytes("saves/ironman-7.save"), loaded.ToArray());
        Assert.Equal(34, GlobalScript.inst.gameRules.laws.Length);
    }

    [Fact]
    public void AnIronmanGameOnlyOverwritesItsOwnSaveAfterAsking()
    {
        StartOnMap();
        OpenScreen();
        Press(2);
        Type("free");
        Press(4);
        // Post-increment: the game takes the current free number and the manager moves on to the
        // next.
        GlobalScript.inst.gameState.special_save_number = SaveLoadManager.inst.last_free_special_save_number++;
        SaveLoadManager.inst.WriteSave("ironman-0", GlobalScript.inst.gameState);
        Press(0);
        OpenScreen();
        Assert.Equal(Color.red, Controller.saveLocalControllers[0].text.color);
        Assert.Equal(Color.green, Controller.saveLocalControllers[1].text.color);
        // With an ironman game in progress the save button shows this message instead of opening
        // the window.
        Press(2);
        Assert.False(Controller.save_window.activeSelf);
        Assert.Equal("gui 63", MessageManager.inst.textMesh.text);
        MessageManager.inst.ButtonPress();
        Select(0);
        // Overwriting slot 0 is refused with a message and no save window.
        Press(3);
        Assert.True(MessageManager.inst.gameObject.activeSelf && !Controller.save_window.activeSelf);
        MessageManager.inst.ButtonPress();
        Select(1);
        // Slot 1 can be overwritten, but only after the question shown by button 7 is confirmed.
        Press(3);
        Assert.True(Buttons[7].activeInHierarchy);
        Press(7);
        Assert.Equal("gui 1469", MessageManager.inst.textMesh.text);
        // Overwriting reuses the game's number, so the next free number stays 1.
        Assert.Equal(1, SaveLoadManager.inst.last_free_special_save_number);
    }
}

/// <summary>Plays the engine's part for scene 6 (the save screen) and a player's keys and clicks on it.</summary>
public static class SaveScreen
{
    /// <summary>The save screen's buttons by number (SaveButtonScript), as scene 6 holds them.</summary>
    public static readonly Dictionary<int, GameObject> Buttons = new Dictionary<int, GameObject>();
    /// <summary>
    /// Replaced each time scene 6 loads.
    /// </summary>
    public static SaveController Controller;

    /// <summary>Scene 6 as the engine loads it: SaveController wired with its eleven slots, 28 letters, the
    /// buttons (0 back, 1 load, 2 save, 3 overwrite, -1 delete all) and the save window (4, 7, 6, 20 confirm, 5 close).</summary>
    public static void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        // Any other scene loading leaves the save screen objects alone.
        if (scene.buildIndex != 6) return;
        // A reload drops the buttons of the previous screen.
        Buttons.Clear();
        Controller = Game.Screen<SaveController>(11, s =>
        {
            // The typed letters live under this object inside the save window.
            GameObject name = new GameObject("name");
            name.transform.SetParent(s.save_window.transform);
            foreach (GameObject letter in s.characters_obj)
            {
                // Each letter gets a MeshFilter to draw with.
                letter.AddComponent<MeshFilter>();
                letter.transform.SetParent(name.transform);
            }
            foreach (SaveLocalController slot in s.saveLocalControllers)
            {
                slot.controller = s;
                Game.Wire(slot);
                slot.deletesystem.AddComponent<SaveDeleteButtonScript>().controller = slot;
            }
            s.scrollScript = s.scrollsystem.AddComponent<GenericScrollScript>();
            s.scrollScript.controller = s;
            Game.Wire(s.scrollScript);
            // Button 0 is the screen's own object, the other buttons are children of the object
            // they belong to.
            Button(s, s.gameObject, 0);
            Button(s, s.load_button, 1);
            Button(s, s.save_button, 2);
            Button(s, s.rewrite_button, 3);
            Button(s, s.deleteall_button, -1);
            Button(s, s.save_window, 5);
            // Button 4 and the name field are grouped as to_save; 7, 6 and 20 each stand alone in
            // to_rewrite, to_delete and to_delete_all.
            s.to_save = new List<GameObject> { Button(s, s.save_window, 4), name };
            s.to_rewrite = new List<GameObject> { Button(s, s.save_window, 7) };
            s.to_delete = new List<GameObject> { Button(s, s.save_window, 6) };
            s.to_delete_all = new List<GameObject> { Button(s, s.save_window, 20) };
            // The save window starts hidden.
            s.save_window.SetActive(false);
        });
    }

    static GameObject Button(SaveController s, GameObject parent, int num)
    {
        GameObject go = new GameObject("button" + num);
        go.transform.SetParent(parent.transform);
        SaveButtonScript button = go.AddComponent<SaveButtonScript>();
        button.num = num;
        button.controller = s;
        // Stores the button under its number and returns the same object.
        return Buttons[num] = go;
    }

    /// <summary>The program's start, then a game in progress on the map (scene 5) with its save button.</summary>
    public static void StartOnMap()
    {
        Game.Start();
        // Dismisses the message the program shows at its start.
        MessageManager.inst.ButtonPress();
        // Registered before any scene loads, so the first opening of scene 6 is wired.
        SceneManager.sceneLoaded += OnSceneLoaded;
        TextAsset data = Resources.Load("scenario/scenario2") as TextAsset;
        GlobalScript.inst.gameState = (GameState)new BinaryFormatter().Deserialize(new MemoryStream(data.bytes));
        GlobalScript.inst.gameState.party = (Party)2;
        GlobalScript.inst.gameState.date = new DateTime(1993, 4, 5);
        // The state is prepared first; loading scene 5 then starts the map with it.
        Game.Load(5);
    }

    /// <summary>Clicks a save (or load-only) button put into the active scene.</summary>
    public static void OpenScreen(bool onlyLoad = false)
    {
        SaveLoadButton button = new GameObject("save").AddComponent<SaveLoadButton>();
        // The current scene is recorded here, and back (0) returns to it.
        button.last_window = SceneManager.GetActiveScene().buildIndex;
        button.only_load = onlyLoad;
        Engine.Click(button.gameObject);
        Engine.Step();
    }

    public static void Type(string name)
    {
        // Expects lowercase letters and digits only: '7' becomes Alpha7 with character '7', 'c'
        // becomes KeyCode.C with 'c'.
        foreach (char c in name) Engine.TypeKey(char.IsDigit(c) ? KeyCode.Alpha0 + (c - '0') : KeyCode.A + (c - 'a'), c);
        Engine.Step();
    }

    public static void Press(int num)
    {
        // Throws for a number the last scene 6 load did not register.
        Engine.Click(Buttons[num]);
        Engine.Step();
    }
}
