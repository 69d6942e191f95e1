/*
 * Settings screen scripts that edit temp copies of the language, resolution, screen mode, autosave
 * type and auto-start flag, so nothing takes effect until confirmed. The FinalSetScript instance
 * with is_apply set commits the temp values and stores the auto-start flag in PlayerPrefs. The
 * other instance restores the saved volumes and resets each temp value to its current one, and
 * both then close the screen. SettingsController remembers which scene opened settings so Close
 * returns there, while the sound bars change volume live as the mouse drags them.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AfterPauseTypeSwitchScript : MonoBehaviour
{
    public TextMesh text;

    void Awake()
    {
        // Shows one of two localized labels for the pending auto-start flag.
        text.text = LanguageManager.inst.gui_text[GlobalScript.inst.temp_need_to_auto_start_after_pause ? 1533 : 1534];
    }

    void OnMouseDown()
    {
        // Changes only the temp flag; FinalSetScript copies it to need_to_auto_start_after_pause
        // on apply.
        GlobalScript.inst.temp_need_to_auto_start_after_pause = !GlobalScript.inst.temp_need_to_auto_start_after_pause;
        text.text = LanguageManager.inst.gui_text[GlobalScript.inst.temp_need_to_auto_start_after_pause ? 1533 : 1534];
    }
}


public class FinalSetScript: MonoBehaviour
{
    public bool is_apply;
    /// <summary>
    /// Volumes read from PlayerPrefs when the screen opens, restored on cancel because the sliders
    /// change volume at once.
    /// </summary>
    float sound_v, mus_v;
    public KeyCode keyCode;

    void Awake()
    {
        if (!is_apply)
        {
            sound_v = PlayerPrefs.GetFloat("sound_v");
            mus_v = PlayerPrefs.GetFloat("mus_v");
        }
    }

    void Update()
    {
        // The keyboard shortcut works only for the cancel instance.
        if (!is_apply && Input.GetKeyDown(keyCode))
        {
            OnMouseDown();
        }
    }

    void OnMouseDown()
    {
        if (is_apply)
        {
            LanguageManager.inst.Switch(LanguageManager.inst.temp_language);
            ResolutionManager.inst.current_res = ResolutionManager.inst.temp_res;
            ResolutionManager.inst.current_mode = ResolutionManager.inst.temp_mode;
            // Uses the just-committed resolution index and mode, so the screen changes only on
            // apply.
            Screen.SetResolution(ResolutionManager.inst.resolutions[ResolutionManager.inst.current_res].width, ResolutionManager.inst.resolutions[ResolutionManager.inst.current_res].height, ResolutionManager.inst.current_mode);
            SaveLoadManager.inst.Switch(SaveLoadManager.inst.tempAutoSave);
            GlobalScript.inst.need_to_auto_start_after_pause = GlobalScript.inst.temp_need_to_auto_start_after_pause;
            // Persists the auto-start flag as 1 or 0.
            PlayerPrefs.SetInt("autostart", GlobalScript.inst.need_to_auto_start_after_pause ? 1 : 0);
        }
        else
        {
            // Cancel restores the opening volumes and discards pending choices by copying the
            // current values back into the temp fields.
            NoiseController.inst.SetVolume(sound_v);
            MusicController.inst.SetVolume(mus_v);
            LanguageManager.inst.temp_language = LanguageManager.inst.language;
            ResolutionManager.inst.temp_res = ResolutionManager.inst.current_res;
            ResolutionManager.inst.temp_mode = ResolutionManager.inst.current_mode;
            SaveLoadManager.inst.tempAutoSave = SaveLoadManager.inst.autoSave;
            GlobalScript.inst.temp_need_to_auto_start_after_pause = GlobalScript.inst.need_to_auto_start_after_pause;
        }
        SettingsController.Close();
    }
}

public class LanguageSwitchScript : MonoBehaviour
{
    public bool is_left;
    public TextMesh text;

    void Repaint()
    {
        text.text = LanguageManager.inst.temp_language.ToString();
    }

    void Awake()
    {
        Repaint();
    }

    void OnMouseDown()
    {   
        // Each click switches the pending language between Russian and English, whichever side is
        // pressed; any other language is left unchanged.
        if (is_left)
        {
            if (LanguageManager.inst.temp_language == SystemLanguage.Russian)
            {
                LanguageManager.inst.temp_language = SystemLanguage.English;
            }
            else if (LanguageManager.inst.temp_language == SystemLanguage.English)
            {
                LanguageManager.inst.temp_language = SystemLanguage.Russian;
            }
        }
        else
        {
            if (LanguageManager.inst.temp_language == SystemLanguage.Russian)
            {
                LanguageManager.inst.temp_language = SystemLanguage.English;
            }
            else if (LanguageManager.inst.temp_language == SystemLanguage.English)
            {
                LanguageManager.inst.temp_language = SystemLanguage.Russian;
            }
        }
        Repaint();
    }
}

public class ResolutionSettings : MonoBehaviour
{
    public bool is_left;
    public TextMesh text;

    void Repaint()
    {
        text.text = string.Format("{0}x{1}", ResolutionManager.inst.resolutions[ResolutionManager.inst.temp_res].width, ResolutionManager.inst.resolutions[ResolutionManager.inst.temp_res].height);
    }

    void Start()
    {
        Repaint();
    }

    void OnMouseDown()
    {
        if (is_left)
        {
            ResolutionManager.inst.temp_res--;
            // Steps through the resolution list with wrap-around: with 5 entries, left from 0 goes
            // to 4 and right from 4 goes to 0.
            if (ResolutionManager.inst.temp_res < 0)
            {
                ResolutionManager.inst.temp_res = ResolutionManager.inst.resolutions.Count - 1;
            }
        }
        else
        {
            ResolutionManager.inst.temp_res++;
            if (ResolutionManager.inst.temp_res >=  ResolutionManager.inst.resolutions.Count)
            {
                ResolutionManager.inst.temp_res = 0;
            }
        }
        Repaint();
    }
}

public class SaveLoadTypeSwitchScript : MonoBehaviour
{
    public bool is_left = true;
    public TextMesh text;

    void Awake()
    {
        // Only instances with is_left set paint the label on Awake.
        if (is_left)
        {
            Repaint();
        }
    }

    void Repaint()
    {
        // The label index is 492 plus the enum's integer value, so the enum order must match the
        // text table.
        text.text = LanguageManager.inst.system_text[492 + (int)SaveLoadManager.inst.tempAutoSave];
    }

    void OnMouseDown()
    {
        if (is_left)
        {
            // Cycles through AutoSaveType from No to HalfYear, wrapping around at both ends.
            if (SaveLoadManager.inst.tempAutoSave == AutoSaveType.No)
            {
                SaveLoadManager.inst.tempAutoSave = AutoSaveType.HalfYear;
            }
            else
            {
                SaveLoadManager.inst.tempAutoSave = SaveLoadManager.inst.tempAutoSave - 1;
            }
        }
        else
        {
            if (SaveLoadManager.inst.tempAutoSave == AutoSaveType.HalfYear)
            {
                SaveLoadManager.inst.tempAutoSave = AutoSaveType.No;
            }
            else
            {
                SaveLoadManager.inst.tempAutoSave = SaveLoadManager.inst.tempAutoSave + 1;
            }
        }
        Repaint();
    }
}


public class ScreenModeSettings : MonoBehaviour
{
    public bool is_left;
    public TextMesh text;

    void Start()
    {
        Repaint();
    }

    void OnMouseDown()
    {   
        // Toggles the pending screen mode; Repaint shows one of two localized labels for it.
        ResolutionManager.inst.temp_mode = !ResolutionManager.inst.temp_mode;
        Repaint();
    }

    void Repaint()
    {
        if (ResolutionManager.inst.temp_mode)
        {
            text.text = LanguageManager.inst.gui_text[46];
        } else
        {
            text.text = LanguageManager.inst.gui_text[47];
        }        
    }
}

public class SettingsController : MonoBehaviour
{
    /// <summary>
    /// Build index of the scene that opened settings, or -1 once closed.
    /// </summary>
    static int previous = -1;

    public static void Open(int prev_scene)
    {
        previous = prev_scene;
        // Loads build index 2 right away. Close must follow an Open so that previous holds the
        // scene to return to.
        SceneManager.LoadScene(2);
    }

    public static void Close()
    {
        SceneManager.LoadSceneAsync(previous);
        previous = -1;
    }
}

public class SettingsOpen : MonoBehaviour
{
    /// <summary>
    /// Build index of the scene to return to when settings close.
    /// </summary>
    public int num = 1;

    void OnMouseDown()
    {
        SettingsController.Open(num);
    }
}

public class SoundBarScript : MonoBehaviour
{
    public SoundSettingsScript manager;
    public int num;

    /// <summary>
    /// Fires every frame while the bar is dragged, so the volume follows the mouse.
    /// </summary>
    void OnMouseDrag()
    {
        manager.ButtonPress(num);
    }
}

public class SoundSettingsScript: MonoBehaviour
{
    public SoundBarScript mus_bar, noise_bar;
    public SpriteRenderer mus_sr, noise_sr;
    public TextMesh mus_t, noise_t;
    public float bar_min = 0.2f;
    public float bar_max = 3.38f;

    public void ButtonPress(int num)
    {
        if (num == 0)
        {
            // The mouse x in the bar's local space is clamped to [bar_min, bar_max] and
            // normalized. With the defaults, x = 1.79 gives (1.79 - 0.2) / 3.18 = 0.5.
            float x = Mathf.Clamp(mus_sr.transform.InverseTransformPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition)).x, bar_min, bar_max);
            x = (x - bar_min) / (bar_max - bar_min);
            MusicController.inst.SetVolume(x);
        }
        else
        {
            float x = Mathf.Clamp(noise_sr.transform.InverseTransformPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition)).x, bar_min, bar_max);
            x = (x - bar_min) / (bar_max - bar_min);
            NoiseController.inst.SetVolume(x);
        }

        Repaint(num);
    }

    void Awake()
    {
        Repaint(0);
        Repaint(1);
    }

    void Repaint(int num)
    {
        if (num == 0)
        {
            // Bar width interpolates between bar_min and bar_max by the stored volume, and the
            // label shows it as a rounded percent. Repaint reads PlayerPrefs, not the new x.
            mus_sr.size = new Vector2(Mathf.Lerp(bar_min, bar_max, PlayerPrefs.GetFloat("mus_v")), mus_sr.size.y);
            mus_t.text = Mathf.RoundToInt(PlayerPrefs.GetFloat("mus_v") * 100).ToString();
        } else
        {
            noise_sr.size = new Vector2(Mathf.Lerp(bar_min, bar_max, PlayerPrefs.GetFloat("sound_v")), mus_sr.size.y);
            noise_t.text = Mathf.RoundToInt(PlayerPrefs.GetFloat("sound_v") * 100).ToString();
        }
    }
}
