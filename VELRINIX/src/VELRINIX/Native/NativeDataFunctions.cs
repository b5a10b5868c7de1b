/*
 * Thin static accessors spread over many partial classes. Most of them forward to Module1,
 * NativeMethods, NativeMemory or NativeSettingsStore, so that each caller can keep its own name
 * for the same operation. A few work on the structs directly: root and virtual-folder tests,
 * security-space checks, the internet protocol together with its previous value, notice marking
 * and pruning, history insertion, and per-type Free methods. The Free methods whose code is shown
 * here first release any inner entries and free the outer block only when flag is non-zero.
 * NativeMethods.setInternetProtocol remembers the previous non-empty protocol in a static field
 * that FIL.getLastInternetProtocol reads.
 */
using System;

namespace VELRINIX
{
    // The data accessors of the other native helper classes. Each hands on to the one
    // implementation in Module1 (or to the first class here that holds it).

    public static unsafe partial class GlobalFunctions
    {
        /// <summary>
        /// getFileHash returns the file id itself, the same value VELRINIXCommon.getFileId and
        /// CFBS2.get_FileData_m_szId give.
        /// </summary>
        public static char* getFileHash(FileData* p) { return Module1.getFileId(p); }
        public static char* getFilePath(FileData* p) { return Module1.getFilePath(p); }
        public static char getFileType(FileData* p) { return Module1.getFileType(p); }
        public static char getFileKind(FileData* p) { return Module1.getFileKind(p); }
        public static void copyFileData(FileData* dst, FileData* src) { Module1.copyFileData(dst, src); }
        public static void clearFileData(FileData* p) { Module1.clearFileData(p); }
        /// <summary>The online-storage root above the top folders (its path of ids names no folder).</summary>
        public static bool isRootFolder(FileData* p) { return p != null && (p->FileIdPath[0] == '\0' || (p->FileIdPath[0] == '/' && p->FileIdPath[1] == '\0')); }
        /// <summary>A node the client makes itself (no file id on the server).</summary>
        public static bool isVirtualFolder(FileData* p) { return p != null && p->FileId[0] == '\0'; }
        /// <summary>
        /// The nickname comes from Module1.acxk; this method only passes the pointer on.
        /// </summary>
        public static char* getNickname(LoginData* p) { return Module1.acxk(p); }
        /// <summary>
        /// Logged-in state rests only on the LoggedIn flag that NewLoginData sets from a non-empty
        /// session id; a null login counts as not logged in.
        /// </summary>
        public static bool isAuthLogin(LoginData* p) { return p != null && p->LoggedIn; }
        public static VELRINIXStorageAreaType getStorageAreaType(LoginData* p) { return VELRINIXCommon.getStorageAreaType(p); }
        /// <summary>
        /// This method has no null check, so p must not be null.
        /// </summary>
        public static int getAuthType(ConnectSettings* p) { return p->AuthType; }
    }

    public static unsafe partial class CFBS2
    {
        public static char* get_FileData_m_szId(FileData* p) { return Module1.getFileId(p); }
        public static char* get_FileData_m_szLoginId(FileData* p) { return p->LoginId; }
        /// <summary>
        /// Count and element access go through Module1's FileList helpers, just as the SFileCount
        /// pair in NativeMethods does.
        /// </summary>
        public static int get_FileList_m_nCount(FileList* p) { return Module1.FileList_getCount(p); }
        public static FileData* get_FileList_m_pFileData_element(FileList* p, int i) { return Module1.FileList_getFileData(p, i); }
    }

    public static unsafe partial class CFBSStructDatabase
    {
        public static char get_LoginData_m_cAuthority(LoginData* p) { return Module1.GetAuthority(p); }
        public static char* get_LoginData_m_szAccountId(LoginData* p) { return Module1.GetAccountId(p); }
        public static char* get_LoginData_m_szLoginId(LoginData* p) { return Module1.GetLoginId(p); }
    }

