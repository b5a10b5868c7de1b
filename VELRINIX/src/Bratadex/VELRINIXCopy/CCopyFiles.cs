/*
 * Runs a file copy on a BackgroundWorker using five native pointers and an overwrite character
 * held in fields. AsyncCopyFiles checks that every pointer is set, packs them into an object array
 * and starts the worker. OnDoWork unpacks that array on the worker thread, calls CopyFiles and
 * wraps the counts, return code and error list in a CCopyFilesEventArgs. OnProgressChanged shows a
 * VELRINIXCopySettingsForm2 dialog and stores its answers in fields shared with the run.
 * OnRunWorkerCompleted raises AsyncCopyFilesCompleted and then clears the stored pointers through
 * DeleteSafeParam.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.ComponentModel;

namespace Bratadex.VELRINIXCopy
{
    /// <summary>
    /// ファイルコピー用クラス(非同期処理)
    /// </summary>
    public unsafe partial class CCopyFiles
    {
        /// <summary>
        /// The five pointers are the inputs of one run. AsyncCopyFiles refuses to start unless all
        /// are non-null, and DeleteSafeParam passes each to its Module1 routine and nulls it after
        /// a completed run.
        /// </summary>
        private ConnectSettings* m_pConnectSettings;
        private ClientData* m_pClientData;
        private LoginData* m_pLoginData;
        private FileData* m_pToFolder;
        private FileList* m_pItemFileList;
        /// <summary>
        /// Overwrite mode for the whole run: '0' after construction and '3' after DeleteSafeParam.
        /// It is copied into the worker argument and into m_cEachOverWrite at each start.
        /// </summary>
        private char m_cOverWrite;
        private BackgroundWorker m_bw;
        /// <summary>
        /// m_bSetting through m_cEachOverWrite hold the answers from the dialog shown in
        /// OnProgressChanged. They are reset at each start so that a previous run's choices do not
        /// carry over.
        /// </summary>
        private bool m_bSetting;
        private bool m_bCancel;
        private bool m_bSameOperation;
        private char m_cEachOverWrite;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CCopyFiles()
        {
            this.m_pConnectSettings = null;
            this.m_pClientData = null;
            this.m_pLoginData = null;
            this.m_pToFolder = null;
            this.m_pItemFileList = null;
            this.m_cOverWrite = '0';
            // The worker is created once and reused for every run. Progress reporting must be on
            // for ReportProgress to reach OnProgressChanged, and cancellation support lets
            // CancelAsync set CancellationPending instead of throwing.
            this.m_bw = new BackgroundWorker();
            this.m_bw.WorkerReportsProgress = true;
            this.m_bw.WorkerSupportsCancellation = true;
            this.m_bw.DoWork += new DoWorkEventHandler(OnDoWork);
            this.m_bw.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
            this.m_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnRunWorkerCompleted);
        }
        /// <summary>
        /// セーブした引き数を解放する
        /// </summary>
        public void DeleteSafeParam()
        {
            // Each block passes a non-null pointer with 1u to the Module1 routine for its type and
            // then nulls the field, so calling this twice passes each pointer at most once.
            if (this.m_pConnectSettings != null)
            {
                ConnectSettings* pConnectSettings = this.m_pConnectSettings;
                if (pConnectSettings != null)
                {
                    Module1.adjl(pConnectSettings, 1u);
                }
                this.m_pConnectSettings = null;
            }
            if (this.m_pClientData != null)
            {
                ClientData* pClientData = this.m_pClientData;
                if (pClientData != null)
                {
                    Module1.acod(pClientData, 1u);
                }
                this.m_pClientData = null;
            }
            if (this.m_pLoginData != null)
            {
                LoginData* pLoginData = this.m_pLoginData;
                if (pLoginData != null)
                {
                    Module1.acoe(pLoginData, 1u);
                }
                this.m_pLoginData = null;
            }
            if (this.m_pToFolder != null)
            {
                FileData* pToFolder = this.m_pToFolder;
                if (pToFolder != null)
                {
                    Module1.acof(pToFolder, 1u);
                }
                this.m_pToFolder = null;
            }
            if (this.m_pItemFileList != null)
            {
                FileList* pItemFileList = this.m_pItemFileList;
                if (pItemFileList != null)
                {
                    Module1.adjp(pItemFileList, 1u);
                }
                this.m_pItemFileList = null;
            }
            // The overwrite mode ends at '3', not at the constructor's '0'.
            this.m_cOverWrite = '3';
        }

        /// <summary>
        /// ファイルコピー(非同期処理)
        /// </summary>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AsyncCopyFiles()
        {
            object[] objArray = null;
            // All five pointers must be set. Otherwise false is returned, the worker is not
            // started and no field changes.
            if (this.m_pConnectSettings == null)
            {
                return false;
            }
            if (this.m_pClientData == null)
            {
                return false;
            }
            if (this.m_pLoginData == null)
            {
                return false;
            }
            if (this.m_pToFolder == null)
            {
                return false;
            }
            if (this.m_pItemFileList == null)
            {
                return false;
            }
            // Pointers cannot be boxed into object, so each one is wrapped in an IntPtr. OnDoWork
            // reads them back by index, so slots 0 to 4 and the overwrite character in slot 5 must
            // keep the same order in both methods.
            IntPtr ptr = new IntPtr(this.m_pConnectSettings);
            IntPtr ptr2 = new IntPtr(this.m_pClientData);
            IntPtr ptr3 = new IntPtr(this.m_pLoginData);
            IntPtr ptr4 = new IntPtr(this.m_pToFolder);
            IntPtr ptr5 = new IntPtr(this.m_pItemFileList);
            objArray = new object[6];
            objArray[0] = ptr;
            objArray[1] = ptr2;
            objArray[2] = ptr3;
            objArray[3] = ptr4;
            objArray[4] = ptr5;
            objArray[5] = this.m_cOverWrite;

            // ファイルコピー前に設定を初期化しておく
            this.m_bSetting = false;
            this.m_bCancel = false;
            this.m_bSameOperation = false;
            // m_cEachOverWrite starts as the run-wide mode, for example '0' on a fresh instance,
            // until a dialog answer replaces it.
            this.m_cEachOverWrite = this.m_cOverWrite;

            // RunWorkerAsync throws InvalidOperationException while the worker is still running,
            // so callers check IsBusy first. True only means the run started; the outcome arrives
            // through AsyncCopyFilesCompleted.
            this.m_bw.RunWorkerAsync(objArray);
            return true;
        }

        /// <summary>
        /// ビジー判定用
        /// </summary>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsBusy()
        {
            if (this.m_bw == null)
            {
                return false;
            }
            return this.m_bw.IsBusy;
        }

        /// <summary>
        /// 処理中断
        /// </summary>
        public void CancelAsync()
        {
            // This only sets CancellationPending. OnDoWork itself checks that flag once, before
            // the copy starts.
            if (IsBusy())
            {
                this.m_bw.CancelAsync();
            }
        }

        /// <summary>
        /// ファイルコピー処理終了通知
        /// </summary>
        public event CCopyFilesEventHandler AsyncCopyFilesCompleted;

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_AsyncCopyFilesCompleted(object value0, CCopyFilesEventArgs value1)
        {
            // The handler is read into a local so that the null check and the call use the same
            // delegate, even if a subscriber is removed on another thread in between.
            CCopyFilesEventHandler handler = AsyncCopyFilesCompleted;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// 非同期処理要求
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            CCopyFilesEventArgs result = null; //スレッドで処理した結果
            object[] objList = null;
            List<int> VELRINIXErrorList = null; //コピー時のエラーコードリスト

            BackgroundWorker worker = sender as BackgroundWorker;
            //キャンセル要求があった場合
            if (worker.CancellationPending)
            {
                // Setting e.Cancel makes OnRunWorkerCompleted see Cancelled and return without
                // raising the completion event.
                e.Cancel = true;
                return;
            }

            result = new CCopyFilesEventArgs(); //スレッドで処理した結果
            objList = e.Argument as object[]; //スレッドで処理した引き数

            // An empty argument array ends the run with only RC set, to 9005.
            if (objList.Length == 0)
            {

                // パラメータなしの場合
                result.RC = 9005;
                e.Result = result;
                return;
            }

            // コピー処理
            int RC; //戻り値
            int nSuccessCount; //コピー成功件数
            int nOverWriteOrRenameSuccessCount; //上書き保存成功件数、リネームコピー成功件数
            int nItemCount; //処理対象件数
            bool bCopyDialog; //コピーダイアログ表示中判定
            IntPtr dwptr;
            dwptr = (IntPtr)objList[0];
            ConnectSettings* pConnectSettings = (ConnectSettings*)dwptr.ToPointer();
            dwptr = (IntPtr)objList[1];
            ClientData* pClientData = (ClientData*)dwptr.ToPointer();
            dwptr = (IntPtr)objList[2];
            LoginData* pLoginData = (LoginData*)dwptr.ToPointer();
            dwptr = (IntPtr)objList[3];
            FileData* pToFolder = (FileData*)dwptr.ToPointer();
            dwptr = (IntPtr)objList[4];
            FileList* pItemFileList = (FileList*)dwptr.ToPointer();
            char cOverWrite = (char)objList[5];

            // 初期化
            nSuccessCount = 0;
            nOverWriteOrRenameSuccessCount = 0;
            VELRINIXErrorList = new List<int>();
            RC = 0;

            // The item count is taken before CopyFiles runs, so ItemCount reports the size of the
            // list as passed in, independent of how many copies succeed.
            nItemCount = Module1.actn(pItemFileList); // 処理対象件数
            bCopyDialog = false;

            // CopyFiles fills the two counters, the error list and bCopyDialog through its ref and
            // list arguments, and returns the code stored in RC. bCopyDialog is not passed on in
            // the result.
            RC = CopyFiles(pConnectSettings,
                            pClientData,
                            pLoginData,
                            pToFolder,
                            pItemFileList,
                            cOverWrite,
                            false,
                            ref nSuccessCount,
                            ref nOverWriteOrRenameSuccessCount,
                            VELRINIXErrorList,
                            ref bCopyDialog);


            // ToFolder receives the same address as m_pToFolder, not a copy of the data.
            result.ToFolder = pToFolder;
            result.RC = RC;
            result.ItemCount = nItemCount;
            result.SuccessCount = nSuccessCount;
            result.OverWriteOrRenameSuccessCount = nOverWriteOrRenameSuccessCount;
            result.VELRINIXErrorList = VELRINIXErrorList;

            e.Result = result;
        }

        /// <summary>
        /// 処理中の進捗報告(VELRINIXCopySettingsFormダイアログ表示)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // VELRINIXCopySettingsFormダイアログ表示
            global::VELRINIX.VELRINIXCopySettingsForm2 dlg = new global::VELRINIX.VELRINIXCopySettingsForm2();
            // The ClientPathParam comes from ReportProgress's user state. The as-cast yields null
            // for any other object.
            ClientPathParam ClientPath = e.UserState as ClientPathParam;
            dlg.Show1(ClientPath);

            // ダイアログで設定した値を保持
            this.m_bCancel = dlg.Cancelled;
            // The dialog's Cancelled, SameOperation and OverWrite values replace the run's
            // per-item choices, and m_bSetting goes back to false once Show1 has returned.
            this.m_bSameOperation = dlg.SameOperation;
            this.m_cEachOverWrite = dlg.OverWrite;
            this.m_bSetting = false; // ダイアログ表示完了
        }

        /// <summary>
        /// ファイルコピー処理終了通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CCopyFilesEventArgs arg = null; // イベントに渡す引き数

            // 処理がキャンセルされた
            if (e.Cancelled)
            {
                // A cancelled run returns here without raising AsyncCopyFilesCompleted or calling
                // DeleteSafeParam, so the stored pointers stay set.
                return;
            }
            //エラーがあった場合
            if (e.Error != null)
            {
                Debug.WriteLine(e.Error.StackTrace);
            }

            arg = null;
            // After an exception only the stack trace goes to debug output, and the event is still
            // raised, with a null argument. Handlers must therefore accept null.
            if (e.Error == null && e.Result != null)
            {
                arg = e.Result as CCopyFilesEventArgs;
            }
            // The event is raised before DeleteSafeParam, so handlers run while the address in
            // ToFolder is still held in m_pToFolder.
            raise_AsyncCopyFilesCompleted(this, arg); //ファイルコピー処理終了通知

            DeleteSafeParam();
        }
    }

}
