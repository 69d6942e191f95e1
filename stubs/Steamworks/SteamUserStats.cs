// Stand-in for the Steam client API (Steamworks.NET shape), not Steam: the signed-in user's
// achievements, kept in <STEAM_STANDIN>/achievements.txt (one unlocked achievement name a line).
// Changes are written by StoreStats (and ResetAllStats); every name counts as a known achievement.
using System.Collections.Generic;
using System.IO;

namespace Steamworks
{
    public static class SteamUserStats
    {
        static HashSet<string> unlocked;          // as the game sees them now
        static HashSet<string> stored;            // as they are in the file

        static string FilePath { get { return Path.Combine(SteamAPI.folder, "achievements.txt"); } }

        static ulong GameID { get { return (ulong)new CGameID(SteamUtils.GetAppID()); } }

        /// <summary>Drops what was read, so the next call reads the (maybe other) folder's file.</summary>
        internal static void Forget()
        {
            unlocked = null;
            stored = null;
        }

        static void Load()
        {
            stored = new HashSet<string>();
            if (File.Exists(FilePath))
                foreach (string line in File.ReadAllLines(FilePath))
                    if (line.Trim().Length > 0)
                        stored.Add(line.Trim());
            unlocked = new HashSet<string>(stored);
        }

        static bool Ready()
        {
            if (!SteamAPI.running)
                return false;
            if (unlocked == null)
                Load();
            return true;
        }

        /// <summary>Reads the file again; UserStatsReceived_t follows on RunCallbacks().</summary>
        public static bool RequestCurrentStats()
        {
            if (!SteamAPI.running)
                return false;
            Load();
            Dispatcher.Post(new UserStatsReceived_t { m_nGameID = GameID, m_eResult = EResult.k_EResultOK });
            return true;
        }

        public static bool GetAchievement(string pchName, out bool pbAchieved)
        {
            pbAchieved = false;
            if (!Ready() || string.IsNullOrEmpty(pchName))
                return false;
            pbAchieved = unlocked.Contains(pchName);
            return true;
        }

        public static bool SetAchievement(string pchName)
        {
            if (!Ready() || string.IsNullOrEmpty(pchName))
                return false;
            unlocked.Add(pchName);
            return true;
        }

        /// <summary>Writes the file; UserAchievementStored_t for each newly unlocked achievement and
        /// UserStatsStored_t follow on RunCallbacks().</summary>
        public static bool StoreStats()
        {
            if (!Ready())
                return false;
            List<string> names = new List<string>(unlocked);
            names.Sort(System.StringComparer.Ordinal);
            File.WriteAllLines(FilePath, names);
            foreach (string name in names)
                if (!stored.Contains(name))
                    Dispatcher.Post(new UserAchievementStored_t { m_nGameID = GameID, m_rgchAchievementName = name });
            stored = new HashSet<string>(unlocked);
            Dispatcher.Post(new UserStatsStored_t { m_nGameID = GameID, m_eResult = EResult.k_EResultOK });
            return true;
        }

        /// <summary>There are no other stats: with bAchievementsToo every achievement is cleared.
        /// Stored at once, as the client does.</summary>
        public static bool ResetAllStats(bool bAchievementsToo)
        {
            if (!Ready())
                return false;
            if (bAchievementsToo)
                unlocked.Clear();
            return StoreStats();
        }
    }
}
