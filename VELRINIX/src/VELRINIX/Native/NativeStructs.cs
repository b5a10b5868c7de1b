using System;

namespace VELRINIX
{
    /// <summary>A list of FileData that owns its items (freed with FileList_free(p, 1)).</summary>
    public unsafe struct FileList
    {
        public NativePtrArray m_cItems;

        public int getCount()
        {
            return m_cItems.m_nCount;
        }

        public FileData* getFileData(int i)
        {
            return (FileData*)m_cItems.Get(i);
        }
    }

    /// <summary>The logged-in user: the login reply (CUserInfo / CImageAuthLogin) plus the session.</summary>
    public unsafe struct LoginData
    {
        public fixed char AccountId[NativeMemory.ID];
        public fixed char RootAccountId[NativeMemory.ID];
        public fixed char LoginId[NativeMemory.NAME];
        public fixed char Nickname[NativeMemory.NAME];
        public fixed char Email[NativeMemory.NAME];
        public fixed char SessionId[NativeMemory.NAME];
        public fixed char OemCode[NativeMemory.ID];
        public fixed char ServiceIdentifier[NativeMemory.ID];
        public fixed char ProType[NativeMemory.ID];
        public fixed char FunctionGroup[NativeMemory.ID];
        public fixed char WebClientLoginPortalId[NativeMemory.ID];
        /// <summary>'0' owner ... as the server's authority number.</summary>
        public char Authority;
        public char ServiceStatus;
        public char ContractType;
        public char Autobackupadmin;
        public int Registration;
        public int Plan;
        public int OfficeLicense;
        public int SecurityFolderAccess;
        public bool LoggedIn;

        public char* acLoginAccountId { get { fixed (char* p = AccountId) { return p; } } }
        public char* acRootAccountId { get { fixed (char* p = RootAccountId) { return p; } } }
        public char* strSessionId { get { fixed (char* p = SessionId) { return p; } } }
        public char* m_p_chSessionID { get { fixed (char* p = SessionId) { return p; } } }
        public char* szAccountId { get { fixed (char* p = AccountId) { return p; } } }
        public char* szLoginId { get { fixed (char* p = LoginId) { return p; } } }
        public char* szVELRINIXLoginID { get { fixed (char* p = LoginId) { return p; } } }
        public char* szVELRINIXLoginMailAddress { get { fixed (char* p = Email) { return p; } } }
        public char cAuthority { get { return Authority; } }
    }

    /// <summary>Connection settings: protocol '1'..'5', the construction (auth) mode, the terminal auth id.</summary>
    public unsafe struct ConnectSettings
    {
        public char InternetProtocol;
        public char LastInternetProtocol;
        public fixed char DefaultInternetProtocol[8];
        public char ConnectType;
        public int AuthType;
        public bool Ipv6CheckSkipped;
        public bool ToIpv4;
        public fixed char TerminalAuthId[NativeMemory.NAME];
        public fixed char ConnectTarget[NativeMemory.PATH];

        public char* strTerminalAuthID { get { fixed (char* p = TerminalAuthId) { return p; } } }
        public char* m_p_chTerminalAuthId { get { fixed (char* p = TerminalAuthId) { return p; } } }
    }

    /// <summary>The client's own state (version, terminal, connection state made from ConnectSettings).</summary>
    public unsafe struct ClientData
    {
        public fixed char ClientVersion[NativeMemory.DATE];
        public fixed char TerminalName[NativeMemory.NAME];
        public fixed char OsName[NativeMemory.NAME];
        public char InternetProtocol;
        public fixed char TerminalAuthId[NativeMemory.NAME];
    }

