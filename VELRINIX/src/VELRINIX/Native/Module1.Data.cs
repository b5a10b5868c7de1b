/*
 * These methods read, write, copy and free native structs reached through pointers, mostly with no
 * null check. Each field has one implementation, and its alias names call that implementation, so
 * a change to it reaches every name. The free functions always release what a struct owns, but
 * they free the struct's own block only when the flag is nonzero. A FileData owns its chain of
 * parents, and a FileList owns cloned items. Copying and cloning duplicate the whole parent chain,
 * so no two entries share a parent and each chain is freed exactly once.
 */
using System;

namespace VELRINIX
{
    /// <summary>
    /// The native data accessors of Module1: one implementation per operation, the other names the
    /// callers use hand on to it. Free functions take the C++ deleting-destructor flag (p, 1).
    /// </summary>
    public static unsafe partial class Module1
    {
        #region FileData

        /// <summary>
        /// The result is the address of the fixed buffer inside the struct, so it stays valid only
        /// while that FileData is allocated.
        /// </summary>
        public static char* getFileId(FileData* p) { return p->FileId; }
        public static char* FileId(FileData* p) { return getFileId(p); }
        public static char* GetFileId(FileData* p) { return getFileId(p); }
        public static char* GetFileDataId(FileData* p) { return getFileId(p); }
        public static char* getFileDataFileId(FileData* p) { return getFileId(p); }
        /// <summary>The file id, or null when the entry has none.</summary>
        public static char* FileData_getFileId(FileData* p) { return p == null ? null : NativeMemory.OrNull(getFileId(p)); }

        /// <summary>
        /// The four names all return the same Name buffer.
        /// </summary>
        public static char* getFileName(FileData* p) { return p->Name; }
        public static char* FileName(FileData* p) { return getFileName(p); }
        public static char* acoz(FileData* p) { return getFileName(p); }
        public static char* acpl(FileData* p) { return getFileName(p); }

        /// <summary>
        /// getFileDataFolderPath also returns FilePath; no separate folder field is read.
        /// </summary>
        public static char* getFilePath(FileData* p) { return p->FilePath; }
        public static char* getFileDataPath(FileData* p) { return getFilePath(p); }
        public static char* getFileDataFolderPath(FileData* p) { return getFilePath(p); }
        public static char* acpb(FileData* p) { return getFilePath(p); }
        public static char* acpd(FileData* p) { return getFilePath(p); }

        /// <summary>
        /// getFolderType and getFileListFileDataType return the same FileType char.
        /// </summary>
        public static char getFileType(FileData* p) { return p->FileType; }
        public static char getFolderType(FileData* p) { return getFileType(p); }
        public static char getFileListFileDataType(FileData* p) { return getFileType(p); }

        /// <summary>The storage code ('3' security space, '5' ...).</summary>
        public static char getStorageFolder(FileData* p) { return p->StorageFolder; }
        /// <summary>
        /// These four names return StorageFolder, not a kind or status field of their own, so '3'
        /// marks a security space entry through any of them.
        /// </summary>
        public static char getFileKind(FileData* p) { return getStorageFolder(p); }
        public static char GetFileDataKind(FileData* p) { return getStorageFolder(p); }
        public static char getFileDataStatusCode(FileData* p) { return getStorageFolder(p); }
        public static char acsi(FileData* p) { return getStorageFolder(p); }

        /// <summary>
        /// Any FolderFlg other than '1' maps to '0', including the zero char of a cleared entry, so
        /// callers only ever see '1' or '0'.
        /// </summary>
        public static char iDispFlg(FileData* p) { return p->FolderFlg == '1' ? '1' : '0'; }
        /// <summary>
        /// Returns the ThumbUrl buffer; the ImagePath field is not read here.
        /// </summary>
        public static char* ImagePath(FileData* p) { return p->ThumbUrl; }
        /// <summary>Owner (root) account id of the entry.</summary>
        public static char* acox(FileData* p) { return p->RootAccountId; }

