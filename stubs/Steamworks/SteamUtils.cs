// Stand-in for the Steam client API (Steamworks.NET shape), not Steam: SteamUtils and
// SteamFriends, plain answers.
namespace Steamworks
{
    public static class SteamUtils
    {
        /// <summary>The app id the client runs the game as: a fixed test id, 480, when
        /// the stand-in client runs, 0 (invalid) otherwise.</summary>
        public static AppId_t GetAppID()
        {
            return new AppId_t(SteamAPI.running ? 480u : 0u);
        }
    }

    public static class SteamFriends
    {
        /// <summary>There is no overlay: nothing is shown.</summary>
        public static void ActivateGameOverlayToWebPage(string pchURL, EActivateGameOverlayToWebPageMode eMode = EActivateGameOverlayToWebPageMode.k_EActivateGameOverlayToWebPageMode_Default)
        {
        }
    }
}
