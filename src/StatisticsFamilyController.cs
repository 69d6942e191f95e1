/*
 * Builds a multi-line statistics card for one of three family members and picks a portrait sprite
 * for that member. Repaint reads the member's record from GlobalScript.inst.gameState.family and
 * turns numeric fields into localized labels through index offsets into
 * LanguageManager.inst.gui_text. It writes the joined lines into the TextMesh. The portrait is
 * loaded from Resources under Family\\ with a numeric name chosen by dependency status, a state
 * flag or the current game year. The text is assigned after the sprite, at the very end.
 */
using UnityEngine;
using System.Text;

public class StatisticsFamilyController : MonoBehaviour
{
    /// <summary>
    /// Receives the finished card; each Repaint overwrites it rather than appending.
    /// </summary>
    public TextMesh text;
    /// <summary>
    /// Its sprite is replaced on Repaint only for num 0, 1 or 2; any other num leaves the previous
    /// portrait in place.
    /// </summary>
    public SpriteRenderer familyMember;
    
    /// <summary>
    /// num selects the family entry: 0 and 1 map directly, and every other value, negatives
    /// included, falls to the family[2] branch for the text.
    /// </summary>
    public void Repaint(int num)
    {

        StringBuilder full_string = new StringBuilder();


        if (num == 0)
        {
            // Each entry passes '\n' as argument {0}, so every line ends with a newline while the
            // label and value fill {1} and {2}; the name is looked up in event_text by its stored
            // index, not in gui_text.
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2015], LanguageManager.inst.event_text[GlobalScript.inst.gameState.family[0].name]));
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2016],GlobalScript.inst.gameState.family[0].years));
            // The month name is gui_text[2017 + dn_m] and the year is a literal inside the format,
            // so dn_d 12 and dn_m 3 give the label, 12, the text at 2020, then that literal year.
            full_string.Append(string.Format("{1}: {2} {3} 1955{0}", '\n', LanguageManager.inst.gui_text[2017], GlobalScript.inst.gameState.family[0].dn_d, LanguageManager.inst.gui_text[2017 + GlobalScript.inst.gameState.family[0].dn_m]));
            // loyal is stored in tenths and shown with one decimal, so 37 becomes 3.7.
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2030], (float)GlobalScript.inst.gameState.family[0].loyal / 10));
            full_string.Append(string.Format("{1}: {2}/5{0}", '\n', LanguageManager.inst.gui_text[2031], GlobalScript.inst.gameState.family[0].pred));
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2032], GlobalScript.inst.gameState.family[0].est ? " <color=green>☑</color>" : " <color=red>☐</color>"));
            // The same dep > 1 test chooses the portrait further down, so the checkbox and the
            // image agree.
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2124], GlobalScript.inst.gameState.family[0].dep > 1 ? " <color=green>☑</color>" : " <color=red>☐</color>"));
            // Education text is gui_text[2032 + edu]; edu 2 reads entry 2034.
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2044], LanguageManager.inst.gui_text[2032 + GlobalScript.inst.gameState.family[0].edu]));
            // somethings[25] equal to 1 switches the marital-status labels to the table starting
            // at 2044, and any other value uses the one at 2047, so mar 1 reads entry 2045 or
            // 2048.
            if (GlobalScript.inst.gameState.somethings[25] == 1)
            {
                full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2066], LanguageManager.inst.gui_text[2044 + GlobalScript.inst.gameState.family[0].mar]));
            }
            else
            {
                full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2066], LanguageManager.inst.gui_text[2047 + GlobalScript.inst.gameState.family[0].mar]));
            }
        }
        else if (num == 1)
        {
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2015], LanguageManager.inst.event_text[GlobalScript.inst.gameState.family[1].name]));
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2016], GlobalScript.inst.gameState.family[1].years));
            full_string.Append(string.Format("{1}: {2} {3} 1981{0}", '\n', LanguageManager.inst.gui_text[2017], GlobalScript.inst.gameState.family[1].dn_d, LanguageManager.inst.gui_text[2017 + GlobalScript.inst.gameState.family[1].dn_m]));
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2030], (float)GlobalScript.inst.gameState.family[1].loyal / 10));
            full_string.Append(string.Format("{1}: {2}/5{0}", '\n', LanguageManager.inst.gui_text[2031], GlobalScript.inst.gameState.family[1].pred));
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2032], GlobalScript.inst.gameState.family[1].est ? " <color=green>☑</color>" : " <color=red>☐</color>"));
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2124], GlobalScript.inst.gameState.family[1].dep > 1 ? " <color=green>☑</color>" : " <color=red>☐</color>"));
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2044], LanguageManager.inst.gui_text[2032 + GlobalScript.inst.gameState.family[1].edu]));
            // For members 1 and 2 the offset is fixed at 2050 and 2058; when mar is positive the
            // value moves to its own line, because that format puts {0} right after the colon.
            if (GlobalScript.inst.gameState.family[1].mar <= 0)
            {
                full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2066], LanguageManager.inst.gui_text[2050 + GlobalScript.inst.gameState.family[1].mar]));
            }
            else
            {
                full_string.Append(string.Format("{1}:{0}{2}{0}", '\n', LanguageManager.inst.gui_text[2066], LanguageManager.inst.gui_text[2050 + GlobalScript.inst.gameState.family[1].mar]));
            }
        }
        else
        {
            // This branch serves family[2] for every num other than 0 and 1.
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2015], LanguageManager.inst.event_text[GlobalScript.inst.gameState.family[2].name]));
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2016], GlobalScript.inst.gameState.family[2].years));
            full_string.Append(string.Format("{1}: {2} {3} 1981{0}", '\n', LanguageManager.inst.gui_text[2017], GlobalScript.inst.gameState.family[2].dn_d, LanguageManager.inst.gui_text[2017 + GlobalScript.inst.gameState.family[2].dn_m]));
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2030], (float)GlobalScript.inst.gameState.family[2].loyal / 10));
            full_string.Append(string.Format("{1}: {2}/5{0}", '\n', LanguageManager.inst.gui_text[2031], GlobalScript.inst.gameState.family[2].pred));
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2032], GlobalScript.inst.gameState.family[2].est ? " <color=green>☑</color>" : " <color=red>☐</color>"));
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2124], GlobalScript.inst.gameState.family[2].dep > 1 ? " <color=green>☑</color>" : " <color=red>☐</color>"));
            full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2044], LanguageManager.inst.gui_text[2032 + GlobalScript.inst.gameState.family[2].edu]));
            if (GlobalScript.inst.gameState.family[2].mar <= 0)
            {
                full_string.Append(string.Format("{1}: {2}{0}", '\n', LanguageManager.inst.gui_text[2066], LanguageManager.inst.gui_text[2058 + GlobalScript.inst.gameState.family[2].mar]));
            }
            else
            {
                full_string.Append(string.Format("{1}:{0}{2}{0}", '\n', LanguageManager.inst.gui_text[2066], LanguageManager.inst.gui_text[2058 + GlobalScript.inst.gameState.family[2].mar]));
            }
        }

        // Sprite selection runs in separate ifs after the text is built; each path is Family\\
        // plus a number, loaded as a Sprite.
        if (num == 0)
        {
            // With dep below 2 the file number is somethings[25] itself, otherwise 10 more, so
            // somethings[25] of 1 with dep 2 loads Family\\11.
            if (GlobalScript.inst.gameState.family[0].dep < 2)
            {
                familyMember.sprite = Resources.Load(string.Format("Family\\{0}", GlobalScript.inst.gameState.somethings[25] + 0), typeof(Sprite)) as Sprite;
            }
            else
            {
                familyMember.sprite = Resources.Load(string.Format("Family\\{0}", GlobalScript.inst.gameState.somethings[25] + 10), typeof(Sprite)) as Sprite;
            }
        }
        if (num == 1)
        {
            // A dependent member gets one fixed portrait; otherwise the game year picks one of
            // four.
            if (GlobalScript.inst.gameState.family[1].dep > 1)
            {
                familyMember.sprite = Resources.Load(string.Format("Family\\{0}", 13), typeof(Sprite)) as Sprite;
            }
            else
            {
                // Thresholds are tested in rising order, so 1997 fails the first two and loads
                // Family\\5, while 1999 or later loads Family\\6.
                if (GlobalScript.inst.gameState.date.Year < 1994)
                {
                    familyMember.sprite = Resources.Load(string.Format("Family\\{0}", 3), typeof(Sprite)) as Sprite;
                }
                else if (GlobalScript.inst.gameState.date.Year < 1996)
                {
                    familyMember.sprite = Resources.Load(string.Format("Family\\{0}", 4), typeof(Sprite)) as Sprite;
                }
                else if (GlobalScript.inst.gameState.date.Year < 1999)
                {
                    familyMember.sprite = Resources.Load(string.Format("Family\\{0}", 5), typeof(Sprite)) as Sprite;
                }
                else
                {
                    familyMember.sprite = Resources.Load(string.Format("Family\\{0}", 6), typeof(Sprite)) as Sprite;
                }
            }
            
        }
        if (num == 2)
        {
            // Same scheme as member 1 with its own numbers: 14 when dependent, otherwise 7 to 10
            // by year.
            if (GlobalScript.inst.gameState.family[2].dep > 1)
            {
                familyMember.sprite = Resources.Load(string.Format("Family\\{0}", 14), typeof(Sprite)) as Sprite;
            }
            else
            {
                if (GlobalScript.inst.gameState.date.Year < 1994)
                {
                    familyMember.sprite = Resources.Load(string.Format("Family\\{0}", 7), typeof(Sprite)) as Sprite;
                }
                else if (GlobalScript.inst.gameState.date.Year < 1996)
                {
                    familyMember.sprite = Resources.Load(string.Format("Family\\{0}", 8), typeof(Sprite)) as Sprite;
                }
                else if (GlobalScript.inst.gameState.date.Year < 1999)
                {
                    familyMember.sprite = Resources.Load(string.Format("Family\\{0}", 9), typeof(Sprite)) as Sprite;
                }
                else
                {
                    familyMember.sprite = Resources.Load(string.Format("Family\\{0}", 10), typeof(Sprite)) as Sprite;
                }
            }
        }
        text.text = full_string.ToString();
    }



}