    public static unsafe partial class Utility
    {
        /// <summary>
        /// The flag reaches Module1.deleteFileData unchanged.
        /// </summary>
        public static void deleteFileData(FileData* p, uint flag) { Module1.deleteFileData(p, flag); }
        /// <summary>The session id the settings connect with (the logged-in user's), or null when there is none.</summary>
        public static char* getConnectSettingsString(ConnectSettings* p) { return p == null ? null : NativeMemory.OrNull(Module1.getSessionId(Bratadex.VELRINIX.CParam.m_p_cLoginData)); }
        /// <summary>
        /// Forwards to Module1.acte, which VELRINIXCommon.isVirtualManualbackupDataFolderData also
        /// calls.
        /// </summary>
        public static bool isBackup(FileData* p) { return Module1.acte(p); }
        /// <summary>
        /// A single char compare on the StorageSubFolder code; p must not be null.
        /// </summary>
        public static bool isIdentifierFolder(FileData* p) { return p->StorageSubFolder == '6'; }
        /// <summary>
        /// Uses the same test as GlobalFunctions.isAuthLogin, so a null login gives false.
        /// </summary>
        public static bool LoggedIn(LoginData* p) { return GlobalFunctions.isAuthLogin(p); }
    }

    public static unsafe partial class NativeHelper
    {
        public static char* GetCharPointer(LoginData* p) { return Module1.GetLoginId(p); }
    }

    public static unsafe partial class VELRINIXNative
    {
        /// <summary>
        /// These return the struct's own buffers, which NewFileData filled from the entry's own
        /// file id and path.
        /// </summary>
        public static char* FileData_getFromFileId(FileData* p) { return p->FromFileId; }
        public static char* FileData_getFromFilePath(FileData* p) { return p->FromFilePath; }
        /// <summary>
        /// The Ptr form forwards to FileData_getFromFilePath, so both return the same pointer.
        /// </summary>
        public static char* FileData_getFromFilePathPtr(FileData* p) { return FileData_getFromFilePath(p); }
        public static char FileData_getFolderFlg(FileData* p) { return p->FolderFlg; }
        /// <summary>
        /// Applies the same storage-area rule as GlobalFunctions.getStorageAreaType.
        /// </summary>
        public static VELRINIXStorageAreaType VELRINIXCommon_getStorageAreaType(LoginData* p) { return VELRINIXCommon.getStorageAreaType(p); }
    }

    public static unsafe partial class Program
    {
        /// <summary>
        /// The user name handed out is the Email buffer, not LoginId or Nickname.
        /// </summary>
        public static char* GetUserNamePtr(LoginData* p) { return p->Email; }
    }

    public static unsafe partial class BNB
    {
        /// <summary>
        /// Hands out the owned block without copying it; the pointer stays valid only until
        /// deleteBinaryData frees it.
        /// </summary>
        public static byte* refHead(BinaryData* p) { return p->m_pHead; }
        public static int getLength(BinaryData* p) { return p->m_nLength; }
        public static void deleteBinaryData(BinaryData* p)
        {
            // Null is ignored; otherwise the data block is freed before the struct, because
            // freeing the struct first would lose m_pHead.
            if (p == null) return;
            NativeMemory.Free(p->m_pHead);
            NativeMemory.Free(p);
        }
    }

    public static unsafe partial class CS
    {
        /// <summary>
        /// The construction (auth) mode, '1' = terminal authentication: the login screen's protocol
        /// ('1' 端末認証（IPv4）, '2' 回線認証（IPv6）), so both screens make one choice.
        /// </summary>
        public static char cs_koutiku_get_connect_type(ConnectSettings* p) { return p->InternetProtocol; }
        /// <summary>
        /// Setting goes through NativeMethods.setInternetProtocol, so the previous protocol is
        /// remembered for FIL.getLastInternetProtocol.
        /// </summary>
        public static void cs_koutiku_set_connect_type(ConnectSettings* p, char c) { NativeMethods.setInternetProtocol(p, c); }
        /// <summary>
        /// Returns the result of SaveConnectSettings as it is.
        /// </summary>
        public static int cs_planb_save_ini(ConnectSettings* p) { return NativeSettingsStore.SaveConnectSettings(p); }
    }

