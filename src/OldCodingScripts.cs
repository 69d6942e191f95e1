/*
 * Drives the save/load screen. It shows an eleven-slot list of saves from SaveLoadManager, adds a
 * scroll bar when there are more than eleven, and opens a confirmation window for saving,
 * rewriting and deleting, with the typed save name drawn glyph by glyph. Slot clicks and delete
 * clicks reach SaveController through SaveLocalController and SaveDeleteButtonScript, and action
 * buttons reach it through SaveButtonScript with a numeric code. SaveController keeps the selected
 * slot index and the typed name as shared state. Each selection or save-list change ends in
 * Repaint, so slot texts, button visibility and the details text follow it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SaveButtonScript: MonoBehaviour
{
    /// <summary>
    /// Action code passed to SaveController.ButtonPress; that method shows what each value does.
    /// </summary>
    public int num;
    public SaveController controller;
    public KeyCode keyCode;
    public bool key_press_active;

    void Update()
    {
        // When enabled, the key acts exactly like a mouse click on this button.
        if (key_press_active && Input.GetKeyDown(keyCode))
        {
            OnMouseDown();
        }
    }

    void OnMouseDown()
    {
        controller.ButtonPress(num);
        // Objects without a SimpleButtonScript skip the SetMode call after forwarding the press.
        if (GetComponent<SimpleButtonScript>() != null)
        {
            GetComponent<SimpleButtonScript>().SetMode(false);
        }
    }
}

public class SaveController : MonoBehaviour, IScrollReceiver
{
    /// <summary>
    /// Save name being typed. OnGUI fills it and RepaintTextInSaveWindow draws it, capped at 28
    /// characters, one per glyph mesh.
    /// </summary>
    StringBuilder sb = new StringBuilder();
    public List<GameObject> to_save;
    public List<GameObject> to_delete;
    public List<GameObject> to_rewrite;
    public List<GameObject> to_delete_all;
    /// <summary>
    /// One per visible slot. Awake numbers them 0 to 10 and Repaint fills them from the save list.
    /// </summary>
    public SaveLocalController[] saveLocalControllers = new SaveLocalController[11];
    /// <summary>
    /// Index of the selected slot, or -1 for none. Repaint, load, rewrite and delete all read it.
    /// </summary>
    int selected_save = -1;
    
    public Font font;
    /// <summary>
    /// Per-character meshes of the glyph objects, rebuilt from font data whenever the typed name
    /// changes.
    /// </summary>
    public Mesh[] characters = new Mesh[28];
    public GameObject[] characters_obj = new GameObject[28];
    Vector2[] uvs = new Vector2[4];
    Vector3[] verts = new Vector3[4];
    Color[] colors = {Color.black, Color.black, Color.black, Color.black};

    public GameObject save_window;
    public TextMesh text;
    public GameObject scrollsystem;
    public GenericScrollScript scrollScript;

    public GameObject save_button;
    public GameObject rewrite_button;
    public GameObject load_button;
    public GameObject deleteall_button;

    private CharacterInfo info;
    /// <summary>
    /// Number of saves skipped before the first visible slot, taken from the scroll position.
    /// </summary>
    int bias;

    void Awake()
    {
        // Requests every letter and digit a typed name can contain, so GetCharacterInfo finds them
        // in the font texture.
        font.RequestCharactersInTexture("abcdefghijklmnopqrstuvwxyz1234567890");
        for (int i = 0; i < characters_obj.Length; i++)
        {
            // Reading MeshFilter.mesh gives each glyph object its own mesh instance, so editing
            // one letter's vertices leaves the others unchanged.
            characters[i] = characters_obj[i].GetComponent<MeshFilter>().mesh;
        }
        for (int i = 0; i < 11; i++)
        {
            saveLocalControllers[i].num = i;
        }
        // Set before the first Repaint, which derives the scroll offset from scrollScript.k_now.
        scrollScript.SetK(1);
        Repaint();
    }

    public void Repaint()
    {
        // With eleven or fewer saves everything fits, so the scroll bar hides and the list starts
        // at the first save.
        if (SaveLoadManager.inst.saves.Count <= 11)
        {
            scrollsystem.SetActive(false);
            bias = 0;
        }
        else
        {
            if (SaveLoadManager.inst.saves.Count == 0)
            {
                scrollsystem.SetActive(false);
                return;
            }
            scrollsystem.SetActive(true);
            // The offset runs from 0 when k_now is 1 to Count - 11 when k_now is 0. With 15 saves
            // and k_now 0.5 it is round(4 * 0.5) = 2, so the slots show saves 3 to 13.
            bias =  Mathf.RoundToInt((SaveLoadManager.inst.saves.Count - 11) * (1 - scrollScript.k_now));
        }
        IEnumerator<KeyValuePair<string, Save>> ni = SaveLoadManager.inst.saves.GetEnumerator();
        // Positions the enumerator on the first entry, then advances it past the bias entries
        // hidden above the view.
        ni.MoveNext();
        for (int i = 0; i < bias; i++)
        {
            ni.MoveNext();
        }
        bool is_enum_alive = true;
        int n;
        if (SaveLoadManager.inst.saves.Count > 0)
        {
            // Fills slots in enumeration order until eleven are shown or the saves run out; n is
            // left at the first unfilled slot.
            for (n = 0; n < 11 && is_enum_alive; n++)
            {
                saveLocalControllers[n].text.text = ni.Current.Value.name;
                saveLocalControllers[n].save = ni.Current.Value;
                saveLocalControllers[n].deletesystem.SetActive(true);
                is_enum_alive = ni.MoveNext();
            }
        }
        else
        {
            n = 0;
        }
        // Slots past the last save are blanked and lose their delete control.
        for (; n < 11; n++)
        {
            saveLocalControllers[n].text.text = "";
            saveLocalControllers[n].save = null;
            saveLocalControllers[n].deletesystem.SetActive(false);
        }
        // When the game state carries a special save number and saving is allowed, filled slots
        // turn green if their save shares that number and red otherwise. The loop stops at the
        // first empty slot.
        if (!SaveLoadManager.inst.only_load_in_this_session && GlobalScript.inst.gameState.special_save_number != -1)
        {
            for (n = 0; n < 11; n++)
            {
                if (saveLocalControllers[n].save == null)
                {
                    break;
                }
                if (saveLocalControllers[n].save.special_save_number == GlobalScript.inst.gameState.special_save_number)
                {
                    saveLocalControllers[n].text.color = Color.green;
                }
                else
                {
                    saveLocalControllers[n].text.color = Color.red;
                }
            }
        }
        // Only the selected slot's button is set inactive; every other slot stays clickable.
        for (int i = 0; i < 11; i++)
        {
            if (selected_save == i)
            {
                saveLocalControllers[i].simpleButtonScript.Active(false);
            }
            else
            {
                saveLocalControllers[i].simpleButtonScript.Active(true);
            }
        }
        // A load-only session shows neither save nor rewrite. Otherwise no selection, or an empty
        // selected slot, offers a new save, and a filled one offers rewrite.
        if (SaveLoadManager.inst.only_load_in_this_session)
        {
            save_button.SetActive(false);
            rewrite_button.SetActive(false);
        } else if (selected_save == -1 || saveLocalControllers[selected_save].save == null)
        {
            save_button.SetActive(true);
            rewrite_button.SetActive(false);
        }
        else
        {
            save_button.SetActive(false);
            rewrite_button.SetActive(true);
        }
        
        // The details text and load button appear only for a selected slot holding a save;
        // otherwise delete-all shows in their place.
        if (selected_save == -1 || saveLocalControllers[selected_save].save == null)
        {
            load_button.SetActive(false);
            deleteall_button.SetActive(true);
            text.text = "";
        }
        else
        {
            load_button.SetActive(true);
            deleteall_button.SetActive(false);
            // Details: a localized label with the save date, then an achievements line whose
            // placeholder gets an extra text only when the save cannot earn achievements, then the
            // save's party name.
            text.text = string.Format("{0} - {1}\n{2}\n{3}",
                LanguageManager.inst.gui_text[56],
                saveLocalControllers[selected_save].save.date.ToShortDateString(),
                string.Format(LanguageManager.inst.gui_text[57], saveLocalControllers[selected_save].save.can_get_achivments ? "" : LanguageManager.inst.gui_text[58]),
                LanguageManager.inst.GetPartyName((int)saveLocalControllers[selected_save].save.party, false)
            );
        }

    }

    void OnGUI()
    {
        Event e = Event.current;
        if (e.type == EventType.KeyDown)
        {
            // Letter and digit key codes share their values with lowercase ASCII, so the cast
            // yields characters such as 'a' or '7', the same set Awake requests from the font.
            if ((e.keyCode >= KeyCode.A && e.keyCode <= KeyCode.Z) || (e.keyCode >= KeyCode.Alpha0 && e.keyCode <= KeyCode.Alpha9))
            {
                if (sb.Length < 28)
                {
                    sb.Append((char) e.keyCode);
                    RepaintTextInSaveWindow();
                }
            }
        }
        // Backspace on an empty name does nothing.
        if (e.type == EventType.KeyDown && e.keyCode == KeyCode.Backspace && sb.Length > 0)
        {
            sb.Remove(sb.Length - 1, 1);
            RepaintTextInSaveWindow();
        }
    }

    void RepaintTextInSaveWindow()
    {
        // Glyphs are laid out left to right from x = -2. Each one advances by 0.4 of its scaled
        // advance, so an advance of 20 moves the next glyph 0.2 units.
        float pos = -2;
        for (int i = 0; i < characters.Length; i++)
        {
            if (i < sb.Length)
            {
                characters_obj[i].SetActive(true);
                // Only x is set; each glyph object keeps its own y and z.
                characters_obj[i].transform.position = new Vector3(pos, characters_obj[i].transform.position.y, characters_obj[i].transform.position.z);

                font.GetCharacterInfo(sb[i], out info);
                uvs[0] = info.uvBottomLeft;
                uvs[1] = info.uvBottomRight;
                uvs[2] = info.uvTopLeft;
                uvs[3] = info.uvTopRight;
                // Font metrics are scaled by 0.025 into world units. Corners are written
                // bottom-left, bottom-right, top-left, top-right to match the UV order above.
                verts[0] = new Vector3(info.minX * 0.025f, info.minY * 0.025f);
                verts[1] = new Vector3(info.maxX * 0.025f, info.minY * 0.025f);
                verts[2] = new Vector3(info.minX * 0.025f, info.maxY * 0.025f);
                verts[3] = new Vector3(info.maxX * 0.025f, info.maxY * 0.025f);
                pos = pos + info.advance * 0.025f * 0.4f;

                characters[i].SetUVs(0, uvs);
                characters[i].SetColors(colors);
                characters[i].SetVertices(verts);
            }
            else
            {
                characters_obj[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Selects the slot first, because the delete confirmation (code 6) deletes whatever
    /// selected_save points at.
    /// </summary>
    public void DeleteSave(int num)
    {
        selected_save = num;
        Repaint();
        StartDeleteWindow();
    }

    /// <summary>
    /// Clears the selection afterwards because that slot's save is gone.
    /// </summary>
    void RealDeleteSave()
    {
        SaveLoadManager.inst.DeleteSave(saveLocalControllers[selected_save].save);
        selected_save = -1;
        Repaint();
    }

    void DeleteAllSaves()
    {            
        SaveLoadManager.inst.DeleteAllSaves();
        selected_save = -1;
        Repaint();
    }

    /// <summary>
    /// Only selects the slot; loading or rewriting waits for the matching action button.
    /// </summary>
    public void SaveControllerPress(int num)
    {        
            selected_save = num;
            Repaint();
    }

    /// <summary>
    /// Each of the four Start*Window methods opens the shared window and shows exactly one of the
    /// four object groups. This one also empties the name being typed.
    /// </summary>
    void StartSaveWindow()
    {
        save_window.SetActive(true);
        to_save.ForEach(obj => obj.SetActive(true));
        to_delete.ForEach(obj => obj.SetActive(false));
        to_rewrite.ForEach(obj => obj.SetActive(false));
        to_delete_all.ForEach(obj => obj.SetActive(false));
        sb.Clear();
        RepaintTextInSaveWindow();
    }

    void StartRewriteWindow()
    {
        save_window.SetActive(true);
        to_save.ForEach(obj => obj.SetActive(false));
        to_delete.ForEach(obj => obj.SetActive(false));
        to_rewrite.ForEach(obj => obj.SetActive(true));
        to_delete_all.ForEach(obj => obj.SetActive(false));
    }

    void StartDeleteWindow()
    {
        save_window.SetActive(true);
        to_save.ForEach(obj => obj.SetActive(false));
        to_delete.ForEach(obj => obj.SetActive(true));
        to_rewrite.ForEach(obj => obj.SetActive(false));
        to_delete_all.ForEach(obj => obj.SetActive(false));
    }

    void StartDeleteAllWindow()
    {
        save_window.SetActive(true);
        to_save.ForEach(obj => obj.SetActive(false));
        to_delete.ForEach(obj => obj.SetActive(false));
        to_rewrite.ForEach(obj => obj.SetActive(false));
        to_delete_all.ForEach(obj => obj.SetActive(true));
    }

    /// <summary>
    /// Codes: -1 opens the delete-all confirmation and 20 confirms it; 0 returns to the previous
    /// scene; 1 loads the selected save; 2 and 3 open the new-save and rewrite windows; 4 confirms
    /// the typed name; 5 closes the window; 6 confirms deletion and 7 confirms the rewrite.
    /// </summary>
    public void ButtonPress(int num)
    {
        if (num == -1)
        {
            StartDeleteAllWindow();
        }
        else if (num == 0)
        {
            SceneManager.LoadSceneAsync(SaveLoadManager.inst.prev_window);
        }
        else if (num == 1)
        {
            if (selected_save != -1 && saveLocalControllers[selected_save].save != null)
            {
                SaveLoadManager.inst.LoadSave(saveLocalControllers[selected_save].save);
            }
        }
        else if (num == 2)
        {
            if (!SaveLoadManager.inst.only_load_in_this_session)
            {
                // While a special save number is set, a new save is refused with a message; only a
                // save with the same number can be rewritten.
                if (GlobalScript.inst.gameState.special_save_number != -1)
                {
                    MessageManager.inst.Message(63);
                }
                else
                {
                    StartSaveWindow();
                }
            }
        }
        else if (num == 3)
        {
            if (!SaveLoadManager.inst.only_load_in_this_session)
            {
                if (GlobalScript.inst.gameState.special_save_number != -1 && GlobalScript.inst.gameState.special_save_number != saveLocalControllers[selected_save].save.special_save_number)
                {
                    MessageManager.inst.Message(63);
                }
                else if (GlobalScript.inst.gameState.special_save_number == saveLocalControllers[selected_save].save.special_save_number || GlobalScript.inst.gameState.special_save_number == -1)
                {
                    StartRewriteWindow();
                }
            }
        }
        else if (num == 4)
        {
            Debug.Log(sb.ToString());
            // A name already present among the saves is refused with a message. An empty name is
            // ignored and the window stays open.
            if (SaveLoadManager.inst.saves.ContainsKey(sb.ToString()))
            {
                MessageManager.inst.Message(66);
            } else
            {
                if (sb.Length > 0)
                {
                    SaveLoadManager.inst.WriteSave(sb.ToString(), GlobalScript.inst.gameState);
                    save_window.SetActive(false);
                    Repaint();
                }
            }
        }
        else if (num == 5)
        {
            save_window.SetActive(false);
        }
        else if (num == 6)
        {
            RealDeleteSave();
            save_window.SetActive(false);
        }
        else if (num == 7)
        {
            // Writes the current game state under the selected save's own name.
            SaveLoadManager.inst.WriteSave(saveLocalControllers[selected_save].save.name, GlobalScript.inst.gameState);
            save_window.SetActive(false);
            Repaint();
            MessageManager.inst.Message(1469);
        }
        else if (num == 20)
        {
            save_window.SetActive(false);
            DeleteAllSaves();
        }
    }
}

/// <summary>
/// Delete control inside a slot; it forwards the click to its SaveLocalController, which passes its
/// slot number on.
/// </summary>
public class SaveDeleteButtonScript : MonoBehaviour
{
    public SaveLocalController controller;

    void OnMouseDown()
    {
        controller.Delete();
    }
}

/// <summary>
/// One visible save slot. It holds the Save it shows and its index, and routes clicks and deletes
/// to SaveController with that index.
/// </summary>
public class SaveLocalController : MonoBehaviour
{
    public Save save;
    public GameObject deletesystem;
    public SimpleButtonScript deletesystem_button;
    public SimpleButtonScript simpleButtonScript;
    public SaveController controller;
    public TextMesh text;
    public int num;

    void OnMouseDown()
    {
        controller.SaveControllerPress(num);
    }

    public void Delete()
    {
        controller.DeleteSave(num);
    }
}
