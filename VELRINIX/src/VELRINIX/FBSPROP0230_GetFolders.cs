/*
 * Runs one native folder lookup on a BackgroundWorker and reports the outcome through the
 * AsyncRequestRetrieved event. AsyncRequest checks four pointers, stores connection, client and
 * login data in a Param object and the security folder in a Data object, then starts the worker.
 * OnDoWork calls GetSecurityFolderInfo, which allocates result buffers, calls Api3.getSelfFolders
 * and records any failure in a Status object. OnRunWorkerCompleted raises the event with that same
 * args object. Param and Data hold unmanaged memory that they free only when disposed, and the
 * event args object bundles Param, Status and Data into one unit.
 */
using Bratadex;
using Bratadex.VELRINIX;
using Bratadex.Http;
using Bratadex.Http.Thread;
using VELRINIX.FBSPROP0230ImageData;
using VELRINIX.FBSPROP0230LinkData;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// ダブルクリック時のアイテム情報
    /// </summary>
    public class FBSPROP0231_DoubleClickedItemData
    {
        private string m_strFileFolderType;
        private string m_strFileId;
        private string m_strFilePath;
        private string m_strFileIdPath;

        /// <summary>
        /// Stores the four strings exactly as passed, with no null or format checks.
        /// </summary>
        public FBSPROP0231_DoubleClickedItemData(string strFileFolderType, string strFileId, string strFilePath, string strFileIdPath)
        {
            this.m_strFileFolderType = strFileFolderType;
            this.m_strFileId = strFileId;
            this.m_strFilePath = strFilePath;
            this.m_strFileIdPath = strFileIdPath;
        }

        /// <summary>
        /// ファイルフォルダタイプ
        /// </summary>
        public string FileFolderType
        {
            get { return this.m_strFileFolderType; }
            set { this.m_strFileFolderType = value; }
        }

        /// <summary>
        /// ファイルID
        /// </summary>
        public string FileId
        {
            get { return this.m_strFileId; }
            set { this.m_strFileId = value; }
        }

        /// <summary>
        /// ファイルパス
        /// </summary>
        public string FilePath
        {
            get { return this.m_strFilePath; }
            set { this.m_strFilePath = value; }
        }

        /// <summary>
        /// ファイルIDパス
        /// </summary>
        public string FileIdPath
        {
            get { return this.m_strFileIdPath; }
            set { this.m_strFileIdPath = value; }
        }
    }
}

namespace VELRINIX
{
    /// <summary>
    /// FBSPROP0230_GetFoldersStatus
    /// </summary>
    public class FBSPROP0230_GetFoldersStatus
    {
        private int m_nRC;                      // return value of function
        private int m_nLastError;               // return value of GetLastError
        private int m_nErrNo;                   // return value of errno
        private string m_strSourceFile;         // name of Source file
        private int m_nSourceLine;              // No of Source line


        /// <summary>
        /// constructor
        /// </summary>
        public FBSPROP0230_GetFoldersStatus()
        {
            // A fresh status reads as success: RC, LastError and ErrNo are 0 and the source file
            // is empty, so a request that never fails leaves all of these untouched.
            m_nRC = 0;
            m_nLastError = 0;
            m_nErrNo = 0;
            m_strSourceFile = string.Empty;
            m_nSourceLine = 0;
        }


        /// <summary>
        /// 状態情報の設定
        /// </summary>
        /// <param name="strSourceFile">ソース(ファイル)</param>
        /// <param name="nSourceLine">ソース(行番号)</param>
        /// <param name="nRC">関数の戻り値</param>
        /// <param name="nLastError">GetLastError()の戻り値</param>
        public unsafe void ComposeErrInfo(string strSourceFile, int nSourceLine, int nRC, int nLastError)
        {
            this.m_nRC = nRC;

            // The thread's last Win32 error, as saved by the marshaller after a P/Invoke call
            // marked SetLastError, takes precedence over the argument. Example: if
            // GetLastWin32Error returns 5, LastError becomes 5 whatever nLastError was; if it
            // returns 0, LastError takes nLastError.
            m_nLastError = Marshal.GetLastWin32Error();
            if (m_nLastError == 0)
            {
                m_nLastError = nLastError;
            }
            // Copies the int that the pointer from VELRINIXCommon._errno refers to, which is why
            // the method is unsafe; that pointer must not be null.
            this.m_nErrNo = *VELRINIXCommon._errno();

            // Callers pass fixed labels, for example 350 for a buffer failure and 378 for an API
            // failure, so each failure point can be told apart in the stored status.
            this.m_strSourceFile = strSourceFile;
            this.m_nSourceLine = nSourceLine;
        }