        /// <summary>
        /// The result depends only on StorageFolder == '3' and never reads pLogin; a null entry
        /// gives false instead of a dereference.
        /// </summary>
        public static bool isSecuritySpaceFile(FileData* p, LoginData* pLogin) { return p != null && p->StorageFolder == '3'; }
        /// <summary>
        /// actd and flsd_is_mystorage forward here, so all three always agree.
        /// </summary>
        public static bool actd(FileData* p, LoginData* pLogin) { return isSecuritySpaceFile(p, pLogin); }
        /// <summary>Whether the entry's tree node is in the security space tree (else the online storage tree).</summary>
        public static bool flsd_is_mystorage(FileData* p, LoginData* pLogin) { return isSecuritySpaceFile(p, pLogin); }
        /// <summary>Manual-backup folder (storage sub folder '2').</summary>
        public static bool acte(FileData* p) { return p->StorageSubFolder == '2'; }
        /// <summary>
        /// Shortcut is FileType 's' and reference is 'r'; an entry with 'd' is neither.
        /// </summary>
        public static bool isFileDataShortcut(FileData* p) { return p->FileType == 's'; }
        public static bool isFileDataReference(FileData* p) { return p->FileType == 'r'; }

        /// <summary>
        /// Frees the parent chain first, then p itself if flag is nonzero. For file → folder →
        /// root, deleteFileData(file, 0) frees folder, whose call frees root, and leaves file
        /// allocated with Parent null.
        /// </summary>
        public static void deleteFileData(FileData* p, uint flag)
        {
            if (p == null) return;
            // Parents are always freed with flag 1 because the entry owns them; the recursion
            // walks the whole chain.
            if (p->Parent != null) deleteFileData(p->Parent, 1u);
            // With flag 0 the block stays, and Parent is set to null so it never points at the
            // freed chain; clearFileData and copyFileData depend on this.
            if (flag != 0) NativeMemory.Free(p);
            else p->Parent = null;
        }
        public static void FileData_free(FileData* p, uint flag) { deleteFileData(p, flag); }
        public static void acof(FileData* p, uint flag) { deleteFileData(p, flag); }
        /// <summary>
        /// A negative int flag cast to uint is nonzero (-1 becomes 4294967295), so it frees the
        /// block just as 1 would.
        /// </summary>
        public static void acof(void* p, int flag) { deleteFileData((FileData*)p, (uint)flag); }

        /// <summary>Allocates an empty FileData.</summary>
        public static FileData* newFileData() { return NativeMemory.New<FileData>(); }

        /// <summary>
        /// The client-side "manual backup" folder of the security space: no file id on the
        /// server, storage '3' (security space), sub folder '2' (manual backup).
        /// </summary>
        public static FileData* newVirtualManualbackupfolderData()
        {
            FileData* p = newFileData();
            p->StorageFolder = '3';
            p->StorageSubFolder = '2';
            // FolderFlg '1' makes iDispFlg report '1' for this folder; FileId is never set,
            // matching a folder that has no server id.
            p->FolderFlg = '1';
            // Set writes each string into its fixed buffer, bounded by NAME and PATH respectively.
            NativeMemory.Set(p->Name, NativeMemory.NAME, "手動バックアップ");
            NativeMemory.Set(p->FilePath, NativeMemory.PATH, "//セキュリティフォルダ/手動バックアップ");
            return p;
        }

        /// <summary>Allocates an independent copy (parent included).</summary>
        public static FileData* cloneFileData(FileData* src)
        {
            // A null source gives null, and no block is allocated.
            if (src == null) return null;
            FileData* p = NativeMemory.New<FileData>();
            // copyFileData clones the parent in turn, so the recursion goes as deep as the parent
            // chain is long.
            copyFileData(p, src);
            return p;
        }

