/*
 * Keeps a catalogue of save games in memory, keyed by name, that mirrors a "saves" folder where
 * each save is a pair of files: a small .smeta header written field by field, and a .save file
 * holding the whole GameState serialized with BinaryFormatter. Init reads the autosave preference
 * and calls GetSaves, which rebuilds the catalogue from the headers alone, so the list can be
 * shown without deserializing any game state. WriteSave replaces both files and the entry.
 * LoadSave deserializes a state plus its scenario rules into GlobalScript and switches scene.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Header record for one save, filled from the .smeta fields; -1 in special_save_number marks an
/// ordinary save.
/// </summary>
public class Save
{
    public int special_save_number = -1;
    public string name = "";
    public Party party;
    public int version;
    public bool can_get_achivments;
    public DateTime date;
}

public class SaveLoadManager : MonoBehaviour, IInit
{
    public bool only_load_in_this_session;
    /// <summary>
    /// Every deserialization through this formatter, of both save states and scenario rules, passes
    /// its type names through SaveBinder.
    /// </summary>
    private readonly BinaryFormatter bf = new BinaryFormatter { Binder = new SaveBinder() };
    /// <summary>
    /// The save name is also the file name stem, so each key maps to one header and state file
    /// pair.
    /// </summary>
    public Dictionary<string, Save> saves = new Dictionary<string, Save>();

    public int prev_window;
    public AutoSaveType autoSave;
    public AutoSaveType tempAutoSave;
    public static SaveLoadManager inst;
    /// <summary>
    /// One past the largest special number seen; for example, special saves 0 and 3 on disk give 4.
    /// </summary>
    public int last_free_special_save_number;

    /// <summary>
    /// Choosing the current mode again only resets tempAutoSave; a different mode is also persisted
    /// to PlayerPrefs.
    /// </summary>
    public void Switch(AutoSaveType a)
    {
        if (autoSave != a)
        {
            autoSave = a;
            tempAutoSave = a;
            PlayerPrefs.SetInt("autosave", (int)autoSave);
        }
        else
        {
            tempAutoSave = a;
        }
    }

    /// <summary>
    /// On a first run 0 is stored as the preference while autoSave keeps its default; the object
    /// survives scene loads, so the catalogue is built once.
    /// </summary>
    void IInit.Init()
    {
        if (PlayerPrefs.HasKey("autosave"))
        {
            autoSave = (AutoSaveType)PlayerPrefs.GetInt("autosave");
            tempAutoSave = autoSave;
        }
        else
        {
            PlayerPrefs.SetInt("autosave", 0);
        }
        inst = this;
        DontDestroyOnLoad(gameObject);
        GetSaves();
    }

    private void DebugSaves()
    {
        foreach (var kvp in saves)
        {
            Debug.Log(kvp.Value.name + " " + kvp.Value.date.ToString() + " " + kvp.Value.can_get_achivments.ToString() +
                      " " + kvp.Value.special_save_number + " ");
        }
    }

    /// <summary>
    /// Records the window to return to and whether only loading is allowed before the scene switch.
    /// </summary>
    public void OpenSaveLoad(int window, bool only_load)
    {
        prev_window = window;
        only_load_in_this_session = only_load;
        SceneManager.LoadSceneAsync(6);
    }

    /// <summary>
    /// Removes every file in the folder, not only .smeta and .save files.
    /// </summary>
    public void DeleteAllSaves()
    {
        saves.Clear();
        var directory = new DirectoryInfo("saves");
        if (directory.Exists)
        {
            foreach (var file in directory.GetFiles())
            {
                file.Delete();
            }
        }
    }

    public void DeleteSave(Save a)
    {
        DeleteSave(a.name);
    }

    /// <summary>
    /// The counter steps back only when the deleted save held the newest special number: with the
    /// counter at 4, deleting number 3 gives 3, while deleting number 1 leaves 4.
    /// </summary>
    public void DeleteSave(string name)
    {
        if (saves.ContainsKey(name))
        {
            if (saves[name].special_save_number != -1 && saves[name].special_save_number == last_free_special_save_number - 1)
            {
                last_free_special_save_number--;
            }
            saves.Remove(name);
        }
        if (File.Exists(string.Format("saves{0}{1}.smeta", Path.DirectorySeparatorChar, name)))
        {
            File.Delete(string.Format("saves{0}{1}.smeta", Path.DirectorySeparatorChar, name));
        }
        if (File.Exists(string.Format("saves{0}{1}.save", Path.DirectorySeparatorChar, name)))
        {
            File.Delete(string.Format("saves{0}{1}.save", Path.DirectorySeparatorChar, name));
        }
    }

    public void WriteSave(string name, GameState gameState)
    {
        try
        {
            // Deleting first lets saves.Add succeed when a name is overwritten.
            DeleteSave(name);
            using (FileStream fs = File.Create(string.Format("saves{0}{1}.smeta", Path.DirectorySeparatorChar, name)))
            {
                using (var writer = new BinaryWriter(fs))
                {
                    // This field order must match the reads in GetSaves. Only year, month and day
                    // are stored, so the time of day is lost on reload.
                    writer.Write(CurrentVersionSave());
                    writer.Write(gameState.date.Year);
                    writer.Write(gameState.date.Month);
                    writer.Write(gameState.date.Day);
                    writer.Write(gameState.can_get_achivments);
                    writer.Write(gameState.special_save_number);
                    writer.Write(name);
                    writer.Write((int)gameState.party);
                }
            }
            Save a = new Save
            {
                version = CurrentVersionSave(),
                date = gameState.date,
                name = name,
                special_save_number = gameState.special_save_number,
                can_get_achivments = gameState.can_get_achivments,
                party = gameState.party,
            };
            saves.Add(name, a);
            // An ordinary save (-1) yields Max(counter, 0), which leaves a non-negative counter
            // unchanged.
            last_free_special_save_number = Math.Max(last_free_special_save_number, a.special_save_number + 1);
            using (FileStream fs = File.Create(string.Format("saves{0}{1}.save", Path.DirectorySeparatorChar, name)))
            {
                bf.Serialize(fs, gameState);
            }
        }
        catch (Exception e)
        {
            // Any I/O or serialization failure is logged and then reported to the player through a
            // message.
            Debug.Log(e.ToString());
            MessageManager.inst.Message(635);
        }
    }

    public void LoadSave(Save a)
    {
        using (FileStream fs = File.Open(string.Format("saves{0}{1}.save", Path.DirectorySeparatorChar, a.name), FileMode.Open))
        {
            GlobalScript.inst.gameState = bf.Deserialize(fs) as GameState;
            if (GlobalScript.inst.gameState != null)
            {
                // The resource path comes from the state's scenario value; for example, scenario 2
                // gives scenario\scenario_rules2.
                TextAsset t = Resources.Load(string.Format("scenario\\scenario_rules{0}", GlobalScript.inst.gameState.scenario)) as TextAsset;

                GameRules ggs;
                using (MemoryStream ms = new MemoryStream(t.bytes))
                {
                    ggs = bf.Deserialize(ms) as GameRules;
                }
                Resources.UnloadAsset(t);
                a = null;
                GlobalScript.inst.gameRules = ggs;
                SceneManager.LoadSceneAsync(5);
            }
        }
        // LoadSceneAsync only starts the switch, so these steps run before the new scene is
        // active.
        GlobalScript.inst.gameState.CreateDecisions();
        if (GlobalScript.inst.gameState.events == null)
        {
            // A state without an events array gets one sized to events_done, with every slot null.
            GlobalScript.inst.gameState.events = new EventsClass[GlobalScript.inst.gameState.events_done.Length];
        }
    }

    private void GetSaves()
    {
        if (!Directory.Exists("saves"))
        {
            Directory.CreateDirectory("saves");
        }
        DirectoryInfo info = new DirectoryInfo("saves");
        // Only headers are read here; .save files stay untouched until a save is loaded.
        FileInfo[] tfiles = info.EnumerateFiles("*.smeta").ToArray();
        foreach (var file in tfiles)
        {
            try
            {
                using (FileStream fs = File.Open(string.Format("saves{0}{1}", Path.DirectorySeparatorChar, file.Name), FileMode.Open))
                {
                    using (var reader = new BinaryReader(fs))
                    {
                        int curver = reader.ReadInt32();
                        if (curver != CurrentVersionSave())
                        {
                            // Headers from any other version are left off the list, and their
                            // files stay on disk; leaving the loop here still disposes the stream.
                            continue;
                        }
                        Save a = new Save
                        {
                            version = curver,
                            date = new DateTime(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32()),
                            can_get_achivments = reader.ReadBoolean(),
                            special_save_number = reader.ReadInt32(),
                            name = reader.ReadString(),
                            party = (Party)(reader.ReadInt32())
                        };
                        // The key is the name stored in the header, not the file name; a duplicate
                        // name makes Add throw, and the catch below logs it.
                        saves.Add(a.name, a);
                        if (a.special_save_number != -1 && last_free_special_save_number <= a.special_save_number)
                        {
                            last_free_special_save_number = a.special_save_number + 1;
                        }
                    }
                }
            }
            catch
            {
                // Truncated headers and impossible dates also end up here; the file is skipped and
                // the rest still load.
                Debug.LogError("Error while opening " + file.Name);
            }
        }
    }

    /// <summary>
    /// Single format number, written into every header and compared on every read.
    /// </summary>
    private int CurrentVersionSave()
    {
        return 225;
    }

    /// <summary>Lets a save or the scenario rules name only the types they hold: the game's own, and lists or read-only collections of those or of primitives.</summary>
    private sealed class SaveBinder : SerializationBinder
    {
        /// <summary>
        /// Throws when the named type is missing or not permitted, which aborts the whole
        /// Deserialize call.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !Allowed(type))
            {
                throw new SerializationException("Type not allowed in a save: " + typeName + ", " + assemblyName);
            }
            return type;
        }

        private static bool Allowed(Type type)
        {
            // Checked recursively: List<ReadOnlyCollection<int>> passes, while
            // Dictionary<string,int> is rejected at its definition.
            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                return (definition == typeof(List<>) || definition == typeof(ReadOnlyCollection<>)) && type.GetGenericArguments().All(Allowed);
            }
            return type.IsPrimitive || type.Assembly == typeof(GameState).Assembly;
        }
    }
}
