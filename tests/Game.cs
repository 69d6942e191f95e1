using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The shared test helper: each test plays in a fresh folder (the game keeps its settings file and
/// saves in the working directory) on a fresh engine, with Steam off unless the test turns it on;
/// Screen does the engine's part for a screen's controller, as a scene would.
/// </summary>
public static class Game
{
    public static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Directory.SetCurrentDirectory(folder);
        Environment.SetEnvironmentVariable("STEAM_STANDIN", null);
        Engine.Reset();
        LuaModManager.modIsTurnedOn = false;
        return folder;
    }

    /// <summary>A fresh folder, then the program's own start, up to the disclaimer.</summary>
    public static void Start()
    {
        NewFolder();
        Boot();
    }

    /// <summary>
    /// The program's start in the current folder, as a new run of it: LuaModManager keeps the
    /// GlobalScript of its first use, and the game has one for its whole run, so it is handed this one.
    /// </summary>
    public static void Boot()
    {
        Host.Boot();
        typeof(LuaModManager).GetField("global1", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, GlobalScript.inst);
    }

    /// <summary>A new run of the program in the current folder: a fresh engine, then the host's start.</summary>
    public static void Restart()
    {
        Engine.Reset();
        Host.Boot();
    }

    /// <summary>The close button that the start puts in the message box.</summary>
    public static GameObject MessageButton => MessageManager.inst.transform.Find("button").gameObject;

    /// <summary>Clicks the object of that name.</summary>
    public static void Press(string name) => Engine.Click(GameObject.Find(name));

    /// <summary>The build index of the active scene.</summary>
    public static int Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;

    /// <summary>Runs that many frames.</summary>
    public static void Step(int frames = 3) { for (int i = 0; i < frames; i++) Engine.Step(); }

    /// <summary>A new game played to the main map (scene 5): the new-game screen, then the prologue skipped.</summary>
    public static GameState OnMap(int party, int scenario, bool achievements)
    {
        GameState a = NewGameTests.NewGame(party, scenario, achievements);
        Engine.Click(GameObject.Find("PrologueButton"));
        for (int i = 0; i < 3; i++) Engine.Step();
        return a;
    }

    /// <summary>A fresh start, then a new game of the party in scenario 0 on the main map.</summary>
    public static GameState OnMap(int party)
    {
        Start();
        return OnMap(party, 0, false);
    }

    /// <summary>What the engine logs as errors and exceptions while the action runs.</summary>
    public static string Errors(Action action)
    {
        TextWriter err = Console.Error;
        StringWriter log = new StringWriter();
        Console.SetError(log);
        try { action(); }
        finally { Console.SetError(err); }
        return log.ToString();
    }

    /// <summary>Loads the scene and runs the frame in which the engine finishes the load.</summary>
    public static void Load(int scene)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(scene);
        Engine.Step();
    }

    /// <summary>
    /// Builds the controller's object inactive, gives each of its empty inspector fields a plain
    /// object (arrays get arraySize entries unless the code already sized them), lets setup wire
    /// anything more, then activates it: Awake and OnEnable run, Start on the next frame.
    /// </summary>
    public static T Screen<T>(int arraySize = 40, Action<T> setup = null) where T : MonoBehaviour
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T screen = go.AddComponent<T>();
        Wire(screen, arraySize);
        setup?.Invoke(screen);
        go.SetActive(true);
        return screen;
    }

    /// <summary>Fills the inspector fields of target that the scene would fill.</summary>
    public static void Wire(Component target, int arraySize = 40)
    {
        const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        foreach (FieldInfo field in target.GetType().GetFields(all))
        {
            if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null) continue;
            Type type = field.FieldType;
            object value = field.GetValue(target);
            if (type.IsArray && Wirable(type.GetElementType()))
            {
                Array array = value as Array;
                if (array == null || array.Length == 0) array = Array.CreateInstance(type.GetElementType(), arraySize);
                for (int i = 0; i < array.Length; i++)
                {
                    if (array.GetValue(i) as UnityEngine.Object == null)
                        array.SetValue(Make(type.GetElementType(), field.Name + i, target.transform), i);
                }
                field.SetValue(target, array);
            }
            else if (Wirable(type) && value as UnityEngine.Object == null)
            {
                field.SetValue(target, Make(type, field.Name, target.transform));
            }
        }
    }

    static bool Wirable(Type type)
    {
        return type == typeof(GameObject) || type == typeof(Font) || type == typeof(Material) || type == typeof(AudioClip)
            || (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract);
    }

    static object Make(Type type, string name, Transform parent)
    {
        if (type == typeof(Font)) return new Font();
        if (type == typeof(Material)) return new Material();
        if (type == typeof(AudioClip)) return new AudioClip();
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        if (type == typeof(GameObject)) return go;
        if (type == typeof(Transform)) return go.transform;
        Component component = go.AddComponent(type);
        if (component is TextMesh text)
        {
            text.font = new Font();
            text.characterSize = 0.1f;
        }
        return component;
    }
}