        /// <summary>
        /// 　return value of function
        /// </summary>
        public int RC
        {
            get
            {
                return m_nRC;
            }
            set
            {
                m_nRC = value;
            }
        }

        /// <summary>
        /// return value of GetLastError
        /// </summary>
        public int LastError
        {
            get
            {
                return m_nLastError;
            }
            set
            {
                m_nLastError = value;
            }
        }

        /// <summary>
        /// return value of errno
        /// </summary>
        public int ErrNo
        {
            get
            {
                return m_nErrNo;
            }
            set
            {
                m_nErrNo = value;
            }
        }

        /// <summary>
        /// ソースファイル名
        /// </summary>
        public string SourceFile
        {
            get
            {
                return m_strSourceFile;
            }
            set
            {
                m_strSourceFile = value;
            }
        }

        /// <summary>
        /// ソースライン番号
        /// </summary>
        public int SourceLine
        {
            get
            {
                return m_nSourceLine;
            }
            set
            {
                m_nSourceLine = value;
            }
        }
    }
}

namespace VELRINIX
{
    /// <summary>
	/// FBSPROP0230_GetFoldersParam
	/// </summary>
    public class FBSPROP0230_GetFoldersParam : IDisposable
    {
        /// <summary>
        /// Unmanaged buffers owned by this object and released with VELRINIXCommon.free in
        /// DeleteSafeParam.
        /// </summary>
        private unsafe ConnectSettings* m_pConnectSettings;  // 接続設定情報
        private unsafe ClientData*      m_pClientData;       // 端末固有情報
        private unsafe LoginData*       m_pLoginData;        // ログイン情報


        /// <summary>
        /// constructor
        /// </summary>
        public unsafe FBSPROP0230_GetFoldersParam()
        {
            // Starting all three at null lets DeleteSafeParam run before CreateSafeParam without
            // freeing anything.
            m_pConnectSettings = null;   // 接続設定情報
            m_pClientData = null;        // 端末固有情報
            m_pLoginData = null;         // ログイン情報
        }