    /// <summary>Internet protocol choice of the login forms: '1'..'5' as the protocol buttons set it.</summary>
    public static unsafe partial class FIL
    {
        /// <summary>
        /// No value is stored in FIL: reads and writes pass through
        /// NativeMethods.g_cInternetProtocol to CInterface.Protocol.
        /// </summary>
        public static char g_cInternetProtocol
        {
            get { return NativeMethods.g_cInternetProtocol; }
            set { NativeMethods.g_cInternetProtocol = value; }
        }
        /// <summary>
        /// These two act on the settings struct's InternetProtocol, a value separate from
        /// g_cInternetProtocol.
        /// </summary>
        public static char getInternetProtocol(ConnectSettings* p) { return NativeMethods.getInternetProtocol(p); }
        public static void setInternetProtocol(ConnectSettings* p, char c) { NativeMethods.setInternetProtocol(p, c); }
        /// <summary>The protocol in use before the last switch.</summary>
        public static char getLastInternetProtocol() { return NativeMethods.s_cLastInternetProtocol; }
        /// <summary>The image-auth login's choice is the login form's: terminal mode, then the registered terminal auth id.</summary>
        public static char* getDefaultInternetProtocol(ConnectSettings* p) { return NativeMethods.getConnectTarget(p); }
        /// <summary>
        /// Returns the IPv6-skip test, which is true only when the stored protocol is '1'.
        /// </summary>
        public static bool isToIpv4(ConnectSettings* p) { return NativeMethods.isIpv6CheckSkipped(p); }
        /// <summary>
        /// A null login gives false.
        /// </summary>
        public static bool isLogin(LoginData* p) { return NativeMethods.isLoginSucceeded(p); }
        /// <summary>
        /// Unlike cs_planb_save_ini, this method does not pass on the save's return value.
        /// </summary>
        public static void saveConnectSettings(ConnectSettings* p) { NativeMethods.writeConnectSettings(p); }
        /// <summary>
        /// The image-auth data is freed as a single block, with no inner frees.
        /// </summary>
        public static void deleteImageAuthData(ImageAuthData* p) { NativeMemory.Free(p); }
    }

    internal static unsafe partial class NativeMethods
    {
        /// <summary>The protocol of the mode the login screen shows: the one every request follows.</summary>
        public static char g_cInternetProtocol { get { return Bratadex.Http.VELRINIX.CInterface.Protocol; } set { Bratadex.Http.VELRINIX.CInterface.Protocol = value; } }
        /// <summary>
        /// Starts at '1' and changes only in setInternetProtocol, so before any switch
        /// getLastInternetProtocol returns '1'.
        /// </summary>
        internal static char s_cLastInternetProtocol = '1';

        public static char getInternetProtocol(ConnectSettings* p) { return p->InternetProtocol; }
        public static void setInternetProtocol(ConnectSettings* p, char c)
        {
            // An empty current value is not recorded. For example, with '1' stored, setting '2'
            // makes the last protocol '1', while setting a value over '\0' leaves the last
            // protocol as it was.
            if (p->InternetProtocol != '\0') s_cLastInternetProtocol = p->InternetProtocol;
            p->InternetProtocol = c;
        }
        /// <summary>The default protocol ('1' when none is stored in the settings).</summary>
        public static char getDefaultInternetProtocol() { return '1'; }
        /// <summary>Terminal authentication skips the IPv6 check, so its login goes on to the key screen.</summary>
        public static bool isIpv6CheckSkipped(ConnectSettings* p) { return '1' == p->InternetProtocol; }
        /// <summary>
        /// Uses the same test as GlobalFunctions.isAuthLogin: null or a login without a session id
        /// gives false.
        /// </summary>
        public static bool isLoginSucceeded(LoginData* p) { return p != null && p->LoggedIn; }
        /// <summary>The terminal auth id the key screen registered: with one the login goes on to the main screen.</summary>
        public static char* getConnectTarget(ConnectSettings* p) { return NativeMemory.OrNull(p->TerminalAuthId); }
        public static void writeConnectSettings(ConnectSettings* p) { NativeSettingsStore.SaveConnectSettings(p); }
        public static char* getSavedLoginId(LoginSettings* p) { return NativeMemory.OrNull(p->SavedLoginId); }
        public static char* getSavedLoginPass(LoginSettings* p) { return NativeMemory.OrNull(p->SavedLoginPass); }

