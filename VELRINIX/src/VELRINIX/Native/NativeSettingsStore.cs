/*
 * Persists the program's settings structs as UTF-8 "key=value" text files in the data folder and
 * rebuilds them from those files. Each Save function flattens one struct into an ordered list of
 * pairs through the Add overloads and hands it to Write, which rewrites the whole file. Each Load
 * function reads a file into a dictionary with Read, allocates a zeroed struct and fills it
 * through the Get helpers, so missing keys and missing files yield 0, '\0', false or empty
 * buffers. List-shaped settings store a count key plus numbered keys such as
 * "Folder0.BackupFolder" or "History2.Status", and loading allocates one item per index and adds
 * it to the struct's pointer array. Each struct a Load function returns is a fresh unmanaged block
 * that the caller owns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VELRINIX
{
    /// <summary>
    /// Loads and saves the settings structs as plain "key=value" text files (UTF-8, one pair a
    /// line) in the data folder: ConnectSettings.txt, WindowSettings.txt ... History lists go to
    /// (kind)_(account id).txt (DeleteHistory, RestoreHistory), entries numbered in the keys.
    /// Save functions return 0 on success and -1 on failure, as the callers test them.
    /// </summary>
    internal static unsafe partial class NativeSettingsStore
    {
        /// <summary>The folder the settings files live in (the program's data folder).</summary>
        internal static string DataFolder
        {
            // The folder is read from Module1 on each access, so each path is built against its
            // current value.
            get { return Module1.DataFolder; }
        }

        static string FilePath(string strName)
        {
            // Example: "BackupSettings" becomes the data folder combined with
            // "BackupSettings.txt"; history names built from a kind, "_" and an account id get the
            // same suffix.
            return Path.Combine(DataFolder, strName + ".txt");
        }

        static int Write(string strName, List<KeyValuePair<string, string>> lstPairs)
        {
            // Only IOException and UnauthorizedAccessException are turned into -1; any other
            // exception from building or writing the file reaches the caller.
            try
            {
                // Creating the folder first lets the first save succeed when the data folder does
                // not exist yet; when it already exists the call changes nothing.
                Directory.CreateDirectory(DataFolder);
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> kv in lstPairs)
                {
                    // Only the value is escaped, so a key must not hold '=' or a line break for
                    // Read to split it back; the first '=' of a line is the separator and any
                    // later '=' stays in the value.
                    sb.Append(kv.Key).Append('=').Append(Escape(kv.Value)).Append('\n');
                }
                // The file is replaced as a whole, so keys absent from lstPairs vanish;
                // Encoding.UTF8 writes a byte order mark, which ReadAllLines with the same
                // encoding skips.
                File.WriteAllText(FilePath(strName), sb.ToString(), Encoding.UTF8);
                return 0;
            }
            catch (IOException) { return -1; }
            catch (UnauthorizedAccessException) { return -1; }
        }

        /// <summary>The pairs of one file, empty when the file does not exist.</summary>
        static Dictionary<string, string> Read(string strName)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            string strPath = FilePath(strName);
            // A missing file gives an empty dictionary, which the loaders turn into default
            // values; read errors on an existing file are not caught here.
            if (!File.Exists(strPath)) return dic;
            foreach (string strLine in File.ReadAllLines(strPath, Encoding.UTF8))
            {
                int n = strLine.IndexOf('=');
                // n > 0 skips lines without '=' and lines that start with '='; a repeated key
                // keeps its last value. Example: "ConnectTarget=a=b" stores key "ConnectTarget"
                // with value "a=b".
                if (n > 0) dic[strLine.Substring(0, n)] = Unescape(strLine.Substring(n + 1));
            }
            return dic;
        }

        static string Escape(string s)
        {
            // Backslashes are doubled first so the backslashes added for newlines and carriage
            // returns are not doubled again; '\r' must be escaped too because ReadAllLines also
            // splits lines on it.
            return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                // A backslash and the char after it become one char: n gives a newline, r a
                // carriage return, anything else (including a second backslash) itself. A
                // backslash at the very end of the value has nothing after it and is kept as is.
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        static void Add(List<KeyValuePair<string, string>> lst, string k, object v)
        {
            // These encodings are what the Get helpers invert: a bool becomes "1" or "0", a '\0'
            // char becomes "" so GetChar returns '\0' again, and ints and other chars go through
            // Convert.ToString, e.g. 'd' gives "d" and 45 gives "45".
            lst.Add(new KeyValuePair<string, string>(k, v is bool ? (((bool)v) ? "1" : "0") : (v is char && (char)v == '\0') ? "" : Convert.ToString(v)));
        }

        static void Add(List<KeyValuePair<string, string>> lst, string k, char* buf)
        {
            // The text is taken up to the buffer's first NUL, the terminator NativeMemory.Set
            // writes when the buffers are filled.
            lst.Add(new KeyValuePair<string, string>(k, new string(buf)));
        }

        static string Get(Dictionary<string, string> dic, string k)
        {
            string s;
            // A missing key reads as "", which each typed getter maps to its zero value.
            return dic.TryGetValue(k, out s) ? s : "";
        }

        static char GetChar(Dictionary<string, string> dic, string k) { return NativeMemory.Code(Get(dic, k)); }
        /// <summary>
        /// Missing or unparsable numbers read as 0.
        /// </summary>
        static int GetInt(Dictionary<string, string> dic, string k) { return NativeMemory.ToInt(Get(dic, k)); }
        /// <summary>
        /// Only the exact text "1" reads as true; "0", "" or "true" all read as false.
        /// </summary>
        static bool GetBool(Dictionary<string, string> dic, string k) { return Get(dic, k) == "1"; }

        #region ConnectSettings

        public static int SaveConnectSettings(ConnectSettings* p)
        {
            List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();
            Add(lst, "InternetProtocol", p->InternetProtocol);
            Add(lst, "DefaultInternetProtocol", p->DefaultInternetProtocol);
            Add(lst, "ConnectType", p->ConnectType);
            Add(lst, "AuthType", p->AuthType);
            Add(lst, "Ipv6CheckSkipped", p->Ipv6CheckSkipped);
            Add(lst, "ToIpv4", p->ToIpv4);
            Add(lst, "TerminalAuthId", p->TerminalAuthId);
            Add(lst, "ConnectTarget", p->ConnectTarget);
            return Write("ConnectSettings", lst);
        }

        public static ConnectSettings* LoadConnectSettings()
        {
            Dictionary<string, string> dic = Read("ConnectSettings");
            ConnectSettings* p = NativeMemory.New<ConnectSettings>();
            // The default '2' applies only when the key is absent; a saved '\0' was written as an
            // empty value and reloads as '\0', not '2'.
            p->InternetProtocol = dic.ContainsKey("InternetProtocol") ? GetChar(dic, "InternetProtocol") : '2';
            // Capacity 8 keeps at most 7 chars plus the terminator; longer saved text is cut.
            NativeMemory.Set(p->DefaultInternetProtocol, 8, Get(dic, "DefaultInternetProtocol"));
            p->ConnectType = GetChar(dic, "ConnectType");
            p->AuthType = GetInt(dic, "AuthType");
            p->Ipv6CheckSkipped = GetBool(dic, "Ipv6CheckSkipped");
            p->ToIpv4 = GetBool(dic, "ToIpv4");
            // TerminalAuthId is cut to NAME - 1 = 259 chars, and ConnectTarget on the next line to
            // PATH - 1 = 1023.
            NativeMemory.Set(p->TerminalAuthId, NativeMemory.NAME, Get(dic, "TerminalAuthId"));
            NativeMemory.Set(p->ConnectTarget, NativeMemory.PATH, Get(dic, "ConnectTarget"));
            return p;
        }

        #endregion

        #region LoginSettings

        public static int SaveLoginSettings(LoginSettings* p)
        {
            List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();
            Add(lst, "SavedLoginId", p->SavedLoginId);
            Add(lst, "SavedLoginPass", p->SavedLoginPass);
            return Write("LoginSettings", lst);
        }

        public static LoginSettings* LoadLoginSettings()
        {
            Dictionary<string, string> dic = Read("LoginSettings");
            LoginSettings* p = NativeMemory.New<LoginSettings>();
            // Both values are reloaded exactly as they were written, each cut to 259 chars.
            NativeMemory.Set(p->SavedLoginId, NativeMemory.NAME, Get(dic, "SavedLoginId"));
            NativeMemory.Set(p->SavedLoginPass, NativeMemory.NAME, Get(dic, "SavedLoginPass"));
            return p;
        }

        #endregion

        #region Window / Widget / Notice settings

        /// <summary>
        /// The caller chooses the file name, while LoadWindowSettings reads only "WindowSettings",
        /// so that loader reads back only a save made under that name.
        /// </summary>
        public static int Save(string strName, WindowSettings* p)
        {
            List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();
            Add(lst, "WindowWidth", p->WindowWidth);
            Add(lst, "WindowHeight", p->WindowHeight);
            Add(lst, "ColumnName", p->ColumnName);
            Add(lst, "ColumnName2", p->ColumnName2);
            Add(lst, "ColumnSize", p->ColumnSize);
            Add(lst, "ColumnSaveDate", p->ColumnSaveDate);
            Add(lst, "ColumnSettingsInfo", p->ColumnSettingsInfo);
            Add(lst, "ColumnIT", p->ColumnIT);
            return Write(strName, lst);
        }

        /// <summary>
        /// All eight fields are ints; a missing file leaves each of them at 0.
        /// </summary>
        public static WindowSettings* LoadWindowSettings()
        {
            Dictionary<string, string> dic = Read("WindowSettings");
            WindowSettings* p = NativeMemory.New<WindowSettings>();
            p->WindowWidth = GetInt(dic, "WindowWidth");
            p->WindowHeight = GetInt(dic, "WindowHeight");
            p->ColumnName = GetInt(dic, "ColumnName");
            p->ColumnName2 = GetInt(dic, "ColumnName2");
            p->ColumnSize = GetInt(dic, "ColumnSize");
            p->ColumnSaveDate = GetInt(dic, "ColumnSaveDate");
            p->ColumnSettingsInfo = GetInt(dic, "ColumnSettingsInfo");
            p->ColumnIT = GetInt(dic, "ColumnIT");
            return p;
        }

        public static int Save(string strName, WidgetSettings* p)
        {
            List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();
            Add(lst, "TagInputSetting", p->TagInputSetting);
            Add(lst, "UploadFlg", p->UploadFlg);
            Add(lst, "DispWidget", p->DispWidget);
            return Write(strName, lst);
        }

        /// <summary>
        /// Reads only the "WidgetSettings" file; TagInputSetting and UploadFlg keep just the first
        /// char of their saved text.
        /// </summary>
        public static WidgetSettings* LoadWidgetSettings()
        {
            Dictionary<string, string> dic = Read("WidgetSettings");
            WidgetSettings* p = NativeMemory.New<WidgetSettings>();
            p->TagInputSetting = GetChar(dic, "TagInputSetting");
            p->UploadFlg = GetChar(dic, "UploadFlg");
            p->DispWidget = GetBool(dic, "DispWidget");
            return p;
        }

        public static int Save(string strName, NoticeSettings* p)
        {
            List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();
            Add(lst, "NoticeFlg", p->NoticeFlg);
            Add(lst, "ForceDisplay", p->ForceDisplay);
            return Write(strName, lst);
        }

        public static NoticeSettings* LoadNoticeSettings()
        {
            // A missing file leaves both flags false.
            Dictionary<string, string> dic = Read("NoticeSettings");
            NoticeSettings* p = NativeMemory.New<NoticeSettings>();
            p->NoticeFlg = GetBool(dic, "NoticeFlg");
            p->ForceDisplay = GetBool(dic, "ForceDisplay");
            return p;
        }

        #endregion

        #region BackupSettings

        public static int SaveBackupSettings(BackupSettings* p)
        {
            List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();
            Add(lst, "AutoBackupFlg", p->AutoBackupFlg);
            Add(lst, "HideFileBackupFlg", p->HideFileBackupFlg);
            Add(lst, "ServerFileExistsCheckFlg", p->ServerFileExistsCheckFlg);
            Add(lst, "BackupOnAzukeruExecutedOnly", p->BackupOnAzukeruExecutedOnly);
            Add(lst, "BackupHour", p->BackupHour); Add(lst, "BackupMinute", p->BackupMinute); Add(lst, "DiffDeleteFlg", p->DiffDeleteFlg); Add(lst, "DiffDeleteMonthly", p->DiffDeleteMonthly); Add(lst, "LastDiffDeleteMonth", p->LastDiffDeleteMonth);
            // The count is written before the numbered keys so LoadBackupSettings knows how many
            // indices to read; with two folders the keys are Folder0.* and Folder1.*.
            Add(lst, "FolderCount", p->m_cFolders.m_nCount);
            for (int i = 0; i < p->m_cFolders.m_nCount; i++)
            {
                BackupFolderData* pFolder = p->getBackupFolderData(i);
                Add(lst, "Folder" + i + ".ClientAutobackupId", pFolder->ClientAutobackupId);
                Add(lst, "Folder" + i + ".BackupFolder", pFolder->BackupFolder);
                Add(lst, "Folder" + i + ".ToFolderId", pFolder->ToFolderId); Add(lst, "Folder" + i + ".ToFolderName", pFolder->ToFolderName);
            }
            return Write("BackupSettings", lst);
        }

        public static BackupSettings* LoadBackupSettings()
        {
            Dictionary<string, string> dic = Read("BackupSettings");
            BackupSettings* p = NativeMemory.New<BackupSettings>();
            // Initialized is true only when the file exists and holds at least one valid pair, so
            // a saved all-false state is told apart from never having saved.
            p->Initialized = dic.Count > 0;
            p->AutoBackupFlg = GetBool(dic, "AutoBackupFlg");
            p->HideFileBackupFlg = GetBool(dic, "HideFileBackupFlg");
            p->ServerFileExistsCheckFlg = GetBool(dic, "ServerFileExistsCheckFlg");
            p->BackupOnAzukeruExecutedOnly = GetBool(dic, "BackupOnAzukeruExecutedOnly");
            p->BackupHour = GetInt(dic, "BackupHour"); p->BackupMinute = GetInt(dic, "BackupMinute"); p->DiffDeleteFlg = GetBool(dic, "DiffDeleteFlg"); p->DiffDeleteMonthly = GetBool(dic, "DiffDeleteMonthly"); p->LastDiffDeleteMonth = GetInt(dic, "LastDiffDeleteMonth");
            // A missing or unparsable count gives no folders; a count larger than the saved
            // entries still creates entries, with empty buffers for the missing keys.
            int nCount = GetInt(dic, "FolderCount");
            for (int i = 0; i < nCount; i++)
            {
                BackupFolderData* pFolder = NativeMemory.New<BackupFolderData>();
                NativeMemory.Set(pFolder->ClientAutobackupId, NativeMemory.ID, Get(dic, "Folder" + i + ".ClientAutobackupId"));
                NativeMemory.Set(pFolder->BackupFolder, NativeMemory.PATH, Get(dic, "Folder" + i + ".BackupFolder"));
                NativeMemory.Set(pFolder->ToFolderId, NativeMemory.ID, Get(dic, "Folder" + i + ".ToFolderId")); NativeMemory.Set(pFolder->ToFolderName, NativeMemory.PATH, Get(dic, "Folder" + i + ".ToFolderName"));
                // The zeroed struct starts with an empty pointer array, so the first Add allocates
                // room for 16 pointers and later ones double it; the folder blocks belong to
                // m_cFolders from here on.
                p->m_cFolders.Add(pFolder);
            }
            return p;
        }

        #endregion

        #region HistoryList

        public static int SaveHistoryList(HistoryList* p, char* pAccountId, string strKind)
        {
            // A null list writes nothing and reports -1, the same result as a failed write.
            if (p == null) return -1;
            List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();
            // The item count is saved as "Count", and each entry uses the prefix "History" + index
            // + ".", e.g. History0.Status.
            Add(lst, "Count", p->getCount());
            for (int i = 0; i < p->getCount(); i++)
            {
                HistoryData* h = p->getHistoryData(i);
                string k = "History" + i + ".";
                Add(lst, k + "ClientAutobackupId", h->ClientAutobackupId);
                Add(lst, k + "ClientRestoreId", h->ClientRestoreId);
                Add(lst, k + "RestoreId", h->RestoreId);
                Add(lst, k + "RestoreDestName", h->RestoreDestName);
                Add(lst, k + "BackupFolder", h->BackupFolder);
                Add(lst, k + "OrgFolderPath", h->OrgFolderPath);
                Add(lst, k + "EndDate", h->EndDate);
                Add(lst, k + "StartDate", h->StartDate);
                Add(lst, k + "Status", h->Status);
                Add(lst, k + "ErrorCode", h->ErrorCode);
                Add(lst, k + "StopReasonCode", h->StopReasonCode);
                Add(lst, k + "TaskCode", h->TaskCode);
                Add(lst, k + "ClientManageFlg", h->ClientManageFlg);
                Add(lst, k + "SelectFileListMode", h->SelectFileListMode);
                Add(lst, k + "FileCount", h->FileCount);
            }
            // The file name joins the kind and the NUL-terminated account id, so each kind and
            // account pair has its own file, e.g. kind "RestoreHistory" gives "RestoreHistory_"
            // followed by the id and ".txt".
            return Write(strKind + "_" + new string(pAccountId), lst);
        }

        public static HistoryList* LoadHistoryList(char* pAccountId, string strKind)
        {
            // Builds the same file name as SaveHistoryList; a missing file yields a list with no
            // items.
            Dictionary<string, string> dic = Read(strKind + "_" + new string(pAccountId));
            HistoryList* p = NativeMemory.New<HistoryList>();
            int nCount = GetInt(dic, "Count");
            for (int i = 0; i < nCount; i++)
            {
                HistoryData* h = NativeMemory.New<HistoryData>();
                string k = "History" + i + ".";
                // IDs and TaskCode are cut to 63 chars, paths to 1023 and dates to 31, the
                // capacities these buffers are given here.
                NativeMemory.Set(h->ClientAutobackupId, NativeMemory.ID, Get(dic, k + "ClientAutobackupId"));
                NativeMemory.Set(h->ClientRestoreId, NativeMemory.ID, Get(dic, k + "ClientRestoreId"));
                NativeMemory.Set(h->RestoreId, NativeMemory.ID, Get(dic, k + "RestoreId"));
                NativeMemory.Set(h->RestoreDestName, NativeMemory.PATH, Get(dic, k + "RestoreDestName"));
                NativeMemory.Set(h->BackupFolder, NativeMemory.PATH, Get(dic, k + "BackupFolder"));
                NativeMemory.Set(h->OrgFolderPath, NativeMemory.PATH, Get(dic, k + "OrgFolderPath"));
                NativeMemory.Set(h->EndDate, NativeMemory.DATE, Get(dic, k + "EndDate"));
                NativeMemory.Set(h->StartDate, NativeMemory.DATE, Get(dic, k + "StartDate"));
                // The code fields round-trip one char each; one saved as '\0' comes back as '\0'
                // through its empty value.
                h->Status = GetChar(dic, k + "Status");
                h->ErrorCode = GetChar(dic, k + "ErrorCode");
                h->StopReasonCode = GetChar(dic, k + "StopReasonCode");
                NativeMemory.Set(h->TaskCode, NativeMemory.ID, Get(dic, k + "TaskCode"));
                h->ClientManageFlg = GetChar(dic, k + "ClientManageFlg");
                h->SelectFileListMode = GetChar(dic, k + "SelectFileListMode");
                h->FileCount = GetInt(dic, k + "FileCount");
                // Items are appended in index order, so the loaded list keeps the saved order.
                p->m_cItems.Add(h);
            }
            return p;
        }

        #endregion
    }
}
