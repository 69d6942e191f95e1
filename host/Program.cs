using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Does what the engine does with the first scene: builds the start scene's objects as
/// StartScript's fields name them, wakes StartScript and runs frames until the disclaimer
/// (scene 19) is active. Tests build the start the same way.
/// </summary>
public static class Host
{
    /// <summary>The text meshes of the start scene, to read what the screen shows.</summary>
    public static readonly List<TextMesh> Texts = new List<TextMesh>();

    public static int Main()
    {
        // Printing each load lets the output show which scenes were passed through on the way to
        // the disclaimer.
        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("scene " + scene.buildIndex + " loaded");
        Boot();
        Console.WriteLine("on screen:");
        foreach (TextMesh text in Texts)
        {
            // Only meshes that are active in the hierarchy and hold text are printed. Each further
            // line of a multi-line text gets the same two-space indent.
            if (text.gameObject.activeInHierarchy && !string.IsNullOrEmpty(text.text))
                Console.WriteLine("  " + text.text.Replace("\n", "\n  "));
        }
        // The exit code is 0 only when scene 19 became active within the frames Boot runs.
        return SceneManager.GetActiveScene().buildIndex == 19 ? 0 : 1;
    }

    /// <summary>Builds scene 0 and runs frames until scene 19 is active (at most ten seconds).</summary>
    public static void Boot()
    {
        // Boot is run again by tests, so meshes from an earlier build must not be read as on
        // screen.
        Texts.Clear();
        GameObject start = new GameObject("start");
        // While inactive, adding StartScript does not wake it. It is woken only at
        // SetActive(true), after every field below is set.
        start.SetActive(false);
        StartScript script = start.AddComponent<StartScript>();
        script.global = Service<GlobalScript>("global");
        script.steam = Service<SteamManager>("steam");
        script.steam_connect = Service<AchManager>("steam_connect");
        script.modmanager = Service<ModManager>("modmanager");
        script.message = MessageBox();
        script.language = Service<LanguageManager>("language");
        script.sound = Sound();
        script.music = Music();
        script.popup = PopUp();
        script.resolution = Service<ResolutionManager>("resolution");
        script.saveload = Service<SaveLoadManager>("saveload");
        script.eventimage = Service<EventImageManager>("eventimage");
        start.SetActive(true);
        // The loop stops at 600 frames, or as soon as scene 19 is active.
        for (int frame = 0; frame < 600 && SceneManager.GetActiveScene().buildIndex != 19; frame++)
            Engine.Step();
    }

    /// <summary>
    /// The extra types are added before T, so they are already there when T is added to the active
    /// object and wakes.
    /// </summary>
    static GameObject Service<T>(string name, params Type[] more) where T : Component
    {
        GameObject go = new GameObject(name);
        foreach (Type type in more)
            go.AddComponent(type);
        go.AddComponent<T>();
        return go;
    }

    static TextMesh Text(string name, Transform parent)
    {
        TextMesh text = Child(name, parent).AddComponent<TextMesh>();
        text.font = new Font();
        text.characterSize = 0.1f;
        Texts.Add(text);
        return text;
    }

    static GameObject Child(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        return go;
    }

    static GameObject MessageBox()
    {
        GameObject go = Service<MessageManager>("message");
        MessageManager manager = go.GetComponent<MessageManager>();
        manager.textMesh = Text("text", go.transform);
        manager.fontMaterial = new Material();
        manager.text_max = Child("text_max", go.transform);
        manager.text_min = Child("text_min", go.transform);
        manager.ScrollSystem = Child("scroll", go.transform);
        // The scroll script sits on the scroll child, but its up and down arrows are children of
        // the message object.
        manager.scrollScript = manager.ScrollSystem.AddComponent<TextScrollScript>();
        manager.scrollScript.up = Child("up", go.transform);
        manager.scrollScript.down = Child("down", go.transform);
        Child("button", go.transform).AddComponent<TextMessagerButtonScript>();
        return go;
    }

    static GameObject Sound()
    {
        GameObject go = Service<NoiseController>("sound");
        // Every slot of the controller's own clips array is filled, so no clip is null.
        AudioClip[] clips = go.GetComponent<NoiseController>().clips;
        for (int i = 0; i < clips.Length; i++)
            clips[i] = new AudioClip();
        return go;
    }

    static GameObject Music()
    {
        GameObject go = Service<MusicController>("music");
        MusicController music = go.GetComponent<MusicController>();
        // One track name per clip, so both arrays have the same length.
        music.track_names = new int[music.clips.Length];
        for (int i = 0; i < music.clips.Length; i++)
            music.clips[i] = new AudioClip { length = 120f };
        return go;
    }

    static GameObject PopUp()
    {
        GameObject go = Service<PopUpWindowManager>("popup", typeof(SpriteRenderer));
        PopUpWindowManager popup = go.GetComponent<PopUpWindowManager>();
        popup.text_object = Child("text", go.transform);
        // The popup's text mesh is a grandchild: popup, then text, then a second text object.
        popup.textMesh = Text("text", popup.text_object.transform);
        popup.left = Child("left", go.transform).transform;
        return go;
    }
}