        /// <summary>
        /// These forwarders pass the flag on as given; whether the list or entry block itself is
        /// freed is decided in Module1.
        /// </summary>
        public static void DeleteFileData(FileData* p, uint flag) { Module1.deleteFileData(p, flag); }
        public static void DeleteFileList(FileList* p, uint flag) { Module1.FileList_free(p, flag); }
        public static int SFileCount_GetFileCount(FileList* p) { return Module1.FileList_getCount(p); }
        public static FileData* SFileCount_GetPathOfspecifiedIndex(FileList* p, int i) { return Module1.FileList_getFileData(p, i); }
        /// <summary>Empties the list in place (its items are freed).</summary>
        public static void SFilecount_memset(void* p) { Module1.FileList_free((FileList*)p, 0u); }
        /// <summary>Clears the entry in place (its parent copy is freed).</summary>
        public static void SFolder_memset(void* p) { Module1.clearFileData((FileData*)p); }
    }

    unsafe partial class VELRINIXCommon
    {
        /// <summary>
        /// Both of these names return the same Module1.getFileId pointer.
        /// </summary>
        public static char* getFileId(FileData* p) { return Module1.getFileId(p); }
        public static char* getFileKeyPtrFromFileData(FileData* p) { return Module1.getFileId(p); }
        public static char* getFileNamePtrFromFileData(FileData* p) { return Module1.getFileName(p); }
        public static char* getFileFullPath(FileData* p) { return Module1.getFilePath(p); }
        public static char getStorageTypeFromFileData(FileData* p) { return Module1.getStorageFolder(p); }
        /// <summary>
        /// The ShareStatus int becomes a digit char, e.g. 2 gives '2'; only 0 to 9 map onto a
        /// digit.
        /// </summary>
        public static char getShareStatusFromFileData(FileData* p) { return (char)('0' + p->ShareStatus); }
        /// <summary>
        /// Any non-zero value counts as set for both Attachment and ViewOnly.
        /// </summary>
        public static bool getAttachFileFlagFromFileData(FileData* p) { return p->Attachment != 0; }
        public static bool getAutoDeleteFlagFromFileData(FileData* p) { return p->AutoDelete; }
        public static bool getViewForViewerFlagFromFileData(FileData* p) { return p->ViewOnly != 0; }
        public static void clearFileData(FileData* p) { Module1.clearFileData(p); }
        public static void deleteFileData(FileData* p, uint flag) { Module1.deleteFileData(p, flag); }
        /// <summary>The security-space root (file type '3').</summary>
        public static bool isSecurityFolderTopLevelFolder(FileData* p) { return p->FileType == '3'; }
        /// <summary>
        /// The two security tests differ: this one checks StorageFolder '3', while the one above
        /// checks FileType '3'.
        /// </summary>
        public static bool isSecutiryFolder(FileData* p) { return p->StorageFolder == '3'; }
        /// <summary>
        /// True for a virtual folder (empty FileId) that Module1.acte also accepts.
        /// </summary>
        public static bool isVirtualManualbackupDataFolderData(FileData* p) { return GlobalFunctions.isVirtualFolder(p) && Module1.acte(p); }
        public static bool isSecurityNode(FileData* p, LoginData* pLogin) { return Module1.isSecuritySpaceFile(p, pLogin); }
        /// <summary>
        /// Any non-zero SecurityFolderAccess counts; a null login gives false and therefore
        /// NORMAL_SPACE below.
        /// </summary>
        public static bool isSecurityUser(LoginData* p) { return p != null && p->SecurityFolderAccess != 0; }
        public static VELRINIXStorageAreaType getStorageAreaType(LoginData* p)
        {
            return isSecurityUser(p) ? VELRINIXStorageAreaType.SECURITY_SPACE : VELRINIXStorageAreaType.NORMAL_SPACE;
        }
        public static char* getUserId(LoginData* p) { return Module1.GetAccountId(p); }

