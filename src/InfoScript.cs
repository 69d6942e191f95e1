/*
 * Drives the game's info bar, the map's view mode and map navigation, all reading values from the
 * shared `GlobalScript.inst.gameState`. Each `InfoScript` element formats one game value into its
 * label and, on hover, asks `InfoController` to show a localized description in one of two panels.
 * `MapButtonScript` cycles the static `MapControllerScript.mode` and shows a popup listing the
 * modes. `MapControllerScript` recolors region sprites and material parameters for that mode,
 * tracks hovered and selected regions reported by `RegionScript`, and handles zoom, arrow-key
 * panning and mouse dragging started by `MapDragScript`.
 */
using System;
using UnityEngine;

/// <summary>
/// Owns the two description panels and remembers which element's description is open, so a late
/// exit event from another element cannot close it.
/// </summary>
public class InfoController : MonoBehaviour
{
    /// <summary>
    /// Number of the element whose description is open; -1 means none.
    /// </summary>
    private int now_showed = -1;
    public InfoScript[] infos = new InfoScript[12];
    public GameObject desc;
    public GameObject descBig;
    public TextMesh desc_text;
    public TextMesh descBig_text;
    /// <summary>
    /// Picks the panel and text by element number; `num` -1 is ignored. Stat values are stored in
    /// tenths and shown divided by 10, e.g. a stored 25 shows "(+2.5)" and -15 shows "(-1.5)". The
    /// negative branch adds no "+" because the formatted number already carries its sign.
    /// </summary>
    public void ShowDesc(int num, int language_num)
    {
        if (num == -1)
            return;
        // Recorded before the branching, so even numbers that fall through to plain text can later
        // be closed by `HideDesc`.
        now_showed = num;
        if(num < 6)
        {
            desc.SetActive(true);
            // Elements 0 to 5 read consecutive slots starting at `somethings[218]`; the sign of
            // the value selects the color tag.
            if(GlobalScript.inst.gameState.somethings[218+num] > 0)
            {
                        desc_text.text = String.Format("{0} <color=#99FF73>(+{1})</color>", LanguageManager.inst.gui_text[language_num],(GlobalScript.inst.gameState.somethings[218+num]/10f));
            }
            else if(GlobalScript.inst.gameState.somethings[218+num] < 0)
            {
                        desc_text.text = String.Format("{0} <color=#FF001D>({1})</color>", LanguageManager.inst.gui_text[language_num],(GlobalScript.inst.gameState.somethings[218+num]/10f));
            }
            else
            {
                desc_text.text = String.Format("{0} ({1})", LanguageManager.inst.gui_text[language_num],(GlobalScript.inst.gameState.somethings[218+num]/10f));
            }
        }
        else if(num == 6 || num == 7)
        {
            desc.SetActive(true);
            // Elements 6 and 7 map onto slots 283 and 284.
            int a = 283 + num - 6;
            if(GlobalScript.inst.gameState.somethings[a] > 0)
            {
                        desc_text.text = String.Format("{0} <color=#99FF73>(+{1})</color>", LanguageManager.inst.gui_text[language_num],(GlobalScript.inst.gameState.somethings[a]/10f));
            }
            else if(GlobalScript.inst.gameState.somethings[a] < 0)
            {
                        desc_text.text = String.Format("{0} <color=#FF001D>({1})</color>", LanguageManager.inst.gui_text[language_num],(GlobalScript.inst.gameState.somethings[a]/10f));
            }
            else
            {
                desc_text.text = String.Format("{0} ({1})", LanguageManager.inst.gui_text[language_num],(GlobalScript.inst.gameState.somethings[a]/10f));
            }
        }
        else if(num == 12)
        {
            descBig.SetActive(true);
            descBig_text.text = null;
            if(GlobalScript.inst.gameState.somethings[280] > 0)
            {
                        descBig_text.text = String.Format("{0} <color=#006814>(+{1})</color>", LanguageManager.inst.gui_text[language_num],(GlobalScript.inst.gameState.somethings[280]/10f));
            }
            else if(GlobalScript.inst.gameState.somethings[280] < 0)
            {
                        descBig_text.text = String.Format("{0} <color=#FF001D>({1})</color>", LanguageManager.inst.gui_text[language_num],(GlobalScript.inst.gameState.somethings[280]/10f));
            }
            else
            {
                descBig_text.text = String.Format("{0} ({1})", LanguageManager.inst.gui_text[language_num],(GlobalScript.inst.gameState.somethings[280]/10f));
            }
            // Format string `gui_text[2145]` receives a newline as {0}, the one-line summary built
            // above as {1}, and seven budget entries from `balanceinfoes[0]` as {2} to {8}.
            descBig_text.text = String.Format(LanguageManager.inst.gui_text[2145],
                '\n',
                descBig_text.text,
                GameUtils.GetColorBudget(GlobalScript.inst.gameState.balanceinfoes[0].economy),
                GameUtils.GetColorBudget(GlobalScript.inst.gameState.balanceinfoes[0].laws),
                GameUtils.GetColorBudget(GlobalScript.inst.gameState.balanceinfoes[0].modief),
                GameUtils.GetColorBudget(GlobalScript.inst.gameState.balanceinfoes[0].science),
                GameUtils.GetColorBudget(GlobalScript.inst.gameState.balanceinfoes[0].regions),
                GameUtils.GetColorBudget(GlobalScript.inst.gameState.balanceinfoes[0].foreign),
                GameUtils.GetColorBudget(GlobalScript.inst.gameState.balanceinfoes[0].ministries)
            );
        }
        else if(num < 20)
        {
            desc.SetActive(true);
            desc_text.text = LanguageManager.inst.gui_text[language_num];
        }
        else
        {
            //Here is desc from system_text
            if(language_num == 24)
            {
                desc_text.text = LanguageManager.inst.system_text[497];
            }
            else
            {
                desc_text.text = LanguageManager.inst.system_text[language_num];
            }
            desc.SetActive(true);
        }
        
    }
    /// <summary>
    /// Closes the panels only when `num` matches the open element, so leaving one element after
    /// another has already opened its description leaves that description visible.
    /// </summary>
    public void HideDesc(int num)
    {
        if (num == -1)
            return;
        if(num == now_showed)
        {
            now_showed = -1;
            desc.SetActive(false);
            // Unity's object-to-bool check skips the large panel when it is unassigned.
            if(descBig)
            descBig.SetActive(false);
        }
    }
    void Awake()
    {
        RepaintValues();
    }
    /// <summary>
    /// Refreshes every label in `infos`. Unity's `== false` comparison is true for unassigned or
    /// destroyed entries, so those slots are skipped instead of throwing.
    /// </summary>
    public void RepaintValues()
    {
        foreach(var a in infos)
        {
            if(a == false)
            continue;
            a.Repaint();
        }
    }
}
/// <summary>
/// One hoverable info-bar element; `num` selects both the value shown in `Repaint` and the
/// description branch in `InfoController.ShowDesc`.
/// </summary>
public class InfoScript : MonoBehaviour
{
    public InfoController controller;
    public TextMesh text;
    public int language_num;
    public int num;
    void OnMouseEnter()
    {
        controller.ShowDesc(num, language_num);
    }
    void OnMouseExit()
    {
        controller.HideDesc(num);
    }
    /// <summary>
    /// Formats the value for `num`; numbers with no case leave the text unchanged. The player's
    /// party is the entry of `parties` indexed by `game_state.party`.
    /// </summary>
    public void Repaint()
    {
        GameState game_state = GlobalScript.inst.gameState;
        
        switch(num)
        {
            case 0:
                text.text = (game_state.parties[(int)game_state.party].data[0]/10f).ToString();
                break;
            case 1:
                // Large amounts are shortened: above 10000 the value is divided by 10000 and shown
                // to one decimal with a suffix, e.g. 25000 shows "2.5" plus the suffix; otherwise
                // it is shown in tenths, e.g. 500 shows "50".
                text.text = (game_state.parties[(int)game_state.party].admin > 10000 ? 
                (game_state.parties[(int)game_state.party].admin/10000f).ToString("0.0")+"М." :
                (game_state.parties[(int)game_state.party].admin/10f).ToString());
                // A color tag is added when the stored value is below -50, i.e. below -5 as
                // displayed.
                if(game_state.parties[(int)game_state.party].admin < -50)
                text.text = String.Format("<color=#ff0000ff>{0}</color>", text.text);
                break;
            case 2:
                text.text = (game_state.parties[(int)game_state.party].money > 10000 ? 
                (game_state.parties[(int)game_state.party].money/10000f).ToString("0.0")+"М." :
                (game_state.parties[(int)game_state.party].money/10f).ToString());
                if(game_state.parties[(int)game_state.party].money < -50)
                text.text = String.Format("<color=#ff0000ff>{0}</color>", text.text);
                break;
            case 3:
                text.text = game_state.our_popularity[0].ToString();
                break;
            case 4:
                text.text = game_state.our_popularity[1].ToString();
                break;
            case 5:
                text.text = game_state.our_popularity[2].ToString();
                break;
            case 6:
                // Integer division by 10 here, so a stored 57 shows "5".
                text.text = (game_state.countries[0].data[1]/10).ToString();
		break;
            case 7:
                text.text = (game_state.countries[1].data[1]/10).ToString();
		break;
            case 8:
                text.text = game_state.agression[0].ToString();
		break;
            case 9:
                text.text = game_state.agression[1].ToString();
		break;
            case 10:
                text.text = game_state.agression[2].ToString();
		break;
            case 11:
                // Format string `gui_text[67]` receives a newline, the next election date, seven
                // deputy counts and their total as the last argument.
                text.text = String.Format(LanguageManager.inst.gui_text[67],
                '\n',
                game_state.next_elections.ToShortDateString(),
                game_state.deputies[0],
                game_state.deputies[1],
                game_state.deputies[2],
                game_state.deputies[3],
                game_state.deputies[4],
                game_state.deputies[5],
                game_state.deputies[6],
                game_state.deputies[0] + game_state.deputies[1] + game_state.deputies[2] + game_state.deputies[3]+ game_state.deputies[4]+ game_state.deputies[5]+ game_state.deputies[6] );
                break;
            case 12:
                // The budget uses a threshold of 1000 rather than 10000 and no tenths scaling,
                // e.g. 2500 shows "2.5" plus the suffix and 800 shows "800".
                text.text = (game_state.budget > 1000 ? 
                (game_state.budget/1000f).ToString("0.0")+"М." :
                (game_state.budget).ToString());
                break;
            case 13:
                text.text = (game_state.somethings[287]/10f).ToString();
                break;
            case 14:
                text.text = (game_state.somethings[588]/10f).ToString();
                break;
            case 15:
                text.text = (game_state.somethings[588]/10f).ToString();
                break;
            case 16:
                // Same formatting as cases 1 and 2, but without the color tag for low values.
                text.text = (game_state.parties[(int)game_state.party].admin > 10000 ? 
                (game_state.parties[(int)game_state.party].admin/10000f).ToString("0.0")+"М." :
                (game_state.parties[(int)game_state.party].admin/10f).ToString());
                break;
            case 17:
                text.text = (game_state.parties[(int)game_state.party].money > 10000 ? 
                (game_state.parties[(int)game_state.party].money/10000f).ToString("0.0")+"М." :
                (game_state.parties[(int)game_state.party].money/10f).ToString());
                break;
            case 18:
                text.text = (game_state.parties[(int)game_state.party].data[0]/10f).ToString();
                break;
        }
        
        
        
    }
}
/// <summary>
/// Toggles each of the two objects on click. Each object is flipped on its own, so two objects that
/// start in the same state stay in the same state.
/// </summary>
public class SideButtonScript : MonoBehaviour
{
    public GameObject to_show;
    public GameObject to_hide;
    void OnMouseDown()
    {
        to_show.SetActive(!to_show.activeSelf);
        to_hide.SetActive(!to_hide.activeSelf);
    }
}
public class MapButtonScript : MonoBehaviour
{
    public MapControllerScript controller;
    /// <summary>
    /// The mode is switched before `ShowDesc`, so `InfoController` records the new mode's number
    /// and the later `HideDesc` on exit matches it.
    /// </summary>
    void OnMouseDown() {
        controller.SwitchMapMode();
        controller.ShowDesc();
        RepaintPopUp();
    }
    /// <summary>
    /// Lists all five modes in the popup and wraps the current one in a green tag. The first four
    /// labels sit at `system_text[20..23]`; the fifth mode is added separately because its label is
    /// at index 497.
    /// </summary>
    private void RepaintPopUp()
    {
        System.Text.StringBuilder res = new System.Text.StringBuilder();
        for(int i = 0; i < 4; i++)
        {
            res.Append(String.Format("{0}{1}{2}\n",
            (int)MapControllerScript.mode == i ? "<color=green>" :"",
            LanguageManager.inst.system_text[20 + i],
            (int)MapControllerScript.mode == i ? "</color>" :"" ) );
        }
        res.Append(String.Format("{0}{1}{2}\n",
            MapControllerScript.mode == MapControllerScript.MapMode.RegionParty ? "<color=green>" :"",
            LanguageManager.inst.system_text[497],
            MapControllerScript.mode == MapControllerScript.MapMode.RegionParty ? "</color>" :"" ) );
        PopUpWindowManager.inst.Show(res.ToString());
    }
    void OnMouseEnter()
    {
        controller.ShowDesc();
        RepaintPopUp();
    }

