using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXThread;

namespace VELRINIX
{
    /// <summary>
    /// The backup engine the state forms run on their worker thread (it was native): the local file
    /// list of a backup folder (BackupFileList), the merged list of what the service holds per
    /// backup folder (path, file id, size, modified time, status; kept in the data folder as
    /// BackupMerged_(id).txt), the per-run detail (BackupDetail_(run id).txt) the history screens
    /// show, server folders, upload, download and delete through the CInterface classes, and the
    /// backup history entries.
    /// Status chars of a file: '0' waiting, '1' completed, '2' not completed, '4' no difference,
    /// '5' not executed; error chars: '1' interrupted, '4' not accessible, '5' communication, '9' other.
    /// </summary>
    public static unsafe class VELRINIXBackupEngine
    {
        #region local file list

        /// <summary>
        /// The files under the folder (sub folders walked), with paths relative to it ('/' between
        /// parts), size and modified time (seconds since 1970, UTC). Hidden files and folders are
        /// left out unless bHideFileBackup. A file whose attributes can't be read is listed with
        /// size -1, so the run reports it as not accessible.
        /// </summary>
        public static BackupFileList* makeBackupFileList(string sRootPath, bool bHideFileBackup)
        {
            BackupFileList* p_cList = NativeMemory.New<BackupFileList>();
            List<string> lstPaths = new List<string>();
            collectFiles(new DirectoryInfo(sRootPath), bHideFileBackup, lstPaths);
            lstPaths.Sort(StringComparer.Ordinal);
            foreach (string sFullPath in lstPaths)
            {
                BackupFileData* p_cData = NativeMemory.New<BackupFileData>();
                NativeMemory.Set(p_cData->FilePath, NativeMemory.PATH, relativePath(sRootPath, sFullPath));
                try
                {
                    FileInfo fi = new FileInfo(sFullPath);
                    p_cData->FileSize = fi.Length;
                    p_cData->ModifiedTime = toUnixTime(fi.LastWriteTimeUtc);
                }
                catch (Exception)
                {
                    p_cData->FileSize = -1;
                }
                p_cData->State = '0';
                p_cData->BackupTarget = true;
                p_cList->m_cItems.Add(p_cData);
            }
            return p_cList;
        }

        private static void collectFiles(DirectoryInfo di, bool bHideFileBackup, List<string> lstPaths)
        {
            foreach (FileSystemInfo fsi in di.GetFileSystemInfos())
            {
                if (!bHideFileBackup && (fsi.Name.StartsWith(".") || 0 != (fsi.Attributes & FileAttributes.Hidden)))
                {
                    continue;
                }
                if (fsi is DirectoryInfo)
                {
                    collectFiles((DirectoryInfo)fsi, bHideFileBackup, lstPaths);
                }
                else
                {
                    lstPaths.Add(fsi.FullName);
                }
            }
        }

        public static string relativePath(string sRootPath, string sFullPath)
        {
            return sFullPath.Substring(sRootPath.TrimEnd('/', '\\').Length).TrimStart('/', '\\').Replace('\\', '/');
        }

        public static long toUnixTime(DateTime dtUtc)
        {
            return (long)(dtUtc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        #endregion

        #region files in the data folder

        private static string dataFile(string sName)
        {
            return Path.Combine(NativeSettingsStore.DataFolder, sName + ".txt");
        }

        /// <summary>What the service holds for one backup folder, by relative path (empty at first).</summary>
        public static Dictionary<string, CAfxBackupFileDataInformation> loadMergedBackupFileList(string sClientAutobackupId)
        {
            Dictionary<string, CAfxBackupFileDataInformation> dic = new Dictionary<string, CAfxBackupFileDataInformation>();
            foreach (string[] fields in readLines("BackupMerged_" + sClientAutobackupId, 5))
            {
                CAfxBackupFileDataInformation info = new CAfxBackupFileDataInformation();
                info.SetFileId(fields[1]);
                info.SetFileSize(NativeMemory.ToLong(fields[2]));
                info.SetModifiedTime(NativeMemory.ToLong(fields[3]));
                info.SetStatus(NativeMemory.Code(fields[4]));
                dic[fields[0]] = info;
            }
            return dic;
        }

        public static int saveMergedBackupFileList(string sClientAutobackupId, Dictionary<string, CAfxBackupFileDataInformation> dic)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, CAfxBackupFileDataInformation> kv in dic)
            {
                sb.Append(kv.Key).Append('\t').Append(kv.Value.GetFileId()).Append('\t').Append(kv.Value.GetFileSize()).Append('\t')
                  .Append(kv.Value.GetModifiedTime()).Append('\t').Append(kv.Value.GetStatus()).Append('\n');
            }
            return writeText("BackupMerged_" + sClientAutobackupId, sb.ToString());
        }