        /// <summary>Copies src into dst, which keeps no part of its old content.</summary>
        public static void copyFileData(FileData* dst, FileData* src)
        {
            // Returning when dst == src is needed: otherwise clearFileData would wipe the source
            // before it could be copied.
            if (dst == null || dst == src) return;
            // Clearing first frees dst's old parent chain; without it, that chain would be lost
            // when Parent is overwritten.
            clearFileData(dst);
            // A null src leaves dst cleared to zero.
            if (src == null) return;
            *dst = *src;
            // The struct assignment copied src's Parent pointer; replacing it with a clone keeps
            // two entries from owning one parent and freeing it twice.
            dst->Parent = cloneFileData(src->Parent);
        }
        public static void actb(FileData* dst, FileData* src) { copyFileData(dst, src); }

        public static void clearFileData(FileData* p)
        {
            if (p == null) return;
            // Flag 0 frees only the parent chain, and the zeroing then drops every other field.
            deleteFileData(p, 0u);
            NativeMemory.Zero(p, sizeof(FileData));
        }
        public static void actc(FileData* p) { clearFileData(p); }

        #endregion

        #region FileList

        /// <summary>
        /// A null list counts as 0, so loops bounded by this count run no times on null.
        /// </summary>
        public static int FileList_getCount(FileList* p) { return p == null ? 0 : p->getCount(); }
        public static int actn(FileList* p) { return FileList_getCount(p); }

        public static FileData* FileList_getFileData(FileList* p, int i) { return p == null ? null : p->getFileData(i); }

        /// <summary>Inserts a copy of the entry (the list owns its items); 0 on success.</summary>
        public static int FileList_insert(FileList* p, FileData* pFileData)
        {
            // Returns -1 for a null list or entry, and the list is not changed.
            if (p == null || pFileData == null) return -1;
            // The list stores the clone, so the caller still owns pFileData and must free it;
            // FileList_free frees the stored copy.
            p->m_cItems.Add(cloneFileData(pFileData));
            return 0;
        }

        /// <summary>Allocates an independent copy of a list and its items.</summary>
        public static FileList* FileList_clone(FileList* src)
        {
            if (src == null) return null;
            FileList* p = NativeMemory.New<FileList>();
            // Each item goes through FileList_insert, so the new list and the source share no
            // FileData or parent.
            for (int i = 0; i < src->getCount(); i++) FileList_insert(p, src->getFileData(i));
            return p;
        }

        public static void FileList_free(FileList* p, uint flag)
        {
            if (p == null) return;
            // Each item is deleted with flag 1, which frees the item block and its parent chain;
            // the list's own block follows only when flag is nonzero.
            for (int i = 0; i < p->m_cItems.m_nCount; i++) deleteFileData((FileData*)p->m_cItems.m_ppItems[i], 1u);
            p->m_cItems.Release();
            if (flag != 0) NativeMemory.Free(p);
        }
        public static void adjp(FileList* p, uint flag) { FileList_free(p, flag); }

        /// <summary>Nickname of the entry whose account id is pAccountId.</summary>
        public static char* acuj(FileList* p, char* pAccountId)
        {
            // The managed string is built once, then compared with each entry's AccountId; the
            // first match wins. The result points into that entry's Nickname, and a null list or
            // no match gives null.
            string strId = new string(pAccountId);
            for (int i = 0; i < FileList_getCount(p); i++)
            {
                FileData* pData = p->getFileData(i);
                if (strId == new string(pData->AccountId)) return pData->Nickname;
            }
            return null;
        }

        #endregion

        #region LoginData

        /// <summary>
        /// The three names return the same SessionId buffer.
        /// </summary>
        public static char* getSessionId(LoginData* p) { return p->SessionId; }
        public static char* GetSessionId(LoginData* p) { return getSessionId(p); }
        public static char* acxg(LoginData* p) { return getSessionId(p); }

