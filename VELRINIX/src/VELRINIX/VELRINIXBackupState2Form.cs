/*
 * Runs the upload of one backup folder on a BackgroundWorker and shows its per-file progress, or
 * shows a finished run loaded from its saved detail, in a paged and filtered list. The constructor
 * stores the history entry and mode, finds the folder id through that entry and sets up the filter
 * buffers and page arrays. asyncAutobackup starts bwAutobackup, whose execAutobackup compares
 * local files with the merged list and uploads the changed ones. It may also delete on the service
 * what vanished locally, then saves the merged list. Per-file results go into native status arrays
 * shared with the UI and are posted to the UI thread with BeginInvoke. After the worker ends, the
 * completion handler settles the error and cancel flags, bwAutobackupEnd_DoWork turns them into
 * the entry's end state, and autobackupCompleted switches the form to mode '4'.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Bratadex.VELRINIXBackup;

namespace VELRINIX
{
    /// <summary>
    /// The constructor, the file list and the backup run of VELRINIXBackupState2Form (its designer
    /// part holds the rest). Mode '2' runs the backup of one backup folder on bwAutobackup through
    /// VELRINIXBackupEngine, '3' is a run being cancelled, '4' shows a finished run of the history.
    /// </summary>
    public partial class VELRINIXBackupState2Form
    {
        /// <summary>
        /// Pixel height of one list row: row r starts at y r*24, and its name and progress bar sit
        /// 4 pixels lower.
        /// </summary>
        private const int ROW_HEIGHT = 24;
        // 一覧の1ページの行数
        private const int PAGE_ROWS = 100;
        /// <summary>
        /// Number of files that passed the filter in the last dispFileList; it sets the page count
        /// and whether the next button is enabled.
        /// </summary>
        private int m_iFilteredCount;

        public unsafe VELRINIXBackupState2Form(HistoryData* p_cHistoryData, char chMode)
        {
            // If any step fails, the partly built form is disposed before the exception is
            // rethrown.
            try
            {
                InitializeComponent();

                m_p_cHistoryData = p_cHistoryData;
                m_chMode = chMode;
                // The folder id comes from the run's id; execAutobackup uses it to find the backup
                // folder and its merged list.
                m_p_sClientAutobackupId = VELRINIXBackupEngine.folderIdOfRun(new string(Module1.acuq(p_cHistoryData)));
                m_iFormGroup = 2;
                m_lFilteringStatusIndex = 0;
                m_lDisplayFilteringStatusIndex = -1;
                m_iPage = 1;
                m_iOffset = 0;
                m_pa_htParentFolderIdList = new Hashtable();
                // Each filter buffer holds up to 8 chars and is zeroed first; isFiltered stops
                // reading at the first '0'.
                m_pa_chFilteringStatusList = (char*)NativeMemory.Alloc(8 * sizeof(char));
                m_pa_chFilteringErrorStatusList = (char*)NativeMemory.Alloc(8 * sizeof(char));
                NativeMemory.Zero(m_pa_chFilteringStatusList, 8 * sizeof(char));
                NativeMemory.Zero(m_pa_chFilteringErrorStatusList, 8 * sizeof(char));
                // A '0' in slot 0 means no filter, so isFiltered lets every file through.
                m_pa_chFilteringStatusList[0] = '0';
                m_pa_chFilteringErrorStatusList[0] = '0';
                // One status label and one progress bar slot for each row of a page.
                m_pa_lblStatusList = new VELRINIXStatusLabel[PAGE_ROWS];
                m_pa_pbSituationList = new ProgressBar[PAGE_ROWS];
                m_AfxBackup = new CBratadexBackup();
                m_AfxEachBackup = new CBratadexEachBackup();

                btnListPrev.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBack.png"));
                btnListPrev.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBackOver.png"));
                btnListNext.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNext.png"));
                btnListNext.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNextOver.png"));
                btnBack.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                btnBack.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        #region backup run

        /// <summary>Starts the run on bwAutobackup; 0, or 1011 while it is already running.</summary>
        private unsafe int asyncAutobackup()
        {
            // While a run is on the worker it returns 1011 and changes no state.
            if (bwAutobackup.IsBusy)
            {
                return 1011;
            }
            m_bAutobackupIsBusy = true;
            m_bOnAutobackup = true;
            // Marks the history entry as being written; bwAutobackupEnd_DoWork clears the mark.
            m_p_cHistoryData->m_bUpdating = 1;
            // The start time is kept so autobackupCompleted can show the elapsed time.
            m_tStartTime = Module1.adlx(0);
            if (null != notifyIcon)
            {
                changeIconUpload();
            }
            if (null != m_backupHistoryMarshalObject)
            {
                m_backupHistoryMarshalObject.IsAutoBackupExecuting = true;
            }
            // The status timer runs for the whole run; autobackupCompleted turns it off.
            tmrStatus.Enabled = true;
            bwAutobackup.RunWorkerAsync();
            return 0;
        }

        /// <summary>Hands one file's status or progress to bwEachBackup_ProgressChanged on the UI thread.</summary>
        private void reportEachProgress(object[] userState)
        {
            // BeginInvoke needs a window handle, so reports sent after disposal or before the
            // handle exists are dropped. Posting instead of invoking keeps the worker from waiting
            // on the UI thread.
            if (!IsDisposed && IsHandleCreated)
            {
                BeginInvoke(new ProgressChangedEventHandler(bwEachBackup_ProgressChanged), this, new ProgressChangedEventArgs(0, userState));
            }
        }

        /// <summary>
        /// The arrays are written on the worker thread before the report is posted, so they hold
        /// the latest state even when the report is dropped.
        /// </summary>
        private unsafe void setFileStatus(int iIndex, int iStatus, int iErrorStatus)
        {
            m_pa_iStatusList[iIndex] = iStatus;
            m_pa_iErrorStatusList[iIndex] = iErrorStatus;
            reportEachProgress(new object[] { CBratadexEachBackup.NM_EACHMSG_SITUATION, iIndex, iStatus, iErrorStatus });
        }

        /// <summary>
        /// The backup run (worker thread): list the local files, mark those that changed against the
        /// merged list (setTarget2: size and modified time; '4' = no difference), upload them into the
        /// backup folder on the service, delete on the service what was deleted locally when diff
        /// delete is on, and keep the merged list. Fatal errors leave as an exception whose message is
        /// the error code.
        /// </summary>
        private void bwAutobackup_DoWork(object sender, DoWorkEventArgs e)
        {
            execAutobackup((BackgroundWorker)sender, e);
        }

        /// <summary>
        /// Does the work of bwAutobackup_DoWork on the calling thread: bw gets the progress reports
        /// and the cancel request, and e.Cancel is set when a cancel arrives during upload.
        /// </summary>
        public unsafe void execAutobackup(BackgroundWorker bw, DoWorkEventArgs e)
        {
            string sSessionId = new string(Module1.getSessionId(m_p_cLoginData));
            // Without connect settings the terminal id is null and is passed that way to every
            // service call.
            string sTerminalAuthId = (null == m_p_cConnectSettings) ? null : new string(Module1.getTerminalAuthId(m_p_cConnectSettings));
            BackupFolderData* p_cFolder = VELRINIXBackupEngine.findBackupFolder(m_p_cBackupSettings, m_p_sClientAutobackupId);

            // Negative progress values carry header texts, not percentages: -1 the start date, -3
            // the source folder, -4 the destination, -5 the file count, -6 the byte total; -8
            // carries no text.
            CBratadexBackup.ReportProgress(bw, -1, new string(m_p_cHistoryData->StartDate));
            // Fatal checks throw with the code as message; the completion handler receives it as
            // e.Error.
            if (null == p_cFolder || !Directory.Exists(new string(p_cFolder->BackupFolder)))
            {
                throw new Exception("1123");
            }
            // An empty destination id ends the run with 1122 before any file is listed.
            if ('\0' == p_cFolder->ToFolderId[0])
            {
                throw new Exception("1122");
            }
            string sFromFolder = new string(p_cFolder->BackupFolder);
            string sToFolderId = new string(p_cFolder->ToFolderId);
            CBratadexBackup.ReportProgress(bw, -3, sFromFolder);
            CBratadexBackup.ReportProgress(bw, -4, new string(p_cFolder->ToFolderName));

            // ローカルファイル一覧と前回までのバックアップとの比較
            BackupFileList* p_cList = VELRINIXBackupEngine.makeBackupFileList(sFromFolder, Module1.getHideFileBackupFlg(m_p_cBackupSettings));
            int lCount = Module1.getBackupFileListCount(p_cList);
            // Math.Max(1, …) keeps the allocation nonzero for an empty folder; all three arrays
            // follow the index order of p_cList.
            m_pa_iStatusList = (int*)NativeMemory.Alloc(Math.Max(1, lCount) * sizeof(int));
            m_pa_iErrorStatusList = (int*)NativeMemory.Alloc(Math.Max(1, lCount) * sizeof(int));
            m_pa_iSituationList = (int*)NativeMemory.Alloc(Math.Max(1, lCount) * sizeof(int));
            // The merged list maps each relative path to the file id, size, modified time and
            // status of its last upload.
            m_dicMergedBackupFileDataAttribute = VELRINIXBackupEngine.loadMergedBackupFileList(m_p_sClientAutobackupId);
            m_lFileCount = lCount;
            m_lCompletedFileCount = 0;
            m_llFileSize = 0;
            HashSet<string> hsLocal = new HashSet<string>();
            for (int i = 0; i < lCount; i++)
            {
                BackupFileData* p = Module1.getBackupFileData(p_cList, i);
                string sPath = new string(p->FilePath);
                hsLocal.Add(sPath);
                if (m_dicMergedBackupFileDataAttribute.ContainsKey(sPath))
                {
                    // A file already known gets its previous server id even when it is not
                    // uploaded again, so the saved detail still holds it.
                    NativeMemory.Set(p->ServerFileId, NativeMemory.ID, m_dicMergedBackupFileDataAttribute[sPath].GetFileId());
                }
                if (0 <= p->FileSize)
                {
                    // Files with a negative size skip this comparison and keep the BackupTarget
                    // that makeBackupFileList gave them.
                    setTarget2(p, m_dicMergedBackupFileDataAttribute);
                }
                m_pa_iSituationList[i] = 0;
                m_pa_iErrorStatusList[i] = 0;
                // Targets start at status 6 and add their size to the total; the rest get 8 and
                // count as completed at once. With 10 files of which 3 changed,
                // m_lCompletedFileCount starts at 7 and the total holds the 3 sizes.
                if (p->BackupTarget)
                {
                    m_pa_iStatusList[i] = 6;
                    // A negative size adds 0 to the total.
                    m_llFileSize += Math.Max(0, p->FileSize);
                }
                else
                {
                    p->State = '4';
                    m_pa_iStatusList[i] = 8;
                    m_lCompletedFileCount++;
                }
            }
            // The list is stored only after every status is set; bwAutobackupEnd_DoWork saves the
            // detail from it and from the arrays.
            m_p_cBackupFileList = p_cList;
            m_p_cHistoryData->FileCount = lCount;
            CBratadexBackup.ReportProgress(bw, -5, lCount + "ファイル");
            CBratadexBackup.ReportProgress(bw, -6, m_llFileSize.ToString("#,0") + "バイト");
            CBratadexBackup.ReportProgress(bw, -8);
            if (null != m_backupHistoryMarshalObject)
            {
                m_backupHistoryMarshalObject.TargetObjectCount = lCount;
            }

            // 差分のあるファイルのアップロード
            for (int i = 0; i < lCount; i++)
            {
                BackupFileData* p = Module1.getBackupFileData(p_cList, i);
                if (!p->BackupTarget)
                {
                    continue;
                }
                // After a cancel, each remaining target is marked failed with error '1' instead of
                // being skipped without a status, so every row ends with a final state. The char
                // is stored as its code, which is what the error filter compares.
                if (bw.CancellationPending)
                {
                    p->State = '2';
                    setFileStatus(i, 5, '1');
                    e.Cancel = true;
                    continue;
                }
                // These two fields name the file that is being uploaded.
                m_lBackupFileIdx = i;
                m_currentBackupFileId = new string(p->FilePath);
                setFileStatus(i, 2, 0);
                string sFileId = null;
                string sParentId;
                string sRelativePath = new string(p->FilePath);
                // The parent is everything before the last '/': "a/b/c.txt" gives "a/b", while
                // "c.txt" or "/c.txt" gives "" (the destination folder itself).
                int iSlash = sRelativePath.LastIndexOf('/');
                // The same m_pa_htParentFolderIdList is passed for every file of the run.
                int iRet = VELRINIXBackupEngine.getServerFolderId(sSessionId, sTerminalAuthId, sToFolderId, (0 < iSlash) ? sRelativePath.Substring(0, iSlash) : "", m_pa_htParentFolderIdList, out sParentId);
                if (0 == iRet)
                {
                    iRet = VELRINIXBackupEngine.uploadFile(sSessionId, sTerminalAuthId, sParentId, Path.Combine(sFromFolder, sRelativePath), out sFileId);
                }
                // These three codes end the whole run through an exception; any other nonzero code
                // fails only this file.
                if (9006 == iRet || 1132 == iRet || 1133 == iRet)
                {
                    throw new Exception(iRet.ToString());
                }
                if (0 == iRet)
                {
                    // A successful upload replaces the merged entry with the new id, size and
                    // time, so the next run compares against this upload.
                    CAfxBackupFileDataInformation info = new CAfxBackupFileDataInformation();
                    info.SetFileId(sFileId);
                    info.SetFileSize(p->FileSize);
                    info.SetModifiedTime(p->ModifiedTime);
                    info.SetStatus('1');
                    m_dicMergedBackupFileDataAttribute[sRelativePath] = info;
                    NativeMemory.Set(p->ServerFileId, NativeMemory.ID, sFileId);
                    p->State = '1';
                    p->ErrorFlg = '1';
                    // Only uploaded bytes are added here; autobackupCompleted shows the sum.
                    m_llCompletedFileSize += p->FileSize;
                    setFileStatus(i, 4, 0);
                }
                else
                {
                    // エラーのファイルはスキップして続行する
                    p->State = '2';
                    p->ErrorFlg = '2';
                    m_bErrorSkipFlg = true;
                    // The error char is '4' for 3526, '5' for codes myIsNetWorkrrorN accepts, and
                    // '9' otherwise. m_bErrorSkipFlg later makes the run end with '9' unless a
                    // flag checked earlier wins.
                    char cError = '9';
                    if (3526 == iRet)
                    {
                        m_bHaveCanNotAccessableFileOrObject = true;
                        cError = '4';
                    }
                    else if (Module1.myIsNetWorkrrorN(iRet))
                    {
                        cError = '5';
                    }
                    CBratadexEachBackup.SetErrorStatusFlag(iRet, this);
                    setFileStatus(i, 5, cError);
                }
                // Counts successes and failures but not cancelled files, which leave the loop
                // through continue.
                m_lCompletedFileCount++;
                reportEachProgress(new object[] { CBratadexEachBackup.NM_EACHMSG_PROGRESS, i, 100 });
                if (null != m_backupHistoryMarshalObject)
                {
                    m_backupHistoryMarshalObject.CompletedObjectCount = m_lCompletedFileCount;
                }
            }

            // ローカルで削除されたファイルをサーバーからも削除する
            if (!e.Cancel && m_p_cBackupSettings->DiffDeleteFlg && (!m_p_cBackupSettings->DiffDeleteMonthly || DateTime.Now.Month != m_p_cBackupSettings->LastDiffDeleteMonth))
            {
                // Runs only when nothing was cancelled, diff delete is on, and either it is not
                // monthly or the month differs from the last month it ran. Monthly with the last
                // month 4 in May (5): it runs and records 5, and a second run in May skips it.
                diffDelete(sSessionId, sTerminalAuthId, hsLocal, p_cFolder);
            }
            // Saved whether or not diff delete ran, but never after a fatal exception, which
            // leaves before this line.
            VELRINIXBackupEngine.saveMergedBackupFileList(m_p_sClientAutobackupId, m_dicMergedBackupFileDataAttribute);
        }

        /// <summary>
        /// Deletes on the service the backed-up files that are gone locally and records them as one
        /// entry of the delete history (DeleteStateService) with its detail list.
        /// </summary>
        private unsafe void diffDelete(string sSessionId, string sTerminalAuthId, HashSet<string> hsLocal, BackupFolderData* p_cFolder)
        {
            // Collects one detail row per deleted path; it is freed with deleteBackupFileList at
            // the end.
            BackupFileList* p_cDeleted = NativeMemory.New<BackupFileList>();
            List<int> lstStatus = new List<int>();
            // Loops over a copy of the keys, because entries are removed inside the loop and
            // changing a Dictionary while enumerating it throws.
            foreach (string sPath in new List<string>(m_dicMergedBackupFileDataAttribute.Keys))
            {
                if (hsLocal.Contains(sPath))
                {
                    continue;
                }
                CAfxBackupFileDataInformation info = m_dicMergedBackupFileDataAttribute[sPath];
                int iRet = VELRINIXBackupEngine.deleteServerFile(sSessionId, sTerminalAuthId, info.GetFileId());
                BackupFileData* p = NativeMemory.New<BackupFileData>();
                NativeMemory.Set(p->FilePath, NativeMemory.PATH, sPath);
                p->FileSize = info.GetFileSize();
                p->ModifiedTime = info.GetModifiedTime();
                p_cDeleted->m_cItems.Add(p);
                // Both 0 and 1109 count as deleted (status 4) and drop the merged entry. Other
                // codes record 5 and keep the entry, so the next diff delete takes that path up
                // again.
                lstStatus.Add((0 == iRet || 1109 == iRet) ? 4 : 5);
                if (0 == iRet || 1109 == iRet)
                {
                    m_dicMergedBackupFileDataAttribute.Remove(sPath);
                }
            }
            // The month is stored even when nothing was deleted, so monthly deletion runs once a
            // month in any case.
            if (m_p_cBackupSettings->DiffDeleteMonthly)
            {
                m_p_cBackupSettings->LastDiffDeleteMonth = DateTime.Now.Month;
                Module1.saveBackupSettings(m_p_cBackupSettings);
            }
            // A delete history entry is written only when at least one path was handled.
            if (0 < lstStatus.Count)
            {
                int[] aiStatus = lstStatus.ToArray();
                int[] aiError = new int[aiStatus.Length];
                HistoryData cHistory = new HistoryData();
                // The delete entry's id is the run's id with "D" added, and TaskCode points back
                // to the run.
                string sDeleteId = new string(m_p_cHistoryData->ClientAutobackupId) + "D";
                NativeMemory.Set(cHistory.ClientAutobackupId, NativeMemory.ID, sDeleteId);
                NativeMemory.Set(cHistory.TaskCode, NativeMemory.ID, m_p_cHistoryData->ClientAutobackupId);
                NativeMemory.Set(cHistory.BackupFolder, NativeMemory.PATH, p_cFolder->BackupFolder);
                NativeMemory.Set(cHistory.OrgFolderPath, NativeMemory.PATH, p_cFolder->ToFolderName);
                NativeMemory.Set(cHistory.StartDate, NativeMemory.DATE, m_p_cHistoryData->StartDate);
                NativeMemory.Set(cHistory.EndDate, NativeMemory.DATE, VELRINIXBackupEngine.now());
                // Status '2' when any deletion failed, '1' otherwise.
                cHistory.Status = Array.Exists(aiStatus, s => 5 == s) ? '2' : '1';
                cHistory.FileCount = aiStatus.Length;
                // fixed pins both arrays while saveBackupDetail reads them through pointers; the
                // error array stays all zeros.
                fixed (int* pa_iStatus = aiStatus)
                fixed (int* pa_iError = aiError)
                {
                    VELRINIXBackupEngine.saveBackupDetail(sDeleteId, p_cDeleted, pa_iStatus, pa_iError);
                }
                DeleteStateService.getInstance().addHistoryData(&cHistory);
                DeleteStateService.getInstance().saveToDat();
            }
            Module1.deleteBackupFileList(p_cDeleted, 1);
        }

        private unsafe void bwAutobackup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After disposal the flags and the end step are skipped.
            if (IsDisposed)
            {
                return;
            }
            m_bAutobackupIsBusy = false;
            // TargetForm is set first, so the shared completion handler works on this form's
            // flags.
            m_AfxBackup.TargetForm = this;
            // The error code and the cancellation go to the flags as the backup worker's own
            // completion does.
            m_AfxBackup.bwAutobackup_RunWorkerCompleted(sender, e);
            // SetErrorStatusFlag is called with m_iAutobackupErrorCode only when the worker threw.
            if (null != e.Error)
            {
                CBratadexEachBackup.SetErrorStatusFlag(m_iAutobackupErrorCode, this);
            }
            if (e.Cancelled)
            {
                // A recorded cancel makes bwAutobackupEnd_DoWork end the run with '1'.
                m_bAutobackupCancellationPending = true;
            }
            asyncAutobackupEnd();
        }

        /// <summary>Writes the run's end to its history entry and saves the history and the detail.</summary>
        private unsafe void bwAutobackupEnd_DoWork(object sender, DoWorkEventArgs e)
        {
            // Priority: cancel (or mode '3') gives '1', then a fatal code gives '5' or '9', then
            // inaccessible files '4', communication '5', skipped files '9', and otherwise no
            // error. A run with one skipped file and one 3526 file ends with '4'.
            char cError = '\0';
            if (m_bAutobackupCancellationPending || '3' == m_chMode)
            {
                cError = '1';
            }
            else if (0 != m_iAutobackupErrorCode)
            {
                cError = Module1.myIsNetWorkrrorN(m_iAutobackupErrorCode) ? '5' : '9';
            }
            else if (m_bHaveCanNotAccessableFileOrObject)
            {
                cError = '4';
            }
            else if (m_bCommunicationError)
            {
                cError = '5';
            }
            else if (m_bErrorSkipFlg)
            {
                cError = '9';
            }
            NativeMemory.Set(m_p_cHistoryData->EndDate, NativeMemory.DATE, VELRINIXBackupEngine.now());
            m_p_cHistoryData->ErrorCode = cError;
            // Status '1' only when there is no error char, '2' otherwise.
            m_p_cHistoryData->Status = ('\0' == cError) ? '1' : '2';
            // Clears the mark that asyncAutobackup set.
            m_p_cHistoryData->m_bUpdating = 0;
            // The detail is saved only while a file list is held.
            if (null != m_p_cBackupFileList)
            {
                VELRINIXBackupEngine.saveBackupDetail(new string(m_p_cHistoryData->ClientAutobackupId), m_p_cBackupFileList, m_pa_iStatusList, m_pa_iErrorStatusList);
            }
            if (null != m_p_cBackupHistoryList && null != m_p_cLoginData)
            {
                VELRINIXBackupEngine.saveBackupHistoryList(m_p_cBackupHistoryList, Module1.acxi(m_p_cLoginData));
            }
        }

        /// <summary>The run is over: the form now shows it as a history entry.</summary>
        private unsafe void autobackupCompleted()
        {
            // From here the form is a history view (mode '4'), and the elapsed time runs from
            // m_tStartTime to now.
            tmrStatus.Enabled = false;
            lblBackupEndAt.Text = new string(m_p_cHistoryData->EndDate);
            m_chMode = '4';
            m_iStateProgress = 4;
            if (null != m_backupHistoryMarshalObject)
            {
                m_backupHistoryMarshalObject.IsAutoBackupExecuting = false;
            }
            dispStatus(m_lFileCount, m_lCompletedFileCount, Module1.adlw(Module1.adlx(0), m_tStartTime), m_llCompletedFileSize);
            // A hidden form's list is not redrawn here.
            if (Visible)
            {
                dispFileList();
            }
            // BackupCompleted is raised before BackupManagementCallback.
            if (null != BackupCompleted)
            {
                BackupCompleted(this, EventArgs.Empty);
            }
            if (null != BackupManagementCallback)
            {
                BackupManagementCallback(this, EventArgs.Empty);
            }
        }

        private void tmrBackup_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer turns itself off at its first tick.
            tmrBackup.Enabled = false;
        }

        /// <summary>
        /// サーバー側にファイルが存在するか（ファイルIDで問い合わせる）
        /// </summary>
        private unsafe bool checkServerFileExists(char* pa_chFileId, bool bFolder)
        {
            // A null or empty id returns false without sending a request.
            if (null == pa_chFileId || '\0' == *pa_chFileId)
            {
                return false;
            }
            Bratadex.Http.VELRINIX.CInterfaceGetFile iGetFile = new Bratadex.Http.VELRINIX.CInterfaceGetFile();
            iGetFile.SessionId = new string(Module1.getSessionId(m_p_cLoginData));
            iGetFile.TerminalAuthId = (null == m_p_cConnectSettings) ? null : new string(Module1.getTerminalAuthId(m_p_cConnectSettings));
            iGetFile.FileId = new string(pa_chFileId);
            // True only when the request's result code is 0.
            return 0 == Bratadex.VELRINIXThread.CRequestResultCode.Of(iGetFile.SyncRequest());
        }

        #endregion

        #region history detail and file list

        /// <summary>
        /// Does no loading; it only reports progress -1.
        /// </summary>
        private void bwAutobackupHistoryDetail_DoWork(object sender, DoWorkEventArgs e)
        {
            ((BackgroundWorker)sender).ReportProgress(0, new object[] { -1 });
        }

        /// <summary>Loads a finished run (its saved detail) into the form's list and labels.</summary>
        private unsafe int dispHistoryData(HistoryData* p_cHistoryData)
        {
            // Returns 0 with no change while a run is busy, so a running list is never replaced,
            // and also for a null entry.
            if (m_bAutobackupIsBusy || null == p_cHistoryData)
            {
                return 0;
            }
            List<int> lstStatus = new List<int>();
            List<int> lstErrorStatus = new List<int>();
            // The new detail is loaded before the old list and arrays are freed and replaced.
            BackupFileList* p_cList = VELRINIXBackupEngine.loadBackupDetail(new string(p_cHistoryData->ClientAutobackupId), lstStatus, lstErrorStatus);
            if (null != m_p_cBackupFileList)
            {
                Module1.deleteBackupFileList(m_p_cBackupFileList, 1);
            }
            Module1.free(m_pa_iStatusList);
            Module1.free(m_pa_iErrorStatusList);
            Module1.free(m_pa_iSituationList);
            m_p_cBackupFileList = p_cList;
            m_lFileCount = lstStatus.Count;
            // At least one element each, as in execAutobackup, so an empty detail still allocates.
            m_pa_iStatusList = (int*)NativeMemory.Alloc(Math.Max(1, m_lFileCount) * sizeof(int));
            m_pa_iErrorStatusList = (int*)NativeMemory.Alloc(Math.Max(1, m_lFileCount) * sizeof(int));
            m_pa_iSituationList = (int*)NativeMemory.Alloc(Math.Max(1, m_lFileCount) * sizeof(int));
            m_lCompletedFileCount = 0;
            m_llFileSize = 0;
            for (int i = 0; i < m_lFileCount; i++)
            {
                m_pa_iStatusList[i] = lstStatus[i];
                m_pa_iErrorStatusList[i] = lstErrorStatus[i];
                // Statuses 4 and 8 count as complete with a full bar, but only 4 adds bytes.
                // Statuses {4, 8, 5} with sizes 100, 200, 300 give 2 completed and 100 bytes.
                m_pa_iSituationList[i] = (4 == lstStatus[i] || 8 == lstStatus[i]) ? 100 : 0;
                m_lCompletedFileCount += (4 == lstStatus[i] || 8 == lstStatus[i]) ? 1 : 0;
                m_llFileSize += (4 == lstStatus[i]) ? Module1.getBackupFileData(p_cList, i)->FileSize : 0;
            }
            lblBackupStartAt.Text = new string(p_cHistoryData->StartDate);
            lblBackupEndAt.Text = new string(p_cHistoryData->EndDate);
            lblFromFolder.Text = new string(p_cHistoryData->BackupFolder);
            lblToFolder.Text = new string(p_cHistoryData->OrgFolderPath);
            lblBackupFileCount.Text = m_lFileCount + "ファイル";
            lblBackupFileSizeText.Text = m_llFileSize.ToString("#,0") + "バイト";
            dispStatus(m_lFileCount, m_lCompletedFileCount, 0, m_llFileSize);
            // The completion sentence is shown only for an entry with an end date.
            if ('\0' != p_cHistoryData->EndDate[0])
            {
                dispStatus("現在" + m_lFileCount + "ファイル中" + m_lCompletedFileCount + "ファイルが完了しています。");
            }
            return 0;
        }

        /// <summary>The status char of a shown status, as the filter lists name them.</summary>
        private static char statusChar(int iStatus)
        {
            // Status 6, status 2 and any other unlisted status give '0'. That never matches a
            // filter entry, because '0' ends the filter list, so those files are hidden while a
            // status filter is set.
            switch (iStatus)
            {
                case 4: return '1';
                case 8: return '4';
                case 5: return '2';
                case 9: return '5';
                default: return '0';
            }
        }

        /// <summary>
        /// A file passes when its status char matches any status filter entry and its error code
        /// matches any error filter entry. An empty list ('0' first) passes all files, and the
        /// error list is compared as char codes.
        /// </summary>
        private unsafe bool isFiltered(int iIndex)
        {
            bool bStatus = ('0' == m_pa_chFilteringStatusList[0]);
            for (int i = 0; !bStatus && i < 8 && '0' != m_pa_chFilteringStatusList[i]; i++)
            {
                bStatus = statusChar(m_pa_iStatusList[iIndex]) == m_pa_chFilteringStatusList[i];
            }
            bool bError = ('0' == m_pa_chFilteringErrorStatusList[0]);
            for (int i = 0; !bError && i < 8 && '0' != m_pa_chFilteringErrorStatusList[i]; i++)
            {
                bError = m_pa_iErrorStatusList[iIndex] == m_pa_chFilteringErrorStatusList[i];
            }
            return bStatus && bError;
        }

        /// <summary>Draws the current page (100 rows) of the files that pass the filter.</summary>
        public unsafe void dispFileList()
        {
            // m_bOnDispFileList stays true for the whole redraw.
            m_bOnDispFileList = true;
            pnlHistoryDetailList.SuspendLayout();
            // The panel is emptied and every slot set to null, so slots past this page's rows hold
            // null.
            pnlHistoryDetailList.Controls.Clear();
            for (int i = 0; i < PAGE_ROWS; i++)
            {
                m_pa_lblStatusList[i] = null;
                m_pa_pbSituationList[i] = null;
            }
            m_iFilteredCount = 0;
            int iRow = 0;
            for (int i = 0; null != m_p_cBackupFileList && i < m_lFileCount; i++)
            {
                if (!isFiltered(i))
                {
                    continue;
                }
                // The first m_iOffset filtered files are skipped and at most 100 rows are drawn,
                // but all filtered files are still counted. With offset 100 and 250 filtered
                // files, files 101 to 200 are drawn, m_iAllPage is (250+99)/100 = 3, and both
                // buttons are enabled.
                if (m_iFilteredCount >= m_iOffset && iRow < PAGE_ROWS)
                {
                    addFileRow(iRow, Module1.getBackupFileData(m_p_cBackupFileList, i), m_pa_iStatusList[i], m_pa_iErrorStatusList[i], m_pa_iSituationList[i]);
                    iRow++;
                }
                m_iFilteredCount++;
            }
            pnlHistoryDetailList.ResumeLayout();
            m_iAllPage = Math.Max(1, (m_iFilteredCount + PAGE_ROWS - 1) / PAGE_ROWS);
            lblPage.Text = m_iPage + "/" + m_iAllPage;
            btnListPrev.Enabled = (0 < m_iOffset);
            btnListNext.Enabled = (m_iOffset + PAGE_ROWS < m_iFilteredCount);
            // Records which filter index the list now shows.
            m_lDisplayFilteringStatusIndex = m_lFilteringStatusIndex;
            m_bOnDispFileList = false;
            hideProcessingScreen();
        }

        private unsafe void addFileRow(int iRow, BackupFileData* p, int iStatus, int iErrorStatus, int iSituation)
        {
            VELRINIXLabel lblName = new VELRINIXLabel();
            lblName.BorderStyle = BorderStyle.None;
            lblName.ReadOnly = true;
            lblName.BackColor = System.Drawing.Color.White;
            lblName.Text = new string(p->FilePath);
            lblName.Location = new System.Drawing.Point(4, iRow * ROW_HEIGHT + 4);
            // Columns follow the panel width W: the name is W-260 wide from x 4, the status sits
            // at x W-250 and the bar at x W-120. With W 760 the name is 500 wide, the status at
            // 510 and the bar at 640.
            lblName.Size = new System.Drawing.Size(pnlHistoryDetailList.Width - 260, 16);
            lblName.MouseEnter += new EventHandler(ToolTipMouseOver);
            VELRINIXStatusLabel lblState = new VELRINIXStatusLabel(120, ROW_HEIGHT);
            lblState.Location = new System.Drawing.Point(pnlHistoryDetailList.Width - 250, iRow * ROW_HEIGHT);
            lblState.setStatus(iStatus, iErrorStatus);
            ProgressBar pbSituation = new ProgressBar();
            pbSituation.Location = new System.Drawing.Point(pnlHistoryDetailList.Width - 120, iRow * ROW_HEIGHT + 4);
            pbSituation.Size = new System.Drawing.Size(96, 14);
            // Clamped to 0..100, because ProgressBar.Value throws outside its Minimum and Maximum,
            // which default to 0 and 100.
            pbSituation.Value = Math.Max(0, Math.Min(100, iSituation));
            pnlHistoryDetailList.Controls.Add(lblName);
            pnlHistoryDetailList.Controls.Add(lblState);
            pnlHistoryDetailList.Controls.Add(pbSituation);
            // Stored by row, so a later update can reach the controls of that row.
            m_pa_lblStatusList[iRow] = lblState;
            m_pa_pbSituationList[iRow] = pbSituation;
        }

        #endregion
    }
}