        /// <summary>One run's files with their shown status and error status (char codes).</summary>
        public static int saveBackupDetail(string sRunId, BackupFileList* p_cList, int* pa_iStatus, int* pa_iErrorStatus)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Module1.getBackupFileListCount(p_cList); i++)
            {
                BackupFileData* p = Module1.getBackupFileData(p_cList, i);
                sb.Append(new string(p->FilePath)).Append('\t').Append(p->FileSize).Append('\t').Append(p->ModifiedTime).Append('\t')
                  .Append(pa_iStatus[i]).Append('\t').Append(pa_iErrorStatus[i]).Append('\n');
            }
            return writeText("BackupDetail_" + sRunId, sb.ToString());
        }

        /// <summary>The files of a saved run (empty list without one); their statuses go to the lists.</summary>
        public static BackupFileList* loadBackupDetail(string sRunId, List<int> lstStatus, List<int> lstErrorStatus)
        {
            BackupFileList* p_cList = NativeMemory.New<BackupFileList>();
            foreach (string[] fields in readLines("BackupDetail_" + sRunId, 5))
            {
                BackupFileData* p = NativeMemory.New<BackupFileData>();
                NativeMemory.Set(p->FilePath, NativeMemory.PATH, fields[0]);
                p->FileSize = NativeMemory.ToLong(fields[1]);
                p->ModifiedTime = NativeMemory.ToLong(fields[2]);
                p_cList->m_cItems.Add(p);
                lstStatus.Add(NativeMemory.ToInt(fields[3]));
                lstErrorStatus.Add(NativeMemory.ToInt(fields[4]));
            }
            return p_cList;
        }

        /// <summary>
        /// The 容量 of a saved run as its history row shows it: the size of its files as its detail
        /// screen counts them (with bCompletedOnly only those transferred, status 4).
        /// </summary>
        public static string detailSizeText(string sRunId, bool bCompletedOnly)
        {
            List<int> lstStatus = new List<int>();
            BackupFileList* p_cList = loadBackupDetail(sRunId, lstStatus, new List<int>());
            long llSize = 0;
            for (int i = 0; i < lstStatus.Count; i++)
            {
                llSize += (!bCompletedOnly || 4 == lstStatus[i]) ? Module1.getBackupFileData(p_cList, i)->FileSize : 0;
            }
            Module1.deleteBackupFileList(p_cList, 1);
            return VELRINIXFolderListForm.formatFileSize(llSize);
        }

        private static List<string[]> readLines(string sName, int nFields)
        {
            List<string[]> lst = new List<string[]>();
            string sPath = dataFile(sName);
            if (File.Exists(sPath))
            {
                foreach (string sLine in File.ReadAllLines(sPath, Encoding.UTF8))
                {
                    string[] fields = sLine.Split('\t');
                    if (fields.Length >= nFields)
                    {
                        lst.Add(fields);
                    }
                }
            }
            return lst;
        }

        private static int writeText(string sName, string sText)
        {
            try
            {
                Directory.CreateDirectory(NativeSettingsStore.DataFolder);
                File.WriteAllText(dataFile(sName), sText, Encoding.UTF8);
                return 0;
            }
            catch (IOException) { return 9004; }
            catch (UnauthorizedAccessException) { return 9004; }
        }

        #endregion

        #region history

        /// <summary>The backup history of the account (an empty list without one).</summary>
        public static HistoryList* loadBackupHistoryList(char* pa_chAccountId)
        {
            return NativeSettingsStore.LoadHistoryList(pa_chAccountId, "BackupHistory");
        }

        public static int saveBackupHistoryList(HistoryList* p_cList, char* pa_chAccountId)
        {
            return NativeSettingsStore.SaveHistoryList(p_cList, pa_chAccountId, "BackupHistory");
        }

        /// <summary>
        /// A new run of the backup folder at the head of the history: id (folder id)-(time), the
        /// local folder, start time, status '0' (running).
        /// </summary>
        public static HistoryData* addBackupHistory(HistoryList* p_cList, BackupFolderData* p_cFolder)
        {
            HistoryData* p_cHistory = NativeMemory.New<HistoryData>();
            NativeMemory.Set(p_cHistory->ClientAutobackupId, NativeMemory.ID, new string(p_cFolder->ClientAutobackupId) + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            NativeMemory.Set(p_cHistory->BackupFolder, NativeMemory.PATH, p_cFolder->BackupFolder);
            NativeMemory.Set(p_cHistory->OrgFolderPath, NativeMemory.PATH, p_cFolder->ToFolderName);
            NativeMemory.Set(p_cHistory->StartDate, NativeMemory.DATE, now());
            p_cHistory->Status = '0';
            p_cHistory->SelectFileListMode = '0';
            // The list keeps a copy at its head.
            NativeModule.HistoryList_exInsertHistoryData(p_cList, p_cHistory, '1');
            NativeMemory.Free(p_cHistory);
            return p_cList->getHistoryData(0);
        }

        /// <summary>The backup folder id of a run id ((folder id)-(time)).</summary>
        public static string folderIdOfRun(string sRunId)
        {
            int n = sRunId.LastIndexOf('-');
            return (0 < n) ? sRunId.Substring(0, n) : sRunId;
        }

        public static BackupFolderData* findBackupFolder(BackupSettings* p_cSettings, string sClientAutobackupId)
        {
            for (int i = 0; null != p_cSettings && i < p_cSettings->getBackupFolderCount(); i++)
            {
                if (sClientAutobackupId == new string(p_cSettings->getBackupFolderData(i)->ClientAutobackupId))
                {
                    return p_cSettings->getBackupFolderData(i);
                }
            }
            return null;
        }

        public static string now()
        {
            return DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }

        #endregion

        #region service

        private static int codeOf(CRequestResult rr)
        {
            return CRequestResultCode.Of(rr);
        }

        /// <summary>The account's backup area (defaultfolder target_folder=backup).</summary>
        public static int getBackupRootFolderId(string sSessionId, string sTerminalAuthId, out string sFolderId)
        {
            CInterfaceUploadFolder iFolder = new CInterfaceUploadFolder();
            iFolder.SessionId = sSessionId;
            iFolder.TerminalAuthId = sTerminalAuthId;
            iFolder.TargetFolder = FolderType.Backup;
            CRequestResult rr = iFolder.SyncRequest();
            sFolderId = (0 == codeOf(rr) && rr.XmlData is CUploadFolder) ? ((CUploadFolder)rr.XmlData).FileId : null;
            return (0 != codeOf(rr)) ? codeOf(rr) : (String.IsNullOrEmpty(sFolderId) ? 1106 : 0);
        }

        /// <summary>The folder of that name under the parent, created when missing.</summary>
        public static int createServerFolder(string sSessionId, string sTerminalAuthId, string sParentId, string sName, out string sFolderId)
        {
            CInterfaceCreateFolder iCreate = new CInterfaceCreateFolder();
            iCreate.SessionId = sSessionId;
            iCreate.TerminalAuthId = sTerminalAuthId;
            iCreate.FileId = sParentId;
            iCreate.FolderName = sName;
            iCreate.ExistsFlg = 1;
            CRequestResult rr = iCreate.SyncRequest();
            sFolderId = (0 == codeOf(rr) && rr.XmlData is CCreateFolder) ? ((CCreateFolder)rr.XmlData).FileId : null;
            return (0 != codeOf(rr)) ? codeOf(rr) : (String.IsNullOrEmpty(sFolderId) ? 1106 : 0);
        }

        /// <summary>
        /// The server folder for a relative directory ("" = the backup folder itself), made part by
        /// part; found ids are kept in htFolderIds.
        /// </summary>
        public static int getServerFolderId(string sSessionId, string sTerminalAuthId, string sToFolderId, string sRelativeDir, Hashtable htFolderIds, out string sFolderId)
        {
            sFolderId = sToFolderId;
            string sPath = "";
            foreach (string sPart in sRelativeDir.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                sPath = sPath + "/" + sPart;
                if (htFolderIds.ContainsKey(sPath))
                {
                    sFolderId = (string)htFolderIds[sPath];
                    continue;
                }
                int iRet = createServerFolder(sSessionId, sTerminalAuthId, sFolderId, sPart, out sFolderId);
                if (0 != iRet)
                {
                    return iRet;
                }
                htFolderIds[sPath] = sFolderId;
            }
            return 0;
        }

        public static int uploadFile(string sSessionId, string sTerminalAuthId, string sParentId, string sLocalPath, out string sFileId)
        {
            sFileId = null;
            try
            {
                using (FileStream fs = File.OpenRead(sLocalPath))
                {
                }
            }
            catch (Exception)
            {
                // 読めないファイル（アクセス不可）
                return 3526;
            }
            CInterfaceUploadFile iUpload = new CInterfaceUploadFile();
            iUpload.SessionId = sSessionId;
            iUpload.TerminalAuthId = sTerminalAuthId;
            iUpload.ParentFileId = sParentId;
            iUpload.FilePath = sLocalPath;
            CRequestResult rr = iUpload.SyncRequest();
            sFileId = (0 == codeOf(rr) && rr.XmlData is CUploadFile) ? ((CUploadFile)rr.XmlData).FileId : null;
            return (0 != codeOf(rr)) ? codeOf(rr) : (String.IsNullOrEmpty(sFileId) ? 1106 : 0);
        }

        /// <summary>The file, or with oGeneration that generation of it.</summary>
        public static int downloadFile(string sSessionId, string sTerminalAuthId, string sFileId, VELRINIXFolderListForm.CGenerationChoice oGeneration, string sLocalPath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(sLocalPath));
            CInterfaceDownloadFile iDownload = new CInterfaceDownloadFile();
            iDownload.SessionId = sSessionId;
            iDownload.TerminalAuthId = sTerminalAuthId;
            iDownload.FileId = sFileId;
            if (null != oGeneration)
            {
                iDownload.GenerationNumber = oGeneration.Number;
                iDownload.FileSize = oGeneration.Size;
            }
            iDownload.FilePath = sLocalPath;
            return codeOf(iDownload.SyncRequest());
        }

        public static int deleteServerFile(string sSessionId, string sTerminalAuthId, string sFileId)
        {
            CInterfaceDeleteFile iDelete = new CInterfaceDeleteFile();
            iDelete.SessionId = sSessionId;
            iDelete.TerminalAuthId = sTerminalAuthId;
            iDelete.FileId = sFileId;
            return codeOf(iDelete.SyncRequest());
        }

        /// <summary>
        /// The files as they were at the restore point sTargetDate: each file's generation of then (the
        /// one the generation download takes), a file saved only later left out of lstFiles. Without a
        /// restore point the files stay as they are now (null generations).
        /// </summary>
        public static List<VELRINIXFolderListForm.CGenerationChoice> generationsAt(string sSessionId, string sTerminalAuthId, string sTargetDate, List<KeyValuePair<string, string>> lstFiles)
        {
            List<VELRINIXFolderListForm.CGenerationChoice> lstGeneration = new List<VELRINIXFolderListForm.CGenerationChoice>();
            for (int i = 0; i < lstFiles.Count; )
            {
                VELRINIXFolderListForm.CGenerationChoice oChoice = String.IsNullOrEmpty(sTargetDate) ? null
                    : VELRINIXFolderListForm.findGeneration(lstFiles[i].Value, sTargetDate, sSessionId, sTerminalAuthId);
                if (!String.IsNullOrEmpty(sTargetDate) && null == oChoice)
                {
                    lstFiles.RemoveAt(i);
                    continue;
                }
                lstGeneration.Add(oChoice);
                i++;
            }
            return lstGeneration;
        }

        /// <summary>
        /// Every file under the server folder, by path relative to it ('/' between parts), with its id.
        /// </summary>
        public static int listServerFiles(string sSessionId, string sTerminalAuthId, string sFolderId, string sRelativeDir, List<KeyValuePair<string, string>> lstFiles)
        {
            for (int iOffset = 0; ; iOffset += 100)
            {
                CInterfaceGetFileFolderList iList = new CInterfaceGetFileFolderList();
                iList.SessionId = sSessionId;
                iList.TerminalAuthId = sTerminalAuthId;
                iList.ParentFileId = sFolderId;
                iList.Offset = iOffset;
                CRequestResult rr = iList.SyncRequest();
                if (0 != codeOf(rr))
                {
                    return codeOf(rr);
                }
                CFileFolderListRoot root = rr.XmlData as CFileFolderListRoot;
                int nCount = 0;
                if (null != root && null != root.Files && null != root.Files.File)
                {
                    foreach (CFileFolderListFile file in root.Files.File)
                    {
                        lstFiles.Add(new KeyValuePair<string, string>(sRelativeDir + file.FileName, file.FileId));
                        nCount++;
                    }
                }
                if (null != root && null != root.Folders && null != root.Folders.Folder)
                {
                    foreach (CFileFolderListFolder folder in root.Folders.Folder)
                    {
                        int iRet = listServerFiles(sSessionId, sTerminalAuthId, folder.FileId, sRelativeDir + folder.FolderName + "/", lstFiles);
                        if (0 != iRet)
                        {
                            return iRet;
                        }
                        nCount++;
                    }
                }
                if (nCount < 100)
                {
                    return 0;
                }
            }
        }

        #endregion
    }
}
