/*
 * Shows a borderless notice window built from a NoticeData pointer. The caller supplies that
 * pointer through setNoticeData before the form loads and keeps ownership of it. On Load the
 * controls are built and, when the background image URL is non-empty, bwImage is started. Its
 * completion handler turns the bytes at m_p_cBinaryData into the picture box image, or shows and
 * acts on an error code. Buttons open URLs from the notice data, record the "do not show next
 * time" choice through Module1.acyz, or set the update flag that getUpdateFlg reports.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VELRINIX {
    /// <summary>
    /// お知らせ表示フォーム
    /// </summary>
    public unsafe partial class VELRINIXNoticeForm : VELRINIXExForm {

        /// <summary>
        /// 背景画像取得用
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwImage;

        /// <summary>
        /// 利用しないので捨てておく
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// お知らせデータ
        /// </summary>
        private NoticeData* m_p_cNoticeData;

        /// <summary>
        /// 「次回以降表示しない」チェックボックス
        /// </summary>
        private System.Windows.Forms.CheckBox m_p_chkNext;

        /// <summary>
        /// アップデート選択時フラグ
        /// </summary>
        private bool m_bUpdateFlg;

        /// <summary>
        /// 背景画像
        /// </summary>
        private BinaryData* m_p_cBinaryData;

        /// <summary>
        /// 背景画像表示フレーム
        /// </summary>
        private System.Windows.Forms.PictureBox m_picImage;

        /// <summary>
        /// メニューから呼ばれた場合の判定用。
        /// </summary>
        private bool m_bIsCalledFromContextMenu;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VELRINIXNoticeForm([MarshalAs(UnmanagedType.U1)] bool isCalledFromContextMenu)
        {
            // bSettingEnd becomes true only after every step succeeds. If InitializeComponent
            // throws, the finally block disposes through the base class before the exception
            // propagates, which skips releaseMembers.
            bool bSettingEnd = false;

            try
            {
                InitializeComponent();

                //パラメータ指定なし
                m_p_cNoticeData = null;
                // The check box and picture box start as null. releaseMembers tests each for null,
                // so disposing before they are created simply skips them.
                m_p_chkNext = null;
                m_bUpdateFlg = false;
                m_p_cBinaryData = null;
                m_picImage = null;

                m_bHideControlBox = true;

                //引数設定
                m_bIsCalledFromContextMenu = isCalledFromContextMenu;
                bSettingEnd = true;
            }
            finally
            {
                if (bSettingEnd == false)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// お知らせデータ セットアップ
        /// </summary>
        /// <param name="p_cNoticeData">お知らせデータ</param>
        public void setNoticeData(NoticeData* p_cNoticeData)
        {
            // Only the pointer is stored, and releaseMembers just nulls it. Load and the button
            // handlers read through it, so it must be set before the form is shown and remain
            // valid while the form is open.
            m_p_cNoticeData = p_cNoticeData;
        }

        /// <summary>
        /// アップデート選択時かチェックする
        /// </summary>
        /// <returns>true:アップデート選択, false:未選択</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool getUpdateFlg()
        {
            // True only after the user confirmed in btnUpdate_Click. Read it after the form has
            // closed.
            return m_bUpdateFlg;
        }

        private void releaseMembers()
        {
            //お知らせデータはフォーム外で保持しているため、こちらでは削除しない
            m_p_cNoticeData = null;
            if (null != m_p_chkNext)
            {
                m_p_chkNext.Dispose();
                m_p_chkNext = null;
            }
            // The image data is the one native resource this form releases. It goes to
            // Module1.acnb with 1u, and the field is nulled so that it is passed only once.
            if (null != m_p_cBinaryData)
            {
                BinaryData* pBinaryData = m_p_cBinaryData;
                if (pBinaryData != null)
                {
                    Module1.acnb(pBinaryData, 1u);
                }
                m_p_cBinaryData = null;
            }
            if (null != m_picImage)
            {
                m_picImage.Dispose();
                m_picImage = null;
            }

            if (components != null)
            {
                components.Dispose();
            }
        }

        #region Windows フォーム デザイナによって生成されたコード 

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXNoticeForm));
            this.bwImage = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();

            // 
            // bwImage
            //
            this.bwImage.WorkerReportsProgress = true;
            this.bwImage.WorkerSupportsCancellation = true;
            this.bwImage.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwImage_DoWork);
            this.bwImage.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwImage_ProgressChanged);
            this.bwImage.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwImage_RunWorkerCompleted);
            // 
            // VELRINIXNoticeForm
            // 
            this.ClientSize = new System.Drawing.Size(282, 255);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "VELRINIXNoticeForm";
            this.ShowIcon = true;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXNoticeForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXNoticeForm_Load);

            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// WM_SYSCOMMAND's wParam is masked with 0xFFF0 because Windows uses the low four bits
        /// internally. For example, dragging the caption sends 0xF012, which masks to SC_MOVE
        /// 0xF010. Move and size commands return without reaching base.WndProc, so the window keeps
        /// its place and size; all other messages pass through.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const long SC_COMMAND_MASK = 0xFFF0;
            const long SC_SIZE = 0xF000;
            const long SC_MOVE = 0xF010;

            if (m.Msg == WM_SYSCOMMAND) {
                long command = m.WParam.ToInt64() & SC_COMMAND_MASK;
                //移動・サイズ変更は受け付けない
                if (command == SC_MOVE || command == SC_SIZE) {
                    return;
                }
            }

            base.WndProc(ref m);
        }

        //イベントハンドラーの列挙の開始
        /// <summary>
        /// お知らせフォーム生成終了イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void VELRINIXNoticeForm_Load(object sender, System.EventArgs e)
        {
            //フォーム生成
            makeComponent();

            //背景画像URLに指定があれば
            if (null != Module1.adae(m_p_cNoticeData))
            {
                //背景画像URL取得
                char* pUrl = Module1.adae(m_p_cNoticeData);
                // The URL is a NUL-terminated string, and its length is the pointer distance to
                // the terminator, for example 12 for a 12-character URL. Only a non-zero length
                // starts bwImage through asyncImage.
                char* pEnd = pUrl;
                while (*pEnd != '\0')
                {
                    pEnd++;
                }
                uint nLength = (uint)(pEnd - pUrl);

                //背景画像URL取得成功
                if (0 < nLength)
                {
                    asyncImage();
                }
            }
        }

        /// <summary>
        /// VELRINIXNoticeFormで使用しているバックグラウンドワーカを閉じる
        /// </summary>
        private void VELRINIXNoticeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This only requests cancellation. The completion handler may still run afterwards,
            // and it returns at once if the form is disposed.
            if (this.bwImage != null && this.bwImage.IsBusy == true)
            {
                this.bwImage.CancelAsync();
            }
        }

        private void btnChangePlan_Click(object sender, System.EventArgs e)
        {
            // new string(char*) reads up to the terminating NUL. An empty result skips
            // Process.Start, which opens a URL string through the shell.
            string str4 = new string(Module1.acze(m_p_cNoticeData));
            //URL取得確認
            if (str4.Length > 0)
            {
                //デフォルトブラウザ起動
                System.Diagnostics.Process.Start(str4);
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            //「次回以降表示しない」チェック
            bool bNotice = false;
            // When the form was opened from the context menu, OK just closes it and leaves the "do
            // not show next time" setting untouched.
            if (true == m_bIsCalledFromContextMenu) {
                closeSelf(false);
            } else {
                //「次回以降表示しない」表示あり
                if (true == Module1.adam(m_p_cNoticeData)) {
                    //「次回以降表示しない」チェックON
                    if (true == m_p_chkNext.Checked) {
                        bNotice = true;
                    } else {
                        bNotice = false;
                    }
                //「次回以降表示しない」表示なし
                } else {
                    // bNotice is true when the check box is shown and checked, or when it is not
                    // shown at all. It is false only when the box is shown and unchecked.
                    // m_p_chkNext is read only in the shown case.
                    bNotice = true;
                }
                // The flag is written into the caller-owned notice data before the form closes.
                Module1.acyz(m_p_cNoticeData, bNotice);

                closeSelf(false);
            }
        }

        private void btnSharePage_Click(object sender, System.EventArgs e)
        {
            string str4 = new string(Module1.adag(m_p_cNoticeData));
            //共有ページURL取得確認
            if (str4.Length > 0)
            {
                //デフォルトブラウザ起動
                System.Diagnostics.Process.Start(str4);
            }
        }

        /// <summary>
        /// The confirmation text comes from Module1.ahwp(1046). Only a confirmed answer sets
        /// m_bUpdateFlg and closes the form; otherwise the form stays open and the flag is
        /// unchanged.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            //裏で終了、インストーラ起動する旨の確認ダイアログを表示する
            if (VELRINIXCommon.displayWarningConfirm(new string(Module1.ahwp(1046))) == true)
            {
                m_bUpdateFlg = true;
                //自UI終了
                this.closeSelf(false);
            }
        }

        private void picImage_Click(object sender, System.EventArgs e)
        {
            //URLに指定があれば、
            if (null != Module1.adag(m_p_cNoticeData))
            {
                //URL取得
                char* pUrl = Module1.adag(m_p_cNoticeData);
                // Same length check as in Load, but on the adag URL, which btnSharePage_Click also
                // opens. The pointer is tested for null before it is read.
                char* pEnd = pUrl;
                while (*pEnd != '\0')
                {
                    pEnd++;
                }
                uint nLength = (uint)(pEnd - pUrl);

                //URL取得成功
                if (0 < nLength)
                {
                    //デフォルトブラウザ起動
                    System.Diagnostics.Process.Start(new string(Module1.adag(m_p_cNoticeData)));
                }
            }
        }

        /// <summary>
        /// 進捗中イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void bwImage_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Progress reports do nothing beyond this disposal check.
            if (this.IsDisposed)
            {
                return;
            }
        }

        private void bwImage_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            //フォームが破棄されていたら、処理終了
            if (this.IsDisposed)
            {
                // Once the form is disposed its controls are gone, for example when it closed
                // while the worker was still running.
                return;
            }

            int rc; //エラーコード
            byte[] img = null; //画像配列

            rc = 0;
            img = null;

            System.Drawing.ImageConverter cConvert = null;

            //バックグラウンド処理例外
            if (null != e.Error)
            {
                // The worker reports a failure as an exception whose message is a numeric code,
                // parsed here. For example, the message "1132" gives rc 1132.
                rc = System.Convert.ToInt32(e.Error.Message);

                // The error dialog is skipped only for 9006 while the byte at m_p_bForceLogout is
                // 1. Codes 9006, 1132 and 1133 then close the form; any other code shows the error
                // and leaves the form open.
                if (9006 != rc || 1 != *(byte*)m_p_bForceLogout)
                {
                    VELRINIXCommon.displayError(rc);
                }
                //所定のエラーの場合、画面を閉じる
                if (9006 == rc)
                {
                    this.closeSelf(false);
                }
                else if (1132 == rc)
                {
                    this.closeSelf(false);
                }
                else if (1133 == rc)
                {
                    this.closeSelf(false);
                }
            }
            else
            {
                //バックグラウンド処理キャンセル
                if (!e.Cancelled)
                {
                    //配列生成
                    img = new byte[Module1.acmv(m_p_cBinaryData) + 2];
                    //背景画像を保存 
                    System.Runtime.InteropServices.Marshal.Copy(
                        (System.IntPtr)(void*)Module1.acmt(m_p_cBinaryData),
                        img,
                        0,
                        Module1.acmv(m_p_cBinaryData)
                    );
                    //Imageに変換
                    cConvert = new System.Drawing.ImageConverter();
                    //フォームに背景画像を表示する
                    if (null != m_picImage)
                    {
                        // The array is acmv + 2 bytes long, and only the first acmv bytes are
                        // copied from acmt. For example, 100 data bytes go into a 102-byte array
                        // with two trailing zeros. ImageConverter decodes the bytes into an Image.
                        // A cancelled run skips this step and leaves the picture empty.
                        m_picImage.Image = (System.Drawing.Image)cConvert.ConvertFrom(img);
                    }
                }
            }

            //後始末
            if (null != img)
            {
                img = null;
                img = null;
            }
            if (null != cConvert)
            {
                System.IDisposable disposable3_1 = cConvert as System.IDisposable;
                if (disposable3_1 != null)
                {
                    disposable3_1.Dispose();
                }
                cConvert = null;
            }
        }

        private void asyncImage()
        {
            // A run already in progress makes this call a no-op, because RunWorkerAsync throws
            // InvalidOperationException on a busy worker.
            if (this.bwImage.IsBusy == true)
            {
                return;
            }
            else
            {
                this.bwImage.RunWorkerAsync();
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            //Dispose(bool disposing)executes in two distinct scenarios.
            //If disposing equals true, the method has been called directly
            //or indirectly by a user's code. Managed and unmanaged resources
            //can be disposed.
            if (disposing)
            {
                // On an explicit dispose, releaseMembers runs first and base.Dispose(true) follows
                // in finally, so the base form is disposed even if releasing the members throws.
                try
                {
                    releaseMembers();
                }
                finally
                {
                    base.Dispose(true);
                }

            //If disposing equals false, the method has been called by the
            //runtime from inside the finalizer and you should not reference
            //other objects. Only unmanaged resources can be disposed.
            }
            else
            {
                // From the finalizer only the base class is disposed. The image data is passed to
                // Module1.acnb only on the explicit path.
                base.Dispose(false);
            }
        }
    }
}