    void OnMouseExit()
    {
        controller.HideDesc();
        PopUpWindowManager.inst.Hide();
    }
}
public class MapControllerScript : MonoBehaviour
{
    /// <summary>
    /// The integer values are used arithmetically: `ShowDesc` offsets them to 40+ and 20+,
    /// `SwitchMapMode` wraps them after 4, and the popup compares them with its loop index.
    /// </summary>
    public enum MapMode {
        Physic = 0,
        Administrative = 1,
        Support = 2,
        Agr = 3,
        RegionParty = 4,
    }
    public GameObject eventcontroller;
    public RegionWindowController regionWindowController;
    /// <summary>
    /// Pushed to the map material in `Awake` as the "party_colors" array.
    /// </summary>
    public UnityEngine.Color[] party_colors = new UnityEngine.Color[7];
    /// <summary>
    /// Region sprites indexed by region number; index 5 in `entered_region` or `selected_region`
    /// refers to the `special` sprite instead.
    /// </summary>
    public UnityEngine.SpriteRenderer[] regions = new UnityEngine.SpriteRenderer[5];
    int entered_region = -1;
    int selected_region = -1;
    /// <summary>
    /// Static, so it is shared by all controller instances and read directly by `MapButtonScript`.
    /// </summary>
    public static MapMode mode = MapMode.Administrative;
    public InfoController controller;
    /// <summary>
    /// Half-height and half-width of the camera view in world units, set in `Awake`.
    /// </summary>
    float border_y;
    float border_x;
    public TimeManager manager;
    public Material map_material;
    public SpriteRenderer special;
    public SpriteRenderer obj;
    float scale = 0.6f;
    /// <summary>
    /// Half-size of the map at scale 1, used to keep the map covering the view.
    /// </summary>
    float map_border_x = 15;
    float map_border_y = 10;
    /// <summary>
    /// `start_drag` is the map position before the current drag plus any accumulated arrow-key
    /// motion; `drag_bias` is the mouse offset of the current drag; `control` is this frame's key
    /// motion.
    /// </summary>
    Vector2 start_drag = Vector2.zero;
    Vector2 drag_bias = Vector2.zero;
    Vector2 control = Vector2.zero;
    Vector2 mouse_start = Vector2.zero;
    bool is_drag = false;
    int button_num = -1;
    /// <summary>
    /// Encodes each mode into sprite colors and material parameters. The green channel carries
    /// `demp`, derived from zoom: scale 0.8 gives 1, scale 0.6 gives about 1.29.
    /// </summary>
    public void RepaintMap()
    {
        float demp = 1f - (scale - 0.8f)/0.7f;
        if(mode == MapMode.Physic)
        {
            foreach(var a in regions)
            {
                a.color = Color.clear;
            }
            special.color = Color.clear;
            map_material.SetInt("display_party", 0);
            
        }
        else if(mode == MapMode.Administrative)
        {
            foreach(var a in regions)
            {
                a.color = new Color(1f, demp, 0f, 1f);
            }
            map_material.SetColor("color1", Color.blue);
            special.color = new Color(1f, demp, 0f, 1f);
            map_material.SetInt("display_party", 0);
        }
        else if(mode == MapMode.Support)
        {
            for(int i = 0; i < regions.Length; i++)
            {
                // Player's party support averaged over the region's three classes and weighted by
                // class population, each support divided by 1000. For example, supports 500, 300
                // and 100 with populations 1, 1 and 2 give (0.5 + 0.3 + 0.2) / 4 = 0.25 in the red
                // channel.
                float reg_col = (
                    GlobalScript.inst.gameState.regions[i].class_support[0].support_read[(int)GlobalScript.inst.gameState.party] / 1000f*
                    GlobalScript.inst.gameState.regions[i].class_population[0] + 

                    GlobalScript.inst.gameState.regions[i].class_support[1].support_read[(int)GlobalScript.inst.gameState.party] / 1000f*
                    GlobalScript.inst.gameState.regions[i].class_population[1] + 
                    
                    GlobalScript.inst.gameState.regions[i].class_support[2].support_read[(int)GlobalScript.inst.gameState.party] / 1000f*
                    GlobalScript.inst.gameState.regions[i].class_population[2])/
                    ((float)GlobalScript.inst.gameState.regions[i].class_population[0] + 
                    (float)GlobalScript.inst.gameState.regions[i].class_population[1] + 
                    GlobalScript.inst.gameState.regions[i].class_population[2]);

                regions[i].color = new Color(reg_col, demp, 0f, 1f);
            }
            special.color = new Color(0f, demp, 0f, 1f);
            map_material.SetColor("color0", Color.blue);
            map_material.SetColor("color1", Color.red);
            map_material.SetInt("display_party", 0);
        }
        else if(mode == MapMode.Agr)
        {
            for(int i = 0; i < regions.Length; i++)
            {
                // Same population-weighted average, taken over `class_data[3]` to `class_data[5]`.
                float reg_agression = (
                    GlobalScript.inst.gameState.regions[i].class_data[3] / 1000f*
                    GlobalScript.inst.gameState.regions[i].class_population[0] + 

                    GlobalScript.inst.gameState.regions[i].class_data[4] / 1000f*
                    GlobalScript.inst.gameState.regions[i].class_population[1] + 
                    
                    GlobalScript.inst.gameState.regions[i].class_data[5] / 1000f*
                    GlobalScript.inst.gameState.regions[i].class_population[2])/
                    ((float)GlobalScript.inst.gameState.regions[i].class_population[0] + 
                    (float)GlobalScript.inst.gameState.regions[i].class_population[1] + 
                    GlobalScript.inst.gameState.regions[i].class_population[2]);

                regions[i].color = new Color(reg_agression, demp, 0f, 1f);
                
            }
            special.color = new Color(0f, demp, 0f, 1f);
            map_material.SetColor("color0", Color.blue);
            map_material.SetColor("color1", Color.red);
            map_material.SetInt("display_party", 0);
        }
        else if(mode == MapMode.RegionParty)
        {
            for(int i = 0; i < regions.Length; i++)
            {
                // The region's `data[0]` is divided by 7 into the red channel, e.g. 3 gives about
                // 0.43; this mode also sets "display_party" to 1.
                regions[i].color = new Color((float)GlobalScript.inst.gameState.regions[i].data[0] / 7f, demp, 0f, 1f);
                
            }
            
            // The special area's red channel is 2/7 (with blue 0.02) or 1/7 depending on `dmz[2]`;
            // any other value uses 6/7.
            if(GlobalScript.inst.gameState.dmz[2] == 2)
            {
                special.color = new Color((float)GlobalScript.inst.gameState.dmz[2] / 7f, demp, 0.02f, 1f);
            }
            else if(GlobalScript.inst.gameState.dmz[2] == 1)
            {
                special.color = new Color((float)GlobalScript.inst.gameState.dmz[2] / 7f, demp, 0f, 1f);
            }
            else
            {
                special.color = new Color(6f / 7f, demp, 0f, 1f);
            }
            map_material.SetInt("display_party", 1);
            map_material.SetColor("color0", Color.black);
            map_material.SetColor("color1", Color.black);
        }
        // Highlights are applied after the mode coloring so they override it: red 0, blue 1. The
        // selection is painted after the hover.
        if(entered_region != -1 && entered_region != 5)
        {
            regions[entered_region].color = new Color(0f, demp, 1, 1f);
        }
        else if(entered_region == 5)
        {
             special.color = new Color(0f, demp, 1, 1f);
        }
        if(selected_region != -1 && selected_region != 5)
        {
            regions[selected_region].color = new Color(0f, demp, 1f, 1f);
        }
        else if(selected_region == 5)
        {
             special.color = new Color(0f, demp, 1f, 1f);
        }
    }
    /// <summary>
    /// Element numbers 40 to 44 keep map descriptions clear of the info bar's 0 to 19; the text
    /// indices 20 to 24 lead to `InfoController`'s `system_text` branch.
    /// </summary>
    public void ShowDesc()
    {
        controller.ShowDesc(40 + (int)mode, 20 + (int)mode);
    }
    public void HideDesc()
    {
        controller.HideDesc(40 + (int)mode);
    }
    /// <summary>
    /// Cycles through the five modes, wrapping from 4 back to 0.
    /// </summary>
    public void SwitchMapMode()
    {
        int demp = (int)mode + 1;
        if(demp >= 5)
            demp = 0;
        mode = (MapMode)demp;
        RepaintMap();
    }
    public void RegionEnter(int num)
    {
        entered_region = num;
        RepaintMap();
    }
    /// <summary>
    /// Clears the hover only when the exit belongs to the recorded region, so an exit that arrives
    /// after the next region's enter does not erase its highlight.
    /// </summary>
    public void RegionExit(int num)
    {
        if(entered_region == num)
        {
            entered_region = -1;
            RepaintMap();
        }
    }
    /// <summary>
    /// Passing -1 clears the selection and skips the `manager.ButtonDown(0)` call.
    /// </summary>
    public void RegionSelect(int num)
    {
        if(num != -1)
            manager.ButtonDown(0);
        selected_region = num;
        regionWindowController.SwitchRegion(num);
        RepaintMap();

    }
    /// <summary>
    /// A click on the map object itself, outside any region collider, clears the selection.
    /// </summary>
    void OnMouseDown()
    {
        RegionSelect(-1);
    }
    /// <summary>
    /// Setup order matters: the view borders must be known before `scale` is clamped, and the
    /// custom map sprite must be in place before the first repaint.
    /// </summary>
    void Awake()
    {
        map_material.SetColorArray("party_colors", party_colors);
        border_y = Camera.main.orthographicSize;
        border_x = Camera.main.orthographicSize * Camera.main.aspect;
        // Zoom bounds are max(0.6, border_x/15) and max(0.8, border_x/15). Since the map's
        // half-width is 15 × scale, this keeps the map at least as wide as the view. With border_x
        // 8.89 the range is [0.6, 0.8].
        scale = Utils.Clamp(
            scale + Input.GetAxis("Mouse ScrollWheel")*Time.deltaTime*10f, 
            Mathf.Max(0.6f, border_x/map_border_x), Mathf.Max(0.8f, border_x/map_border_x) );
        // A "map.png" in `LuaModManager.folder_here` replaces the map sprite, cut with a fixed
        // 4096 by 2048 rectangle and centered pivot.
        string pathToImage = String.Format("{0}{1}{2}.png", LuaModManager.folder_here ,System.IO.Path.DirectorySeparatorChar, "map");
        if(System.IO.File.Exists(pathToImage))
        {
            obj.sprite = Sprite.Create(LoadTexture(pathToImage), new Rect(0.0f, 0.0f, 4096, 2048f), new Vector2(0.5f, 0.5f));
        }
        RepaintMap();
    }
    Texture2D LoadTexture(string FilePath) {

        // Load a PNG or JPG file from disk to a Texture2D
        // Returns null if load fails

        if (System.IO.File.Exists(FilePath))
        {
            byte[] FileData;
            Texture2D Tex2D;

            FileData = System.IO.File.ReadAllBytes(FilePath);

            Tex2D = new Texture2D(2, 2);           // Create new "empty" texture
            if (Tex2D.LoadImage(FileData))           // Load the imagedata into the texture (size is set automatically)
            {
                return Tex2D;                 // If data = readable -> return texture
            }
        }
        return null;                     // Return null if load failed
    }