        /// <summary>Drops the terminal authentication id and saves the settings without it.</summary>
        public static void DestroyTerminalAuthId(ConnectSettings* p)
        {
            // Null settings are skipped, with nothing saved.
            if (p == null) return;
            // Only the first char is cleared, which makes the id read as an empty string.
            p->TerminalAuthId[0] = '\0';
            // The settings are saved at once, so the cleared id persists.
            NativeSettingsStore.SaveConnectSettings(p);
        }

        /// <summary>DestroyTerminalAuthId for callers that hold the settings mutex handle.</summary>
        public static void DestroyTerminalAuthIdControlledMutex(ConnectSettings* p, void* p_hConnectSettingsMutex)
        {
            // Callers of this method are serialised on s_oConnectSettingsLock; direct calls to
            // DestroyTerminalAuthId take no lock.
            lock (s_oConnectSettingsLock)
            {
                DestroyTerminalAuthId(p);
            }
        }
        static readonly object s_oConnectSettingsLock = new object();

        /// <summary>Frees the entries of the list; the caller frees the list block itself.</summary>
        public static void VELRINIXDeleteFileList(FileList* p) { Module1.FileList_free(p, 0u); }
        public static int VELRINIXGetFileNum(FileList* p) { return Module1.FileList_getCount(p); }

        /// <summary>
        /// A null list reads as a count of 0 and null entries, so loops over a missing list run
        /// zero times.
        /// </summary>
        public static int getHistoryCount(HistoryList* p) { return p == null ? 0 : p->getCount(); }
        public static HistoryData* getHistoryData(HistoryList* p, int i) { return p == null ? null : p->getHistoryData(i); }
        /// <summary>
        /// The HistoryData accessors below need a non-null entry.
        /// </summary>
        public static char getErrorCode(HistoryData* p) { return p->ErrorCode; }
        public static void setErrorCode(HistoryData* p, char c) { p->ErrorCode = c; }
        public static char getStatus(HistoryData* p) { return p->Status; }
        public static void setStatus(HistoryData* p, char c) { p->Status = c; }
        public static char* getRestoreId(HistoryData* p) { return p->RestoreId; }
        public static char* getRestoreDestName(HistoryData* p) { return p->RestoreDestName; }
        /// <summary>
        /// Restore history is saved under "RestoreHistory"; NativeModule saves delete history under
        /// "DeleteHistory" through the same store.
        /// </summary>
        public static int saveHistoryList(HistoryList* p, char* pAccountId) { return NativeSettingsStore.SaveHistoryList(p, pAccountId, "RestoreHistory"); }

        public static char getTagFlagFromPSettingsInfo(WidgetSettings* p) { return Module1.getWidgetTagInputSetting(p); }
        /// <summary>
        /// The upload flag is read through Module1.ajkl, while the setter below writes UploadFlg
        /// directly.
        /// </summary>
        public static char getWidgetSettingsUploadFlg(WidgetSettings* p) { return Module1.ajkl(p); }
        public static void setWidgetSettingsUploadFlg(WidgetSettings* p, char c) { p->UploadFlg = c; }
        /// <summary>
        /// Saved under the "WidgetSettings" key; VELRINIXWidgetSettings.saveLocalMem forwards to
        /// this method.
        /// </summary>
        public static int saveWidgetSettings(WidgetSettings* p) { return NativeSettingsStore.Save("WidgetSettings", p); }
    }

