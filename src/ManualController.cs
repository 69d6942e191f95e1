/*
 * In-game manual scene driven by a section and a subsection index. OpenManual stores the indices
 * and a return scene in static fields and loads scene 20, and Awake reads them there to draw the
 * first page. Button numbers select sections and subsections, step sections, step images or close
 * the manual. Each Repaint refreshes the tab marks and the contents list, then shows an image or a
 * video chosen by section, subsection and language, then sets the page text. Text over the line
 * limit turns on scrolling, which IScrollReceiver.Repaint applies as a vertical offset.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class ManualController : MonoBehaviour, IScrollReceiver, IButtonPressReceiver
{
    /// <summary>
    /// Inspector assignments replace these arrays; the code reads vclips up to index 32 and
    /// vsprites up to 31, so the assigned arrays need that many entries.
    /// </summary>
    public VideoClip[] vclips = new VideoClip[20];
    public Sprite[] vsprites = new Sprite[20];

    public GameObject display_system, buttons_system;
    public SpriteRenderer spriteRenderer;
    public VideoPlayer videoPlayer;

    /// <summary>
    /// Static so that values set by OpenManual before the scene load are still there when the new
    /// instance runs Awake.
    /// </summary>
    private static int current_section = 0, current_subsection = 0, last_scene = -1;
    public Material fontMaterial;
    public TextMesh textMesh;

    public Transform text_max, text_min, text_min_2;

    public float max_length; public int max_lines, max_lines2;
    public GameObject ScrollSystem;
    public GenericScrollScript scrollScript;

    private float base_height, max_delta;

    private string lng = "en";

    public static void OpenManual(int section, int subsection, int return_scene)
    {
        last_scene = return_scene;
        current_section = section;
        current_subsection = subsection;
        // Loads the scene with build index 20, replacing the current one.
        SceneManager.LoadScene(20);
    }

    public static void OpenManual(int return_scene)
    {
        last_scene = return_scene;
        current_section = 0;
        current_subsection = 0;
        SceneManager.LoadScene(20);
    }

    private void CloseManual()
    {
        // Returns to the scene recorded by OpenManual.
        SceneManager.LoadSceneAsync(last_scene);
    }

    public SimpleButtonScript[] marks;
    public TextMesh[] contents;
    public SimpleButtonScript[] contents_script;

    void IButtonPressReceiver.OnButtonDown(int num)
    {
        // Numbers from 100 up pick a section (103 selects section 3 and resets the subsection,
        // repainting only if it changed); 10 to 99 pick a subsection (12 selects subsection 2 and
        // always repaints); lower numbers are commands.
        if (num >= 100)
        {
            num -= 100;

            if (current_section != num)
            {
                current_section = num;
                current_subsection = 0;

                Repaint();
            }
        }
        else if (num >= 10)
        {
            num -= 10;

            current_subsection = num;
            
            Repaint();
        }
        else
        {
            if(num == 2)
            {
                CloseManual();
            }
            else if (num == 1)
            {
                current_subsection = 0;
                current_section++;
                // Stepping past the last tab wraps to section 0, and stepping below 0 wraps to the
                // last tab.
                if(current_section >= marks.Length)
                {
                    current_section = 0;
                }
                Repaint();
            }
            else if (num == 0)
            {
                current_subsection = 0;
                current_section--;
                if (current_section < 0)
                {
                    current_section = marks.Length-1;
                }
                Repaint();
            }
            else if(num == 3)
            {
                PreviousImage();
            }
            else if(num == 4)
            {
                NextImage();
            }
        }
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

    private void Repaint()
    {
        // Marks and contents are drawn first, then the media and text, which depend on the section
        // and subsection.
        RepaintMarks();
        RepaintContents();
        RepaintTextInContent();
    }

    private void RepaintTextInContent()
    {
        // Contents entries are kept 8 per section from index 1190; section 2, item 3 reads
        // 1190+3+16=1209. An entry equal to system_text[1188] is treated as absent and clears the
        // label.
        for (int i = 0; i < contents.Length; i++)
        {
            if (LanguageManager.inst.system_text[1190 + i + current_section * 8] != LanguageManager.inst.system_text[1188])
            {
                contents[i].text = LanguageManager.inst.system_text[1190 + i + current_section * 8];
            }
            else
            {
                contents[i].text = null;
            }
        }
        if (current_section == 0)
        {
            ActiveDisplaySystemButtons(false);
            // Section 0 shows images 0 to 4 for subsections 0 to 4, and image 5 with the
            // image-step buttons for subsection 5. Subsections 6 and 7 play a video that depends
            // on the language.
            if (current_subsection < 5)
            {
                DisplayImage(vsprites[current_subsection]);
            }
            else if (current_subsection == 5)
            {
                DisplayImage(vsprites[5]);
                ActiveDisplaySystemButtons(true);
            }
            // For subsections above 7 the display stays on with whatever media was loaded before.
            ActiveDisplaySystem(true);
            if (current_subsection == 6)
            {
                if (russ)
                {
                    PlayVideo(vclips[1]);
                }
                else
                {
                    PlayVideo(vclips[2]);
                }
            }
            if (current_subsection == 7)
            {
                if (russ)
                {
                    PlayVideo(vclips[3]);
                }
                else
                {
                    PlayVideo(vclips[4]);
                }
            }
        }
        else if (current_section == 1)
        {
            ActiveDisplaySystemButtons(false);
            ActiveDisplaySystem(true);
            // Image index is offset by 9, so subsection 3 shows vsprites[12].
            DisplayImage(vsprites[9 + current_subsection]);
        }
        else if (current_section == 2)
        {
            ActiveDisplaySystemButtons(false);
            // Sections 2, 3, 5 and 7 hide the display first and turn it on only for subsections
            // that have media, so pages without media get the larger text area.
            ActiveDisplaySystem(false);
            if (current_subsection == 0)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[5]);
                }
                else
                {
                    PlayVideo(vclips[19]);
                }
            }
            else if (russ)
            {
                ActiveDisplaySystem(true);
                if (current_subsection == 1)
                {
                    DisplayImage(vsprites[17]);
                }
                else if (current_subsection == 2)
                {
                    DisplayImage(vsprites[18]);
                }
                else if (current_subsection == 3)
                {
                    DisplayImage(vsprites[19]);
                }
                else
                {
                    ActiveDisplaySystemButtons(false);
                    ActiveDisplaySystem(false);
                }
            }
            else
            {
                ActiveDisplaySystem(true);
                if (current_subsection == 1)
                {
                    DisplayImage(vsprites[20]);
                }
                else if (current_subsection == 2)
                {
                    DisplayImage(vsprites[21]);
                }
                else if (current_subsection == 3)
                {
                    DisplayImage(vsprites[22]);
                }
                else
                {
                    ActiveDisplaySystemButtons(false);
                    ActiveDisplaySystem(false);
                }
            }
        }
        else if (current_section == 3)
        {
            ActiveDisplaySystemButtons(false);
            ActiveDisplaySystem(false);
            if (current_subsection == 0)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[9]);
                }
                else
                {
                    PlayVideo(vclips[20]);
                }
            }
            else if (current_subsection == 1)
            {
                ActiveDisplaySystem(false);
            }
            else if (current_subsection == 2)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[8]);
                }
                else
                {
                    PlayVideo(vclips[21]);
                }
            }
            else if (current_subsection == 3)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[11]);
                }
                else
                {
                    PlayVideo(vclips[24]);
                }
            }
            else if (current_subsection == 4)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[6]);
                }
                else
                {
                    PlayVideo(vclips[23]);
                }
            }
            else if (current_subsection == 5)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[7]);
                }
                else
                {
                    PlayVideo(vclips[22]);
                }
            }
            else if (current_subsection == 6)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[10]);
                }
                else
                {
                    PlayVideo(vclips[25]);
                }
            }
        }
        else if (current_section == 4)
        {
            // Subsections 0 to 3 share one image per language; other subsections hide the display.
            if (current_subsection >= 0 && current_subsection < 4)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    DisplayImage(vsprites[23]);
                }
                else
                {
                    DisplayImage(vsprites[24]);
                }
            }
            else
            {
                ActiveDisplaySystemButtons(false);
                ActiveDisplaySystem(false);
            }
        }
        else if (current_section == 5)
        {
            ActiveDisplaySystemButtons(false);
            ActiveDisplaySystem(false);
            if (current_subsection == 0)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[12]);
                }
                else
                {
                    PlayVideo(vclips[32]);
                }
            }
            else if (current_subsection == 1)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[15]);
                }
                else
                {
                    PlayVideo(vclips[28]);
                }
            }
            else if (current_subsection == 2)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[14]);
                }
                else
                {
                    PlayVideo(vclips[29]);
                }
            }
            else if (current_subsection == 3)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[16]);
                }
                else
                {
                    PlayVideo(vclips[30]);
                }
            }
            else if (current_subsection == 4)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[13]);
                }
                else
                {
                    PlayVideo(vclips[27]);
                }
            }
        }
        else if (current_section == 6)
        {
            ActiveDisplaySystemButtons(false);
            ActiveDisplaySystem(true);
            // Subsections 0 to 6 map to vsprites[25] to vsprites[31]; subsection 7 hides the
            // display.
            for (int i = 0; i < 7; i++)
            {
                if (current_subsection == i)
                {
                    DisplayImage(vsprites[25 + i]);
                }
            }
            if (current_subsection == 7)
            {
                ActiveDisplaySystem(false);
            }
        }
        else if (current_section == 7)
        {
            ActiveDisplaySystemButtons(false);
            ActiveDisplaySystem(false);
            if (current_subsection == 0)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[17]);
                }
                else
                {
                    PlayVideo(vclips[26]);
                }
            }
            else if (current_subsection == 1)
            {
                ActiveDisplaySystem(true);
                if (russ)
                {
                    PlayVideo(vclips[18]);
                }
                else
                {
                    PlayVideo(vclips[31]);
                }
            }
        }

        // Page text is kept 8 per section from index 1254; section 1, subsection 2 reads 1264. It
        // comes after the media because RepaintText picks the line limit from
        // showed_display_system.
        if (LanguageManager.inst.system_text[1254 + current_subsection + current_section * 8] != LanguageManager.inst.system_text[1188])
        {
            // RepaintText then replaces this raw text with the wrapped version.
            textMesh.text = LanguageManager.inst.system_text[1254 + current_subsection + current_section * 8];

            RepaintText(LanguageManager.inst.system_text[1254 + current_subsection + current_section * 8]);
        }
        else
        {
            textMesh.text = null;
        }
    }

    private void NextImage()
    {
        // Works only on section 0, subsection 5, and steps back through the shown sprite 8 to 7 to
        // 6 to 5, stopping at 5. It compares the shown sprite by reference, so any other sprite is
        // left unchanged.
        if (current_section == 0 && current_subsection == 5)
        {
            if (spriteRenderer.sprite == vsprites[8])
            {
                spriteRenderer.sprite = vsprites[7];
            }
            else if (spriteRenderer.sprite == vsprites[7])
            {
                spriteRenderer.sprite = vsprites[6];
            }
            else if (spriteRenderer.sprite == vsprites[6])
            {
                spriteRenderer.sprite = vsprites[5];
            }
        }
        Debug.Log("Next image");
    }

    private void PreviousImage()
    {
        // Inverse of NextImage: steps 5 to 6 to 7 to 8 and stops at 8.
        if (current_section == 0 && current_subsection == 5)
        {
            if (spriteRenderer.sprite == vsprites[5])
            {
                spriteRenderer.sprite = vsprites[6];
            }
            else if (spriteRenderer.sprite == vsprites[6])
            {
                spriteRenderer.sprite = vsprites[7];
            }
            else if (spriteRenderer.sprite == vsprites[7])
            {
                spriteRenderer.sprite = vsprites[8];
            }
        }
        Debug.Log("Previous image");
    }

    private void RepaintMarks()
    {
        // The selected tab is made inactive and placed at z -2, and every other tab is active at z
        // 0.
        for (int i = 0; i < marks.Length; i++)
        {
            if (current_section == i)
            {
                marks[i].SetMode(true);
            }
            marks[i].Active(current_section!=i);

            marks[i].transform.localPosition = new Vector3(marks[i].transform.localPosition.x, marks[i].transform.localPosition.y, (current_section == i)? mark_selected_z_pose : mark_active_z_pos);
        }
    }

    private void RepaintContents()
    {
        // Same selection rule as the tab marks, applied to the contents entries by subsection.
        for (int i = 0; i < contents_script.Length; i++)
        {
            if (current_subsection == i)
            {
                contents_script[i].SetMode(true);
            }
            contents_script[i].Active(current_subsection != i);
        }
    }

    void Awake()
    {
        // Must precede Repaint, because RepaintText uses base_height to work out the scroll range.
        base_height = textMesh.font.lineHeight * 0.1f;
        lng = PlayerPrefs.GetString("language");
        // Only "ru" selects the Russian media set; any other stored value, or none, selects the
        // other set.
        if(lng == "ru")
        {
            russ = true;
        }
        else
        {
            russ = false;
        }
        Repaint();

    }

    private bool showed_display_system = false;

    private const int mark_active_z_pos = 0;
    private const int mark_selected_z_pose = -2;

    private bool russ = false;

    private void PlayVideo(VideoClip clip)
    {
        ActiveDisplaySystem(true);
        // Shows the video object and hides the sprite, then starts the new clip.
        videoPlayer.transform.gameObject.SetActive(true);
        spriteRenderer.transform.gameObject.SetActive(false);
        videoPlayer.clip = clip;
        videoPlayer.Play();
    }

    private void DisplayImage(Sprite sprite)
    {
        ActiveDisplaySystem(true);
        // Stops and clears any playing clip before the sprite takes its place.
        videoPlayer.Stop();
        videoPlayer.clip = null;
        videoPlayer.transform.gameObject.SetActive(false);
        spriteRenderer.transform.gameObject.SetActive(true);
        spriteRenderer.sprite = sprite;
    }

    private void HideText()
    {
        textMesh.transform.gameObject.SetActive(false);
    }

    private void ActiveDisplaySystemButtons(bool act)
    {
        buttons_system.SetActive(act);
    }

    private void ActiveDisplaySystem(bool act)
    {
        display_system.SetActive(act);
        // Recorded so that RepaintText can size the text area for the current page.
        showed_display_system = act;
    }

    private void RepaintText(string text)
    {
        // With the display shown the text gets max_lines and bottom bound text_min; without it, it
        // gets max_lines2 and text_min_2.
        int mlines = showed_display_system? max_lines : max_lines2;

        textMesh.transform.gameObject.SetActive(true);
        fontMaterial.SetFloat("max_y", text_max.position.y);
        fontMaterial.SetFloat("min_y", showed_display_system? text_min.position.y : text_min_2.position.y);

        int agr = 0;

        // agr starts at 0 and receives the wrapped line count through ref.
        textMesh.text = MessageManager.Perenos(textMesh.font, max_length / textMesh.characterSize, text, textMesh.fontSize, ref agr);

        if (agr <= mlines)
        {
            ScrollSystem.SetActive(false);
        }
        else
        {
            // Scroll distance, for example characterSize 0.1, base_height 0.8, 9 lines and a limit
            // of 6 give 0.1*0.8*4=0.32.
            max_delta = textMesh.characterSize * base_height * (agr + 1 - mlines);
            ScrollSystem.SetActive(true);
            scrollScript.SetK(1f);
        }

        // New text always starts at the top marker's position.
        textMesh.transform.localPosition = new Vector3(textMesh.transform.localPosition.x, text_max.localPosition.y, textMesh.transform.localPosition.z);
    }

    void IScrollReceiver.Repaint()
    {
        // At k_now 1 the text sits at the top marker, and lower values raise it; k_now 0.25 with
        // max_delta 0.32 lifts it 0.24.
        textMesh.transform.localPosition = new Vector3(textMesh.transform.localPosition.x, text_max.localPosition.y + max_delta * (1f - scrollScript.k_now), textMesh.transform.localPosition.z);
    }

    private void Update()
    {

        // Escape leaves the manual the same way as button 2.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            CloseManual();
        }
    }
}
