using Steamworks;
using UnityEngine;

/// <summary>
/// Starts the Steam API and keeps it pumped: call results and callbacks only arrive through
/// SteamAPI.RunCallbacks, which Update calls every frame. Init runs after GlobalScript's.
/// </summary>
public class SteamManager : MonoBehaviour, IInit
{
    public static bool Initialized;

    void IInit.Init()
    {
        DontDestroyOnLoad(gameObject);
        Initialized = SteamAPI.Init();
        GlobalScript.inst.is_Steam = Initialized;
    }

    void Update()
    {
        if (Initialized)
            SteamAPI.RunCallbacks();
    }
}