        public static char* GetAccountId(LoginData* p) { return p->AccountId; }
        public static char* GetLoginId(LoginData* p) { return p->LoginId; }
        public static char GetAuthority(LoginData* p) { return p->Authority; }
        public static char acxs(LoginData* p) { return GetAuthority(p); }
        public static char* acxk(LoginData* p) { return p->Nickname; }
        public static char getLoginContractType(LoginData* p) { return p->ContractType; }
        public static char* getWebClientLoginPortalId(LoginData* p) { return NativeMemory.OrNull(p->WebClientLoginPortalId); }

        /// <summary>The root account id (the owner account of a family / security space).</summary>
        public static char* getLoginData(LoginData* p) { return p->RootAccountId; }
        /// <summary>
        /// acxi returns RootAccountId through getLoginData, as does the Bratadex getLoginData.
        /// </summary>
        public static char* acxi(LoginData* p) { return getLoginData(p); }

        public static void deleteLoginData(LoginData* p, uint flag)
        {
            // A LoginData owns nothing further, so flag 0 does nothing here.
            if (p != null && flag != 0) NativeMemory.Free(p);
        }
        public static void acoe(LoginData* p, uint flag) { deleteLoginData(p, flag); }

        /// <summary>Ends the session and the portal id held by the login data (the form closes for a relogin).</summary>
        public static void acym(LoginData* p)
        {
            if (p == null) return;
            // Writing '\0' at index 0 makes each string read as empty; the characters after it are
            // left as they were.
            p->SessionId[0] = '\0';
            p->WebClientLoginPortalId[0] = '\0';
            p->LoggedIn = false;
        }

        /// <summary>Logs out for a relogin: the session of the login data passed is ended.</summary>
        public static void LogoutForRelogin(LoginData* pLoginData, char cMode)
        {
            // cMode is not used, so every mode ends the session in the same way.
            acym(pLoginData);
        }

        #endregion

        #region ConnectSettings / ClientData

        public static char* getTerminalAuthId(ConnectSettings* p) { return p->TerminalAuthId; }
        public static char* GetTerminalAuthId(ConnectSettings* p) { return getTerminalAuthId(p); }
        public static char* ahvv(ConnectSettings* p) { return getTerminalAuthId(p); }

        /// <summary>Makes the client state from the connection settings.</summary>
        public static void SetConnectSettings(ConnectSettings* pConnect, ClientData* pClient)
        {
            // With either pointer null, the client state is not changed.
            if (pConnect == null || pClient == null) return;
            pClient->InternetProtocol = pConnect->InternetProtocol;
            // Only the protocol and the terminal auth id are copied, the id bounded by NAME chars.
            NativeMemory.Set(pClient->TerminalAuthId, NativeMemory.NAME, pConnect->TerminalAuthId);
        }

        /// <summary>
        /// Ends the session of this client. The service has no logout call in this client's
        /// interface set, so the session id is simply no longer used.
        /// </summary>
        public static void ahmy(ConnectSettings* pConnect, ClientData* pClient, char* pSessionId)
        {
        }

        public static void deleteConnectSettings(ConnectSettings* p, uint flag)
        {
            // The same flag rule applies: a nonzero flag frees the block, and flag 0 does nothing.
            if (p != null && flag != 0) NativeMemory.Free(p);
        }
        public static void adjl(ConnectSettings* p, uint flag) { deleteConnectSettings(p, flag); }

        public static void deleteClientData(ClientData* p, uint flag)
        {
            if (p != null && flag != 0) NativeMemory.Free(p);
        }
        public static void acod(ClientData* p, uint flag) { deleteClientData(p, flag); }

        #endregion

        #region HistoryList / HistoryData

        /// <summary>
        /// Count and item lookup for history lists go to VELRINIXCommon.
        /// </summary>
        public static int acwq(HistoryList* p) { return VELRINIXCommon.getHistoryCount(p); }
        public static HistoryData* acwt(HistoryList* p, int i) { return VELRINIXCommon.getHistoryData(p, i); }

