/*
 * Checks a local mod_developing folder for the files a Steam Workshop upload needs, shows the
 * result as a checklist, and on a button press either creates a new Workshop item or updates the
 * one whose id is saved in mod_id.txt. Awake runs PrepareMod, which sets is_ready and is_updating;
 * a press calls StartModCreating, which either starts the asynchronous CreateItem call or goes
 * straight to LoadMod. CreateItemResult saves the new id and then calls LoadMod, whose submitted
 * update is answered in SubmitItemResult. Progress is shown by formatting gui_text entry 1914 with
 * step numbers 0 to 11.
 */
using UnityEngine;
using Steamworks;
using System.IO;
using System.Text;

public class ModCreator : MonoBehaviour, IButtonPressReceiver
{
    /// <summary>
    /// Both call results are registered only in OnEnable when Steam is initialized, so they stay
    /// null otherwise; every use is guarded by the same SteamManager.Initialized check.
    /// </summary>
    CallResult<CreateItemResult_t> callResult = null;
    CallResult<SubmitItemUpdateResult_t> callResult_update = null;
    /// <summary>
    /// Holds the pending CreateItem call so callResult.Set can route its answer to
    /// CreateItemResult.
    /// </summary>
    SteamAPICall_t handle;

    public TextMesh text;
    public TextMesh loadingText;

    /// <summary>
    /// Becomes true only when every PrepareMod check passes; StartModCreating refuses to do
    /// anything while it is false.
    /// </summary>
    bool is_ready = false;
    /// <summary>
    /// True when an item id already exists, which makes a button press update that item instead of
    /// creating another.
    /// </summary>
    bool is_updating = false;
    void OnEnable()
    {
        if (SteamManager.Initialized)
        {
            callResult = CallResult<CreateItemResult_t>.Create(CreateItemResult);
            callResult_update = CallResult<SubmitItemUpdateResult_t>.Create(SubmitItemResult);
        }
        else {
            MessageManager.inst.Message(528);
            Debug.Log(222);
        }
    }

    /// <summary>
    /// On success, writes the new item id to mod_id.txt, replacing any earlier content, so later
    /// runs and presses reuse the same item. It then switches to update mode and uploads the
    /// content at once through LoadMod.
    /// </summary>
    void CreateItemResult(CreateItemResult_t callres, bool failure)
    {
        if (!failure && callres.m_eResult == EResult.k_EResultOK)
        {
            loadingText.text = string.Format(LanguageManager.inst.gui_text[1914], 4);
            using (FileStream fs = File.Create(string.Format("mod_developing{0}mod_id.txt", Path.DirectorySeparatorChar)))
            using (StreamWriter sw = new StreamWriter(fs))
            {
                sw.Write(callres.m_nPublishedFileId.ToString());
            }
            // Without this, a second press would create a second Workshop item instead of updating
            // this one.
            is_updating = true;
            loadingText.text = string.Format(LanguageManager.inst.gui_text[1914], 5);
            LoadMod(callres.m_nPublishedFileId);
        }
        else
        {
            MessageManager.inst.Message(528);
            Debug.Log(333 + "   " + callres.m_eResult.ToString());
        }
    }

    /// <summary>
    /// Ends the upload. On success it reports step 11 and opens the item's community page in the
    /// Steam overlay; on failure it shows message 528.
    /// </summary>
    void SubmitItemResult(SubmitItemUpdateResult_t callres, bool failure)
    {
        Debug.Log(failure);
        Debug.Log(callres.m_eResult);
        if (!failure && callres.m_eResult == EResult.k_EResultOK)
        {
            loadingText.text = string.Format(LanguageManager.inst.gui_text[1914], 11);
            MessageManager.inst.Message(530);
            SteamFriends.ActivateGameOverlayToWebPage(string.Format("steam://url/CommunityFilePage/{0}", callres.m_nPublishedFileId), EActivateGameOverlayToWebPageMode.k_EActivateGameOverlayToWebPageMode_Default);
            Debug.Log(string.Format("steam://url/CommunityFilePage/{0}", callres.m_nPublishedFileId));
            Debug.Log(SteamUtils.GetAppID());
        }
        else
        {
            MessageManager.inst.Message(528);
            Debug.Log(444);
        }
    }

    /// <summary>
    /// Any button number starts the upload; the other button events are ignored.
    /// </summary>
    void IButtonPressReceiver.OnButtonDown(int num)
    {
        StartModCreating();
    }