    /// <summary>Storage area of the login.</summary>
    public enum VELRINIXStorageAreaType
    {
        /// <summary>
        /// getStorageAreaType picks SECURITY_SPACE only for a non-null login with security folder
        /// access.
        /// </summary>
        NORMAL_SPACE = 0,
        SECURITY_SPACE = 1,
    }

    public static unsafe partial class VELRINIXFileData
    {
        /// <summary>
        /// The int flag is cast to uint, so any non-zero int, including a negative one, stays
        /// non-zero.
        /// </summary>
        public static void Free(FileData* p, int flag) { Module1.deleteFileData(p, (uint)flag); }
        /// <summary>
        /// A null entry gives null; otherwise the path pointer goes through NativeMemory.OrNull.
        /// </summary>
        public static char* getFilepath(FileData* p) { return p == null ? null : NativeMemory.OrNull(Module1.getFilePath(p)); }
    }

    public static unsafe partial class VELRINIXFileList
    {
        public static void Free(FileList* p, int flag) { Module1.FileList_free(p, (uint)flag); }
    }

    public static unsafe partial class VELRINIXLoginData
    {
        public static void Free(LoginData* p, int flag) { Module1.deleteLoginData(p, (uint)flag); }
        public static char* getAccountId(LoginData* p) { return Module1.GetAccountId(p); }
        public static char getAutobackupadmin(LoginData* p) { return p->Autobackupadmin; }
        public static char* getOemCode(LoginData* p) { return NativeMemory.OrNull(p->OemCode); }
        public static char getServiceStatus(LoginData* p) { return p->ServiceStatus; }
    }

    public static unsafe partial class VELRINIXConnectSettings
    {
        public static void Free(ConnectSettings* p, int flag) { Module1.deleteConnectSettings(p, (uint)flag); }
        public static void makeClientState(ConnectSettings* pConnect, ClientData* pClient) { Module1.SetConnectSettings(pConnect, pClient); }
    }

    public static unsafe partial class VELRINIXClientData
    {
        public static void Free(ClientData* p, int flag) { Module1.deleteClientData(p, (uint)flag); }
    }

    public static unsafe partial class VELRINIXHistoryList
    {
        /// <summary>
        /// Goes through NativeModule's destructor, which frees the entries and then frees the list
        /// block when flag is non-zero.
        /// </summary>
        public static void Free(HistoryList* p, int flag) { NativeModule.HistoryList_DeletingDestructor(p, (uint)flag); }
    }

    public static unsafe partial class VELRINIXBackupSettings
    {
        /// <summary>
        /// Returns false both for null and for a struct that has not been initialised.
        /// </summary>
        public static bool checkInitialized(BackupSettings* p) { return p != null && p->Initialized; }
        public static void Free(BackupSettings* p, int flag)
        {
            if (p == null) return;
            // Each folder block is freed before the pointer array is released; with flag 0 the
            // BackupSettings block itself stays allocated for the caller.
            for (int i = 0; i < p->m_cFolders.m_nCount; i++) NativeMemory.Free(p->m_cFolders.m_ppItems[i]);
            p->m_cFolders.Release();
            if (flag != 0) NativeMemory.Free(p);
        }
    }

    public static unsafe partial class VELRINIXLoginSettings
    {
        /// <summary>
        /// These settings structs own no inner blocks, so only the outer block is freed, and only
        /// when flag is non-zero.
        /// </summary>
        public static void Free(LoginSettings* p, int flag) { if (flag != 0) NativeMemory.Free(p); }
    }

    public static unsafe partial class VELRINIXWindowSettings
    {
        public static void Free(WindowSettings* p, int flag) { if (flag != 0) NativeMemory.Free(p); }
    }

