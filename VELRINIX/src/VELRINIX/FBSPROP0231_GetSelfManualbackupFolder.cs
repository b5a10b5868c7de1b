/*
 * Finds or creates a role-specific folder inside the manual-backup folder on the server through a
 * chain of synchronous requests. GetManualBackupFolder first searches for the role folder, using
 * the administrator name when Authority is true and the user name otherwise, and returns at once
 * if it exists. If it does not exist, the manual-backup folder must exist. The method then looks
 * up that folder's upload entry, creates the role folder under the entry's FileId and fetches the
 * new folder's details. SearchFolder performs both lookups. SessionId, TerminalAuthId and
 * Authority must be set first because every request copies them, and AsyncRequest runs the same
 * chain on a BackgroundWorker, delivering the result through AsyncRequestResultRetrieved.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.ComponentModel;

using Bratadex;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;

namespace VELRINIX {
    /// <summary>
    /// Result of one GetManualBackupFolder call. RequestResult holds the response of the last
    /// request made, whether or not it succeeded. ManualBackupFolder1 is set when the role folder
    /// already existed, and ManualBackupFolder2 when it was just created. When the chain stops
    /// early neither is set, and RequestResult is the response at which it stopped.
    /// </summary>
    public class FBSPROP0231_GetSelfManualbackupFolderData {
        private CRequestResult m_RequestResult;
        private CFileSearchFolder m_xmlManualBackupFolder1;
        private CSecuritybackupFileFile m_xmlManualBackupFolder2;

        public FBSPROP0231_GetSelfManualbackupFolderData() {
            m_RequestResult = null;
            m_xmlManualBackupFolder1 = null;
            m_xmlManualBackupFolder2 = null;
        }

        public CRequestResult RequestResult {
            get {
                return m_RequestResult;
            }
            set {
                m_RequestResult = value;
            }
        }

        public CFileSearchFolder ManualBackupFolder1 {
            get {
                return m_xmlManualBackupFolder1;
            }
            set {
                m_xmlManualBackupFolder1 = value;
            }
        }

        public CSecuritybackupFileFile ManualBackupFolder2 {
            get {
                return m_xmlManualBackupFolder2;
            }
            set {
                m_xmlManualBackupFolder2 = value;
            }
        }
    }

    /// <summary>
    /// Carries the result to AsyncRequestResultRetrieved subscribers; Data is null when the
    /// background work threw or was cancelled.
    /// </summary>
    public class FBSPROP0231_GetManualbackupFolderEventArgs: EventArgs {
        FBSPROP0231_GetSelfManualbackupFolderData m_Data;

        public FBSPROP0231_GetManualbackupFolderEventArgs(FBSPROP0231_GetSelfManualbackupFolderData data) {
            m_Data = data;
        }


        public FBSPROP0231_GetSelfManualbackupFolderData Data {
            get {
                return m_Data;
            }
            set {
                m_Data = value;
            }
        }
    }

    public class FBSPROP0231_GetSelfManualbackupFolder {
        public event FBSPROP0231_GetManualbackupFolderEventHandler AsyncRequestResultRetrieved;

        private string m_strSessionId;
		private string m_strTerminalAuthId;
        /// <summary>
        /// Selects which role folder name is searched for and created: the administrator folder
        /// when true, the user folder when false.
        /// </summary>
        private bool m_bAuthority;
        
        /// <summary>
        /// Runs GetManualBackupFolder through OnDoWork. There is one worker per instance, so
        /// calling AsyncRequest again while it is busy makes RunWorkerAsync throw
        /// InvalidOperationException.
        /// </summary>
        private BackgroundWorker m_bw;

        /// <summary>
        /// Last result stored by OnRunWorkerCompleted; it is null after an error or cancellation.
        /// </summary>
        private FBSPROP0231_GetSelfManualbackupFolderData m_Data;

        public FBSPROP0231_GetSelfManualbackupFolder() {
            m_strSessionId = null;
            m_strTerminalAuthId = null;
            m_bAuthority = false;
            m_Data = null;
            
            m_bw = new BackgroundWorker();
            m_bw.WorkerReportsProgress = true;
            m_bw.WorkerSupportsCancellation = true;
            m_bw.DoWork += new DoWorkEventHandler(this.OnDoWork);
            m_bw.ProgressChanged += new ProgressChangedEventHandler(this.OnProgressChanged);
            m_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnRunWorkerCompleted);
        }

        /// <summary>
        /// Every request runs synchronously on the calling thread, so the call blocks until the
        /// chain ends. Each step requires a successful transport status, HTTP 200 and parsed XML
        /// before its response is used, and the method returns at the first step that lacks any of
        /// these.
        /// </summary>
        public FBSPROP0231_GetSelfManualbackupFolderData GetManualBackupFolder() {
            FBSPROP0231_GetSelfManualbackupFolderData Data = null;

            Data = new FBSPROP0231_GetSelfManualbackupFolderData();

            CFileSearchFolder xmlManualBackupFolder1 = null;
            CFileSearchFolder xmlManualBackupFolder2 = null;
            CRequestResult tempRR = null;
            String strTargetFolderName2 = null;
            String strTargetFolderName1 = null;
            
            // The manual-backup folder name is both a search keyword and the ModelNumber sent to
            // the upload-folder lookup.
            String strTargetFolderName = "【手動バックアップ】";
            String strUploadFileName = strTargetFolderName;
            CInterfaceUploadFolder iupFolder = null;
            CRequestResult iupfolderRR = null;
            CUploadFolder upFolder = null;
            
            CInterfaceCreateFolder icreateFolder = null;
            CRequestResult createfolderRR = null;
            CCreateFolder createFolder = null;
            
            CInterfaceSecuritybackupFile igetFolder = null;
            CRequestResult getfolderRR = null;
            CSecuritybackupFileRoot getFolder = null;
            
            if(m_bAuthority) {
                strTargetFolderName1 = "管理者フォルダ";               
            }
            else {
                strTargetFolderName1 = "利用者フォルダ";
            }
            
            strTargetFolderName2 = strTargetFolderName;

            // すでに作成済みか検索
            xmlManualBackupFolder1 = null;
            tempRR = null;
            // An existing role folder ends the method with nothing changed on the server. A failed
            // search also ends it, leaving ManualBackupFolder1 null and the failed response in
            // RequestResult.
            bool bRetVal1 = SearchFolder(strTargetFolderName1,ref xmlManualBackupFolder1,ref tempRR);
            if(!bRetVal1 || xmlManualBackupFolder1 != null) {
                Data.ManualBackupFolder1 = xmlManualBackupFolder1;
                Data.RequestResult = tempRR;
                return Data;
            }

            xmlManualBackupFolder2 = null;
            // The role folder is only created inside an existing manual-backup folder, so a failed
            // search or an empty result stops here without creating anything. tempRR is
            // overwritten, so RequestResult now reflects this second search.
            bool bRetVal2 = SearchFolder(strTargetFolderName2,ref xmlManualBackupFolder2,ref tempRR);
            if(!bRetVal2 || xmlManualBackupFolder2 == null) {
                Data.RequestResult = tempRR;
                return Data;
            }
            
            // アップロードフォルダ情報を取得
            iupFolder = new CInterfaceUploadFolder();
            iupFolder.SessionId = m_strSessionId;
            iupFolder.TerminalAuthId = m_strTerminalAuthId;
            // The manual-backup name is sent with the Backup target, and the returned FileId
            // becomes the parent for the folder created below.
            iupFolder.ModelNumber = strUploadFileName;
            iupFolder.TargetFolder = FolderType.Backup;
            iupfolderRR = iupFolder.SyncRequest();
            if(iupfolderRR.RequestStatus != RequestStatus.Success) {
                Data.RequestResult = iupfolderRR;
                return Data;
            }

            if(iupfolderRR.ResponseStatusCode != (int)HttpStatusCode.OK) {
                Data.RequestResult = iupfolderRR;
                return Data;
            }

            if(iupfolderRR.XmlData == null) {
                Data.RequestResult = iupfolderRR;
                return Data;
            }

            upFolder = iupfolderRR.XmlData as CUploadFolder;
            // Without a FileId there is no parent to create under, so the chain stops with the
            // upload-folder response.
            if(String.IsNullOrEmpty(upFolder.FileId)) {
                Data.RequestResult = iupfolderRR;
                return Data;
            }

            // 管理者・利用者フォルダを作成
            icreateFolder = new CInterfaceCreateFolder();
            icreateFolder.SessionId = m_strSessionId;
            icreateFolder.TerminalAuthId = m_strTerminalAuthId;
            icreateFolder.FileId = upFolder.FileId;
            // The role name chosen from Authority is created directly under the upload folder's
            // FileId.
            icreateFolder.FolderName = strTargetFolderName1;
            icreateFolder.ExistsFlg = 1;
            createfolderRR = icreateFolder.SyncRequest();
            if(createfolderRR.RequestStatus != RequestStatus.Success) {
                Data.RequestResult = createfolderRR;
                return Data;
            }

            if(createfolderRR.ResponseStatusCode != (int)HttpStatusCode.OK) {
                Data.RequestResult = createfolderRR;
                return Data;
            }

            if(createfolderRR.XmlData == null) {
                Data.RequestResult = createfolderRR;
                return Data;
            }

            createFolder = createfolderRR.XmlData as CCreateFolder;
            if(String.IsNullOrEmpty(createFolder.FileId)) {
                Data.RequestResult = createfolderRR;
                return Data;
            }

            // 作成したフォルダ情報を取得
            igetFolder = new CInterfaceSecuritybackupFile();
            igetFolder.SessionId = m_strSessionId;
            igetFolder.TerminalAuthId = m_strTerminalAuthId;
            // The new folder's FileId is used to fetch its details, and the File element of that
            // response becomes ManualBackupFolder2.
            igetFolder.FileId = createFolder.FileId;
            getfolderRR = igetFolder.SyncRequest();
            if(getfolderRR.RequestStatus != RequestStatus.Success) {
                Data.RequestResult = getfolderRR;
                return Data;
            }

            if(getfolderRR.ResponseStatusCode != (int)HttpStatusCode.OK) {
                Data.RequestResult = getfolderRR;
                return Data;
            }

            if(getfolderRR.XmlData == null) {
                Data.RequestResult = getfolderRR;
                return Data;
            }

            getFolder = getfolderRR.XmlData as CSecuritybackupFileRoot;

            Data.ManualBackupFolder2 = getFolder.File;

            return Data;
        }

        /// <summary>
        /// Sends an exact-match folder search for strKeyword, limited to the Backup target, and
        /// stores the first result whose ParentFileType is "8". It returns false only on transport
        /// failure, a non-200 status or missing XML. A successful search with no match returns true
        /// and leaves the ref folder untouched, so callers must set it to null beforehand and test
        /// it afterwards. rr receives the search response on every return.
        /// </summary>
        public bool SearchFolder(string strKeyword,ref CFileSearchFolder xmlManulalBackupFolder,ref CRequestResult rr) {
            CInterfaceFileSearch iSearch = null;

            iSearch = new CInterfaceFileSearch();

             iSearch.SessionId = m_strSessionId;
            iSearch.TerminalAuthId = m_strTerminalAuthId;
            iSearch.FromDatetime = null;
            iSearch.ToDatetime = null;
            iSearch.Kind = Kind.Folder;
            iSearch.Keyword = strKeyword;            
            iSearch.TargetFolderDisable = 1;
            iSearch.TargetFolder = new List<FolderType>();
            iSearch.TargetFolder.Add(FolderType.Backup);
            iSearch.TargetFolderId = null;
            iSearch.SecretDisable = 0;
            iSearch.ViewOnlyDisable = 0;
            iSearch.FilePlacementViewOnlyDisable = 0;
            
            iSearch.SearchType = SearchType.ExactMatch;
            rr = iSearch.SyncRequest();
            if(rr.RequestStatus != RequestStatus.Success) {
                return false;
            }

            if(rr.ResponseStatusCode != (int)HttpStatusCode.OK) {
                return false;
            }

            if(rr.XmlData == null) {
                return false;
            }

            CFileSearchRoot xmlSearch = rr.XmlData as CFileSearchRoot;

            CFileSearchFolder folder = null;
            // Folders or its list can be absent, for example when nothing matched; the ref folder
            // is then left as it was.
            if( xmlSearch.Folders != null && xmlSearch.Folders.Folder != null) {
                List<CFileSearchFolder> lstFolder = xmlSearch.Folders.Folder;
                for(int i = 0,c = lstFolder.Count; i < c; i++) {
                    folder = lstFolder[i];

                    // The comparison ignores case. Entries with any other ParentFileType are
                    // skipped, and the loop stops at the first match, so later matches are not
                    // considered.
                    if(String.Compare(folder.ParentFileType,"8",true) != 0) {
                        continue;
                    }
                    
                    xmlManulalBackupFolder = folder;
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false without starting work when SessionId is empty. Otherwise it returns true
        /// at once, and the data arrives later through AsyncRequestResultRetrieved.
        /// </summary>
        public bool AsyncRequest() {
            if(String.IsNullOrEmpty(m_strSessionId)) {
                return false;
            }

            m_bw.RunWorkerAsync();
            return true;
        }

        private void OnDoWork(object sender, DoWorkEventArgs e) {
            // Runs on a thread-pool thread, and the returned data becomes e.Result for
            // OnRunWorkerCompleted. An exception thrown here shows up there as e.Error instead of
            // propagating to the caller.
            e.Result = GetManualBackupFolder();
        }

        private void OnProgressChanged(object sender, ProgressChangedEventArgs e) {
        }
        
        private void OnRunWorkerCompleted(object sender,RunWorkerCompletedEventArgs e) {
            // e.Result is read only when there was no error and no cancellation, because reading
            // Result after an error rethrows that error.
            m_Data = (e.Error == null && !e.Cancelled) ? e.Result as FBSPROP0231_GetSelfManualbackupFolderData : null;
            // The event is raised even when m_Data is null, so handlers must check Data before
            // using it.
            if(AsyncRequestResultRetrieved != null) {
                AsyncRequestResultRetrieved(this, new FBSPROP0231_GetManualbackupFolderEventArgs(m_Data));
            }
        }

		public string SessionId {
			get {
				return m_strSessionId;
			}
			set {
				m_strSessionId = value;
			}
		}

		public string TerminalAuthId {
			get {
				return m_strTerminalAuthId;
			}
			set {
				m_strTerminalAuthId = value;
			}
		}

        public bool Authority {
            get {
                return m_bAuthority;
            }
            set {
                m_bAuthority = value;
            }
        }
    }
}
