/*
 * Runs a new-member registration in the background on a BackgroundWorker and reports the outcome
 * as an OnRegistrationCompleted event. AsyncDo is the entry point. It refuses null arguments or a
 * busy worker; otherwise it stores the three settings pointers and the registration in fields and
 * starts the worker, which reads them from there. When the worker ends, bwRunWorkerCompleted turns
 * its outcome into a result code and raises the event with the same registration object. Because
 * only raw pointers are kept, the structures they point to must stay valid and in place until the
 * completion event fires.
 */
using System;
using System.ComponentModel;
using Bratadex.VELRINIXData;
using Bratadex.VELRINIXEventHandler;
using Bratadex.VELRINIXEventArgs;

namespace Bratadex.VELRINIXThread
{
    public partial class CRegistrationThread
    {
        // ***********************************************************************
        // * メンバー変数
        // ***********************************************************************

        BackgroundWorker m_bw;
        CRegistration m_Registration;
        unsafe ConnectSettings* m_pConnectSettings;
        unsafe ClientData* m_pClientData;
        unsafe LoginData* m_pLoginData;

        // ***********************************************************************
        // * コンストラクタ
        // ***********************************************************************

        unsafe public CRegistrationThread()
        { // [メソッド] コンストラクタ

            m_Registration = null;
            this.m_pConnectSettings = null;
            this.m_pClientData = null;
            this.m_pLoginData = null;

            // スレッドを設定
            m_bw = new BackgroundWorker();
            m_bw.WorkerReportsProgress = true;                      // 進捗報告を可能とする
            m_bw.WorkerSupportsCancellation = true;                 // 処理の中止を可能とする
            m_bw.DoWork += new DoWorkEventHandler(bwDoWork);
            m_bw.ProgressChanged += new ProgressChangedEventHandler(bwProgressChanged);
            m_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwRunWorkerCompleted);

        }

        public CRegistration Registration
        { // [プロパティ] 新規会員登録

            get
            {
                return this.m_Registration;
            }
            set
            {
                this.m_Registration = value;
            }
        }

        unsafe public bool AsyncDo(ConnectSettings* pConnectSettings, ClientData* pClientData, LoginData* pLoginData, CRegistration Registration)
        { // [メソッド] 非同期処理開始

            bool bResult = false;

            if (pConnectSettings == null)
            {
                bResult = false;
                return bResult;
            }

            if (pClientData == null)
            {
                bResult = false;
                return bResult;
            }

            if (pLoginData == null)
            {
                bResult = false;
                return bResult;
            }

            if (Registration == null)
            {
                bResult = false;
                return bResult;
            }

            if (m_bw == null)
            {
                bResult = false;
                return bResult;
            }

            // A second call while a run is in progress returns false before any field is
            // overwritten, so the running job keeps its own pointers and registration.
            if (m_bw.IsBusy)
            { // 処理中なら何もしない

                bResult = false;
                return bResult;

            }
            else
            { // スレッドが空いてたら実行

                // パラメータをセットし、非同期処理を開始する
                this.m_pConnectSettings = pConnectSettings;
                this.m_pClientData = pClientData;
                this.m_pLoginData = pLoginData;
                m_Registration = Registration;

                // Returns true as soon as the run is started; the actual outcome arrives only
                // through OnRegistrationCompleted.
                m_bw.RunWorkerAsync();
                bResult = true;
                return bResult;

            }

        }

        public event RegistrationCompletedHandler OnRegistrationCompleted;

        protected void raise_OnRegistrationCompleted(object value0, CRegistrationCompletedEventArgs value1)
        {
            var ev = OnRegistrationCompleted;
            if (ev != null)
            {
                ev(value0, value1);
            }
        }

        public void bwProgressChanged(object sender, ProgressChangedEventArgs e)
        { // [メソッド] 進捗報告メソッド

        }

        /// <summary>
        /// When AsyncDo was called from a UI thread, BackgroundWorker raises this on that thread,
        /// so event handlers can update controls directly.
        /// </summary>
        public void bwRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        { // [メソッド] 実行完了メソッド

            int nRC = 0;

            // 終了コードは、エラー起因とキャンセル起因の2種類
            if (e.Error != null)
            { // エラー起因の場合

                // The error's message text is read as a decimal integer result code, and
                // subscribers receive a worker failure as that number.
                nRC = System.Convert.ToInt32(e.Error.Message);

            }
            else if (e.Cancelled)
            { // キャンセル起因の場合

                // Cancellation and success both report 0, so subscribers cannot tell them apart
                // from RC alone.
                nRC = 0;

            }
            else
            {// 正常終了

                nRC = 0;

            }

            // 結果出力
            CRegistrationCompletedEventArgs args = new CRegistrationCompletedEventArgs(nRC, m_Registration);

            // イベント
            raise_OnRegistrationCompleted(this, args);

        }

    }
}
