// Stand-in for the Steam client API (Steamworks.NET shape), not Steam: the Workshop. Items are the
// folders <STEAM_STANDIN>/workshop/<id>/; every one counts as subscribed and installed, that folder
// being its install folder. Beside each, <id>.txt keeps its title, language, preview file name and
// description, and <id>.preview<ext> its preview image; item updates write them.
using System;
using System.Collections.Generic;
using System.IO;

namespace Steamworks
{
    public static class SteamUGC
    {
        class Update
        {
            public PublishedFileId_t id;
            public string title, description, language, preview, content;
        }

        class Query
        {
            public SteamUGCDetails_t[] details;
            public string[] previewURLs;
        }

        static readonly Dictionary<ulong, Update> updates = new Dictionary<ulong, Update>();
        static readonly Dictionary<ulong, Query> queries = new Dictionary<ulong, Query>();
        static readonly Dictionary<ulong, PublishedFileId_t[]> unsent = new Dictionary<ulong, PublishedFileId_t[]>();
        static ulong lastHandle;

        static string Workshop { get { return Path.Combine(SteamAPI.folder, "workshop"); } }
        static string ItemFolder(PublishedFileId_t id) { return Path.Combine(Workshop, id.ToString()); }
        static string InfoFile(PublishedFileId_t id) { return Path.Combine(Workshop, id + ".txt"); }

        /// <summary>The item ids, ascending: the workshop folders named by a number.</summary>
        static List<ulong> Items()
        {
            List<ulong> ids = new List<ulong>();
            if (SteamAPI.running && Directory.Exists(Workshop))
                foreach (string dir in Directory.GetDirectories(Workshop))
                    if (ulong.TryParse(Path.GetFileName(dir), out ulong id) && id != 0)
                        ids.Add(id);
            ids.Sort();
            return ids;
        }

        // ---- The item metadata file: "title: ", "language: ", "preview: " lines, then a
        // "description:" line followed by the description (any number of lines).

