/*
 * Mail address registration screen. The user types an address twice, and the register button
 * becomes usable only when both boxes have text. A click validates the input before sending the
 * address through PutEmail, whose asynchronous reply is handled by
 * PutEmail_OnAsyncRequestResultRetrieved. The confirmation box blocks pasting and shows error 3310
 * when a paste key is pressed. Closing the form is steered by three public flags set by other code
 * (Success, ScreenClose, ApplicationExit), and a close may cancel a running compressor thread
 * after asking the user.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Zip;
using System.Reflection;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    public partial class FBSPROA0190 : VELRINIXExForm
    {
        // ***********************************************************************
        // * メンバー変数
        // ***********************************************************************

        public VELRINIXCompressor m_AfxZipThread;
        /// <summary>
        /// Read in FormClosing to choose between a plain hide, a screen transition and an
        /// application exit; callers set them through the properties below before closing.
        /// </summary>
        public bool m_bSuccess;
        public bool m_bScreenClose;
        public bool m_bApplicationExit;

        string m_strSessionId;
        string m_strTerminalAuthId;
        string m_strEmail;

        private CInterfacePutEmail m_PutEmail;

        // ***********************************************************************
        // * コンストラクタ
        // ***********************************************************************

        public FBSPROA0190()
        { // [メソッド] コンストラクタ

            //***********************
            //* メンバー初期化
            //***********************
            m_AfxZipThread = null;
            m_bSuccess = false;
            m_bScreenClose = false;
            m_bApplicationExit = false;
            m_strSessionId = null;
            m_strTerminalAuthId = null;
            m_strEmail = null;


            //***********************
            //* 画面初期化
            //***********************
            InitializeComponent();

            //***********************
            //* 画面コントロールの初期化
            //***********************
            this.btnRegist.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegist.png"));
            this.btnRegist.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegistOver.png"));
            this.btnRegist.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegist.png"));

            //***********************
            //* Interfaceの初期化
            //***********************
            m_PutEmail = new CInterfacePutEmail();

            //***********************
            //* イベント紐づけ
            //***********************
            this.Shown += new EventHandler(this.FBSPROA0190_Shown);
            this.FormClosing += new FormClosingEventHandler(this.FBSPROA0190_FormClosing);
            this.txtMailAddress.TextChanged += new EventHandler(txtMailAddress_TextChanged);
            this.txtMailAddressConfirmation.TextChanged += new EventHandler(txtMailAddressConfirmation_TextChanged);
            // The confirmation box is a CBlockPasteTextBox, so pasting there is swallowed and only
            // this error display results; the first address box is an ordinary TextBox.
            this.txtMailAddressConfirmation.OnPasteKeyPressed += new EventHandler(txtMailAddressConfirmation_OnPasteKeyPressed);

            //***********************
            //* Httpのイベント登録
            //***********************
            m_PutEmail.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(PutEmail_OnAsyncRequestResultRetrieved);
        }

        // ***********************************************************************
        // * イベントハンドラー
        // ***********************************************************************

        protected void FBSPROA0190_Shown(object sender, EventArgs e)
        { // [イベント] フォーム表示時

        }

        protected void FBSPROA0190_FormClosing(object sender, FormClosingEventArgs e)
        { // [イベント] フォーム終了時

            string strMsg = null;

            // Thread停止確認
            if (this.IsDisposed)
            {
                return;
            }

            // 正常終了でないなら、別画面に遷移しているか中断ボタンが押下されている
            if (m_bSuccess == false)
            {
                // 別画面に遷移している場合、アプリを強制終了する
                if (m_bScreenClose == false)
                {
                    // Any unsuccessful close that is not a screen transition is treated as an
                    // application exit, so the abort path below always runs for it.
                    m_bApplicationExit = true;
                }

                // 「アプリ終了」または「解凍中で中断を希望した場合」は中断処理を行う
                if (m_bApplicationExit == true)
                {
                    // Only a compressor that is still running needs stopping; when ScreenClose is
                    // true and ApplicationExit was already set, it is cancelled without asking.
                    if ((m_AfxZipThread != null) && m_AfxZipThread.IsBusy())
                    {
                        // 確認処理は別画面遷移時は行わない
                        if (m_bScreenClose == false)
                        {
                            // 確認ダイアログ表示
                            strMsg = attestGlobalMessage(3103);
                            if (VELRINIXCommon.displayWarningConfirm(strMsg) == false)
                            {
                                // The user declined, so the close is cancelled and both flags are
                                // reset; the next close attempt is then evaluated from scratch.
                                e.Cancel = true;
                                m_bScreenClose = false;
                                m_bApplicationExit = false;
                                return;
                            }
                        }

                        m_AfxZipThread.Cancel();
                    }
                }
            }

            // Reached on every path except a declined confirmation and an already disposed form.
            hideSelf();
        }

        /// <summary>
        /// Re-evaluated on every edit of either box, so clearing one box disables the button again.
        /// </summary>
        protected void txtMailAddress_TextChanged(object sender, EventArgs e)
        {
            // [イベント] テキストボックス値変化時
            this.btnRegist.Enabled = this.IsFilled();
        }

        protected void txtMailAddressConfirmation_TextChanged(object sender, EventArgs e)
        {
            // [イベント] テキストボックス値変化時
            this.btnRegist.Enabled = this.IsFilled();
        }

        protected void txtMailAddressConfirmation_OnPasteKeyPressed(object sender, EventArgs e)
        {
            // [イベント] ペーストキー押下時
            int nRC = 3310;
            VELRINIXCommon.displayError(nRC);
        }

        protected void btnRegist_Click(object sender, EventArgs e)
        { // [イベント] 登録ボタン押下時

            int nRC = 0;

            // 入力チェック
            nRC = checkInputValue();
            if (nRC == 0)
            {
                m_strEmail = this.txtMailAddress.Text;
                dispProcessingScreen("処理中", true);
                nRC = PutEmail();
                // A 0 from PutEmail leaves the processing screen up and returns; the asynchronous
                // reply handler takes over from here.
                if (nRC == 0)
                {
                    return;
                }
            }

            // Reached when validation fails, before the processing screen was shown, or when
            // PutEmail returns a nonzero code; that code is then shown as an error.
            hideProcessingScreen();
            VELRINIXCommon.displayError(nRC);
        }

        // ***********************************************************************
        // * プロパティ
        // ***********************************************************************

        public VELRINIXCompressor ZipThread
        { // [プロパティ] Zipスレッド
            get { return m_AfxZipThread; }
            set { m_AfxZipThread = value; }
        }

        public bool Success
        { // [プロパティ] フラグ

            get
            {
                return m_bSuccess;
            }
            set
            {
                m_bSuccess = value;
            }

        }

        public bool ScreenClose
        { // [プロパティ] フラグ

            get
            {
                return m_bScreenClose;
            }
            set
            {
                m_bScreenClose = value;
            }

        }

        public bool ApplicationExit
        { // [プロパティ] フラグ

            get
            {
                return m_bApplicationExit;
            }
            set
            {
                m_bApplicationExit = value;
            }

        }

        // ***********************************************************************
        // * メソッド
        // ***********************************************************************

        // 全項目入力済みであるかのチェック
        private bool IsFilled()
        {
            // Only emptiness is tested here; whether the text is a valid address is left to
            // checkInputValue.
            if (this.txtMailAddress.TextLength == 0)
            {
                return false;
            }

            if (this.txtMailAddressConfirmation.TextLength == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks run in the order length, format, match, and the first failure wins: for a
        /// 257-character address the result is 3308 even if the confirmation also differs. Returns
        /// 0 when all pass.
        /// </summary>
        private int checkInputValue()
        { // [メソッド] 入力値チェック

            int nRC = 0;

            // An empty box would give 3308 here, but IsFilled normally keeps the button disabled
            // in that case.
            if (Bratadex.VELRINIXData.CRegistration.ValidLengthMailAddress(this.txtMailAddress.Text) == false)
            {
                nRC = 3308;
            }
            else if (Bratadex.VELRINIXData.CRegistration.ValidFormatMailAddress(this.txtMailAddress.Text) == false)
            {
                nRC = 3309;
            }
            else if (string.Compare(this.txtMailAddress.Text, this.txtMailAddressConfirmation.Text) != 0)
            {
                // string.Compare with two arguments is culture-sensitive and case-sensitive, so
                // addresses that differ only in letter case count as a mismatch.
                nRC = 3311;
            }

            return nRC;
        }
    }
}