    /// <summary>
    /// A drag already in progress is not restarted. The starting mouse point and map position are
    /// recorded so later offsets are measured from them.
    /// </summary>
    public void StartDrag(int num)
    {
        if(!is_drag)
        {
            mouse_start = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            start_drag = transform.position;
            drag_bias = Vector2.zero;
            button_num = num;
            is_drag = true;
        }
    }
    /// <summary>
    /// The offset from the drag start replaces, rather than adds to, the previous offset.
    /// </summary>
    public void OnDrag(Vector2 drag)
    {
        drag_bias = drag;
        Repaint();
    }
    /// <summary>
    /// Folds this frame's key motion into `start_drag`, then clamps so the map edges never come
    /// inside the view. For example, with border_x 8.89 and scale 0.6 the map half-width is 9, so x
    /// is kept within [-0.11, 0.11]. The first clamp keeps `start_drag` in range given the current
    /// drag offset; the four checks then clamp the summed position. The fixed z of 10 places the
    /// map in front of the camera.
    /// </summary>
    private Vector3 GetFinalPosition()
    {
        // Reset on every call, so the half-sizes used here are always 15 and 10.
        map_border_x = 15;
        map_border_y = 10;
        start_drag += control;
        start_drag = new Vector2(
            Mathf.Clamp(start_drag.x, border_x - map_border_x*transform.localScale.x - drag_bias.x , map_border_x*transform.localScale.x - border_x - drag_bias.x), 
            Mathf.Clamp(start_drag.y,border_y - map_border_y*transform.localScale.y - drag_bias.y, map_border_y*transform.localScale.y - border_y - drag_bias.y));
        Vector2 final_drag = start_drag + drag_bias;
        if(final_drag.x + map_border_x * transform.localScale.x < border_x) 
        {
            final_drag.x = border_x - map_border_x * transform.localScale.x;
        }
        if(final_drag.x - map_border_x * transform.localScale.x > -border_x)
        {
            final_drag.x =  map_border_x * transform.localScale.x - border_x;
        }
        if(final_drag.y + map_border_y * transform.localScale.y < border_y) 
        {
            final_drag.y = border_y - map_border_y * transform.localScale.y;
        }
        if(final_drag.y - map_border_y * transform.localScale.y > -border_y)
        {
            final_drag.y =  map_border_y * transform.localScale.y - border_y;
        }
        return new Vector3(final_drag.x, final_drag.y, 10);
    }
    /// <summary>
    /// Scale must be applied first, because `GetFinalPosition` reads `transform.localScale` for its
    /// bounds.
    /// </summary>
    private void Repaint()
    {
        
        transform.localScale = new Vector3(scale, scale, 1);
        transform.position = GetFinalPosition();
    }
    void Update()
    {
        // Zooming is ignored while `eventcontroller` is active. A zoom change also repaints the
        // map, because `demp` depends on scale.
        if(Input.GetAxis("Mouse ScrollWheel") != 0 && eventcontroller.activeInHierarchy == false)
        {
            scale = Utils.Clamp(
                scale + Input.GetAxis("Mouse ScrollWheel")*Time.deltaTime*10f, 
                Mathf.Max(0.6f, border_x/map_border_x), Mathf.Max(0.8f, border_x/map_border_x) );
            RepaintMap();
        }
        control = Vector2.zero;
        if(Input.GetKey(KeyCode.RightArrow))
        {
            control += Vector2.right;
        }
        if(Input.GetKey(KeyCode.LeftArrow))
        {
            control += Vector2.left;
        }
        if(Input.GetKey(KeyCode.UpArrow))
        {
            control += Vector2.up;
        }
        if(Input.GetKey(KeyCode.DownArrow))
        {
            control += Vector2.down;
        }
        // Scaled by frame time and negated, so pressing Right moves the map left, at 10 units per
        // second before scaling.
        control *= Time.deltaTime * 10f;
        control *= -1;
        // Runs every frame, even with no input, so key panning is applied and zoom stays inside
        // the bounds.
        Repaint();
        if(is_drag)
        {
            // The drag ends only when the same button that started it is released.
            if(Input.GetMouseButtonUp(button_num))
            {
                is_drag = false;
            }
            else
            {
                // The mouse position is converted to world units and measured against the drag
                // start.
                OnDrag(Camera.main.ScreenToWorldPoint(Input.mousePosition) - (Vector3)mouse_start);
            }
        }
    }
}

public class MapDragScript : MonoBehaviour
{
    public MapControllerScript controller;
    /// <summary>
    /// Right button (1) or middle button (2) pressed over this object starts a map drag; the button
    /// index is passed on so releasing that button ends the drag.
    /// </summary>
    void OnMouseOver() {
        if(Input.GetMouseButtonDown(1))
        {
            controller.StartDrag(1);
        }
        else if(Input.GetMouseButtonDown(2))
        {
            controller.StartDrag(2);
        }
    }
}
/// <summary>
/// Forwards hover and click events for one region to the controller; `num` indexes `regions`, and 5
/// refers to the special sprite.
/// </summary>
public class RegionScript : MonoBehaviour
{
    public int num;
    public MapControllerScript controller;
    void OnMouseEnter()
    {
        controller.RegionEnter(num);
    }
    void OnMouseExit()
    {
        controller.RegionExit(num);
    }
    void OnMouseDown()
    {
        controller.RegionSelect(num);
    }
}
