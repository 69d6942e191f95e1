/*
 * Lists the mods from ModManager in a window of 12 buttons, shows the selected one's description,
 * title and image, and turns a mod on or off. bias, the index of the first mod shown, comes from
 * the scroll position; currently_active is the selected mod, starting at the first activated one.
 * Repaint redraws everything from these two values and starts the image download, and Update polls
 * that download and applies the texture when it is done. Turning a mod on first clears every other
 * mod's flag and stores its id in PlayerPrefs under "mod".
 */
using UnityEngine;

public class ModLoader : MonoBehaviour, IButtonPressReceiver, IScrollReceiver
{
    public Material img_mag;
    public TextMesh title;
    public ModDescriptionHandler descriptionHandler;
    public GameObject[] mods;
    public GameObject scrollsystem;
    public GenericScrollScript scrollScript;

    public GameObject enableButton;
    public GameObject disableButton;

    /// <summary>
    /// Stays -1 until the first Repaint derives it from the scroll position.
    /// </summary>
    int bias = -1;
    int currently_active = -1;

    /// <summary>
    /// With 15 mods this is 3, and a scroll k_now of 0.5 gives bias RoundToInt(1.5) = 2, so the
    /// buttons show mods 2 to 13.
    /// </summary>
    int max_bias = 0;

    private WWW www;
    bool is_loading_img = false;
    void TexLoad(string url)
    {
        Debug.Log("started");
        ClearWWW();
        www = new WWW(url);

        is_loading_img = true;
    }

    private void Update()
    {
        // Polled each frame because the WWW request completes over several frames.
        if (is_loading_img && www.isDone)
        {
            Debug.Log("done");
            img_mag.mainTexture = www.texture;
            is_loading_img = false;
            ClearWWW();
        }
    }

    void ClearWWW()
    {
        // Disposing drops a download still in flight, so only the newest request can set the
        // texture.
        if(www!=null)
        {
            www.Dispose();
            www = null;
        }
    }

    void Awake()
    {
        for (int i = 0; i < ModManager.inst.mods.Count; i++)
        {
            if (ModManager.inst.mods[i].activated)
            {
                currently_active = i;
                break;
            }
        }

        if(ModManager.inst.mods.Count > 12)
        {
            max_bias = ModManager.inst.mods.Count - 12;
        }

        if(max_bias == 0)
        {
            scrollsystem.SetActive(false);

        }
        else
        {
            scrollsystem.SetActive(true);
            scrollScript.SetK(0);
        }

        Repaint();
    }

    void Repaint()
    {
        bias = Mathf.RoundToInt(max_bias * scrollScript.k_now);

        for (int i = 0; i < 12; i++)
        {
            // Buttons past the end of the list are hidden when there are fewer than 12 mods.
            if (i + bias >= ModManager.inst.mods.Count) { mods[i].SetActive(false); continue; }

            mods[i].SetActive(true);
            mods[i].transform.GetChild(0).GetComponent<TextMesh>().text = ModManager.inst.mods[i + bias].shortname;

            if(i + bias == currently_active || ModManager.inst.mods[i + bias].activated)
            {
                mods[i].GetComponent<SimpleButtonScript>().SetMode(true);
                mods[i].GetComponent<SimpleButtonScript>().active = false;
            }
            else
            {
                mods[i].GetComponent<SimpleButtonScript>().Active(true);
            }
        }

        if (currently_active != -1)
        {
            descriptionHandler.SetText(ModManager.inst.mods[currently_active].desc);
            title.text = string.Format("{0}\n{1}", ModManager.inst.mods[currently_active].name, ModManager.inst.mods[currently_active].activated ? LanguageManager.inst.gui_text[1456] : (ModManager.inst.mods[currently_active].type == ModType.Combined ? LanguageManager.inst.gui_text[1923] : LanguageManager.inst.gui_text[1922]));

            // Every Repaint, including one from scrolling, restarts the image download for the
            // selected mod.
            if (ModManager.inst.mods[currently_active].have_image)
            {
                TexLoad(ModManager.inst.mods[currently_active].textureurl);
            }
            else
            {
                ClearWWW();
                is_loading_img = false;
                img_mag.mainTexture = null;
            }

            enableButton.SetActive(!ModManager.inst.mods[currently_active].activated);
            disableButton.SetActive(ModManager.inst.mods[currently_active].activated);
        }
        else
        {
            enableButton.SetActive(false);
            disableButton.SetActive(false);
        }
    }

    void IButtonPressReceiver.OnButtonDown(int num)
    {
        // 100 is the enable button and 200 the disable button; any other number is a button slot,
        // turned into a mod index by adding bias, so slot 3 with bias 2 selects mod 5.
        if(num == 100)
        {
            if(currently_active!=-1 && !ModManager.inst.mods[currently_active].activated)
            {
                for (int i = 0; i < ModManager.inst.mods.Count; i++)
                {
                    ModManager.inst.mods[i].activated = false;
                }
                ModManager.inst.mods[currently_active].activated = true;
                PlayerPrefs.SetString("mod", ModManager.inst.mods[currently_active].id_T.ToString());
                MessageManager.inst.Message(7);
                Repaint();
                return;
            }
        }
        else if (num == 200)
        {
            if (currently_active != -1 && ModManager.inst.mods[currently_active].activated)
            {
                PlayerPrefs.DeleteKey("mod");
                ModManager.inst.mods[currently_active].activated = false;
                MessageManager.inst.Message(7);
                Repaint();
                return;
            }
        }
        else if (currently_active != bias + num)
        {
            currently_active = bias + num;

            Repaint();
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

    void IScrollReceiver.Repaint()
    {
        Repaint();
    }
}