    void IButtonPressReceiver.OnButtonEnter(int num)
    {
    }

    void IButtonPressReceiver.OnButtonExit(int num)
    {
    }

    void IButtonPressReceiver.OnButtonStay(int num)
    {
    }

    // Use this for initialization
    void Awake()
    {
        // Builds the checklist once, before the first press, so is_ready and is_updating are set
        // by the time StartModCreating runs.
        PrepareMod();
    }

    /// <summary>
    /// Checks the folder, content folder, info.txt, short_name.txt and compatibility.txt in that
    /// order. At the first missing one it shows the list up to a red box and returns, leaving
    /// is_ready false.
    /// </summary>
    void PrepareMod()
    {
        StringBuilder sb = new StringBuilder();
        if (Directory.Exists("mod_developing"))
        {
            sb.Append(string.Format("{0}\n<color=green>☑</color>\n", LanguageManager.inst.gui_text[1915]));
        }
        else
        {
            sb.Append(string.Format("{0}\n<color=red>☐</color>\n", LanguageManager.inst.gui_text[1915]));
            text.text = sb.ToString();
            return;
        }
        if (Directory.Exists(string.Format("mod_developing{0}content", Path.DirectorySeparatorChar)))
        {
            sb.Append(string.Format("{0}\n<color=green>☑</color>\n", LanguageManager.inst.gui_text[1916]));
        }
        else
        {
            sb.Append(string.Format("{0}\n<color=red>☐</color>\n", LanguageManager.inst.gui_text[1916]));
            text.text = sb.ToString();
            return;
        }
        if (File.Exists(string.Format("mod_developing{0}info.txt", Path.DirectorySeparatorChar)))
        {
            sb.Append(string.Format("{0}\n<color=green>☑</color>\n", LanguageManager.inst.gui_text[1917]));
        }
        else
        {
            sb.Append(string.Format("{0}\n<color=red>☐</color>\n", LanguageManager.inst.gui_text[1917]));
            text.text = sb.ToString();
            return;
        }
        if (File.Exists(string.Format("mod_developing{0}content{0}short_name.txt", Path.DirectorySeparatorChar)))
        {
            sb.Append(string.Format("{0}\n<color=green>☑</color>\n", LanguageManager.inst.gui_text[1918]));
        }
        else
        {
            sb.Append(string.Format("{0}\n<color=red>☐</color>\n", LanguageManager.inst.gui_text[1918]));
            text.text = sb.ToString();
            return;
        }
        if (File.Exists(string.Format("mod_developing{0}content{0}compatibility.txt", Path.DirectorySeparatorChar)))
        {
            sb.Append(string.Format("{0}\n<color=green>☑</color>\n", LanguageManager.inst.gui_text[1919]));
            // Only the line count and exact spellings matter. A single line of lua, Lua or LUA
            // adds text 1923, and any other single line adds 1922. Two lines whose second is
            // combined in one of three casings, for example "lua" then "Combined", adds 1923.
            // Every other case adds nothing, such as an empty file or three lines, and none of
            // them blocks is_ready.
            string[] lines = File.ReadAllLines(string.Format("mod_developing{0}content{0}compatibility.txt", Path.DirectorySeparatorChar));
            if (lines.Length == 1)
            {
                if (lines[0] == "lua" || lines[0] == "Lua" || lines[0] == "LUA")
                {
                    sb.Append(string.Format("{0}\n", LanguageManager.inst.gui_text[1923]));
                }
                else
                {
                    sb.Append(string.Format("{0}\n", LanguageManager.inst.gui_text[1922]));
                }
            }
            else if (lines.Length == 2 && (lines[1] == "combined" || lines[1] == "Combined" || lines[1] == "COMBINED"))
            {
                sb.Append(string.Format("{0}\n", LanguageManager.inst.gui_text[1923]));
            }
        }
        else
        {
            sb.Append(string.Format("{0}\n<color=red>☐</color>\n", LanguageManager.inst.gui_text[1919]));
            text.text = sb.ToString();
            return;
        }

        // The presence of a saved id alone decides between updating and creating.
        if (File.Exists(string.Format("mod_developing{0}mod_id.txt", Path.DirectorySeparatorChar)))
        {
            is_updating = true;
            sb.Append(LanguageManager.inst.gui_text[1920]);
        }
        else
        {
            sb.Append(LanguageManager.inst.gui_text[1921]);
            is_updating = false;
        }

        is_ready = true;
        text.text = sb.ToString();
        loadingText.text = string.Format(LanguageManager.inst.gui_text[1914], 0);
    }