        static Update ReadInfo(PublishedFileId_t id)
        {
            Update info = new Update { id = id, title = "", description = "", language = "", preview = "" };
            if (!File.Exists(InfoFile(id)))
                return info;
            string[] lines = File.ReadAllLines(InfoFile(id));
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].StartsWith("title: ")) info.title = lines[i].Substring(7);
                else if (lines[i].StartsWith("language: ")) info.language = lines[i].Substring(10);
                else if (lines[i].StartsWith("preview: ")) info.preview = lines[i].Substring(9);
                else if (lines[i] == "description:")
                {
                    info.description = string.Join("\n", lines, i + 1, lines.Length - i - 1);
                    break;
                }
            }
            return info;
        }

        static void WriteInfo(Update info)
        {
            File.WriteAllText(InfoFile(info.id), string.Format("title: {0}\nlanguage: {1}\npreview: {2}\ndescription:\n{3}",
                OneLine(info.title), OneLine(info.language), OneLine(info.preview), info.description));
        }

        static string OneLine(string s) { return s.Replace("\r", " ").Replace("\n", " "); }

        // ---- Subscribed and installed items.

        public static uint GetNumSubscribedItems()
        {
            return (uint)Items().Count;
        }

        public static uint GetSubscribedItems(PublishedFileId_t[] pvecPublishedFileID, uint cMaxEntries)
        {
            List<ulong> ids = Items();
            uint n = (uint)Math.Min(Math.Min(ids.Count, (long)cMaxEntries), pvecPublishedFileID.Length);
            for (int i = 0; i < n; i++)
                pvecPublishedFileID[i] = new PublishedFileId_t(ids[i]);
            return n;
        }

        /// <summary>The item's install folder (full path), its size and its last write time (Unix
        /// seconds). False when no such item.</summary>
        public static bool GetItemInstallInfo(PublishedFileId_t nPublishedFileID, out ulong punSizeOnDisk, out string pchFolder, uint cchFolderSize, out uint punTimeStamp)
        {
            // cchFolderSize is ignored here and the whole path is returned. Steam fills at most
            // that many characters.
            punSizeOnDisk = 0;
            pchFolder = null;
            punTimeStamp = 0;
            if (!Items().Contains(nPublishedFileID.m_PublishedFileId))
                return false;
            string dir = ItemFolder(nPublishedFileID);
            foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                punSizeOnDisk += (ulong)new FileInfo(file).Length;
            pchFolder = dir;
            // The time stamp is the folder's last write time, not the time Steam records for the
            // item's last update.
            punTimeStamp = (uint)new DateTimeOffset(Directory.GetLastWriteTimeUtc(dir)).ToUnixTimeSeconds();
            return true;
        }

        // ---- Details of items: a query, sent, whose SteamUGCQueryCompleted_t call result says
        // when its results can be read.

        public static UGCQueryHandle_t CreateQueryUGCDetailsRequest(PublishedFileId_t[] pvecPublishedFileID, uint unNumPublishedFileIDs)
        {
            if (!SteamAPI.running)
                return UGCQueryHandle_t.Invalid;
            PublishedFileId_t[] ids = new PublishedFileId_t[Math.Min(unNumPublishedFileIDs, (uint)pvecPublishedFileID.Length)];
            Array.Copy(pvecPublishedFileID, ids, ids.Length);
            unsent[++lastHandle] = ids;
            return new UGCQueryHandle_t(lastHandle);
        }

        public static SteamAPICall_t SendQueryUGCRequest(UGCQueryHandle_t handle)
        {
            if (!SteamAPI.running || !unsent.TryGetValue(handle.m_UGCQueryHandle, out PublishedFileId_t[] ids))
                return SteamAPICall_t.Invalid;
            unsent.Remove(handle.m_UGCQueryHandle);
            List<ulong> items = Items();
            Query query = new Query { details = new SteamUGCDetails_t[ids.Length], previewURLs = new string[ids.Length] };
            for (int i = 0; i < ids.Length; i++)
            {
                bool exists = items.Contains(ids[i].m_PublishedFileId);
                Update info = exists ? ReadInfo(ids[i]) : new Update { title = "", description = "", preview = "" };
                // Only the id, result, title and description are filled. Fields Steam fills, such
                // as owner, tags and times, stay at their defaults.
                query.details[i] = new SteamUGCDetails_t
                {
                    m_nPublishedFileId = ids[i],
                    m_eResult = exists ? EResult.k_EResultOK : EResult.k_EResultFileNotFound,
                    m_rgchTitle = info.title,
                    m_rgchDescription = info.description,
                };
                string preview = info.preview.Length > 0 ? Path.Combine(Workshop, info.preview) : null;
                query.previewURLs[i] = preview != null && File.Exists(preview) ? new Uri(preview).AbsoluteUri : "";
            }
            queries[handle.m_UGCQueryHandle] = query;
            return Dispatcher.Finish(new SteamUGCQueryCompleted_t
            {
                m_handle = handle,
                m_unNumResultsReturned = (uint)ids.Length,
            });
        }

        public static bool GetQueryUGCResult(UGCQueryHandle_t handle, uint index, out SteamUGCDetails_t pDetails)
        {
            pDetails = default;
            if (!queries.TryGetValue(handle.m_UGCQueryHandle, out Query query) || index >= query.details.Length)
                return false;
            pDetails = query.details[index];
            return true;
        }

        /// <summary>A file:// URL of the item's preview image, or "" when it has none.</summary>
        public static bool GetQueryUGCPreviewURL(UGCQueryHandle_t handle, uint index, out string pchURL, uint cchURLSize)
        {
            pchURL = null;
            if (!queries.TryGetValue(handle.m_UGCQueryHandle, out Query query) || index >= query.details.Length)
                return false;
            // cchURLSize is ignored here, unlike Steam, which limits the URL to that size.
            pchURL = query.previewURLs[index];
            return true;
        }

        public static bool ReleaseQueryUGCRequest(UGCQueryHandle_t handle)
        {
            return queries.Remove(handle.m_UGCQueryHandle) | unsent.Remove(handle.m_UGCQueryHandle);
        }

        // ---- Creating and updating items.

        /// <summary>Makes the folder workshop/<next number>/; CreateItemResult_t follows.</summary>
        public static SteamAPICall_t CreateItem(AppId_t nConsumerAppId, EWorkshopFileType eFileType)
        {
            if (!SteamAPI.running)
                return SteamAPICall_t.Invalid;
            List<ulong> ids = Items();
            // The app id and file type are ignored. The new id is the highest existing id plus
            // one, or 1 when there are none.
            PublishedFileId_t id = new PublishedFileId_t(ids.Count == 0 ? 1 : ids[ids.Count - 1] + 1);
            Directory.CreateDirectory(ItemFolder(id));
            return Dispatcher.Finish(new CreateItemResult_t { m_eResult = EResult.k_EResultOK, m_nPublishedFileId = id });
        }

        public static UGCUpdateHandle_t StartItemUpdate(AppId_t nConsumerAppId, PublishedFileId_t nPublishedFileID)
        {
            if (!SteamAPI.running)
                return UGCUpdateHandle_t.Invalid;
            updates[++lastHandle] = new Update { id = nPublishedFileID };
            return new UGCUpdateHandle_t(lastHandle);
        }

        static bool Set(UGCUpdateHandle_t handle, Action<Update> set)
        {
            if (!SteamAPI.running || !updates.TryGetValue(handle.m_UGCUpdateHandle, out Update update))
                return false;
            set(update);
            return true;
        }

        public static bool SetItemTitle(UGCUpdateHandle_t handle, string pchTitle)
        {
            return pchTitle != null && Set(handle, u => u.title = pchTitle);
        }

        public static bool SetItemDescription(UGCUpdateHandle_t handle, string pchDescription)
        {
            return pchDescription != null && Set(handle, u => u.description = pchDescription);
        }

        public static bool SetItemUpdateLanguage(UGCUpdateHandle_t handle, string pchLanguage)
        {
            return pchLanguage != null && Set(handle, u => u.language = pchLanguage);
        }

        /// <summary>pszContentFolder: the folder whose files become the item's content.</summary>
        public static bool SetItemContent(UGCUpdateHandle_t handle, string pszContentFolder)
        {
            return pszContentFolder != null && Set(handle, u => u.content = pszContentFolder);
        }

        /// <summary>pszPreviewFile: the image file that becomes the item's preview.</summary>
        public static bool SetItemPreview(UGCUpdateHandle_t handle, string pszPreviewFile)
        {
            return pszPreviewFile != null && Set(handle, u => u.preview = pszPreviewFile);
        }

        /// <summary>Applies what was set: the content folder replaces the item folder's files, the
        /// preview is copied beside it, the title, description and language are kept; what was not
        /// set stays as it was. SubmitItemUpdateResult_t follows (k_EResultFileNotFound when the
        /// item, the content folder or the preview file is missing). The change note is not kept.</summary>
        public static SteamAPICall_t SubmitItemUpdate(UGCUpdateHandle_t handle, string pchChangeNote)
        {
            if (!SteamAPI.running || !updates.TryGetValue(handle.m_UGCUpdateHandle, out Update update))
                return SteamAPICall_t.Invalid;
            updates.Remove(handle.m_UGCUpdateHandle);
            SubmitItemUpdateResult_t result = new SubmitItemUpdateResult_t { m_eResult = EResult.k_EResultOK, m_nPublishedFileId = update.id };
            string dir = ItemFolder(update.id);
            if (!Items().Contains(update.id.m_PublishedFileId)
                || (update.content != null && !Directory.Exists(update.content))
                || (update.preview != null && !File.Exists(update.preview)))
            {
                result.m_eResult = EResult.k_EResultFileNotFound;
                return Dispatcher.Finish(result);
            }

            Update info = ReadInfo(update.id);
            if (update.title != null) info.title = update.title;
            if (update.description != null) info.description = update.description;
            if (update.language != null) info.language = update.language;
            if (update.preview != null)
            {
                string kept = update.id + ".preview" + Path.GetExtension(update.preview);
                if (info.preview.Length > 0 && info.preview != kept)
                    File.Delete(Path.Combine(Workshop, info.preview));
                if (Path.GetFullPath(update.preview) != Path.Combine(Workshop, kept))
                    File.Copy(update.preview, Path.Combine(Workshop, kept), true);
                info.preview = kept;
            }
            if (update.content != null && Path.GetFullPath(update.content).TrimEnd(Path.DirectorySeparatorChar) != dir)
            {
                Directory.Delete(dir, true);
                CopyFolder(update.content, dir);
            }
            WriteInfo(info);
            return Dispatcher.Finish(result);
        }

        static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string sub in Directory.GetDirectories(from))
                CopyFolder(sub, Path.Combine(to, Path.GetFileName(sub)));
        }
    }
}
