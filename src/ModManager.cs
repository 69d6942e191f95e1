using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The installed Workshop mods and the one that is turned on (loadedMod, -1 for none). Init runs
/// before LanguageManager's, which reads both.
/// </summary>
public class ModManager : MonoBehaviour, IInit
{
    public static ModManager inst;
    public List<Mod> mods = new List<Mod>();
    public int loadedMod = -1;

    void IInit.Init()
    {
        DontDestroyOnLoad(gameObject);
        inst = this;
        mods.Clear();
        loadedMod = -1;
    }
}