        /// <summary>
        /// getBackupHistoryData returns ClientAutobackupId, the id that the Bratadex
        /// getBackupHistoryData also yields.
        /// </summary>
        public static char* getBackupHistoryData(HistoryData* p) { return p->ClientAutobackupId; }
        public static char* acuq(HistoryData* p) { return getBackupHistoryData(p); }
        public static int acvs(HistoryData* p) { return p->FileCount; }
        public static char acvy(HistoryData* p) { return p->SelectFileListMode; }
        public static char acwa(HistoryData* p) { return VELRINIXCommon.getErrorCode(p); }
        /// <summary>Copies one history entry over another.</summary>
        public static void acwh(HistoryData* dst, HistoryData* src)
        {
            // The whole entry is copied by struct assignment; a null on either side copies
            // nothing.
            if (dst != null && src != null) *dst = *src;
        }

        #endregion

        #region BackupFileList / BackupFileData

        /// <summary>
        /// Reads m_nCount directly; a null list gives 0.
        /// </summary>
        public static int getBackupFileListCount(BackupFileList* p) { return p == null ? 0 : p->m_cItems.m_nCount; }
        public static int acle(BackupFileList* p) { return getBackupFileListCount(p); }

        /// <summary>
        /// A null list gives null; other indexes go to m_cItems.Get.
        /// </summary>
        public static BackupFileData* getBackupFileData(BackupFileList* p, int i) { return p == null ? null : (BackupFileData*)p->m_cItems.Get(i); }
        public static BackupFileData* getBackupFileListItem(BackupFileList* p, int i) { return getBackupFileData(p, i); }
        public static BackupFileData* aclh(BackupFileList* p, int i) { return getBackupFileData(p, i); }

        public static void deleteBackupFileList(BackupFileList* p, uint flag)
        {
            if (p == null) return;
            // Items are freed with a plain Free, since this code gives a BackupFileData nothing it
            // owns.
            for (int i = 0; i < p->m_cItems.m_nCount; i++) NativeMemory.Free(p->m_cItems.m_ppItems[i]);
            p->m_cItems.Release();
            if (flag != 0) NativeMemory.Free(p);
        }
        public static void adhh(BackupFileList* p, uint flag) { deleteBackupFileList(p, flag); }

        /// <summary>Marks entry idx of the run as done ('1'); 0 when the entry exists.</summary>
        public static int countFileCompletedSize(BackupFileList* p, char* pAccountId, char* pHistoryId, int idx)
        {
            // The outcome depends only on p and idx; the account and history ids are not read. For
            // example, idx 2 on a list with that entry sets its State to '1' and returns 0; a null
            // list returns -1.
            BackupFileData* pData = getBackupFileData(p, idx);
            if (pData == null) return -1;
            pData->State = '1';
            return 0;
        }
        public static int ajbi(BackupFileList* p, char* pAccountId, char* pHistoryId, int idx) { return countFileCompletedSize(p, pAccountId, pHistoryId, idx); }

        public static char* acjq(BackupFileData* p) { return p->FilePath; }
        public static char* ackg(BackupFileData* p) { return p->ServerFileId; }
        public static long getFileSize(BackupFileData* p) { return p->FileSize; }
        public static long acjw(BackupFileData* p) { return getFileSize(p); }
        public static long ackc(BackupFileData* p) { return p->ModifiedTime; }
        public static bool getIsMultipart(BackupFileData* p) { return p->IsMultipart; }
        public static bool acjy(BackupFileData* p) { return getIsMultipart(p); }
        public static bool ackk(BackupFileData* p) { return p->SkipCompare; }
        public static bool isBackupFileExist(BackupFileData* p) { return p->Exists; }
        /// <summary>
        /// Any nonzero int becomes true.
        /// </summary>
        public static void acjp(BackupFileData* p, int bExists) { p->Exists = bExists != 0; }
        public static void ackj(BackupFileData* p, bool bTarget) { p->BackupTarget = bTarget; }
        public static char getErrorFlg(BackupFileData* p) { return p->ErrorFlg; }
        public static char ackm(BackupFileData* p) { return getErrorFlg(p); }
        public static void setErrorFlg(BackupFileData* p, char c) { p->ErrorFlg = c; }
        public static void ackl(BackupFileData* p, char c) { setErrorFlg(p, c); }
        /// <summary>
        /// countFileCompletedSize is the case that writes '1' here.
        /// </summary>
        public static void setBackupFileDataState(BackupFileData* p, char c) { p->State = c; }