    /// <summary>One backup / restore / delete run of the history.</summary>
    public unsafe struct HistoryData
    {
        public fixed char ClientAutobackupId[NativeMemory.ID];
        public fixed char ClientRestoreId[NativeMemory.ID];
        public fixed char RestoreId[NativeMemory.ID];
        public fixed char RestoreDestName[NativeMemory.PATH];
        public fixed char BackupFolder[NativeMemory.PATH];
        public fixed char OrgFolderPath[NativeMemory.PATH];
        public fixed char EndDate[NativeMemory.DATE];
        public fixed char StartDate[NativeMemory.DATE];
        public char Status;
        public char ErrorCode;
        public char StopReasonCode;
        public fixed char TaskCode[NativeMemory.ID];
        public char ClientManageFlg;
        public char SelectFileListMode;
        public int FileCount;
        /// <summary>Non-zero while the run updates this entry (the delete forms call it m_bHistoryCopying).</summary>
        public byte m_bUpdating;
        /// <summary>The restore point a restore brings back ("YYYY/MM/DD hh:mm:ss"; empty: the newest).</summary>
        public fixed char TargetDate[NativeMemory.DATE];

        public byte m_bHistoryCopying { get { return m_bUpdating; } set { m_bUpdating = value; } }

        public char* getClientAutobackupId() { fixed (char* p = ClientAutobackupId) { return p; } }
        public char* getBackupFolder() { fixed (char* p = BackupFolder) { return p; } }
        public char* getOrgFolderPath() { fixed (char* p = OrgFolderPath) { return p; } }
        public char* getEndDate() { fixed (char* p = EndDate) { return p; } }
        public char getStatus() { return Status; }
        public void setStatus(char c) { Status = c; }
        public char getErrorCode() { return ErrorCode; }
        public void setErrorCode(char c) { ErrorCode = c; }
        public void setStopReasonCode(char c) { StopReasonCode = c; }
        public char* getTaskCode() { fixed (char* p = TaskCode) { return p; } }
        public char getClientManageFlg() { return ClientManageFlg; }
    }

    /// <summary>The history list; owns its HistoryData.</summary>
    public unsafe struct HistoryList
    {
        public NativePtrArray m_cItems;

        public int getCount() { return m_cItems.m_nCount; }
        public int getHistoryCount() { return m_cItems.m_nCount; }
        public HistoryData* getHistoryData(int i) { return (HistoryData*)m_cItems.Get(i); }
    }

    /// <summary>One local file of a backup target, compared with the previous backup.</summary>
    public unsafe struct BackupFileData
    {
        public fixed char FilePath[NativeMemory.PATH];
        public fixed char ServerFileId[NativeMemory.ID];
        public long FileSize;
        public long ModifiedTime;
        public bool IsMultipart;
        public bool IsFolder;
        public bool BackupTarget;
        public bool Exists;
        public bool SkipCompare;
        public char ErrorFlg;
        public char State;
    }

    /// <summary>A backup file list; owns its BackupFileData.</summary>
    public unsafe struct BackupFileList
    {
        public NativePtrArray m_cItems;
    }

    /// <summary>One backup folder of the backup settings.</summary>
    public unsafe struct BackupFolderData
    {
        public fixed char ClientAutobackupId[NativeMemory.ID];
        public fixed char BackupFolder[NativeMemory.PATH];
        /// <summary>Server folder the backup uploads into, and its name (helper I, backup engine).</summary>
        public fixed char ToFolderId[NativeMemory.ID];
        public fixed char ToFolderName[NativeMemory.PATH];

        public char* getBackupFolder() { fixed (char* p = BackupFolder) { return p; } }
        public char* getBackupFolderPath() { fixed (char* p = BackupFolder) { return p; } }
    }

    /// <summary>Backup settings; owns its BackupFolderData.</summary>
    public unsafe struct BackupSettings
    {
        public bool Initialized;
        public bool AutoBackupFlg;
        public bool HideFileBackupFlg;
        public bool ServerFileExistsCheckFlg;
        public bool BackupOnAzukeruExecutedOnly;
        /// <summary>Daily backup time, diff delete and its monthly timing (helper I, backup engine).</summary>
        public int BackupHour;
        public int BackupMinute;
        public bool DiffDeleteFlg;
        public bool DiffDeleteMonthly;
        public int LastDiffDeleteMonth;
        public bool HomeConfigModified;
        public NativePtrArray m_cFolders;

        public bool isEmptyData() { return m_cFolders.m_nCount == 0; }

