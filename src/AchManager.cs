using Steamworks;
using UnityEngine;

/// <summary>
/// Mirrors the platform achievement flags locally and sends unlocks to Steam. It only acts when
/// GlobalScript.inst.is_Steam is set and SteamManager is initialized.
/// </summary>
public class AchManager : MonoBehaviour, IInit
{

    /// <summary>
    /// The index maps to platform names in banks of 32: 0–31 become NEW_ACHIEVEMENT_1_n, 32–63
    /// become NEW_ACHIEVEMENT_2_(n-32), and 64 and up become NEW_ACHIEVEMENT_3_(n-64). For example,
    /// 40 becomes NEW_ACHIEVEMENT_2_8.
    /// </summary>
    public bool[] Aches = new bool[100];
    CGameID m_GameID;
    bool m_bRequestedStats;
    bool m_bStatsValid;
    bool m_bStoreStats;
    protected Callback<UserStatsReceived_t> m_UserStatsReceived;
    protected Callback<UserStatsStored_t> m_UserStatsStored;
    protected Callback<UserAchievementStored_t> m_UserAchievementStored;
    public static AchManager inst;

    void IInit.Init()
    {
		inst = this;
		// Reads GlobalScript.inst, so GlobalScript's Init must already have run.
		if (GlobalScript.inst.is_Steam) {
			if (SteamManager.Initialized) {
				//STEAMWORKS
				m_GameID = new CGameID (SteamUtils.GetAppID ());

				// Kept in fields so the callback objects live as long as this manager.
				m_UserStatsReceived = Callback<UserStatsReceived_t>.Create (OnUserStatsReceived);
				m_UserStatsStored = Callback<UserStatsStored_t>.Create (OnUserStatsStored);
				m_UserAchievementStored = Callback<UserAchievementStored_t>.Create (OnAchievementStored);

				m_bRequestedStats = false;
				m_bStatsValid = false;

				// Survives scene loads, so the callbacks and the Aches mirror persist.
				DontDestroyOnLoad (gameObject);
				//STEAMWORKS END
			}
		}
	}
	private void Update()
    {

        if (!SteamManager.Initialized)
            return;

        if (!GlobalScript.inst.is_Steam)
            return;

        // Stats are requested once. The flag stays false on failure, so the next frame asks again.
        if (!m_bRequestedStats)
        {
            // Is Steam loaded? If not we can't get stats.
            if (!SteamManager.Initialized)
            {
                m_bRequestedStats = true;
                return;
            }
            // If yes, request our stats.
            bool bSuccess = SteamUserStats.RequestCurrentStats();

            // This function should only return false if we weren't logged in, and we already checked that.
            // But handle it being false again anyway, just ask again later.
            m_bRequestedStats = bSuccess;
        }

        // Nothing is stored until OnUserStatsReceived confirms stats for this game. Earlier
        // unlocks stay queued through m_bStoreStats.
        if (!m_bStatsValid)
            return;

        //STEAMWORKS
        // Store stats in the Steam database if necessary
        if (m_bStoreStats)
        {
            // already set any achievements in UnlockAchievement

            bool bSuccess = SteamUserStats.StoreStats();
            // If this failed, we never sent anything to the server, try
            // again later.
            m_bStoreStats = !bSuccess;
        }
        //STEAMWORKS END

    }
    //STEAMWORKS
    public void UnlockAchievement(int achievement)
    {
        if (!GlobalScript.inst.is_Steam)
            return;

        // Scenario 0 or 1, or a state with can_get_achivments false, never unlocks anything.
        if ((GlobalScript.inst.gameState.scenario <= 1) || (!GlobalScript.inst.gameState.can_get_achivments))
            return;

        
        // -1 resets all stats and achievements on the platform, clears the local mirror, and then
        // queues a store.
        if (achievement == -1)
        {
            SteamUserStats.ResetAllStats(true);
            for (int i = 0; i < Aches.Length; i++)
            {
                Aches[i] = false;
            }
        }
        else
        {
            // An index must be 0..99 to fit Aches. An already set flag returns before Steam is
            // touched or a store is queued.
            if (Aches[achievement])
                return;
            Aches[achievement] = true;
            if (achievement <= 31)
                SteamUserStats.SetAchievement(string.Format("NEW_ACHIEVEMENT_1_{0}", achievement));
            else if (achievement <= 63)
                SteamUserStats.SetAchievement(string.Format("NEW_ACHIEVEMENT_2_{0}", achievement - 32));
            else
                SteamUserStats.SetAchievement(string.Format("NEW_ACHIEVEMENT_3_{0}", achievement - 64));
        }
        // The send happens in Update on a later frame, once stats are valid.
        m_bStoreStats = true;

    }

    private void OnUserStatsReceived(UserStatsReceived_t pCallback)
    {
        if (!SteamManager.Initialized)
            return;

        // Callbacks for other game IDs are ignored.
        if ((ulong)m_GameID == pCallback.m_nGameID)
        {
            if (EResult.k_EResultOK == pCallback.m_eResult)
            {
                Debug.Log("Received stats and achievements from Steam\n");

                // Set before loading. A failed lookup for one index only logs a warning, and the
                // loop carries on.
                m_bStatsValid = true;
                bool ret = false;
                // load achievements
                for (int i = 0; i < Aches.Length; ++i)
                {
                    if (i <= 31)
                        ret = SteamUserStats.GetAchievement(string.Format("NEW_ACHIEVEMENT_1_{0}", i), out Aches[i]);
                    else if (i <= 63)
                        ret = SteamUserStats.GetAchievement(string.Format("NEW_ACHIEVEMENT_2_{0}", i-32), out Aches[i]);
                    else
                        ret = SteamUserStats.GetAchievement(string.Format("NEW_ACHIEVEMENT_3_{0}", i-64), out Aches[i]);
                    if (ret)
                    {
                        Debug.Log("Ach loaded:" + i + " " + Aches[i]);
                    }
                    else
                    {
                        Debug.LogWarning("SteamUserStats.GetAchievement failed for Achievement " + i + "\nIs it registered in the Steam Partner site?");
                    }

                }
            }
            else
            {
                Debug.Log("RequestStats - failed, " + pCallback.m_eResult);
            }
        }
    }

    private void OnUserStatsStored(UserStatsStored_t pCallback)
    {
        // we may get callbacks for other games' stats arriving, ignore them
        if ((ulong)m_GameID == pCallback.m_nGameID)
        {
            if (EResult.k_EResultOK == pCallback.m_eResult)
            {
                Debug.Log("StoreStats - success");
            }
            else if (EResult.k_EResultInvalidParam == pCallback.m_eResult)
            {
                // One or more stats we set broke a constraint. They've been reverted,
                // and we should re-iterate the values now to keep in sync.
                Debug.Log("StoreStats - some failed to validate");
                // Fake up a callback here so that we re-load the values.
                UserStatsReceived_t callback = new UserStatsReceived_t();
                // Re-reads every achievement by passing the receive handler a synthetic OK result
                // for this game.
                callback.m_eResult = EResult.k_EResultOK;
                callback.m_nGameID = (ulong)m_GameID;
                OnUserStatsReceived(callback);
            }
            else
            {
                Debug.Log("StoreStats - failed, " + pCallback.m_eResult);
            }
        }
    }

    private void OnAchievementStored(UserAchievementStored_t pCallback)
    {
        // we may get callbacks for other games' stats arriving, ignore them
        if ((ulong)m_GameID == pCallback.m_nGameID)
        {
            Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' unlocked!");
        }
    }
    //STEAMWORKS END
}
