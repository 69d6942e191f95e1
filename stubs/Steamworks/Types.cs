// Stand-in for the Steam client API (Steamworks.NET shape), not Steam: the handle and id types,
// the enums and the callback / call result structs that the game's code uses.
namespace Steamworks
{
    public enum EResult
    {
        k_EResultOK = 1,
        k_EResultInvalidParam = 8,
        k_EResultFileNotFound = 9,
    }

    public enum EWorkshopFileType
    {
        k_EWorkshopFileTypeCommunity = 0,
    }

    public enum EActivateGameOverlayToWebPageMode
    {
        k_EActivateGameOverlayToWebPageMode_Default = 0,
    }

    public struct AppId_t
    {
        public uint m_AppId;
        public AppId_t(uint value) { m_AppId = value; }
        public override string ToString() { return m_AppId.ToString(); }
    }

    /// <summary>A game id; for a plain app it is the app id.</summary>
    public struct CGameID
    {
        public ulong m_GameID;
        public CGameID(AppId_t nAppID) { m_GameID = nAppID.m_AppId; }
        public static explicit operator ulong(CGameID that) { return that.m_GameID; }
    }

    public struct PublishedFileId_t
    {
        public ulong m_PublishedFileId;
        public PublishedFileId_t(ulong value) { m_PublishedFileId = value; }
        public override string ToString() { return m_PublishedFileId.ToString(); }
        public override bool Equals(object other) { return other is PublishedFileId_t o && m_PublishedFileId == o.m_PublishedFileId; }
        public override int GetHashCode() { return m_PublishedFileId.GetHashCode(); }
        public static bool operator ==(PublishedFileId_t x, PublishedFileId_t y) { return x.m_PublishedFileId == y.m_PublishedFileId; }
        public static bool operator !=(PublishedFileId_t x, PublishedFileId_t y) { return !(x == y); }
    }

    /// <summary>The id of an asynchronous call; its result arrives through a CallResult.</summary>
    public struct SteamAPICall_t
    {
        public static readonly SteamAPICall_t Invalid = new SteamAPICall_t(0);
        public ulong m_SteamAPICall;
        public SteamAPICall_t(ulong value) { m_SteamAPICall = value; }
    }

    public struct UGCUpdateHandle_t
    {
        public static readonly UGCUpdateHandle_t Invalid = new UGCUpdateHandle_t(0xffffffffffffffff);
        public ulong m_UGCUpdateHandle;
        public UGCUpdateHandle_t(ulong value) { m_UGCUpdateHandle = value; }
    }

    public struct UGCQueryHandle_t
    {
        public static readonly UGCQueryHandle_t Invalid = new UGCQueryHandle_t(0xffffffffffffffff);
        public ulong m_UGCQueryHandle;
        public UGCQueryHandle_t(ulong value) { m_UGCQueryHandle = value; }
    }

    /// <summary>One Workshop item's details, as a UGC query returns them.</summary>
    public struct SteamUGCDetails_t
    {
        public PublishedFileId_t m_nPublishedFileId;
        public EResult m_eResult;
        public string m_rgchTitle;
        public string m_rgchDescription;
    }

    // Callbacks (Callback<T>) and call results (CallResult<T>).

    public struct UserStatsReceived_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }

    public struct UserStatsStored_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }

    public struct UserAchievementStored_t
    {
        public ulong m_nGameID;
        public string m_rgchAchievementName;
    }

    public struct CreateItemResult_t
    {
        public EResult m_eResult;
        public PublishedFileId_t m_nPublishedFileId;
    }

    public struct SubmitItemUpdateResult_t
    {
        public EResult m_eResult;
        public PublishedFileId_t m_nPublishedFileId;
    }

    public struct SteamUGCQueryCompleted_t
    {
        public UGCQueryHandle_t m_handle;
        public uint m_unNumResultsReturned;
    }
}
