/*
 * Runs an external compressor executable that sits beside the application and returns its exit
 * code. Compress does this synchronously. AsyncCompress first asks the user for a destination
 * folder, then hands it to the one shared BackgroundWorker as a one-element string array; OnDoWork
 * unpacks it and calls Compress, and that return value becomes the worker's result. IsBusy and
 * Cancel let a form check or interrupt a run before closing. Cancel only sets the worker's
 * cancellation request: Compress never reads it, so a compressor process that has already started
 * keeps running until it exits.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Bratadex.Zip
{
    /// <summary>
    /// FBSコンプレッサ。
    /// </summary>
    public partial class VELRINIXCompressor
    {
        #region フィールド

        /// <summary>
        /// バックグラウンドワーカー
        /// </summary>
        private BackgroundWorker m_bw;

        #endregion フィールド

        #region コンストラクタメソッド

        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        public VELRINIXCompressor()
        {
            // バックグラウンドワーカーを作成
            m_bw = new BackgroundWorker();
            // Cancellation must stay enabled here, because CancelAsync in Cancel throws
            // InvalidOperationException when WorkerSupportsCancellation is false.
            m_bw.WorkerReportsProgress = true;
            m_bw.WorkerSupportsCancellation = true;
            // DoWork runs on a thread-pool thread. ProgressChanged and RunWorkerCompleted are
            // raised through the synchronization context of the thread that called RunWorkerAsync,
            // which is the UI thread when the call comes from a form.
            m_bw.DoWork += new DoWorkEventHandler(OnDoWork);
            m_bw.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
            m_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnRunWorkerCompleted);
        }

        #endregion コンストラクタメソッド

        #region パブリックメソッド

        /// <summary>
        /// モジュールディレクトリのパスを取得する。
        /// </summary>
        /// <returns>モジュールディレクトリのパス</returns>
        public string GetModuleDirPath()
        {
            // 実行ファイルのディレクトリを取得
            string strCurrentDirPath = Application.StartupPath;

            // Compress looks for the compressor executable in this directory.
            return strCurrentDirPath;
        }

        /// <summary>
        /// 保存先ディレクトリのパスを選択する。
        /// </summary>
        /// <returns>保存先ディレクトリのパス</returns>
        public string SelectSaveDirPath()
        {
            // The dialog is disposed when the using block exits, on both the OK path and the null
            // path.
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                #region 保存先ディレクトリを選択

                // フォルダ選択ダイアログを表示
                folderBrowserDialog.Description = "ログ・設定ファイルの出力先フォルダを指定してください。";
                // ShowDialog blocks until the user closes the dialog. Only DialogResult.OK yields
                // a path; any other result gives null, and AsyncCompress treats null as a reason
                // not to start.
                DialogResult dr = folderBrowserDialog.ShowDialog();

                // ディレクトリが選択された場合
                if (dr == DialogResult.OK)
                {
                    // パスを返す
                    string strSaveDirPath = folderBrowserDialog.SelectedPath;
                    return strSaveDirPath;
                }
                else
                {
                    // 戻り値にヌルを返す
                    return null;
                }

                #endregion 保存先ディレクトリを選択
            }
        }

        /// <summary>
        /// 圧縮を行う。
        /// </summary>
        /// <param name="strSaveDirPath">保存先ディレクトリのパス</param>
        /// <returns>処理結果</returns>
        public int Compress(string strSaveDirPath)
        {
            // Result code for the caller: 9003 when the destination is missing, otherwise the
            // compressor's exit code.
            int       val_return = 0;
            string    strModuleDirPath  = null;
            string    strCompressorPath = null;
            string    strZipFileName    = null;
            string    strArguments      = null;
            
            Process proc = null;

            // 保存先ディレクトリが存在しなければ
            if (Directory.Exists(strSaveDirPath) == false)
            {
                // Directory.Exists also returns false for a null or empty path, so those inputs
                // end here with 9003 instead of throwing.
                val_return = 9003;
            }
            else
            {
                strModuleDirPath = GetModuleDirPath();
                strCompressorPath = Path.Combine(strModuleDirPath, "VELRINIXCompressor.exe");

                // The archive name and destination are passed quoted, so a path with spaces stays
                // one argument, e.g. "ZallaRio_Tool" "C:\My Logs".
                strZipFileName = "ZallaRio_Tool";
                // Trailing backslashes are doubled so that, under the usual Windows
                // argument-splitting rules, they do not escape the closing quote. For C:\ the
                // count is 3 - 2 = 1, so C:\\ is placed before the quote, and the compressor
                // receives C:\ again.
                strArguments = string.Format("\"{0}\" \"{1}\"", strZipFileName,
                    strSaveDirPath + new string('\\', strSaveDirPath.Length - strSaveDirPath.TrimEnd('\\').Length));

                proc = new Process();
                proc.StartInfo.FileName = strCompressorPath;
                proc.StartInfo.Arguments = strArguments;
                // The window is hidden, and only the exit code is read back, so no output is
                // redirected.
                proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                bool bRet = proc.Start();

                // Polls every 500 ms until the process ends, pumping pending window messages with
                // DoEvents between checks. Compress therefore does not return before the
                // compressor exits, whatever the cancellation request says.
                while (!proc.HasExited)
                {
                    System.Threading.Thread.Sleep(500);
                    // イベントを処理しないと終了してしまう。
                    Application.DoEvents();
                }
                
                // The exit code is passed through unchanged, so whatever value the compressor uses
                // reaches the caller as is.
                val_return = proc.ExitCode;
            }

            return val_return;
        }

        /// <summary>
        /// 非同期による圧縮を開始する。
        /// </summary>
        /// <returns>
        /// true:  非同期による圧縮の開始に成功。
        /// false: 非同期による圧縮の開始に失敗。
        /// </returns>
        public bool AsyncCompress()
        {
            string[] strParams = null;
            string   strSaveDirPath = null;

            #region 保存先ディレクトリを選択

            // 保存先ディレクトリを選択
            strSaveDirPath = SelectSaveDirPath();

            // 保存先ディレクトリが選択されていなければ
            if (string.IsNullOrEmpty(strSaveDirPath) == true)
            {
                // falseを返す
                return false;
            }

            #endregion 保存先ディレクトリを選択

            // The folder travels in e.Argument; OnDoWork reads index 0 and reports 9005 for an
            // empty array. RunWorkerAsync throws InvalidOperationException while the worker is
            // busy, so callers check IsBusy first.
            strParams = new string[] { strSaveDirPath };

            // バックグラウンドワーカーを開始
            m_bw.RunWorkerAsync(strParams);

            return true;
        }

        /// <summary>
        /// 処理中であるかどうかを取得する。
        /// </summary>
        /// <returns>
        /// true:  処理中。
        /// false: 処理中でない。
        /// </returns>
        public bool IsBusy()
        {
            // 処理中であるかどうかを判定する
            bool isBusy = m_bw.IsBusy;

            return isBusy;
        }

        /// <summary>
        /// 圧縮処理を中止する。
        /// </summary>
        public void Cancel()
        {
            // 圧縮処理を中止する
            m_bw.CancelAsync();
        }

        #endregion パブリックメソッド

        #region プライベートメソッド

        /// <summary>
        /// ドワークが走った時に呼び出される。
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            string[] strParams = null;
            string strSaveDirPath = null;
            
            Exception ex = null;

            // e.Argument holds the array built by AsyncCompress. Whatever lands in e.Result, 9005
            // or the code from Compress, is delivered to RunWorkerCompleted as its Result.
            strParams = e.Argument as string[];
            
            // パラメータが無ければ
            if (strParams.Length == 0)
            {
                e.Result = 9005;    // パラメータエラー
            }
            else
            {
                strSaveDirPath = strParams[0];

                // An exception from Compress, such as Process.Start failing to find the
                // executable, is rethrown. BackgroundWorker catches it and delivers it to
                // RunWorkerCompleted as Error instead of Result.
                try
                {
                    // 圧縮を行う
                    e.Result = Compress(strSaveDirPath);
                }
                catch (Exception ex_)
                {
                    ex = ex_;
                    throw ex;
                }
            }
        }

        /// <summary>
        /// プログレスチェンジが走った時に呼び出される。
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.ProgressChangedEventArgs"/> instance containing the event data.</param>
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        #endregion プライベートメソッド
    }
}
