/*
 * Builds a list of distinct screen sizes and finds the index that matches the current screen. The
 * current and temp copies of the index and fullscreen mode start out equal.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResolutionManager : MonoBehaviour, IInit
{
    public static ResolutionManager inst;
    public List<Resolution> resolutions = new List<Resolution>();
    public int current_res;
    public int temp_res;
    public bool current_mode;
    public bool temp_mode;

    void IInit.Init()
    {
        DontDestroyOnLoad(gameObject);
        inst = this;

        current_mode = Screen.fullScreen;
        temp_mode = current_mode;

        for (int i = 0; i < Screen.resolutions.Length; i++)
        {
            // Drops an entry whose size equals the one just before it, such as the same size at
            // another refresh rate. Only adjacent duplicates are removed.
            if (i == 0 || Screen.resolutions[i - 1].width != Screen.resolutions[i].width ||
                Screen.resolutions[i - 1].height != Screen.resolutions[i].height)
            {
                resolutions.Add(Screen.resolutions[i]);
            }
        }

        for (int i = 0; i < resolutions.Count; i++)
        {
            if (Screen.width == resolutions[i].width)
            {
                if (Screen.height == resolutions[i].height)
                {
                    current_res = i;
                    temp_res = i;
                    return;
                }
            }
        }
        // Reached when no listed size matches the screen, so current_res and temp_res keep their
        // default of 0.
        Debug.LogError("Юнити ебалаи делали");
    }
}