    public static unsafe partial class VELRINIXWidgetSettings
    {
        public static void Free(WidgetSettings* p, int flag) { if (flag != 0) NativeMemory.Free(p); }
        public static void setDispWidget(WidgetSettings* p, bool b) { p->DispWidget = b; }
        public static int saveLocalMem(WidgetSettings* p) { return VELRINIXCommon.saveWidgetSettings(p); }
    }

    public static unsafe partial class VELRINIXNoticeSettings
    {
        public static void Free(NoticeSettings* p, int flag) { if (flag != 0) NativeMemory.Free(p); }
        public static bool isForceDisplay(NoticeSettings* p) { return p->ForceDisplay; }
    }

    public static unsafe partial class VELRINIXOfficeSettings
    {
        public static void Free(OfficeSettings* p, int flag) { if (flag != 0) NativeMemory.Free(p); }
    }

    public static unsafe partial class VELRINIXActiveTime
    {
        public static void Free(ActiveTime* p, int flag) { if (flag != 0) NativeMemory.Free(p); }
    }

    public static unsafe partial class VELRINIXNoticeList
    {
        public static void Free(NoticeList* p, int flag)
        {
            if (p == null) return;
            // Follows the same order as BackupSettings.Free: entries first, then the array, then
            // the list block if flag is set.
            for (int i = 0; i < p->m_cItems.m_nCount; i++) NativeMemory.Free(p->m_cItems.m_ppItems[i]);
            p->m_cItems.Release();
            if (flag != 0) NativeMemory.Free(p);
        }
    }

    public static unsafe partial class VELRINIXNoticeData
    {
        public static char getFunc(NoticeData* p) { return p->Func; }
        public static int getSkip(NoticeData* p) { return p->Skip; }
        public static char* getId(NoticeData* p) { return p->Id; }
    }

    public static unsafe partial class VELRINIXListFunction
    {
        /// <summary>
        /// A null list reads as empty.
        /// </summary>
        public static int getNoticeCount(NoticeList* p) { return p == null ? 0 : p->m_cItems.m_nCount; }
        public static NoticeData* getNoticeData(NoticeList* p, int i) { return p == null ? null : (NoticeData*)p->m_cItems.Get(i); }

        /// <summary>Whether the notice with this id was shown already; marks it shown.</summary>
        public static bool isNoticeDisplayed(NoticeList* p, char* pId)
        {
            // The id is compared as a managed string, so the match is on content, not on the
            // pointer.
            string strId = new string(pId);
            // A linear scan in which the first entry with a matching id decides; later duplicates
            // are never reached.
            for (int i = 0; i < getNoticeCount(p); i++)
            {
                NoticeData* pData = getNoticeData(p, i);
                if (strId != new string(pData->Id)) continue;
                // Returns the old flag and then marks the entry: the first call for an id gives
                // false and every later call gives true. An id not in the list gives false and
                // marks nothing.
                bool bDisplayed = pData->Displayed;
                pData->Displayed = true;
                return bDisplayed;
            }
            return false;
        }

        /// <summary>Drops the notices the user asked not to show again (all of them when bAll).</summary>
        public static void refreshNoticeList(NoticeList* p, bool bAll)
        {
            if (p == null) return;
            // Kept entries are collected into a new pointer array so that the old array can be
            // released whole.
            NativePtrArray cKeep = new NativePtrArray();
            for (int i = 0; i < p->m_cItems.m_nCount; i++)
            {
                NoticeData* pData = (NoticeData*)p->m_cItems.m_ppItems[i];
                // Dropped entries are freed here; kept entries move over by pointer and are not
                // copied.
                if (bAll || pData->DoNotShowAgain) NativeMemory.Free(pData);
                else cKeep.Add(pData);
            }
            // The old array is released only after the loop, and cKeep then holds the only
            // pointers to the kept entries.
            p->m_cItems.Release();
            p->m_cItems = cKeep;
        }
    }
}

