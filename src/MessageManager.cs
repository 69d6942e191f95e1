/*
 * Shows one modal text message at a time and queues the rest. Message accepts a text id, a GUIText
 * value or raw text; it shows the message at once when nothing is open, and otherwise queues it
 * unless that same value is already waiting. ButtonPress pops the next message, taking int ids
 * before raw strings, and hides the object when both queues are empty. Repaint wraps the text with
 * Perenos. Past max_lines lines it wraps narrower, enables ScrollSystem and sets a range that
 * SetK, driven by TextScrollScript, moves the text through. IInit.Init must run first, since it
 * sets the singleton inst and the font data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class MessageManager : MonoBehaviour, IInit
{
    /// <summary>
    /// Lines that fit without scrolling; one more line turns on ScrollSystem.
    /// </summary>
    private static int max_lines = 5;
    public float baseheight = 7f;
    public float max_length = 4.306f;
    public float max_length2 = 3.859f;
    public TextScrollScript scrollScript;

    Queue<int> queue = new Queue<int>();
    Queue<string> queueMod = new Queue<string>();

    float max_textmesh_position_y;
    float min_textmesh_position_y;
    bool is_scrolled;

    public GameObject text_max;
    public GameObject text_min;
    public Material fontMaterial;

    public TextMesh textMesh;
    public Font font;
    public GameObject ScrollSystem;

    bool is_showed;


    public static MessageManager inst;
    public void Message(int num)
    {
        // Only queued copies are checked, so the message now on screen can still be queued once
        // more.
        if (!queue.Contains(num))
        {
            if (is_showed)
            {
                queue.Enqueue(num);
                return;
            }


            is_showed = true;
            gameObject.SetActive(true);

            Repaint(num);
        }

    }

    public void Message(string text1)
    {
        if (!queueMod.Contains(text1))
        {
            if (is_showed)
            {
                queueMod.Enqueue(text1);
                return;
            }


            is_showed = true;
            gameObject.SetActive(true);

            Repaint(text1);
        }

    }

    /// <summary>
    /// The GUIText value is cast to its underlying int and used as a text id.
    /// </summary>
    public void Message(GUIText num)
    {
        Message((int)num);
    }

    void IInit.Init()
    {
        inst = this;
        DontDestroyOnLoad(gameObject);
        font = textMesh.font;
        // Per-line step of the scroll range: font.lineHeight scaled by 0.1, the same factor the
        // wrapping code applies to glyph widths.
        baseheight = font.lineHeight * 0.1f;
        is_showed = false;
        is_scrolled = false;
        gameObject.SetActive(false);

        // The starting local y is stored as the k = 1 end of the scroll range.
        max_textmesh_position_y = textMesh.transform.localPosition.y;
    }


    void Repaint(string text)
    {
        is_showed = true;
        fontMaterial.SetFloat("max_y", text_max.transform.position.y);
        fontMaterial.SetFloat("min_y", text_min.transform.position.y);

        // The line count at the normal width decides the mode, and Perenos then inserts the breaks
        // and recounts into strings_num.
        int strings_num = CountLines(font, max_length / textMesh.characterSize, text, textMesh.fontSize);

        if (strings_num <= max_lines)
        {
            is_scrolled = false;
            SetK(1f);
            ScrollSystem.SetActive(false);
            textMesh.text = Perenos(font, max_length / textMesh.characterSize, text, textMesh.fontSize, ref strings_num);
        }
        else
        {
            is_scrolled = true;
            ScrollSystem.SetActive(true);
            // In scroll mode the text is rewrapped at max_length2, and strings_num becomes the
            // count for that width.
            textMesh.text = Perenos(font, max_length2 / textMesh.characterSize, text, textMesh.fontSize, ref strings_num);

            // Each line past max_lines adds one baseheight times characterSize. For example, 8
            // lines place min_textmesh_position_y 3 * baseheight * characterSize above the start,
            // and SetK uses it as the k = 0 end.
            min_textmesh_position_y = max_textmesh_position_y + baseheight * textMesh.characterSize * (strings_num - max_lines);
            scrollScript.SetK(1f);
        }
    }

    void Repaint(int num)
    {
        is_showed = true;
        // Looks up the localized GUI text for num and replaces every {0} placeholder with a
        // newline.
        string text = string.Format(LanguageManager.inst[GameText.GUI, num], '\n');
        fontMaterial.SetFloat("max_y", text_max.transform.position.y);
        fontMaterial.SetFloat("min_y", text_min.transform.position.y);

        int strings_num = CountLines(font, max_length / textMesh.characterSize, text, textMesh.fontSize);

        if (strings_num <= max_lines)
        {
            is_scrolled = false;
            SetK(1f);
            ScrollSystem.SetActive(false);
            textMesh.text = Perenos(font, max_length / textMesh.characterSize, text, textMesh.fontSize, ref strings_num);
        }
        else
        {
            is_scrolled = true;
            ScrollSystem.SetActive(true);
            textMesh.text = Perenos(font, max_length2 / textMesh.characterSize, text, textMesh.fontSize, ref strings_num);

            min_textmesh_position_y = max_textmesh_position_y + baseheight * textMesh.characterSize * (strings_num - max_lines);
            scrollScript.SetK(1f);
        }
    }

    /// <summary>
    /// Moves the text only along local y between the two stored ends, keeping x and z.
    /// </summary>
    public void SetK(float k)
    {
        textMesh.transform.localPosition = new Vector3(textMesh.transform.localPosition.x, Utils.Lerp(min_textmesh_position_y, max_textmesh_position_y, k), textMesh.transform.localPosition.z);
    }


    /// <summary>
    /// Called by TextMessagerButtonScript on click. It shows the next queued message, ids before
    /// strings, or closes the window.
    /// </summary>
    public void ButtonPress()
    {
        if (queue.Count > 0)
        {
            int tmp = queue.Dequeue();
            Repaint(tmp);
        }
        else if (queueMod.Count > 0)
        {
            string tmpMod = queueMod.Dequeue();
            Repaint(tmpMod);
        }
        else
        {
            is_showed = false;
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Simulates the Perenos word wrap without editing the string and returns the line count. It
    /// counts one line for every newline and wrap plus one for the last line, so an empty string
    /// gives 1.
    /// </summary>
    public static int CountLines(Font font, float max_length, string str, int text_size)
    {
        // A '|' counts as a line break, as in the first Perenos overload.
        str = str.Replace('|', '\n');
        font.RequestCharactersInTexture(str);

        int strings_number = 0;
        // l_c is the width of the current line, l_c2 the width of the word after last_space, and
        // last_space the index of the last space on this line, or -1 if there is none.
        int last_space = -1;
        float l_c = 0f;
        float l_c2 = 0f;
        int a = 0;
        for (int i = 0; i < str.Length; i++)
        {
            // a counts open '<' marks. While it is above 0, characters are not measured, and the
            // brackets that open and close a tag are not measured either.
            if (a > 0 && str[i] == '>')
            {
                a--;
            }
            else if (str[i] == '<')
            {
                a++;
            }
            else
            {
                if (a > 0)
                {
                    continue;
                }

                CharacterInfo characterInfo;
                font.GetCharacterInfo(str[i], out characterInfo, text_size);
                // Glyph width from the font at text_size, scaled by 0.1 like baseheight.
                float currSymbWidth = characterInfo.width * 0.1f;


                if (str[i] == ' ')
                {
                    last_space = i;
                    l_c2 = 0.0f;
                    l_c += currSymbWidth;
                }
                // перевод строки
                else if (str[i] == '\n')
                {

                    l_c = 0;
                    l_c2 = 0;
                    last_space = -1;
                    strings_number++;
                }
                else
                {
                    l_c += currSymbWidth;
                    l_c2 += currSymbWidth;
                }
                // On overflow, the last space becomes the break and the new line starts with the
                // trailing word's width. For example, with max_length 10 and widths of 1, "aaaa
                // bbbbbb" reaches 10 at the fifth b, breaks at index 4 and continues with 5. A
                // line with no space logs an error and keeps growing.
                if (l_c >= max_length)
                {
                    if (last_space == -1)
                    {
                        Debug.LogError("Пиздец  " + l_c.ToString());
                    }
                    else
                    {
                        l_c = l_c2;
                        last_space = -1;
                        strings_number++;
                    }
                }
            }
        }

        strings_number++;
        return strings_number;
    }

    /// <summary>
    /// Runs the same scan as CountLines but writes the breaks, turning each chosen space in sb into
    /// '\n'. str is still read for '&lt;' and '&gt;', which matches sb because only spaces are
    /// replaced.
    /// </summary>
    public static string Perenos(Font font, float max_length, string str, int text_size, ref int strings_number)
    {
        font.RequestCharactersInTexture(str, text_size);

        strings_number = 0;
        str = str.Replace('|', '\n');
        StringBuilder sb = new StringBuilder(str);
        int last_space = -1;
        float l_c = 0f;
        float l_c2 = 0f;
        int a = 0;
        for (int i = 0; i < sb.Length; i++)
        {
            if (a > 0 && str[i] == '>')
            {
                a--;
            }
            else if (str[i] == '<')
            {
                a++;
            }
            else
            {
                if (a > 0)
                {
                    continue;
                }

                CharacterInfo characterInfo;
                font.GetCharacterInfo(sb[i], out characterInfo, text_size);
                float currSymbWidth = characterInfo.width * 0.1f;


                if (sb[i] == ' ')
                {
                    last_space = i;
                    l_c2 = 0.0f;
                    l_c += currSymbWidth;
                }
                // перевод строки
                else if (sb[i] == '\n')
                {

                    l_c = 0;
                    l_c2 = 0;
                    last_space = -1;
                    strings_number++;
                }
                else
                {
                    l_c += currSymbWidth;
                    l_c2 += currSymbWidth;
                }
                if (l_c >= max_length)
                {
                    if (last_space == -1)
                    {
                        Debug.LogError("Пиздец  " + l_c.ToString());
                    }
                    else
                    {
                        sb[last_space] = '\n';
                        l_c = l_c2;
                        last_space = -1;
                        strings_number++;
                    }
                }
            }
        }

        strings_number++;
        return sb.ToString();
    }

    /// <summary>
    /// Wraps like the overload above, but leaves '|' as it is and also reports the widest line
    /// through max_line_length_found.
    /// </summary>
    public static string Perenos(Font font, float max_length, string str, int text_size, ref int strings_number, ref float max_line_length_found)
    {

        max_line_length_found = 0f;

        font.RequestCharactersInTexture(str);

        strings_number = 0;
        StringBuilder sb = new StringBuilder(str);
        int last_space = -1;
        float l_c = 0f;
        float l_c2 = 0f;
        int a = 0;
        for (int i = 0; i < sb.Length; i++)
        {
            if (a > 0 && str[i] == '>')
            {
                a--;
            }
            else if (str[i] == '<')
            {
                a++;
            }
            else
            {
                if (a > 0)
                {
                    continue;
                }

                CharacterInfo characterInfo;
                font.GetCharacterInfo(sb[i], out characterInfo, text_size);
                float currSymbWidth = characterInfo.width * 0.1f;


                if (sb[i] == ' ')
                {
                    last_space = i;
                    l_c2 = 0.0f;
                    l_c += currSymbWidth;
                }
                // перевод строки
                else if (sb[i] == '\n')
                {
                    if (l_c > max_line_length_found)
                    {
                        max_line_length_found = l_c;
                    }
                    l_c = 0;
                    l_c2 = 0;
                    last_space = -1;
                    strings_number++;
                }
                else
                {
                    l_c += currSymbWidth;
                    l_c2 += currSymbWidth;
                }
                if (l_c >= max_length)
                {
                    if (last_space == -1)
                    {
                        Debug.LogError("Пиздец  " + l_c.ToString() + "  " + str);
                    }
                    else
                    {
                        // A wrapped line's width is its width up to and including the space that
                        // becomes the break, which is l_c - l_c2.
                        if (l_c - l_c2 > max_line_length_found)
                        {
                            max_line_length_found = l_c - l_c2;
                        }

                        sb[last_space] = '\n';
                        l_c = l_c2;
                        last_space = -1;
                        strings_number++;
                    }
                }
            }
        }

        // The last line, still being measured, has no break after it and is compared here.
        if (l_c > max_line_length_found)
        {
            max_line_length_found = l_c;
        }

        strings_number++;
        return sb.ToString();
    }
    /// <summary>
    /// Inserts the same breaks without counting lines or converting '|'.
    /// </summary>
    public static string Perenos(Font font, float max_length, string str, int text_size)
    {

        font.RequestCharactersInTexture(str);

        

        StringBuilder sb = new StringBuilder(str);
        int last_space = -1;
        float l_c = 0f;
        float l_c2 = 0f;
        int a = 0;
        for (int i = 0; i < sb.Length; i++)
        {
            if (a > 0 && str[i] == '>')
            {
                a--;
            }
            else if (str[i] == '<')
            {
                a++;
            }
            else
            {
                if (a > 0)
                {
                    continue;
                }

                CharacterInfo characterInfo;
                font.GetCharacterInfo(sb[i], out characterInfo, text_size);
                float currSymbWidth = characterInfo.width * 0.1f;


                if (sb[i] == ' ')
                {
                    last_space = i;
                    l_c2 = 0.0f;
                    l_c += currSymbWidth;
                }
                // перевод строки
                else if (sb[i] == '\n')
                {

                    l_c = 0;
                    l_c2 = 0;
                    last_space = -1;
                }
                else
                {
                    l_c += currSymbWidth;
                    l_c2 += currSymbWidth;
                }
                if (l_c >= max_length)
                {
                    if (last_space == -1)
                    {
                        Debug.LogError("Пиздец  " + l_c.ToString() + "  А всего: " + max_length.ToString());
                    }
                    else
                    {
                        sb[last_space] = '\n';
                        l_c = l_c2;
                        last_space = -1;
                    }
                }
            }
        }

        return sb.ToString();
    }
}