        /// <summary>
        /// The class declares no finalizer, so the unmanaged buffers are released only when Dispose
        /// is called.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DeleteSafeParam();
            }
        }

        /// <summary>
        /// Dispose can be called more than once, because DeleteSafeParam sets each pointer to null
        /// after freeing it, so a second call frees nothing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Copies the three structs into buffers this object owns; false when one is missing.</summary>
        public unsafe bool CreateSafeParam(ConnectSettings* pConnectSettings, ClientData* pClientData, LoginData* pLoginData)
        {
            // Releasing earlier buffers first lets the object be reused, and it means a call that
            // returns false leaves all three pointers null rather than a stale mix.
            this.DeleteSafeParam();
            // All three inputs are required; a single null returns false before anything is
            // stored, so a partial set is never kept.
            if (pConnectSettings == null || pClientData == null || pLoginData == null)
            {
                return false;
            }
            // The pointers returned by NativeMemory.Clone are owned here and later handed to
            // VELRINIXCommon.free by DeleteSafeParam. If a later Clone throws, the pointers
            // already stored stay set and are freed by the next DeleteSafeParam or Dispose.
            m_pConnectSettings = NativeMemory.Clone(pConnectSettings);
            m_pClientData = NativeMemory.Clone(pClientData);
            m_pLoginData = NativeMemory.Clone(pLoginData);
            return true;
        }

        public unsafe void DeleteSafeParam()
        {
            // Each pointer is freed and then set to null, so a second call, or a call before
            // CreateSafeParam, does nothing.
            void* pvVoid;

            if(this.m_pConnectSettings != null)
            {
                pvVoid = m_pConnectSettings;
                if (pvVoid != null)
                {
                   VELRINIXCommon.free(pvVoid);
                }

               m_pConnectSettings = null;
            }
            if(this.m_pClientData != null)
            {
                pvVoid = m_pClientData;
                if (pvVoid != null)
                {
                   VELRINIXCommon.free(pvVoid);
                }
               m_pClientData = null;
            }
            if(this.m_pLoginData != null)
            {
                pvVoid = m_pLoginData;
                if (pvVoid != null)
                {
                   VELRINIXCommon.free(pvVoid);
                }
               m_pLoginData = null;
            }
         }

         /// <summary>
         /// 接続設定情報
         /// </summary>
         public unsafe ConnectSettings* ConnectSettings
         {
             // Returns the owned buffer, or null before CreateSafeParam succeeds or after
             // DeleteSafeParam; the pointer must not be used once this object is disposed.
             get
             {
                return m_pConnectSettings;
             }
         }

        /// <summary>
        /// 端末固有情報
        /// </summary>
         public unsafe ClientData* ClientData
         {
             get
             {
                return m_pClientData;
             }
         }

        /// <summary>
        /// ログイン情報
        /// </summary>
        public unsafe LoginData* LoginData
        {
            get
            {
                return m_pLoginData;
            }
        }
    
    }
}

namespace VELRINIX
{
    /// <summary>
	/// FBSPROP0230_GetFoldersData
	/// </summary>
    public class FBSPROP0230_GetFoldersData : IDisposable
    {
      /// <summary>
      /// Unmanaged buffers owned by this object; lists are emptied with VELRINIXDeleteFileList
      /// before the list block itself is freed.
      /// </summary>
      private unsafe FileData* m_pSelfManualbackupFolder;    //自端末手動バックアップフォルダ
      private unsafe FileList* m_pManualbackupFolderList;    //手動バックアップフォルダリスト
      private unsafe FileData* m_pSecurityRoot;              //セキュリティフォルダ
      private unsafe FileList* m_pAutobackupFolderList;      //自動バックアップフォルダリスト


        /// <summary>
        /// constructor
        /// </summary>
        public unsafe FBSPROP0230_GetFoldersData()
        {
            // Starting at null makes CreateBuffer allocate every result buffer on its first call
            // and lets DeleteBuffer skip the ones never created.
            m_pSelfManualbackupFolder = null;     //自端末手動バックアップフォルダ
            m_pManualbackupFolderList = null;     //手動バックアップフォルダリスト
            m_pSecurityRoot = null;               //セキュリティフォルダ
            m_pAutobackupFolderList = null;       //自動バックアップフォルダリスト
        }

        /// <summary>
        /// As with the Param class, there is no finalizer, so the result buffers and list entries
        /// are released only when Dispose is called.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DeleteBuffer();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Copies the security folder (without its parent) into a buffer this object owns.</summary>
        public unsafe bool CreateSafeParam(FileData* pSecurityRoot)
        {
            // A null input returns false and leaves any earlier security root in place.
            if (pSecurityRoot == null)
            {
                return false;
            }
            m_pSecurityRoot = NativeMemory.Clone(pSecurityRoot);
            // Parent is cleared on the stored copy, so the root handed to the API carries no link
            // to a parent folder.
            m_pSecurityRoot->Parent = null;
            return true;
        }

        /// <summary>Allocates the empty result buffers the folder API fills.</summary>
        public unsafe bool CreateBuffer()
        {
            // Each buffer is allocated only while its pointer is still null, so a repeat call
            // keeps existing results. The security root is not allocated here; it must come from
            // CreateSafeParam. The method returns true in every case.
            if (m_pSelfManualbackupFolder == null) m_pSelfManualbackupFolder = NativeMemory.New<FileData>();
            if (m_pManualbackupFolderList == null) m_pManualbackupFolderList = NativeMemory.New<FileList>();
            if (m_pAutobackupFolderList == null) m_pAutobackupFolderList = NativeMemory.New<FileList>();
            return true;
        }

