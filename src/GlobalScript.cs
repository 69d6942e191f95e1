using UnityEngine;

public class GlobalScript : MonoBehaviour, IInit {
    public const int version = 225;

    public static GlobalScript inst;
    public bool is_Steam;
    public GameState gameState;
	public GameRules gameRules;
	public Answer ans;
    public bool need_to_auto_start_after_pause;
    public bool temp_need_to_auto_start_after_pause;
    /// <summary>
    /// Sets inst, which AchManager and EventImageManager read during their Init, so this Init must
    /// run before theirs.
    /// </summary>
    void IInit.Init()
    {
        ans = new Answer();
        DontDestroyOnLoad(gameObject);
        inst = this;
        Application.targetFrameRate = 60;
        
        need_to_auto_start_after_pause = false;
        temp_need_to_auto_start_after_pause = false;
        // On first run it stores autostart = 0 and returns with both flags false.
        if (!PlayerPrefs.HasKey("autostart"))
        {
            PlayerPrefs.SetInt("autostart", 0);
            return;
        }
        // Only a stored 1 turns autostart on; both flags start equal.
        need_to_auto_start_after_pause = (temp_need_to_auto_start_after_pause = (PlayerPrefs.GetInt("autostart")==1));
    }
}
