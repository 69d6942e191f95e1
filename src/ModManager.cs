using System.Collections.Generic;
using System.IO;
using Steamworks;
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

    CallResult<SteamUGCQueryCompleted_t> detailsResult;

    void IInit.Init()
    {
        DontDestroyOnLoad(gameObject);
        inst = this;
        // Init can run more than once, so the list and the selection are reset before rebuilding.
        mods.Clear();
        loadedMod = -1;
        if (!SteamManager.Initialized)
            return;

        PublishedFileId_t[] ids = new PublishedFileId_t[SteamUGC.GetNumSubscribedItems()];
        // The loop runs to the count that was returned, which may be smaller than the array.
        uint count = SteamUGC.GetSubscribedItems(ids, (uint)ids.Length);
        for (uint i = 0; i < count; i++)
        {
            // The name is the id until the details query gives the title.
            Mod mod = new Mod { id_T = ids[i], name = ids[i].ToString(), desc = "", textureurl = "" };
            ulong size;
            uint timeStamp;
            mod.installed = SteamUGC.GetItemInstallInfo(ids[i], out size, out mod.folder, 255, out timeStamp);
            if (mod.installed)
            {
                string file = mod.folder + Path.DirectorySeparatorChar + "short_name.txt";
                // The fallback is the name, which is still the id at this point.
                mod.shortname = File.Exists(file) ? File.ReadAllText(file).Trim() : mod.name;
                file = mod.folder + Path.DirectorySeparatorChar + "compatibility.txt";
                // A mod without compatibility.txt is typed Error.
                mod.type = File.Exists(file) ? TypeOf(File.ReadAllLines(file)) : ModType.Error;
            }
            if (mod.id_T.ToString() == PlayerPrefs.GetString("mod"))
            {
                mod.activated = true;
                // This is set before Add, so it is this mod's index. It stays -1 when no id equals
                // the saved "mod" pref.
                loadedMod = mods.Count;
            }
            mods.Add(mod);
        }
        if (mods.Count == 0)
            return;

        // The titles, descriptions and previews arrive with the query's result, on a later frame.
        UGCQueryHandle_t query = SteamUGC.CreateQueryUGCDetailsRequest(ids, count);
        // The call result is held in a field so it lives until the query completes.
        detailsResult = CallResult<SteamUGCQueryCompleted_t>.Create(OnDetails);
        detailsResult.Set(SteamUGC.SendQueryUGCRequest(query));
    }

    /// <summary>As ModCreator reads compatibility.txt: one line "lua" is a Lua mod, any other single
    /// line a text mod, two lines whose second is "combined" both.</summary>
    static ModType TypeOf(string[] lines)
    {
        // Only these three exact spellings count, and lines are not trimmed, so "lua " is Pure. An
        // empty file, two lines without "combined", or three or more lines give Error.
        if (lines.Length == 1)
            return lines[0] == "lua" || lines[0] == "Lua" || lines[0] == "LUA" ? ModType.Lua : ModType.Pure;
        if (lines.Length == 2 && (lines[1] == "combined" || lines[1] == "Combined" || lines[1] == "COMBINED"))
            return ModType.Combined;
        return ModType.Error;
    }

    void OnDetails(SteamUGCQueryCompleted_t result, bool failure)
    {
        // On failure no result is read, but the handle is still released below.
        for (uint i = 0; !failure && i < result.m_unNumResultsReturned; i++)
        {
            SteamUGCDetails_t details;
            string url;
            if (!SteamUGC.GetQueryUGCResult(result.m_handle, i, out details) || details.m_eResult != EResult.k_EResultOK)
                continue;
            Mod mod = mods.Find(m => m.id_T == details.m_nPublishedFileId);
            mod.name = details.m_rgchTitle;
            mod.desc = details.m_rgchDescription;
            if (SteamUGC.GetQueryUGCPreviewURL(result.m_handle, i, out url, 1024))
                mod.textureurl = url;
            // have_image is true only when the query gave a non-empty preview URL.
            mod.have_image = !string.IsNullOrEmpty(mod.textureurl);
        }
        SteamUGC.ReleaseQueryUGCRequest(result.m_handle);
    }
}