        /// <summary>
        /// The two lists are first passed to VELRINIXDeleteFileList and only then freed, because
        /// the list block must still be valid while that call reads it. The two single FileData
        /// results get one free call each.
        /// </summary>
        public unsafe void DeleteBuffer()
        {
            void* pvVoid;

            if (this.m_pSelfManualbackupFolder != null)
            {
                pvVoid = m_pSelfManualbackupFolder;
                if (pvVoid != null)
                {
                    VELRINIXCommon.free(pvVoid);
                }

                m_pSelfManualbackupFolder = null;
            }
            if (this.m_pManualbackupFolderList != null)
            {
                VELRINIXCommon.VELRINIXDeleteFileList(m_pManualbackupFolderList);

                pvVoid = m_pManualbackupFolderList;
                if (pvVoid != null)
                {
                    VELRINIXCommon.free(pvVoid);
                }
                m_pManualbackupFolderList = null;
            }
            if (this.m_pSecurityRoot != null)
            {
                pvVoid = m_pSecurityRoot;
                if (pvVoid != null)
                {
                    VELRINIXCommon.free(pvVoid);
                }
                m_pSecurityRoot = null;

            }
            if (this.m_pAutobackupFolderList != null)
            {
                VELRINIXCommon.VELRINIXDeleteFileList(m_pAutobackupFolderList);

                pvVoid = m_pAutobackupFolderList;
                if (pvVoid != null)
                {
                    VELRINIXCommon.free(pvVoid);
                }
                m_pAutobackupFolderList = null;
            }
        }

        /// <summary>
        /// 自端末手動バックアップフォルダ
        /// </summary>
        public unsafe FileData* SelfManualbackupFolder
        {
            // Returns null until CreateBuffer has run and again after DeleteBuffer; the API writes
            // its result into the buffer behind this pointer.
            get
            {
                return m_pSelfManualbackupFolder;
            }
        }

        /// <summary>
        /// セキュリティフォルダ
        /// </summary>
        public unsafe FileData* SecurityRoot
        {
            get
            {
                return m_pSecurityRoot;
            }
        }

        /// <summary>
        /// 手動バックアップフォルダリスト
        /// </summary>
        public unsafe FileList* ManualbackupFolderList
        {
            get
            {
                return m_pManualbackupFolderList;
            }
        }

        /// <summary>
        /// 自動バックアップフォルダリスト
        /// </summary>
        public unsafe FileList* AutobackupFolderList
        {
            get
            {
                return m_pAutobackupFolderList;
            }
        }
    }
}

namespace VELRINIX
{
    /// <summary>
	/// FBSPROP0230_GetFoldersEventArgs
	/// </summary>
    public class FBSPROP0230_GetFoldersEventArgs : EventArgs
    {
        private FBSPROP0230_GetFoldersParam m_Param;
        private FBSPROP0230_GetFoldersStatus m_Status;
        private FBSPROP0230_GetFoldersData m_Data;

        /// <summary>
        /// constructor
        /// </summary>
        public FBSPROP0230_GetFoldersEventArgs()
        {
            // All three parts are created up front, so Param, Status and Data are non-null for
            // args built here unless a setter replaces them later.
            m_Param = new FBSPROP0230_GetFoldersParam();
            m_Status = new FBSPROP0230_GetFoldersStatus();
            m_Data = new FBSPROP0230_GetFoldersData();
        }


        /// <summary>
        /// FBSPROP0230_GetFoldersParam
        /// </summary>
        public FBSPROP0230_GetFoldersParam Param
        {
            get
            {
                return m_Param;
            }
            set
            {
                m_Param = value;
            }
        }