    /// <summary>
    /// There are three cases: ready and new, which starts CreateItem; ready with a saved id, which
    /// updates directly; and not ready, which shows message 527.
    /// </summary>
    void StartModCreating()
    {
        if (is_ready&&!is_updating)
        {
            if (SteamManager.Initialized)
            {
                loadingText.text = string.Format(LanguageManager.inst.gui_text[1914], 1);
                // CreateItem only returns a call handle; the result arrives later in
                // CreateItemResult once callResult is bound to it.
                handle = SteamUGC.CreateItem(SteamUtils.GetAppID(), EWorkshopFileType.k_EWorkshopFileTypeCommunity);
                loadingText.text = string.Format(LanguageManager.inst.gui_text[1914], 2);
                callResult.Set(handle);
                loadingText.text = string.Format(LanguageManager.inst.gui_text[1914], 3);
            }
            else
            {
                MessageManager.inst.Message(528);
                Debug.Log(555);
            }
        }
        else if (is_ready && is_updating)
        {
            PublishedFileId_t id;
            // Only the first line is read, and ulong.Parse throws if it is not a plain unsigned
            // number, for example an empty file.
            using (StreamReader sw = new StreamReader(string.Format("mod_developing{0}mod_id.txt", Path.DirectorySeparatorChar)))
            {
                string content = sw.ReadLine();
                id = new PublishedFileId_t(ulong.Parse(content));
            }
            LoadMod(id);
        }
        else
        {
            MessageManager.inst.Message(527);
        }
    }

    /// <summary>
    /// Opens an update handle for the given item and fills it from the folder before submitting.
    /// Lines one to three of info.txt become the update language, title and description, in that
    /// order, and any further lines are ignored.
    /// </summary>
    void LoadMod(PublishedFileId_t mod_id)
    {
        if (SteamManager.Initialized)
        {
            loadingText.text = string.Format(LanguageManager.inst.gui_text[1914], 6);
            UGCUpdateHandle_t handle = SteamUGC.StartItemUpdate(SteamUtils.GetAppID(), mod_id);
            using (StreamReader sw = new StreamReader(string.Format("mod_developing{0}info.txt", Path.DirectorySeparatorChar)))
            {
                loadingText.text = string.Format(LanguageManager.inst.gui_text[1914], 7);
                string content = sw.ReadLine();
                loadingText.text = string.Format(LanguageManager.inst.gui_text[1914], 8);
                SteamUGC.SetItemUpdateLanguage(handle, content);
                content = sw.ReadLine();
                Debug.Log(content);
                SteamUGC.SetItemTitle(handle, content);
                content = sw.ReadLine();
                Debug.Log(content);
                SteamUGC.SetItemDescription(handle, content);

                // Paths are made absolute from the current directory because the content and
                // preview paths are handed to Steam; the preview image is optional.
                string path = string.Format("{0}{1}mod_developing{1}image.jpg", Directory.GetCurrentDirectory(), Path.DirectorySeparatorChar);
                if (File.Exists(path))
                {
                    SteamUGC.SetItemPreview(handle, path);
                }

                loadingText.text = string.Format(LanguageManager.inst.gui_text[1914], 9);
                SteamUGC.SetItemContent(handle, string.Format("{0}{1}mod_developing{1}content", Directory.GetCurrentDirectory(), Path.DirectorySeparatorChar));
                path = string.Format("{0}{1}mod_developing{1}changelog.txt", Directory.GetCurrentDirectory(), Path.DirectorySeparatorChar);
                if (File.Exists(path))
                {
                    // The changelog is optional; without changelog.txt the update is submitted
                    // with an empty note.
                    callResult_update.Set(SteamUGC.SubmitItemUpdate(handle, File.ReadAllText(path)));
                }
                else
                {
                    callResult_update.Set(SteamUGC.SubmitItemUpdate(handle, ""));
                }
                // This message appears as soon as the update is submitted, before Steam answers;
                // success or failure is reported later in SubmitItemResult.
                MessageManager.inst.Message(529);
                loadingText.text = string.Format(LanguageManager.inst.gui_text[1914], 10);
            }
        }
        else
        {
            Debug.Log(111);
            MessageManager.inst.Message(528);
        }
    }
}