        /// <summary>
        /// The same flag rule applies: a nonzero flag frees the block.
        /// </summary>
        public static void adhi(MultiplicityData* p, uint flag)
        {
            if (p != null && flag != 0) NativeMemory.Free(p);
        }

        #endregion

        #region BackupSettings / BackupFolderData

        /// <summary>
        /// These accessors hand on to the BackupSettings struct's own methods.
        /// </summary>
        public static int getBackupFolderCount(BackupSettings* p) { return p->getBackupFolderCount(); }
        public static int ahqr(BackupSettings* p) { return getBackupFolderCount(p); }
        public static BackupFolderData* getBackupFolder(BackupSettings* p, int i) { return p->getBackupFolderData(i); }
        public static BackupFolderData* ahqu(BackupSettings* p, int i) { return getBackupFolder(p, i); }
        public static char* getClientAutobackupId(BackupFolderData* p) { return p->ClientAutobackupId; }
        public static char* acml(BackupFolderData* p) { return getClientAutobackupId(p); }

        public static bool getAutoBackupFlg(BackupSettings* p) { return p->AutoBackupFlg; }
        public static void setAutoBackupFlg(BackupSettings* p, bool b) { p->AutoBackupFlg = b; }
        public static bool getHideFileBackupFlg(BackupSettings* p) { return p->HideFileBackupFlg; }
        public static void setHideFileBackupFlg(BackupSettings* p, bool b) { p->HideFileBackupFlg = b; }
        public static bool getServerFileExistsCheckFlg(BackupSettings* p) { return p->ServerFileExistsCheckFlg; }
        public static bool ahqm(BackupSettings* p) { return getServerFileExistsCheckFlg(p); }
        public static void setServerFileExistsCheckFlg(BackupSettings* p, bool b) { p->ServerFileExistsCheckFlg = b; }
        public static bool isBackupOnAzukeruExecutedOnly(BackupSettings* p) { return p->BackupOnAzukeruExecutedOnly; }

        /// <summary>
        /// Saving goes to NativeSettingsStore, and its return code is passed back unchanged.
        /// </summary>
        public static int saveBackupSettings(BackupSettings* p) { return NativeSettingsStore.SaveBackupSettings(p); }

        #endregion

        #region WindowSettings / WidgetSettings / NoticeSettings

        /// <summary>
        /// The setters only change memory; nothing is stored until saveWindowSettings runs.
        /// </summary>
        public static void setWindowWidth(WindowSettings* p, int n) { p->WindowWidth = n; }
        public static void setWindowHeight(WindowSettings* p, int n) { p->WindowHeight = n; }
        public static void setColumnNameSettings(WindowSettings* p, int n) { p->ColumnName = n; }
        public static void setColumnName2Settings(WindowSettings* p, int n) { p->ColumnName2 = n; }
        public static void setColumnSizeSettings(WindowSettings* p, int n) { p->ColumnSize = n; }
        public static void setColumnSaveDateSettings(WindowSettings* p, int n) { p->ColumnSaveDate = n; }
        public static void setColumnSettingsInfoSettings(WindowSettings* p, int n) { p->ColumnSettingsInfo = n; }
        public static void setColumnITSettings(WindowSettings* p, int n) { p->ColumnIT = n; }
        /// <summary>
        /// The "WindowSettings" key selects where the store saves the struct.
        /// </summary>
        public static int saveWindowSettings(WindowSettings* p) { return NativeSettingsStore.Save("WindowSettings", p); }