/// <summary>HistoryList lifetime and access under the names DeleteStateService uses.</summary>
public static unsafe partial class NativeModule
{
    public static int HistoryList_count(HistoryList* p) { return VELRINIX.VELRINIXCommon.getHistoryCount(p); }
    public static HistoryData* HistoryList_peek(HistoryList* p, int i) { return VELRINIX.VELRINIXCommon.getHistoryData(p, i); }
    public static char* HistoryData_getClientAutobackupIdString(HistoryData* p) { return VELRINIX.Module1.getBackupHistoryData(p); }

    /// <summary>Adds a copy of the entry: insert mode '1' puts it first, any other mode appends. 0 = ok.</summary>
    public static int HistoryList_exInsertHistoryData(HistoryList* p, HistoryData* pData, char cInsertMode)
    {
        // Returns -1 and adds nothing when the list or the entry is null.
        if (p == null || pData == null) return -1;
        // The list stores a clone, so the caller keeps ownership of pData.
        HistoryData* pCopy = VELRINIX.NativeMemory.Clone(pData);
        p->m_cItems.Add(pCopy);
        // Insert-first appends and then shifts every pointer up by one before writing the copy
        // into slot 0. For example, [A,B] plus C becomes [A,B,C], then [A,A,B] after the shift,
        // then [C,A,B].
        if (cInsertMode == '1')
        {
            for (int i = p->m_cItems.m_nCount - 1; i > 0; i--) p->m_cItems.m_ppItems[i] = p->m_cItems.m_ppItems[i - 1];
            p->m_cItems.m_ppItems[0] = pCopy;
        }
        return 0;
    }

    public static int HistoryList_saveToFiles(HistoryList* p, char* pAccountId) { return VELRINIX.NativeSettingsStore.SaveHistoryList(p, pAccountId, "DeleteHistory"); }

    /// <summary>Frees the entries (the list itself stays).</summary>
    public static void HistoryList_Destructor(HistoryList* p)
    {
        // Null is ignored; each entry is freed and the array released, but the HistoryList block
        // itself remains.
        if (p == null) return;
        for (int i = 0; i < p->m_cItems.m_nCount; i++) VELRINIX.NativeMemory.Free(p->m_cItems.m_ppItems[i]);
        p->m_cItems.Release();
    }

    public static void HistoryList_DeletingDestructor(HistoryList* p, uint flag)
    {
        // Entries are freed before the list block, because the block holds the array that points
        // to them.
        HistoryList_Destructor(p);
        if (flag != 0) VELRINIX.NativeMemory.Free(p);
    }

    /// <summary>
    /// Frees one block with NativeMemory.Free; any elements inside it are not freed.
    /// </summary>
    public static void DeleteArray(void* p) { VELRINIX.NativeMemory.Free(p); }
}

/// <summary>Data helpers named from global-namespace files.</summary>
public static unsafe partial class NativeFunctions
{
    /// <summary>
    /// Parent is the link that replaceFileData keeps across a refresh; a null entry gives null.
    /// </summary>
    public static FileData* GetParentFolderFileData(FileData* p) { return p == null ? null : p->Parent; }
    public static char* getClientRestoreId(HistoryData* p) { return p->ClientRestoreId; }

    /// <summary>Copies a string into an ANSI buffer of nSize bytes; false when it does not fit.</summary>
    public static bool CopyStringToBuffer(string s, sbyte* pBuffer, uint nSize)
    {
        // Room is needed for the terminator: a 5-char string needs nSize of at least 6, otherwise
        // false is returned and the buffer is left untouched.
        if (s == null || pBuffer == null || (uint)s.Length + 1 > nSize) return false;
        // Each UTF-16 char is narrowed to one signed byte, and a 0 terminator is written after the
        // last one.
        for (int i = 0; i < s.Length; i++) pBuffer[i] = (sbyte)s[i];
        pBuffer[s.Length] = 0;
        return true;
    }
}
