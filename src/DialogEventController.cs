/*
 * Runs one game event on its own scene in three stages, using the event number stored statically
 * by StartEvent before scene 7 loads. Awake fetches the event's text, name index and mod flag,
 * then RepaintAll draws stage 0 (event image and text). NextPage moves to stage 1, which fetches
 * the answers and shows them six per page. Once an answer is chosen, NextPage moves to stage 2,
 * which processes the result and records the choice in the game state, and the next press after
 * that loads scene 5. Button numbers -1, -2, -10 and -11 are navigation codes, and any other
 * number is an absolute answer index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DialogEventController : MonoBehaviour, IScrollReceiver, IButtonPressReceiver
{
    /// <summary>
    /// -1 means no answer is chosen yet, and NextPage will not leave stage 1 while it holds that
    /// value.
    /// </summary>
    int now_answer = -1;

    public SimpleButtonScript[] ButtonScripts = new SimpleButtonScript[6];
    int[] answers = new int[6];
    public string[] opis = new string[6];
    public GameObject[] buttons = new GameObject[6], changeButtons = new GameObject[2], buttons_text = new GameObject[6];
    public TextMesh[] buttons_meshes = new TextMesh[6];
    public GameObject first_stage, second_stage;
    int now_page = 0;
    public int event_name, dialog_desc;
    /// <summary>
    /// Static so it survives the scene load started in StartEvent, which is read by Awake on the
    /// new scene.
    /// </summary>
    static int now_event;
    int now_stage;
    bool from_mod = false;
    public static void StartEvent(int num)
    {
        now_event = num;
        SceneManager.LoadScene(7);
    }
    public SpriteRenderer spriteRenderer;
    public GameObject nazadbutton;

    void IScrollReceiver.Repaint()
    {
        // Copies the scroll position from the scroll bar and moves the description text to match.
        k = scrollScript.k_now;
        UpdateTextPosition();
    }
                
    private void RepaintAll()
    {
        if (now_stage == 0)
        {
            textevent.text = ((now_event).ToString());
            first_stage.SetActive(true);
            second_stage.SetActive(false);
            // Clears the old sprite before fetching the event image again.
            spriteRenderer.sprite = null;
            spriteRenderer.sprite = EventImageManager.inst.GetImage(now_event, from_mod);
            if (!from_mod)
            {
                // The localized strings take the newline as format argument {0}, so each {0}
                // becomes a line break.
                main.text = string.Format(LanguageManager.inst.event_text[event_name], '\n');
            }
            else
            {
                main.text = string.Format(LanguageManager.inst.mod_text[event_name], '\n');
            }

            desc.transform.gameObject.SetActive(true);
            desc2.transform.gameObject.SetActive(true);
            desc2.text = string.Format(LanguageManager.inst.event_text[dialog_desc], '\n');
        }
        else if (now_stage == 1)
        {
            // Six or more answers need the page arrows and the renumbering of the buttons.
            if (answers.Length > 5)
            {
                ChangeAnswerButtons();
            }
            first_stage.SetActive(false);
            second_stage.SetActive(true);
            // Drops the renderer's reference to the image before the image manager frees it.
            spriteRenderer.sprite = null;
            EventImageManager.inst.Free();
            desc.transform.gameObject.SetActive(false);
            desc2.transform.gameObject.SetActive(false);
            // Each of the six slots shows answer now_page*6 + slot; for example, on page 1, slot 2
            // shows answer 8.
            for (int i = now_page * 6; i < now_page * 6 + 6; i++)
            {
                if (i < answers.Length)
                {
                    // A negative answer has no clickable button. -1 leaves the slot blank, and any
                    // other negative value shows black text with index equal to its absolute
                    // value; for example, -37 uses text 37.
                    if (answers[i] < 0)
                    {
                        buttons[i - now_page * 6].SetActive(false);
                        if (answers[i] != -1)
                        {
                            buttons_text[i - now_page * 6].SetActive(true);
                            if (!from_mod)
                            {
                                buttons_meshes[i - now_page * 6].text = string.Format(LanguageManager.inst.event_text[answers[i] * -1], '\n');
                            }
                            else
                            {
                                buttons_meshes[i - now_page * 6].text = string.Format(LanguageManager.inst.mod_text[answers[i] * -1], '\n');
                            }
                            buttons_meshes[i - now_page * 6].color = Color.black;
                        }
                        else
                        {
                            buttons_text[i - now_page * 6].SetActive(false);
                        }
                    }
                    else
                    {
                        buttons_meshes[i - now_page * 6].color = Color.white;
                        buttons[i - now_page * 6].SetActive(true);
                        buttons_text[i - now_page * 6].SetActive(true);
                        if (!from_mod)
                        {
                            buttons_meshes[i - now_page * 6].text = string.Format(LanguageManager.inst.event_text[answers[i]], '\n');
                        }
                        else
                        {
                            buttons_meshes[i - now_page * 6].text = string.Format(LanguageManager.inst.mod_text[answers[i]], '\n');
                        }
                    }
                }
                else
                {
                    // Slots past the end of the answer list are hidden completely.
                    buttons_text[i - now_page * 6].SetActive(false);
                    buttons[i - now_page * 6].SetActive(false);
                    continue;
                }
            }
            RepaintButtons();
        }
        else
        {
            first_stage.SetActive(true);
            second_stage.SetActive(false);
            spriteRenderer.sprite = EventImageManager.inst.GetImage(now_event, from_mod);
            desc.transform.gameObject.SetActive(true);
            desc2.transform.gameObject.SetActive(true);
        }
    }

    void ChangeAnswerButtons()
    {
        // The first arrow appears only while answers remain after this page; for example, with 8
        // answers, page 0 shows it (6 < 8) and page 1 does not (12 < 8 is false).
        if (now_page * 6 + 6 < answers.Length)
            changeButtons[0].SetActive(true);
        else
            changeButtons[0].SetActive(false);
        if (now_page > 0)
           changeButtons[1].SetActive(true);
        else
            changeButtons[1].SetActive(false);
        for (int i = 0; i < buttons.Length; i++)
        {
            // Gives each button its absolute answer index, so presses and tooltips refer to the
            // right answer on later pages.
            buttons[i].GetComponent<GenericButtonPressScript>().num = now_page*6 + i;
        }
    }

    void AnswerMade(int num)
    {
        now_answer = num;
        RepaintButtons();
    }

    void RepaintButtons()
    {
        for (int i = 0; i < 6; i++)
        {
            // The chosen answer's button gets the selected mode and is made inactive, and every
            // other button stays active.
            ButtonScripts[i].SetMode(i+now_page*6 == now_answer);
            ButtonScripts[i].Active(i+now_page*6 != now_answer);
        }
    }

    void NextPage()
    {
        // When game-state entry 286 equals max_lines (10), any forward press loads scene 16
        // instead of advancing.
        if (GlobalScript.inst.gameState.somethings[286] == max_lines)
        {
            SceneManager.LoadScene(16);
        }
        else if (now_stage == 0)
        {
            now_stage = 1;
            // Fills answers and opis for this event, replacing the six-slot default arrays.
            EventsScript.GetEventAnswers(GlobalScript.inst.gameState, now_event, out answers, out opis);
            nazadbutton.SetActive(true);
            RepaintAll();
        }
        else if (now_stage == 1 && now_answer != -1)
        {
            now_stage = 2;
            nazadbutton.SetActive(false);
            // Stage 2 redraws the first-stage layout, then puts the result text into the
            // description.
            RepaintAll();
            UpdateText(EventsScript.GetEventResultAndProcessIt(GlobalScript.inst.gameState, now_event, now_answer));
            // The chosen answer is stored both in the result table and on the event entry itself.
            GlobalScript.inst.gameState.eventResults[now_event] = now_answer;
            GlobalScript.inst.gameState.events[now_event].result = now_answer;
        }
        else if (now_stage == 2)
        {
            SceneManager.LoadScene(5);
        }
    }
    /// <summary>
    /// Only stage 1 can go back. The chosen answer and the answer page are kept, so returning shows
    /// the same selection.
    /// </summary>
    void BackPage()
    {
        if (now_stage == 1)
        {
            now_stage = 0;
            nazadbutton.SetActive(false);
            RepaintAll();
        }
    }
    void IButtonPressReceiver.OnButtonDown(int num)
    {
        ButtonDown(num);        
    }

    void IButtonPressReceiver.OnButtonEnter(int num)
    {
        ButtonEnter(num);
    }

    void IButtonPressReceiver.OnButtonExit(int num)
    {
        ButtonExit(num);
    }

    void IButtonPressReceiver.OnButtonStay(int num)
    {
    }

    void ButtonDown(int num)
    {
        // -1 and -2 are next and back, and -10 and -11 move the answer page forward and back. Each
        // hides any open tooltip before redrawing.
        if (num == -1)
        {
            PopUpWindowManager.inst.Hide();
            NextPage();
        }
        else if (num == -2)
        {
            PopUpWindowManager.inst.Hide();
            BackPage();
        }
        else if (num == -10)
        {
            now_page += 1;
            PopUpWindowManager.inst.Hide();
            RepaintAll();
        }
        else if (num == -11)
        {
            now_page -= 1;
            PopUpWindowManager.inst.Hide();
            RepaintAll();
        }
        else
        {
            AnswerMade(num);
        }
    }

    void ButtonEnter(int num)
    {
        if (num == -1)
            PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[246]);
        else if (num == -2)
            PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[61]);
        else if (num == -10)
            PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[1695]);
        else if (num == -11)
            PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[1696]);
        else if (opis[num] != null)
            PopUpWindowManager.inst.Show(opis[num]);
    }
    public void ButtonExit(int num)
    {
        PopUpWindowManager.inst.Hide();
    }
    void Awake()
    {

        // Must run before UpdateText, which uses base_height to size the scroll range.
        base_height = font.lineHeight * 0.1f * this.desc.transform.lossyScale.y;
        now_answer = -1;
        now_stage = 0;
        EventsScript.GetEventType(now_event);
        // Also fills event_name and from_mod, which RepaintAll needs in order to pick the event or
        // mod text table.
        UpdateText(EventsScript.GetEventText(GlobalScript.inst.gameState, now_event, out event_name, out from_mod));
        dialog_desc = MysticalScript.DialogDescResult(now_event);
        RepaintAll();
    }

    void UpdateText(string text)
    {
        if (text == null) return;
        // The font material clips text outside the band between the up and down markers.
        fontMaterial.SetFloat("max_y", up.position.y);
        fontMaterial.SetFloat("min_y", down.transform.position.y);
        // Wrapping width is max_length in text units, divided by characterSize.
        int lines = MessageManager.CountLines(font, max_length / desc.characterSize, text, desc.fontSize);
        max_textmesh_position_y = up.position.y;
        // Text of up to max_lines lines sits at the top marker with the scroll bar hidden.
        if (lines <= max_lines)
        {
            is_scrolled = false;
            ScrollSystem.SetActive(false);
            desc.text = MessageManager.Perenos(font, max_length / desc.characterSize, text, desc.fontSize, ref lines);
            desc.transform.position = new Vector3(desc.transform.position.x, max_textmesh_position_y, desc.transform.position.z);
        }
        else
        {
            is_scrolled = true;
            ScrollSystem.SetActive(true);
            scrollScript.SetK(1);
            desc.text = MessageManager.Perenos(font, max_length / desc.characterSize, text, desc.fontSize, ref lines);
            // The scrolled-down position lies (lines + 1 - max_lines) line heights above the top;
            // for example, 14 lines with a line height of 0.5 gives max + 2.5.
            min_textmesh_position_y = max_textmesh_position_y + base_height * desc.characterSize * (lines + 1 - max_lines);
        }
        // Both the text and the scroll bar restart at k = 1.
        k = 1;
        UpdateTextPosition();
    }
    bool is_scrolled = false;
    public GameObject ScrollSystem;
    private float k;
    float max_textmesh_position_y, min_textmesh_position_y;
    /// <summary>
    /// Number of text lines that fit between the markers before scrolling is needed.
    /// </summary>
    const int max_lines = 10;
    float base_height = 7;
    public Transform up, down;
    const float max_length = 11.8f;
    public GenericScrollScript scrollScript;
    private void UpdateTextPosition()
    {
        desc.transform.position = new Vector3(desc.transform.position.x, Utils.Lerp(min_textmesh_position_y, max_textmesh_position_y, k), desc.transform.position.z);
    }
    public Material fontMaterial;
    public TextMesh main, desc2, desc, textevent;
    public Font font;
}