        public static char getWidgetTagInputSetting(WidgetSettings* p) { return p->TagInputSetting; }
        /// <summary>Upload confirmation setting ('2' = don't show).</summary>
        public static char ajkl(WidgetSettings* p) { return p->UploadFlg; }

        public static void ajhh(NoticeSettings* p, bool b) { p->NoticeFlg = b; }
        /// <summary>
        /// The same store is used, keyed "NoticeSettings".
        /// </summary>
        public static int ajhk(NoticeSettings* p) { return NativeSettingsStore.Save("NoticeSettings", p); }

        #endregion

        #region NoticeData / BinaryData / PageList / others

        public static void acyz(NoticeData* p, bool b) { p->DoNotShowAgain = b; }
        public static char* acze(NoticeData* p) { return p->ChangePlanUrl; }
        public static char* adae(NoticeData* p) { return NativeMemory.OrNull(p->BackgroundImageUrl); }
        public static char* adag(NoticeData* p) { return NativeMemory.OrNull(p->LinkUrl); }
        public static bool adam(NoticeData* p) { return p->ShowCheckbox; }

        public static byte* acmt(BinaryData* p) { return BNB.refHead(p); }
        public static int acmv(BinaryData* p) { return BNB.getLength(p); }
        /// <summary>
        /// The flag is not passed on; deleteBinaryData runs whatever flag is given.
        /// </summary>
        public static void acnb(BinaryData* p, uint flag) { BNB.deleteBinaryData(p); }

        /// <summary>
        /// A null page list counts as 0.
        /// </summary>
        public static int addr(PageList* p) { return p == null ? 0 : p->m_cItems.m_nCount; }
        public static PageData* addt(PageList* p, int i) { return (PageData*)p->m_cItems.Get(i); }
        public static byte* addk(PageData* p) { return p->m_pData; }
        public static int addl(PageData* p) { return p->m_nLength; }
        public static void* agcz(PageList* p, uint flag)
        {
            if (p == null) return null;
            for (int i = 0; i < p->m_cItems.m_nCount; i++)
            {
                PageData* pPage = (PageData*)p->m_cItems.m_ppItems[i];
                // Each page's data buffer is freed before the page, since the m_pData pointer
                // cannot be read once the page is freed.
                NativeMemory.Free(pPage->m_pData);
                NativeMemory.Free(pPage);
            }
            p->m_cItems.Release();
            if (flag != 0) NativeMemory.Free(p);
            // Returns the pointer it was given, whatever the flag.
            return p;
        }

        /// <summary>Frees a TagList (its items are owned native strings).</summary>
        public static void afgv(void* p, int flag)
        {
            // The void* is treated as a TagList; each item is a separately allocated string freed
            // on its own.
            TagList* pList = (TagList*)p;
            if (pList == null) return;
            for (int i = 0; i < pList->m_cItems.m_nCount; i++) NativeMemory.Free(pList->m_cItems.m_ppItems[i]);
            pList->m_cItems.Release();
            if (flag != 0) NativeMemory.Free(pList);
        }

        public static void DeleteVersionData(VersionData* p, uint flag)
        {
            if (p != null && flag != 0) NativeMemory.Free(p);
        }

        public static void FreePointer(OfficeUpdateList* p, uint flag)
        {
            if (p == null) return;
            // Items are freed one by one, then the item array, then the list block if flag is
            // nonzero.
            for (int i = 0; i < p->m_cItems.m_nCount; i++) NativeMemory.Free(p->m_cItems.m_ppItems[i]);
            p->m_cItems.Release();
            if (flag != 0) NativeMemory.Free(p);
        }

        #endregion
    }
}