        public int getBackupFolderCount() { return m_cFolders.m_nCount; }
        public int getBackupFolderDataCount() { return m_cFolders.m_nCount; }
        public BackupFolderData* getBackupFolderData(int i) { return (BackupFolderData*)m_cFolders.Get(i); }
    }

    /// <summary>Saved login id and password.</summary>
    public unsafe struct LoginSettings
    {
        public fixed char SavedLoginId[NativeMemory.NAME];
        public fixed char SavedLoginPass[NativeMemory.NAME];
    }

    /// <summary>Main window size and list column widths.</summary>
    public struct WindowSettings
    {
        public int WindowWidth;
        public int WindowHeight;
        public int ColumnName;
        public int ColumnName2;
        public int ColumnSize;
        public int ColumnSaveDate;
        public int ColumnSettingsInfo;
        public int ColumnIT;
    }

    /// <summary>Widget settings: tag input '1', upload confirm ('2' = don't show), widget shown.</summary>
    public struct WidgetSettings
    {
        public char TagInputSetting;
        public char UploadFlg;
        public bool DispWidget;
    }

    /// <summary>Notice settings.</summary>
    public struct NoticeSettings
    {
        public bool NoticeFlg;
        public bool ForceDisplay;
    }

    /// <summary>Office settings.</summary>
    public struct OfficeSettings
    {
        public bool Enabled;
    }

    /// <summary>Operation time (idle logout).</summary>
    public struct ActiveTime
    {
        public long LastActiveTime;
    }

    /// <summary>One notice from the server.</summary>
    public unsafe struct NoticeData
    {
        public fixed char Id[NativeMemory.ID];
        public char Func;
        public int Skip;
        public fixed char ChangePlanUrl[NativeMemory.PATH];
        public fixed char BackgroundImageUrl[NativeMemory.PATH];
        public fixed char LinkUrl[NativeMemory.PATH];
        public bool ShowCheckbox;
        public bool DoNotShowAgain;
        public bool Displayed;
    }

    /// <summary>The notice list; owns its NoticeData.</summary>
    public unsafe struct NoticeList
    {
        public NativePtrArray m_cItems;
    }

    /// <summary>A downloaded body: an owned byte block and its length.</summary>
    public unsafe struct BinaryData
    {
        public byte* m_pHead;
        public int m_nLength;
    }

    /// <summary>One preview page image.</summary>
    public unsafe struct PageData
    {
        public int PageNo;
        public byte* m_pData;
        public int m_nLength;
    }

    /// <summary>Preview pages; owns its PageData.</summary>
    public unsafe struct PageList
    {
        public NativePtrArray m_cItems;
        public int NextPage;
    }

    /// <summary>Tag names of a file.</summary>
    public unsafe struct TagList
    {
        public NativePtrArray m_cItems;
    }

    /// <summary>Restore points (generations) of a file.</summary>
    public unsafe struct RestorePointList
    {
        public NativePtrArray m_cItems;
    }

    /// <summary>Multiplicity (parallel transfer) state of the backup state form.</summary>
    public struct MultiplicityData
    {
        public int Count;
    }

    /// <summary>Version check result of the about form.</summary>
    public unsafe struct VersionData
    {
        public fixed char Version[NativeMemory.DATE];
    }

    /// <summary>Office update list.</summary>
    public unsafe struct OfficeUpdateList
    {
        public NativePtrArray m_cItems;
    }

    /// <summary>Image-auth (captcha) login state.</summary>
    public unsafe struct ImageAuthData
    {
        public fixed char ImageAuthId[NativeMemory.ID];
    }

    /// <summary>A browser window opened from the folder list, keyed by its screen key.</summary>
    public unsafe struct BrowserData
    {
        public fixed char ScreenKey[NativeMemory.PATH];

        public string m_sScreenKey { get { fixed (char* p = ScreenKey) { return new string(p); } } }
    }

    /// <summary>Which right-click menu items are enabled.</summary>
    public struct S_RIGHT_CLICK_MENU_INFO
    {
        public int m_nFlags;
    }
}
