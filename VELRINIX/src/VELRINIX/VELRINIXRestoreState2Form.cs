/*
 * Drives one restore from start to history. exec starts a worker that lists the files and shows
 * each one as waiting. The worker then downloads them one by one into the destination and saves
 * the per-file results. Progress reports arrive on the UI thread and update rows, counters and the
 * bar. The completed handler writes end date, status and error code into the HistoryData and saves
 * the restore history. It then switches to mode '4' before raising RestoreCompleted and then
 * RestoreManagementCallback. In history mode, disp reloads the saved per-file results instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// 復元状況画面。モード'2'で1件の復元（サービス上のファイルまたはフォルダを指定したローカルフォルダへ
    /// ダウンロード）を実行し、'3'は中断中、'4'は終わった復元を履歴として表示する。
    /// </summary>
    public unsafe partial class VELRINIXRestoreState2Form : VELRINIXForm
    {
        public static object m_bm;
        public event EventHandler RestoreManagementCallback;
        public event EventHandler RestoreCompleted;

        private VELRINIXLabel lblRestoreStartAt;
        private VELRINIXLabel lblRestoreEndAt;
        private VELRINIXLabel lblFromFolder;
        private VELRINIXLabel lblToFolder;
        private VELRINIXLabel lblStatus;
        private ProgressBar pbWholeSituation;
        private ListView lvFileList;
        private VELRINIXImageButton btnBack;
        private BackgroundWorker bwRestore;
        private System.ComponentModel.Container components = null;

        private HistoryData* m_p_cHistoryData;
        private char m_chMode;
        private bool m_bErrorSkipFlg;
        /// <summary>
        /// m_lFileCount counts rows added by progress reports and divides the progress bar;
        /// m_lCompletedFileCount counts files that ended as done or not done.
        /// </summary>
        private int m_lFileCount;
        private int m_lCompletedFileCount;

        public VELRINIXRestoreState2Form(HistoryData* p_cHistoryData, char chMode)
        {
            try
            {
                InitializeComponent();
                m_p_cHistoryData = p_cHistoryData;
                m_chMode = chMode;
                m_bErrorSkipFlg = false;
                m_iFormGroup = 2;
                btnBack.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                btnBack.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
                btnBack.Image = btnBack.ImageNormal;
            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        private void InitializeComponent()
        {
            lblRestoreStartAt = newLabel(20, 20);
            lblRestoreEndAt = newLabel(20, 44);
            lblFromFolder = newLabel(20, 68);
            lblToFolder = newLabel(20, 92);
            lblStatus = newLabel(20, 116);
            pbWholeSituation = new ProgressBar();
            pbWholeSituation.Location = new System.Drawing.Point(20, 140);
            pbWholeSituation.Size = new System.Drawing.Size(790, 16);
            lvFileList = new ListView();
            lvFileList.View = View.Details;
            lvFileList.FullRowSelect = true;
            lvFileList.Location = new System.Drawing.Point(20, 166);
            lvFileList.Size = new System.Drawing.Size(790, 280);
            lvFileList.Columns.Add("ファイル", 600);
            lvFileList.Columns.Add("状況", 170);
            btnBack = new VELRINIXImageButton();
            btnBack.FlatStyle = FlatStyle.Flat;
            btnBack.FlatAppearance.BorderSize = 0;
            btnBack.Location = new System.Drawing.Point(20, 460);
            btnBack.Size = new System.Drawing.Size(138, 43);
            btnBack.Click += new EventHandler(btnBack_Click);
            bwRestore = new BackgroundWorker();
            bwRestore.WorkerReportsProgress = true;
            bwRestore.WorkerSupportsCancellation = true;
            bwRestore.DoWork += new DoWorkEventHandler(bwRestore_DoWork);
            bwRestore.ProgressChanged += new ProgressChangedEventHandler(bwRestore_ProgressChanged);
            bwRestore.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwRestore_RunWorkerCompleted);
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(834, 520);
            Controls.AddRange(new Control[] { lblRestoreStartAt, lblRestoreEndAt, lblFromFolder, lblToFolder, lblStatus, pbWholeSituation, lvFileList, btnBack });
            Name = "VELRINIXRestoreState2Form";
            Text = "復元状況";
            FormClosing += new FormClosingEventHandler(VELRINIXRestoreState2Form_FormClosing);
        }

        private static VELRINIXLabel newLabel(int x, int y)
        {
            VELRINIXLabel lbl = new VELRINIXLabel();
            lbl.BorderStyle = BorderStyle.None;
            lbl.ReadOnly = true;
            lbl.BackColor = System.Drawing.Color.WhiteSmoke;
            lbl.Location = new System.Drawing.Point(x, y);
            lbl.Size = new System.Drawing.Size(790, 16);
            return lbl;
        }

        /// <summary>
        /// Only UserClosing is intercepted; a close for any other reason goes ahead even while the
        /// worker runs.
        /// </summary>
        private void VELRINIXRestoreState2Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 実行中は閉じずに隠す
            if ('4' != m_chMode && e.CloseReason == CloseReason.UserClosing)
            {
                hideSelf(true, 0);
                e.Cancel = true;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if ('4' != m_chMode)
            {
                hideSelf(false, 0);
            }
            else
            {
                closeSelf(false);
            }
        }

        public HistoryData* getHistoryData()
        {
            return m_p_cHistoryData;
        }

        [return: MarshalAs(UnmanagedType.U2)]
        public char getMode()
        {
            return m_chMode;
        }

        /// <summary>
        /// The id is read from the HistoryData on every call. It is the key
        /// VELRINIXRestoreManagement matches on and the key under which per-file details are saved
        /// and loaded.
        /// </summary>
        public string getClientRestoreId()
        {
            return new string(m_p_cHistoryData->ClientRestoreId);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool getErrorSkipFlg()
        {
            return m_bErrorSkipFlg;
        }

        /** 復元を開始する */
        public void exec()
        {
            // History mode or a busy worker makes this a no-op, so a second call cannot start a
            // second download.
            if ('4' == m_chMode || bwRestore.IsBusy)
            {
                return;
            }
            // Status and start date are set and shown before the worker starts, so the screen
            // shows the start time at once.
            m_p_cHistoryData->Status = '0';
            NativeMemory.Set(m_p_cHistoryData->StartDate, NativeMemory.DATE, VELRINIXBackupEngine.now());
            dispHistory();
            if (null != notifyIcon)
            {
                changeIconUpload();
            }
            bwRestore.RunWorkerAsync();
        }

        /** 状況を表示する */
        public void disp()
        {
            dispHistory();
            // Rows are loaded only once, in history mode and only while the list is empty. During
            // a running restore, progress reports fill the list instead. lstStatus is read in step
            // with the loaded file list, which is freed once the rows are built.
            if ('4' == m_chMode && 0 == lvFileList.Items.Count)
            {
                List<int> lstStatus = new List<int>();
                List<int> lstErrorStatus = new List<int>();
                BackupFileList* p_cList = VELRINIXBackupEngine.loadBackupDetail(getClientRestoreId(), lstStatus, lstErrorStatus);
                for (int i = 0; i < lstStatus.Count; i++)
                {
                    addRow(new string(Module1.getBackupFileData(p_cList, i)->FilePath), lstStatus[i]);
                }
                Module1.deleteBackupFileList(p_cList, 1);
            }
            showSelf();
        }

        /** 中断する */
        public void cancel([MarshalAs(UnmanagedType.U2)] char chMode)
        {
            // A finished restore ignores this. Otherwise the mode takes the given value even if
            // the worker is idle, and a running worker is asked to stop. The worker checks only
            // between files, so the current download finishes first.
            if ('4' != m_chMode)
            {
                m_chMode = chMode;
                if (bwRestore.IsBusy)
                {
                    bwRestore.CancelAsync();
                }
            }
        }

        private void dispHistory()
        {
            lblRestoreStartAt.Text = "開始日時：" + new string(m_p_cHistoryData->StartDate);
            lblRestoreEndAt.Text = "終了日時：" + new string(m_p_cHistoryData->EndDate);
            lblFromFolder.Text = "復元元：" + new string(m_p_cHistoryData->OrgFolderPath);
            lblToFolder.Text = "復元先：" + new string(m_p_cHistoryData->RestoreDestName);
            // FileCount keeps the value restore stored until the worker replaces it with the
            // number of listed files.
            lblStatus.Text = "現在" + m_p_cHistoryData->FileCount + "ファイル中" + m_lCompletedFileCount + "ファイルが完了しています。";
        }

        private void addRow(string sPath, int iStatus)
        {
            ListViewItem item = new ListViewItem(sPath);
            item.SubItems.Add(statusText(iStatus));
            lvFileList.Items.Add(item);
        }

        /// <summary>
        /// Codes 3 to 6 are the ones the worker reports and saves; any other code shows an empty
        /// status.
        /// </summary>
        private static string statusText(int iStatus)
        {
            switch (iStatus)
            {
                case 3: return "復元中";
                case 4: return "完了";
                case 5: return "未完了";
                case 6: return "待機中";
                default: return "";
            }
        }

        /// <summary>
        /// Worker: lists what to restore (the folder's files, or the one file, as of the restore point)
        /// and downloads each into the destination folder, keeping the folders below the restored one.
        /// </summary>
        private void bwRestore_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            string sSessionId = new string(Module1.getSessionId(m_p_cLoginData));
            string sTerminalAuthId = (null == m_p_cConnectSettings) ? null : new string(Module1.getTerminalAuthId(m_p_cConnectSettings));
            string sDest = new string(m_p_cHistoryData->RestoreDestName);
            string sSourceId = new string(m_p_cHistoryData->RestoreId);
            List<KeyValuePair<string, string>> lstFiles = new List<KeyValuePair<string, string>>();
            if ('1' == m_p_cHistoryData->SelectFileListMode)
            {
                // フォルダの復元: フォルダ名の下に中身を置く
                string sOrg = new string(m_p_cHistoryData->OrgFolderPath).TrimEnd('/', '\\');
                // Example: OrgFolderPath "C:\Docs\Work\" is trimmed to "C:\Docs\Work", which gives
                // name "Work" and prefix "Work/", so files land under the destination in a Work
                // folder. A path without separators gives the whole string, and an empty name
                // gives no prefix.
                string sName = sOrg.Substring(Math.Max(sOrg.LastIndexOfAny(new char[] { '/', '\\' }) + 1, 0));
                int iRet = VELRINIXBackupEngine.listServerFiles(sSessionId, sTerminalAuthId, sSourceId, (0 < sName.Length) ? sName + "/" : "", lstFiles);
                if (0 != iRet)
                {
                    // The code travels as the exception message; bwRestore_RunWorkerCompleted
                    // parses it back to choose the error code.
                    throw new Exception(iRet.ToString());
                }
            }
            else
            {
                // For a single file the key is just its file name, so it is written directly into
                // the destination folder.
                lstFiles.Add(new KeyValuePair<string, string>(Path.GetFileName(new string(m_p_cHistoryData->OrgFolderPath)), sSourceId));
            }
            // lstGeneration is indexed in step with lstFiles: entry i is the generation downloaded
            // for file i.
            List<VELRINIXFolderListForm.CGenerationChoice> lstGeneration = VELRINIXBackupEngine.generationsAt(sSessionId, sTerminalAuthId, new string(m_p_cHistoryData->TargetDate), lstFiles);
            m_p_cHistoryData->FileCount = lstFiles.Count;
            // Every file starts at 6 (waiting). Index -1 tells ProgressChanged to add a row
            // instead of updating one, so rows follow list order and each row index equals its
            // file index.
            int[] aiStatus = new int[lstFiles.Count];
            for (int i = 0; i < lstFiles.Count; i++)
            {
                aiStatus[i] = 6;
                bw.ReportProgress(0, new object[] { -1, lstFiles[i].Key });
            }
            for (int i = 0; i < lstFiles.Count; i++)
            {
                // Once cancellation is pending, every remaining file is marked 5 instead of
                // breaking out, so each still gets a report and a saved status.
                if (bw.CancellationPending)
                {
                    aiStatus[i] = 5;
                    e.Cancel = true;
                }
                else
                {
                    bw.ReportProgress(0, new object[] { i, 3 });
                    // Server keys use '/', which is replaced by the platform separator so that
                    // nested entries become subfolders under the destination.
                    int iRet = VELRINIXBackupEngine.downloadFile(sSessionId, sTerminalAuthId, lstFiles[i].Value, lstGeneration[i], Path.Combine(sDest, lstFiles[i].Key.Replace('/', Path.DirectorySeparatorChar)));
                    // These three codes abort the whole restore by exception and skip the saved
                    // details; any other non-zero code marks only this file 5 and sets the
                    // error-skip flag.
                    if (9006 == iRet || 1132 == iRet || 1133 == iRet)
                    {
                        throw new Exception(iRet.ToString());
                    }
                    aiStatus[i] = (0 == iRet) ? 4 : 5;
                    m_bErrorSkipFlg |= (0 != iRet);
                }
                bw.ReportProgress(0, new object[] { i, aiStatus[i] });
            }
            // 詳細を保存する
            BackupFileList* p_cList = NativeMemory.New<BackupFileList>();
            foreach (KeyValuePair<string, string> kv in lstFiles)
            {
                BackupFileData* p = NativeMemory.New<BackupFileData>();
                NativeMemory.Set(p->FilePath, NativeMemory.PATH, kv.Key);
                p_cList->m_cItems.Add(p);
            }
            int[] aiError = new int[aiStatus.Length];
            fixed (int* pa_iStatus = aiStatus)
            fixed (int* pa_iError = aiError)
            {
                VELRINIXBackupEngine.saveBackupDetail(getClientRestoreId(), p_cList, pa_iStatus, pa_iError);
            }
            Module1.deleteBackupFileList(p_cList, 1);
        }

        private void bwRestore_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            object[] param = (object[])e.UserState;
            if (-1 == (int)param[0])
            {
                addRow((string)param[1], 6);
                m_lFileCount++;
                return;
            }
            int iIndex = (int)param[0];
            int iStatus = (int)param[1];
            lvFileList.Items[iIndex].SubItems[1].Text = statusText(iStatus);
            if (4 == iStatus || 5 == iStatus)
            {
                m_lCompletedFileCount++;
                // Example: 3 rows with 2 finished gives 2*100/3 = 66. Math.Max avoids a division
                // by zero when no rows exist, and Math.Min caps the value at 100.
                pbWholeSituation.Value = Math.Min(100, m_lCompletedFileCount * 100 / Math.Max(1, m_lFileCount));
            }
            dispHistory();
        }

        private void bwRestore_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            char cError = '\0';
            if (null != e.Error)
            {
                int iErrorCode;
                // Error code: a numeric network error gives '5', any other exception '9'.
                // Cancellation, or mode '3' (which cancel can set), gives '1'. Any per-file
                // failure gives '9'. Only '\0' yields status '1'; every other code yields status
                // '2'.
                cError = (int.TryParse(e.Error.Message, out iErrorCode) && Module1.myIsNetWorkrrorN(iErrorCode)) ? '5' : '9';
            }
            else if (e.Cancelled || '3' == m_chMode)
            {
                cError = '1';
            }
            else if (m_bErrorSkipFlg)
            {
                cError = '9';
            }
            NativeMemory.Set(m_p_cHistoryData->EndDate, NativeMemory.DATE, VELRINIXBackupEngine.now());
            m_p_cHistoryData->ErrorCode = cError;
            m_p_cHistoryData->Status = ('\0' == cError) ? '1' : '2';
            if (null != m_p_cRestoreHistoryList && null != m_p_cLoginData)
            {
                NativeSettingsStore.SaveHistoryList(m_p_cRestoreHistoryList, Module1.acxi(m_p_cLoginData), "RestoreHistory");
            }
            // Switching to mode '4' before raising the events lets handlers see a finished form.
            // From then on exec and cancel do nothing, and Back closes the form instead of hiding
            // it.
            m_chMode = '4';
            dispHistory();
            if (null != notifyIcon)
            {
                changeIconNormal();
            }
            if (null != RestoreCompleted)
            {
                RestoreCompleted(this, EventArgs.Empty);
            }
            if (null != RestoreManagementCallback)
            {
                RestoreManagementCallback(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The worker is only asked to stop, not awaited; its progress and completion
                // handlers return early once IsDisposed is true.
                if (bwRestore.IsBusy)
                {
                    bwRestore.CancelAsync();
                }
                if (null != components)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
