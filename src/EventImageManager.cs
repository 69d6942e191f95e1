using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Holds one event sprite at a time, loaded from built-in resources or from a mod folder, and frees
/// the previous one when a different image is needed.
/// </summary>
public class EventImageManager : MonoBehaviour, IInit
{
    void IInit.Init()
    {
        DontDestroyOnLoad(gameObject);
        // One sprite number per line; line i serves image index i. int.Parse throws on any
        // non-numeric line, including an empty trailing line.
        TextAsset ta = Resources.Load<TextAsset>(@"event_sp\sprites_by_events");
        string[] arr = ta.text.Split('\n');
        images_by_events = new int[arr.Length];
        for(int i=0;i<arr.Length;i++)
        {
            images_by_events[i] = int.Parse(arr[i]);
        }
        Resources.UnloadAsset(ta);
        g1 = GlobalScript.inst.gameState;
        inst = this;
    }

    int[] images_by_events;
    public static EventImageManager inst;
    /// <summary>
    /// -10 matches no event number or photo value, so the first request always loads.
    /// </summary>
    int now_image = -10;
    bool has_mod = false;
    GameState g1;
    Sprite sprite;

    public void Free()
    {
        
        // Mod sprites are built at runtime rather than loaded from Resources, so they are only
        // dropped.
        if (!has_mod)
        {
            if (sprite != null)
            {
                Resources.UnloadAsset(sprite.texture);
                Resources.UnloadAsset(sprite);
                sprite = null;
            }
        }
        else
        {
            sprite = null;
        }
        
    }

    public Sprite GetImage(int event_number, bool from_mod)
    {
        // The state of the game being played: a new game or a loaded save replaces the one of the start.
        g1 = GlobalScript.inst.gameState;
        if (sprite != null)
        {
            // Reuses the cached sprite for the same event, or for an event whose photo is the
            // image already shown.
            if((event_number==now_image)||((now_image >= 0)&&(g1.events[event_number].photo==now_image)))
                return sprite;
            else
            {
                Resources.UnloadAsset(sprite.texture);
                Resources.UnloadAsset(sprite);
                sprite = null;
            }
        }
        // A photo of 0 or more lets several events share one image. Otherwise the event number
        // selects it.
        if (g1.events[event_number].photo >= 0)
            now_image = g1.events[event_number].photo;
        else
            now_image = event_number;
        has_mod = from_mod;
        if (!has_mod)
        {
            sprite = Resources.Load<Sprite>(string.Format(@"event_sp\{0}", images_by_events[now_image]));
        }
        else
        {
            // Mod images go by event number, not by the shared photo: <mod
            // folder>/images/<event>.png.
            string path = string.Format("{0}{2}images{2}{1}.png", LuaModManager.folder_here, event_number, Path.DirectorySeparatorChar);
            if (File.Exists(path))
            {
                // Takes a fixed 128×128 rect from the loaded texture.
                sprite = Sprite.Create(LoadTexture(path), new Rect(0, 0, 128, 128), new Vector2(0.5f, 0.5f));
            }
            else
            {
                MessageManager.inst.Message(string.Format(LanguageManager.inst.gui_text[1622],event_number));
            }
        }
        return sprite;
    }

    Texture2D LoadTexture(string FilePath)
    {
        if (File.Exists(FilePath))
        {
            var FileData = File.ReadAllBytes(FilePath);
            var tex2D = new Texture2D(2, 2);
            if (tex2D.LoadImage(FileData))
                return tex2D;                 
        }
        return null;                     
    }

}
