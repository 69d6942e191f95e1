/*
 * Shows a statistics panel in one of several modes, chosen by the type passed to Repaint. Types up
 * to 3 show a grid of icons for the game state's active modificators. Type 5 shows the election
 * history as text, and types 6 and up show a freedom score with its list of laws. For the grid,
 * Calc builds and caches the list of modificator ids, and the scroll controller then asks
 * SetObject to fill one row of four icon slots at a time. Hovering a slot shows that modificator's
 * description in a pop-up. The text modes size their text against the text_up and text_down
 * bounds, and scroll it through the IScrollReceiver.Repaint callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class StatisticModificatorsController : ObjectSettingsScipt, IButtonPressReceiver, IScrollReceiver
{
    /// <summary>
    /// Fills row num of the grid from the cached active_modificators, four slots per row. Example:
    /// with 10 active ids, row 2 covers indices 8 to 11, so slots 0 and 1 show ids 8 and 9, and
    /// slots 2 and 3 are hidden. Each visible slot's button gets the global index, so hover
    /// callbacks can look the id up again.
    /// </summary>
    public override void SetObject(int num, GameObject obj)
    {
        num *= 4;
        for(int i = 0; i < 4; i++)
        {
            if(num + i >= this.active_modificators.Length)
            {
                obj.transform.GetChild(i).gameObject.SetActive(false);
            }
            else
            {
                obj.transform.GetChild(i).gameObject.SetActive(true);
                obj.transform.GetChild(i).GetComponent<GenericButtonPressScript>().num = i + num;
                // The built-in sprite is loaded from Resources by modificator id. If it is
                // missing, the png in the mod folder's modifImg directory is tried next.
                obj.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(string.Format("Modificions\\{0}", this.active_modificators[num + i]));
                if(obj.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite == null)
                {
                    string text = string.Format("{0}{1}modifImg{1}{2}.png", LuaModManager.folder_here, Path.DirectorySeparatorChar, this.active_modificators[num + i]);
                    if(File.Exists(text))
                    {
                        // The sprite rect is fixed at 128x128, so the file must be at least that
                        // size. If LoadTexture returns null or the image is too small, no sprite
                        // is created.
                        Texture2D texture2D = this.LoadTexture(text);
                        if(texture2D != null && texture2D.width >= 128 && texture2D.height >= 128)
                        {
                            obj.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = Sprite.Create(texture2D, new Rect(0f, 0f, 128f, 128f), new Vector2(0.5f, 0.5f));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns null when the file is missing or LoadImage fails to decode it. The 2x2 size is only
    /// an initial value, because LoadImage resizes the texture to the image's own size.
    /// </summary>
    private Texture2D LoadTexture(string FilePath)
    {
        if(File.Exists(FilePath))
        {
            byte[] data = File.ReadAllBytes(FilePath);
            Texture2D texture2D = new Texture2D(2, 2);
            if(texture2D.LoadImage(data))
            {
                return texture2D;
            }
        }
        return null;
    }

    /// <summary>
    /// Decides which panel mode lists modificator id modif, using fixed id sets. Mode 3 and any
    /// mode other than 0, 1 or 2 fall through to the last set.
    /// </summary>
    private bool NeedToShow(int modif, int mode)
    {
        if(mode == 0)
        {
            if(modif > 2 && modif < 5 || modif == 6 || modif == 29 || modif > 42 && modif < 45 || modif == 70 || modif > 72 && modif < 76 || modif == 81 || modif == 39 || modif == 100 || modif == 111 || modif == 131)
            {
                return true;
            }
            return false;
        }
        else if(mode == 1)
        {
            if(modif >= 0 && modif < 3 || modif == 71 || modif == 215 || modif == 216 || modif == 36 || modif == 134 || modif == 8 || modif > 15 && modif < 19 || modif > 57 && modif < 60 || modif == 69 || modif > 88 && modif < 93 || modif == 127 || modif > 101 && modif < 104 || modif == 137 || modif == 105 || modif > 106 && modif < 111 || modif > 114 && modif < 120 || modif > 127 && modif < 131 || modif == 132 || modif == 134 || modif == 149 || modif == 150 || modif == 151 || modif == 190 || modif == 191 || modif == 192 || modif == 193 || modif == 195 || modif == 199 || modif == 200 || modif == 201 || modif == 206)
            {
                return true;
            }
            return false;
        }
        else if(mode == 2)
        {
            if(modif == 31 || modif == 136 || modif > 36 && modif < 39 || modif > 47 && modif < 58 || modif > 84 && modif < 87 || modif == 88 || modif > 96 && modif < 100 || modif == 104 || modif == 106 || modif == 112 || modif == 113 || modif == 136 || modif == 152 || modif == 153 || modif == 203 || modif == 204 || modif > 206 && modif < 210)
            {
                return true;
            }
            return false;
        }
        else
        {
            if(modif == 5 || modif > 8 && modif < 16 || modif > 18 && modif < 29 || modif == 30 || modif == 35 || modif == 210 || modif > 31 && modif < 35 || modif > 39 && modif < 43 || modif == 45 || modif > 59 && modif < 69 || modif > 81 && modif < 85 || modif == 87 || modif > 92 && modif < 96 || modif == 101 || modif == 114 || modif > 119 && modif < 127 || modif == 133 || modif > 137 && modif < 149 || modif >= 154 && modif <= 189 || modif == 194 || modif == 196 || modif == 197 || modif == 198 || modif == 202 || modif == 205 || modif > 210 && modif < 215 || modif == 217 || modif == 218)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Rebuilds the list only on the first call or when the mode differs from the previous call, so
    /// repeated calls with the same mode reuse the cached array.
    /// </summary>
    private void Calc(int mode)
    {
        if(!this.calced || this.last_calc != mode)
        {
            this.calced = true;
            this.last_calc = mode;
            List<int> list = new List<int>();
            for(int i = 0; i < GlobalScript.inst.gameState.modifies.Length; i++)
            {
                // Only modificators with a positive value in gameState.modifies qualify. A
                // mod-provided placement from LuaModManager can add an id to this mode even when
                // NeedToShow rejects it.
                if(GlobalScript.inst.gameState.modifies[i] > 0 && (this.NeedToShow(i, mode) || mode == LuaModManager.ModModifiesPlace(i)))
                {
                    list.Add(i);
                }
            }
            this.active_modificators = list.ToArray();
            // Row count is a ceiling division by four. Example: 9 ids give 2 full rows plus 1
            // partial row, so 3 rows, and 8 ids give exactly 2.
            this.lines_count = this.active_modificators.Length / 4 + ((this.active_modificators.Length % 4 <= 0) ? 0 : 1);
            this.scrollController.number_of_objects = this.lines_count;
        }
    }

    void IButtonPressReceiver.OnButtonDown(int num)
    {
    }

    /// <summary>
    /// num is the global index set in SetObject, not the modificator id. Any '|' in the description
    /// becomes a line break before it is shown.
    /// </summary>
    void IButtonPressReceiver.OnButtonEnter(int num)
    {
        string text = LanguageManager.inst.GetModificatorDesc(this.active_modificators[num]);
        text = text.Replace("|", "\n");
        PopUpWindowManager.inst.Show(text);
    }

    void IButtonPressReceiver.OnButtonExit(int num)
    {
        PopUpWindowManager.inst.Hide();
    }

    void IButtonPressReceiver.OnButtonStay(int num)
    {
    }

    /// <summary>
    /// Scroll position k_now of 1 places the text 0.05 below text_up. At 0 it raises the text by
    /// its height minus the window height, so text 5 tall in a window 2 tall moves up by 3.
    /// </summary>
    void IScrollReceiver.Repaint()
    {
        if(this.need_to_scroll)
        {
            this.Text.transform.position = new Vector3(this.Text.transform.position.x, this.text_up.transform.position.y + Mathf.Lerp(-0.05f, this.Text.transform.GetComponent<Renderer>().bounds.size.y - (this.text_up.transform.position.y - this.text_down.transform.position.y), 1f - this.scrollScript.k_now), this.Text.transform.position.z);
        }
    }

    /// <summary>
    /// Passes the visible band to the text material as max_y and min_y. Scrolling turns on only
    /// when the rendered text is taller than the band, and SetK(1f) resets the view to the top
    /// before the first placement.
    /// </summary>
    private void PrepareScroll()
    {
        this.text_mat.SetFloat("max_y", this.text_up.transform.position.y);
        this.text_mat.SetFloat("min_y", this.text_down.transform.position.y);
        this.need_to_scroll = (this.text_up.transform.position.y - this.text_down.transform.position.y < this.Text.transform.GetComponent<Renderer>().bounds.size.y);
        this.scroll_system.SetActive(this.need_to_scroll);
        this.scrollScript.SetK(1f);
        this.Text.transform.position = new Vector3(this.Text.transform.position.x, this.text_up.transform.position.y + Mathf.Lerp(-0.05f, this.Text.transform.GetComponent<Renderer>().bounds.size.y - (this.text_up.transform.position.y - this.text_down.transform.position.y), 1f - this.scrollScript.k_now), this.Text.transform.position.z);
    }

    /// <summary>
    /// Type 4 shows the empty modificator area with no text and does nothing else.
    /// </summary>
    public void Repaint(int type)
    {
        this.modificators_system.SetActive(type != 5 && type < 6);
        this.Text.SetActive(type == 5 || type >= 6);
        this.scroll_system.SetActive(false);
        // The text is reset to the top edge, and this mode never turns scrolling on.
        if(type == 5)
        {
            this.Text.transform.position = new Vector3(this.Text.transform.position.x, this.text_up.transform.position.y, this.Text.transform.position.z);
            StringBuilder stringBuilder = new StringBuilder();
            string str = "";
            // Parties 0 to 6 each get their own colour. Any other party index keeps str from the
            // previous entry, or the empty string for the first one.
            foreach(ElectionHistory electionHistory in GlobalScript.inst.gameState.elections)
            {
                if(electionHistory.party == 0)
                {
                    str = string.Format("<color=#B95A16>{0}</color>", LanguageManager.inst.GetPartyName(electionHistory.party, false));
                }
                else if(electionHistory.party == 1)
                {
                    str = string.Format("<color=#0027FF>{0}</color>", LanguageManager.inst.GetPartyName(electionHistory.party, false));
                }
                else if(electionHistory.party == 2)
                {
                    str = string.Format("<color=#575000>{0}</color>", LanguageManager.inst.GetPartyName(electionHistory.party, false));
                }
                else if(electionHistory.party == 3)
                {
                    str = string.Format("<color=#036700>{0}</color>", LanguageManager.inst.GetPartyName(electionHistory.party, false));
                }
                else if(electionHistory.party == 4)
                {
                    str = string.Format("<color=#E500A6>{0}</color>", LanguageManager.inst.GetPartyName(electionHistory.party, false));
                }
                else if(electionHistory.party == 5)
                {
                    str = string.Format("<color=#780200>{0}</color>", LanguageManager.inst.GetPartyName(electionHistory.party, false));
                }
                else if(electionHistory.party == 6)
                {
                    str = string.Format("<color=#CA0000>{0}</color>", LanguageManager.inst.GetPartyName(electionHistory.party, false));
                }
                // The arguments are numbered out of order: each line reads as label, date, party,
                // then percent with a '%' sign.
                stringBuilder.Append(string.Format("{0} {3}: {1} - {2}%\n", new object[]
                {
                    LanguageManager.inst.gui_text[681],
                    str,
                    electionHistory.percent,
                    electionHistory.date.ToShortDateString()
                }));
            }
            this.Text.GetComponent<TextMesh>().text = stringBuilder.ToString();
            return;
        }
        // Covers the grid modes. Calc must run first so that number_of_objects matches the new
        // list before the controller repaints its rows.
        if(type <= 3)
        {
            this.Calc(type);
            this.scrollController.RecalcParamsAndRepaint();
            return;
        }
        if(type >= 6)
        {
            StringBuilder stringBuilder2 = new StringBuilder();
            // FreedomChanges runs on every repaint. The freedom names and scores are fetched once,
            // then reused from name_f and number_f on later calls.
            GameUtils.FreedomChanges(GlobalScript.inst.gameState);
            if(!this.freedoms_calced)
            {
                this.freedoms_calced = true;
                GameUtils.GetFreedomNames(GlobalScript.inst.gameState, this.name_f, this.number_f);
            }
            if(type == 6)
            {
                // {1:F1} prints the score with one decimal. The newline passed as argument 2 puts
                // a blank line above and below the heading.
                stringBuilder2.AppendLine(string.Format("{2}<color=#0000FF>{0}</color>: {1:F1}{2}", LanguageManager.inst.gui_text[985], this.number_f[0], '\n'));
                stringBuilder2.AppendLine(LanguageManager.inst.gui_text[this.name_f[0]]);
                stringBuilder2.AppendLine(string.Format("{0}{1}{0}", '\n', LanguageManager.inst.gui_text[1544]));
                foreach(int num in this.laws_0)
                {
                    stringBuilder2.AppendLine(LanguageManager.inst.GetLawName(num));
                }
            }
            else if(type == 7)
            {
                stringBuilder2.AppendLine(string.Format("{2}<color=#0000FF>{0}</color>: {1:F1}{2}", LanguageManager.inst.gui_text[974], this.number_f[1], '\n'));
                stringBuilder2.AppendLine(LanguageManager.inst.gui_text[this.name_f[1]]);
                stringBuilder2.AppendLine(string.Format("{0}{1}{0}", '\n', LanguageManager.inst.gui_text[1544]));
                foreach(int num2 in this.laws_1)
                {
                    stringBuilder2.AppendLine(LanguageManager.inst.GetLawName(num2));
                }
            }
            else
            {
                stringBuilder2.AppendLine(string.Format("{2}<color=#0000FF>{0}</color>: {1:F1}{2}", LanguageManager.inst.gui_text[975], this.number_f[2], '\n'));
                stringBuilder2.AppendLine(LanguageManager.inst.gui_text[this.name_f[2]]);
                stringBuilder2.AppendLine(string.Format("{0}{1}{0}", '\n', LanguageManager.inst.gui_text[1544]));
                foreach(int num3 in this.laws_2)
                {
                    stringBuilder2.AppendLine(LanguageManager.inst.GetLawName(num3));
                }
            }
            this.Text.GetComponent<TextMesh>().text = stringBuilder2.ToString();
            // Must run after the text is set, because the overflow check reads the renderer bounds
            // of the new text.
            this.PrepareScroll();
        }
    }

    public GameObject scroll_system;

    /// <summary>
    /// Upper edge of the visible text band. It is also the anchor used to place the text.
    /// </summary>
    public Transform text_up;

    /// <summary>
    /// Lower edge of the visible text band. The gap between text_up and text_down is the window
    /// height compared with the text height.
    /// </summary>
    public Transform text_down;

    public Material text_mat;

    /// <summary>
    /// Law ids listed under the type 6 freedom, and printed with GetLawName. laws_1 and laws_2
    /// serve types 7 and above in the same way.
    /// </summary>
    public int[] laws_0;

    public int[] laws_1;

    public int[] laws_2;

    public GameObject modificators_system;

    public GameObject Text;

    public GameObject ScrollSystem;

    /// <summary>
    /// Modificator ids for the current grid mode, in ascending id order. Slot buttons index into
    /// this array.
    /// </summary>
    private int[] active_modificators;

    public AdvancedScrollControllerScrollActiveControl scrollController;

    /// <summary>
    /// Set after the first Calc. Together with last_calc it decides whether the list must be
    /// rebuilt.
    /// </summary>
    private bool calced;

    private int lines_count;

    private bool need_to_scroll;

    /// <summary>
    /// Filled by GetFreedomNames: text ids for the three freedom names, with number_f holding the
    /// matching scores.
    /// </summary>
    private int[] name_f = new int[3];

    private int[] number_f = new int[3];

    private bool freedoms_calced;

    /// <summary>
    /// Starts at -1 so that no real mode matches before the first Calc.
    /// </summary>
    private int last_calc = -1;

    public GenericScrollScript scrollScript;
}