        /// <summary>
        /// FBSPROP0230_GetFoldersStatus
        /// </summary>
        public FBSPROP0230_GetFoldersStatus Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                m_Status = value;
            }
        }

        /// <summary>
        /// FBSPROP0230_GetFoldersData
        /// </summary>
        public FBSPROP0230_GetFoldersData Data
        {
            get
            {
                return m_Data;
            }
            set
            {
                m_Data = value;
            }
        }
    }
}

namespace VELRINIX
{
    /// <summary>
	/// FBSPROP0230_GetFolders  自端末手動バックアップ保存先フォルダ情報獲得API呼出し クラス
	/// </summary>
    public class FBSPROP0230_GetFolders
    {
        /// <summary>
        /// AsyncRequestRetrievedイベント
        /// </summary>
        public event FBSPROP0230_GetFoldersEventHandler AsyncRequestRetrieved;

        /// <summary>
        /// One worker serves each instance. RunWorkerAsync throws InvalidOperationException while
        /// the worker is busy, so callers should check IsBusy before starting another request.
        /// </summary>
        private BackgroundWorker m_bw;


        /// <summary>
        /// constructor
        /// </summary>
        public FBSPROP0230_GetFolders()
        {
            // Cancellation support is only read once, in OnDoWork before the API call. The
            // progress handler does nothing.
            m_bw = new BackgroundWorker();
            m_bw.WorkerReportsProgress = true;
            m_bw.WorkerSupportsCancellation = true;

            m_bw.DoWork += new DoWorkEventHandler(this.OnDoWork);
            m_bw.ProgressChanged += new ProgressChangedEventHandler(this.OnProgressChanged);
            m_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnRunWorkerCompleted);
        }


        /// <summary>
        /// IsBusy
        /// </summary>
        /// <returns>bool</returns>
        public bool IsBusy()
        {
            // m_bw is set in the constructor; a null worker is reported as not busy.
            if (m_bw == null)
            {
                return false;

            }
            return m_bw.IsBusy; 
        }


        /// <summary>
        /// IsEmpty
        /// </summary>
        /// <param name="pFileList"></param>
        /// <returns>bool</returns>
        public unsafe bool IsEmpty(FileList* pFileList)
        {
            // A null list counts as empty, and so does a list whose VELRINIXGetFileNum count is 0.
            // Any other count, including a negative one, counts as not empty.
            if (pFileList == null)
            {
                return true;
            }
            if (VELRINIXCommon.VELRINIXGetFileNum(pFileList) == 0)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// GetSecurityFolderInfo
        /// </summary>
        /// <param name="args"></param>
        /// <returns>bool</returns>
        public unsafe bool GetSecurityFolderInfo(FBSPROP0230_GetFoldersEventArgs args)
        {
            int iRet;

            // These three checks return false without recording anything in Status; when Status
            // itself is null there is nowhere to record the failure.
            if (args == null)
            {
                return false;
            }
            if (args.Data == null)
            {
                return false;
            }
            if (args.Status == null)
            {
                return false;
            }

            // The result buffers must exist before the call because the API writes into them. On
            // failure, code 9004 and ERR_OWN14 are recorded under the label 350.
            if (false == args.Data.CreateBuffer())
            {
                args.Status.ComposeErrInfo("FBSPROP0230_GetFolders.cpp", 350, 9004, (int)VELRINIXMessageCode.ERR_OWN14);
                return false;
            }

            //自端末手動バックアップフォルダ情報獲得API呼出し
            iRet = Bratadex.VELRINIX.Api3.getSelfFolders(args.Param.ConnectSettings, args.Param.ClientData, args.Param.LoginData, args.Data.SecurityRoot, args.Data.SelfManualbackupFolder, args.Data.ManualbackupFolderList, true);

            // Any nonzero return counts as an error and becomes RC, with LastError taken from the
            // thread's last Win32 error or 0. Example: a return of 12 leaves RC at 12, and the
            // method returns false.
            if (iRet != 0)
            {
                args.Status.ComposeErrInfo("FBSPROP0230_GetFolders.cpp", 378, iRet, 0);
                return false;
            }

            // On success RC is set directly to 0. LastError, ErrNo and the source fields keep
            // their earlier values, which for fresh args are zero and empty.
            args.Status.RC = iRet;
            return true;
        }


        /// <summary>
        /// オーバーロードしたAsyncRequestメソッド
        /// </summary>
        /// <param name="pConnectSettings">接続設定情報</param>
        /// <param name="pClientData">端末固有情報</param>
        /// <param name="pLoginData">ログイン情報</param>
        /// <param name="pSecurityRoot">セキュリティフォルダ</param>
        /// <returns>bool</returns>
        public unsafe bool AsyncRequest(ConnectSettings* pConnectSettings, ClientData* pClientData, LoginData* pLoginData, FileData* pSecurityRoot)
        {
            FBSPROP0230_GetFoldersEventArgs args = null;

            args = null;

            // A null input returns false without raising the event, so the caller learns of the
            // failure only through the return value.
            if(pConnectSettings == null)
            {
                return false;
            }
            if(pClientData == null)
            {
                return false;
            }
            if(pLoginData == null)
            {
                return false;
            }
            if(pSecurityRoot == null)
            {
                return false;
            }


            // From here on every outcome reaches the event. A storing failure raises it at once on
            // the calling thread, and a started request raises it later from OnRunWorkerCompleted.
            args = new FBSPROP0230_GetFoldersEventArgs();
            if(false == args.Param.CreateSafeParam(pConnectSettings, pClientData, pLoginData))
            {
                // Records code 9005 under the label 419 and raises the event immediately with this
                // args object, so handlers also see failures that happen before the worker starts.
                args.Status.ComposeErrInfo("FBSPROP0230_GetFolders.cpp", 419, 9005, 0);
                this.raise_AsyncRequestRetrieved(this, args);
                return false;
       
            }

            // The security root is stored after the Param buffers. If this step fails, those
            // buffers stay in args.Param until it is disposed.
            if(false == args.Data.CreateSafeParam(pSecurityRoot))
            {
                args.Status.ComposeErrInfo("FBSPROP0230_GetFolders.cpp", 428, 9005, 0);
                this.raise_AsyncRequestRetrieved(this, args);
                return false;
            }

            // OnDoWork receives args as e.Argument. RunWorkerAsync throws if the worker is still
            // running an earlier request.
            m_bw.RunWorkerAsync(args);

           // true means only that the request was started; the folder data arrives through the
           // event.
           return true;
        }

        /// <summary>
        /// Copying the delegate to a local before the null check stops a handler removed on another
        /// thread between the check and the call from causing a NullReferenceException.
        /// </summary>
        protected void raise_AsyncRequestRetrieved(object value0, FBSPROP0230_GetFoldersEventArgs value1)
        {
            FBSPROP0230_GetFoldersEventHandler handler = null;
            handler = this.AsyncRequestRetrieved;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = null;
            FBSPROP0230_GetFoldersEventArgs args = null;

            args = null;
            worker = sender as BackgroundWorker;
            args = e.Argument as FBSPROP0230_GetFoldersEventArgs;

            // When cancellation is pending the method returns without setting e.Result, and
            // e.Cancel is not set either. Reading Result later therefore does not throw; it is
            // simply null, and handlers receive null args.
            if (worker.CancellationPending)
            {
                return;
            }

            // The boolean result is not used here; handlers read the outcome from args.Status,
            // where RC is 0 on success.
            this.GetSecurityFolderInfo(args);
            e.Result = args;

        }

        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //何もしない。
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FBSPROP0230_GetFoldersEventArgs args = null;

            // Result is null after cancellation and is not read if OnDoWork threw; handlers must
            // accept null args.
            args = (e.Error == null) ? e.Result as FBSPROP0230_GetFoldersEventArgs : null;
            // BackgroundWorker raises RunWorkerCompleted through the synchronization context
            // captured when RunWorkerAsync was called, so handlers run on the UI thread when
            // AsyncRequest was called from it.
            this.raise_AsyncRequestRetrieved(this, args);

        }
    }
}
