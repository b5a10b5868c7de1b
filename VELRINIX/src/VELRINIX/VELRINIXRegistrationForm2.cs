/*
 * Second registration step: the form collects a new login ID, a password and its confirmation, a
 * mail address and its confirmation, and two secret questions with their answers. When the form is
 * shown it prefills the mail field and starts a background question fetch. OnQuestionListComposed
 * then fills both combo boxes, or reports the error and may close the form. Each input change
 * re-runs IsFilled, which enables Next. openRegistrationForm3 hands the shared settings pointers
 * and objects to the terms form, and closedRegistrationForm3 then either closes this form or shows
 * it again. FormClosing ends the application unless m_bAppExit was cleared first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Ctrl;
using Bratadex.Zip;
using Bratadex.VELRINIXThread;
using Bratadex.VELRINIXData;
using Bratadex.VELRINIXEventHandler;
using Bratadex.VELRINIXEventArgs;

namespace VELRINIX
{
    public partial class VELRINIXRegistrationForm2 : VELRINIXExForm
    {
        #region UI definition

        /// <summary>
        /// Designer-created controls. Only the input controls, btnNext and ttPasswordRule are
        /// touched outside InitializeComponent.
        /// </summary>
        private PictureBox picBack;
        private Label lblTitle;
        private Label lblNotice;
        private Label lblCaution;
        private Panel pnlInputForm;
        private VELRINIXImageButton btnNext;
        private Label lblNewLoginId;
        private TextBox txtNewLoginId;
        private Label lblNewLoginIdComment;
        private Label lblNewPassword;
        private TextBox txtNewPassword;
        private Label lblNewPasswordComment;
        /// <summary>
        /// The confirmation boxes are CBlockPasteTextBox instances with ShortcutsEnabled off. A
        /// Ctrl+V attempt raises OnPasteKeyPressed, which this form answers with an error message
        /// instead of pasting.
        /// </summary>
        private CBlockPasteTextBox txtNewPasswordConfirmation;
        private Label lblNewPasswordConfirmationComment;
        private Label lblMailAddress;
        private TextBox txtMailAddress;
        private CBlockPasteTextBox txtMailAddressConfirmation;
        private Label lblMailAddressConfirmationComment;
        private Label lblHint1;
        private ComboBox cmbHint1;
        private Label lblAnswer1;
        private TextBox txtAnswer1;
        private Label lblAnswer1Comment;
        private Label lblHint2;
        private ComboBox cmbHint2;
        private Label lblAnswer2;
        private TextBox txtAnswer2;
        private Label lblAnswer2Comment;
        private PictureBox picQuestion;
        private Label lblWhatIsHint;
        private Label lblHintDescription;
        private PictureBox picAttention;
        /// <summary>
        /// Balloon tooltip that lists the password rules while txtNewPassword has focus. It is
        /// hidden on leave and whenever the form or the field moves.
        /// </summary>
        private ToolTip ttPasswordRule;

        #endregion

        #region member

        //アプリケーションコンテキスト
        public ApplicationContext m_ac;

        /// <summary>
        /// Compressor passed in from outside through ZipThread and forwarded unchanged to the terms
        /// form. FormClosing asks IsBusy and may Cancel it.
        /// </summary>
        public VELRINIXCompressor m_AfxZipThread;

        /// <summary>
        /// Background fetcher for the secret question list. Its OnQuestionListComposed event is
        /// wired in the constructor and started from the Shown handler.
        /// </summary>
        public CGetQuestionsThread m_GetQuestionsThread;

        /// <summary>
        /// Sign-up state object. This form only stores it and forwards it to the terms form through
        /// its Registration property.
        /// </summary>
        public CRegistration m_Registration;
        public VELRINIXExForm m_frm1;
        /// <summary>
        /// Terms form instance. openRegistrationForm3 creates it when null, and
        /// closedRegistrationForm3 disposes it and resets it to null.
        /// </summary>
        public VELRINIXExForm m_frm3;

        /// <summary>
        /// Read by FormClosing to decide whether closing this form should end the application.
        /// closedRegistrationForm3 sets it to false before it closes the form itself.
        /// </summary>
        public bool m_bAppExit;

        /// <summary>
        /// Measured balloon height, used as a negative vertical offset so the balloon sits above
        /// the password field. For example, a measured height of 120 makes both Show calls use x =
        /// 0, y = -120 relative to txtNewPassword.
        /// </summary>
        public int m_nToolTipHeight;

        /// <summary>
        /// Container that owns ttPasswordRule. DisposeComponents releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Order matters here: designer controls first, then the embedded button images, then field
        /// defaults, then event wiring. The handlers rely on fields such as m_nToolTipHeight and
        /// m_GetQuestionsThread already being set.
        /// </summary>
        public VELRINIXRegistrationForm2()
            : base()
        {
            // The designer must run first because it creates btnNext, which the following lines
            // configure.
            InitializeComponent();

            // 「次へ」のボタンイメージを埋め込み画像から生成
            btnNext.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
            // The hover and normal images are replaced with embedded resources after the designer
            // has set them to null.
            btnNext.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));
            // Each GetManifestResourceStream call opens its own stream, so Image and ImageNormal
            // get separate Bitmap objects even though both come from the same resource name.
            btnNext.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));

            m_GetQuestionsThread = new CGetQuestionsThread();
            m_Registration = null;
            m_frm1 = null;
            m_frm3 = null;
            // The default is true, so a plain close of this form ends the whole application.
            m_bAppExit = true;
            // Zero marks the tooltip height as not yet measured. The first Popup event fills it
            // in.
            m_nToolTipHeight = 0;

            //イベントハンドラ登録
            this.txtNewLoginId.TextChanged += new System.EventHandler(txtNewLoginId_TextChanged);
            // The password field gets four handlers: one for the Next state, two that show and
            // hide the rule tooltip on focus, and one that hides it when the field moves.
            this.txtNewPassword.TextChanged += new System.EventHandler(this.txtNewPassword_TextChanged);
            this.txtNewPassword.Enter += new System.EventHandler(this.txtNewPassword_OnEnter);
            this.txtNewPassword.Leave += new System.EventHandler(this.txtNewPassword_OnLeave);
            this.txtNewPassword.LocationChanged += new System.EventHandler(this.txtNewPassword_OnLocationChanged);
            this.txtNewPasswordConfirmation.TextChanged += new System.EventHandler(this.txtNewPasswordConfirmation_TextChanged);
            // Only the confirmation boxes block pasting. The original password and mail fields are
            // plain TextBoxes.
            this.txtNewPasswordConfirmation.OnPasteKeyPressed += new System.EventHandler(this.txtNewPasswordConfirmation_OnPasteKeyPressed);
            this.txtMailAddress.TextChanged += new System.EventHandler(this.txtMailAddress_TextChanged);
            this.txtMailAddressConfirmation.TextChanged += new System.EventHandler(this.txtMailAddressConfirmation_TextChanged);
            this.txtMailAddressConfirmation.OnPasteKeyPressed += new System.EventHandler(this.txtMailAddressConfirmation_OnPasteKeyPressed);
            // Both hint combo boxes use DropDownList style, so their text changes only when the
            // selection changes. TextChanged therefore serves as the selection trigger here.
            this.cmbHint1.TextChanged += new System.EventHandler(cmbHint1_TextChanged);
            this.txtAnswer1.TextChanged += new System.EventHandler(txtAnswer1_TextChanged);
            this.cmbHint2.TextChanged += new System.EventHandler(cmbHint2_TextChanged);
            this.txtAnswer2.TextChanged += new System.EventHandler(txtAnswer2_TextChanged);
            // The handler replaces both combo box lists, or on failure shows an error and may
            // close this form.
            this.m_GetQuestionsThread.OnQuestionListComposed += new QuestionListComposedHandler(OnQuestionListComposed);
            // Popup fires before the balloon appears and reports its size. The handler uses this
            // to measure the height once.
            this.ttPasswordRule.Popup += new PopupEventHandler(ttPasswordRule_OnPopup);

            // FormClosing decides between ending the application and a plain close. Shown starts
            // the question fetch once the form is on screen.
            this.FormClosing += new FormClosingEventHandler(VELRINIXRegistrationForm2_FormClosing);
            this.Shown += new System.EventHandler(VELRINIXRegistrationForm2_Shown);

            this.LocationChanged += new System.EventHandler(this.Form_OnLocationChanged);

        }

        #region properties

        /// <summary>
        /// アプリケーションコンテキスト
        /// </summary>
        public ApplicationContext ApplicationContext
        {
            // When non-null, the value must be a VELRINIXApp, because FormClosing casts it to that
            // type to exit the application.
            get
            {
                return m_ac;
            }
            set
            {
                m_ac = value;
            }
        }

        /// <summary>
        /// 解凍用スレッドオブジェクト
        /// </summary>
        public VELRINIXCompressor ZipThread
        {
            // Forwarded to the terms form by openRegistrationForm3 and checked by FormClosing
            // before exiting.
            get
            {
                return m_AfxZipThread;
            }
            set
            {
                m_AfxZipThread = value;
            }
        }

        /// <summary>
        /// 仮登録画面
        /// </summary>
        public VELRINIXExForm Form1
        {
            get
            {
                return m_frm1;
            }
            set
            {
                m_frm1 = value;
            }
        }

        /// <summary>
        /// 本登録(完了)画面
        /// </summary>
        public VELRINIXExForm Form3
        {
            // A form assigned here is reused by openRegistrationForm3 and cast to
            // VELRINIXRegistrationForm3, so it must be of that type.
            get
            {
                return m_frm3;
            }
            set
            {
                m_frm3 = value;
            }
        }

        #endregion

        #region protected method

        /// <summary>
        /// This checks only that every field is non-empty and that both hints are selected.
        /// Matching confirmations and the password rules are not checked here.
        /// </summary>
        public bool IsFilled()
        {
            // Checks run in field order and stop at the first empty input. For example, with every
            // text box filled but no selection in cmbHint2, the eighth check returns false.
            if (this.txtNewLoginId.TextLength == 0)
            {
                return false;
            }
            else if (this.txtNewPassword.TextLength == 0)
            {
                return false;
            }
            else if (this.txtNewPasswordConfirmation.TextLength == 0)
            {
                return false;
            }
            else if (this.txtMailAddress.TextLength == 0)
            {
                return false;
            }
            else if (this.txtMailAddressConfirmation.TextLength == 0)
            {
                return false;
            }
            else if (this.cmbHint1.SelectedIndex < 0)
            {
                return false;
            }
            else if (this.txtAnswer1.TextLength == 0)
            {
                return false;
            }
            else if (this.cmbHint2.SelectedIndex < 0)
            {
                return false;
            }
            else if (this.txtAnswer2.TextLength == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 本登録(規約確認)画面へ遷移
        /// </summary>
        public unsafe void openRegistrationForm3()
        {
            // Two locals are used: form3 holds a freshly built form, and frm3 always ends up as
            // the typed view of m_frm3.
            VELRINIXRegistrationForm3 frm3;
            VELRINIXRegistrationForm3 form3 = null;
            frm3 = null;
            // An existing terms form is reused; a new one is created only when the field is null.
            if (this.m_frm3 == null)
            {
                form3 = new VELRINIXRegistrationForm3();
                this.m_frm3 = form3;
            }
            // This cast throws if m_frm3 was set through Form3 to a form of another type.
            frm3 = (VELRINIXRegistrationForm3)this.m_frm3;

            // フォームが閉じるとき、親フォームの表示開始
            frm3.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.closedRegistrationForm3);

            // 開いているフォームはオーナーフォームがかぶる様にする
            System.Drawing.Point point = this.Location;
            // Giving the child our location makes it open exactly over this form.
            frm3.setLocation(point);

            // The settings and login pointers are handed on unchanged, so both forms share the
            // same underlying data.
            frm3.setLoginSettings(this.m_p_cLoginSettings);
            frm3.setLoginData(this.m_p_cLoginData);
            frm3.setBackupSettings(this.m_p_cBackupSettings);
            frm3.setWidgetSettings(this.m_p_cWidgetSettings);
            frm3.setNoticeSettings(this.m_p_cNoticeSettings);
            frm3.setConnectSettings(this.m_p_cConnectSettings);
            frm3.setClientData(this.m_p_cClientData);
            frm3.setForceLogout(this.m_p_bForceLogout);

            // Back-reference to this form, set before showSelf so the terms form already has it
            // when it appears.
            frm3.Form2 = this;
            frm3.ApplicationContext = this.m_ac;
            frm3.ZipThread = this.m_AfxZipThread;
            // The registration object travels forward so the terms screen works on the same
            // sign-up state.
            frm3.Registration = this.m_Registration;

            // フォームの表示
            frm3.showSelf();

            // Controls are refreshed after showSelf, once the handed-over values are in place.
            frm3.UpdateCtrlValue();
        }

        /// <summary>
        /// 新しいパスワード確認、メールアドレス確認の文字を消去する。
        /// </summary>
        public void EraseConfirmationText()
        {
            //パスワード確認
            this.txtNewPasswordConfirmation.Text = "";

            //メールアドレス確認
            this.txtMailAddressConfirmation.Text = "";
            // Assigning Text raises both TextChanged handlers, so IsFilled turns false and Next is
            // disabled again after this call.
            return;
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// このフォームのShownイベントハンドラ
        /// </summary>
        protected unsafe void VELRINIXRegistrationForm2_Shown(object sender, EventArgs e)
        {
            // Without login data, the mail field is not prefilled and no question fetch starts.
            // The hint lists then stay empty, and Next can never become enabled.
            if (this.m_p_cLoginData == null)
            {
                return;
            }

            // The mail field is prefilled from the current user name. The user can still edit it.
            this.txtMailAddress.Text = new string(Program.GetUserNamePtr(this.m_p_cLoginData));

            // スレッド起動
            this.m_GetQuestionsThread.AsyncDo(this.m_p_cConnectSettings, this.m_p_cClientData, this.m_p_cLoginData);
        }

        /// <summary>
        /// このフォームのFormClosingイベントハンドラ
        /// </summary>
        protected unsafe void VELRINIXRegistrationForm2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // velrinixApp is assigned only when an application context is present. messageText is
            // used only for the busy-decompression prompt.
            VELRINIXApp velrinixApp = null;
            string messageText;

            //x ボタンからの終了を許可していない場合は何もしない。
            if (false == this.m_bAppExit)
            {
                // When the flag is false, the form closes without ending the application and
                // without checking the compressor.
                return;
            }

            //解凍中か？
            if (null != this.m_AfxZipThread)
            {
                // The confirmation only appears while decompression is running. With no zip thread
                // or an idle one, the application exits directly.
                if (true == this.m_AfxZipThread.IsBusy())
                {
                    //フォームを閉じるか確認。
                    messageText = new string(Program.PtrcharNet(3103));
                    // Message 3103 is fetched by id and shown as a confirm dialog. Declining sets
                    // Cancel, so the form stays open and decompression keeps running.
                    if (false == VELRINIXCommon.displayWarningConfirm(messageText))
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Decompression is cancelled only after the user agrees, and the application
                    // exit below still follows.
                    this.m_AfxZipThread.Cancel();
                }
            }

            //FBS終了
            if (null != this.m_ac)
            {
                // The application context is expected to be an VELRINIXApp. Any other context type
                // would make this cast throw.
                velrinixApp = (VELRINIXApp)this.m_ac;
                velrinixApp.exitApplication();
            }
            else
            {
                // With no application context, the exit inherited from VELRINIXExForm is used
                // instead.
                this.exitApplication();
            }

            return;
        }

        /// <summary>
        /// Form の LocationChanged イベント
        /// </summary>
        protected void Form_OnLocationChanged(object sender, EventArgs e)
        {
            // A balloon tooltip keeps its screen position when the form moves. It is hidden rather
            // than left floating away from the field.
            if (this.txtNewPassword.Focused)
            {
                //ツールチップを消去
                this.ttPasswordRule.Hide(this.txtNewPassword);
            }
            return;
        }

        /// <summary>
        /// このフォームのFormClosedイベントハンドラ
        /// </summary>
        protected void closedRegistrationForm3(object sender, FormClosedEventArgs e)
        {
            //ここに来た時点で既にformは解放されているので、
            //参照しているとエラーすることがあります。
            //その場合は解放されているとして処理をおこなう。
            if (this.IsDisposed)
            {
                return;
            }

            // Typed as IDisposable so the terms form can be disposed without another cast.
            IDisposable objFrm3;

            //現在のフォームの位置を次に表示するフォームの位置にするため保存しておく
            System.Drawing.Point point = this.m_frm3.getLocation();
            // The child's last position is copied back, so whichever form appears next opens where
            // the user left the terms form.
            this.Location = point;

            // The terms form reports whether this form should close too. If not, this form is
            // shown again so the user can edit the inputs.
            if (this.m_frm3.getParentClose())
            {
                // This is cleared before closeSelf so that our own FormClosing handler returns
                // early and does not exit the application.
                m_bAppExit = false;
                // A nonzero id is passed on so the next screen can be opened. Zero means no next
                // form, and closeSelf(true) is used instead.
                if (0 != this.m_frm3.getOpenFormId())
                {
                    // getOpenFormId is read twice. The second read supplies the id of the form to
                    // open after this one closes.
                    closeSelf(false, this.m_frm3.getOpenFormId());
                }
                else
                {
                    this.closeSelf(true);
                }
            }
            else
            {
                // The already-sent registration object and inputs stay as they were. Only the
                // window is made visible again.
                this.showSelf();
            }

            //参照している場合はそのオブジェクトを解放する。
            if (null != this.m_frm3)
            {
                // The terms form is disposed and the field is cleared, so the next
                // openRegistrationForm3 builds a fresh form and attaches its FormClosed handler
                // again.
                objFrm3 = this.m_frm3;
                if (null != objFrm3)
                {
                    objFrm3.Dispose();
                }
                this.m_frm3 = null;
            }
        }

        /// <summary>
        /// 新しいログインIDハンドラ
        /// </summary>
        protected void txtNewLoginId_TextChanged(object sender, System.EventArgs e)
        {
            // Every input handler re-evaluates IsFilled, so Next is enabled only while all nine
            // inputs are filled.
            this.btnNext.Enabled = IsFilled();
        }

        /// <summary>
        /// 新しいパスワードハンドラ
        /// </summary>
        protected void txtNewPassword_TextChanged(object sender, System.EventArgs e)
        {
            this.btnNext.Enabled = IsFilled();
        }

        /// <summary>
        /// 新しいパスワードヘフォーカス時のハンドラ
        /// </summary>
        protected void txtNewPassword_OnEnter(object sender, System.EventArgs e)
        {
            //ツールチップ表示
            //表示後60秒表示
            this.ttPasswordRule.Show("・8文字以上32文字以内で入力してください。\n・半角英数大小文字の中から複数種類(2 種類以上)使用してください。\n・パスワードにログインIDを含まないでください。\n・一般的な英単語を含んだパスワードは使用できません。\n・同一文字や4つ以上連続する文字を使用しないでください。\n   例）0000、1234、abcd 等",
                this.txtNewPassword,
                0,
                0 - this.m_nToolTipHeight, //ツールチップ表示位置を一致させるためにポイントの高さを引く
                60000);
        }

        /// <summary>
        /// 新しいパスワードからフォーカスが外れたハンドラ
        /// </summary>
        protected void txtNewPassword_OnLeave(object sender, System.EventArgs e)
        {
            //ツールチップを消去
            this.ttPasswordRule.Hide(this.txtNewPassword);
            // Hiding is needed because the balloon was shown with a 60-second duration and would
            // otherwise stay after focus moves.
            return;
        }

        /// <summary>
        /// 新しいパスワードの Location プロパティが変更されたハンドラ
        /// </summary>
        protected void txtNewPassword_OnLocationChanged(object sender, EventArgs e)
        {
            // The same applies when the field itself is repositioned.
            if (this.txtNewPassword.Focused)
            {
                //ツールチップを消去
                this.ttPasswordRule.Hide(this.txtNewPassword);
            }
            return;
        }

        /// <summary>
        /// 新しいパスワード確認ハンドラ
        /// </summary>
        protected void txtNewPasswordConfirmation_TextChanged(object sender, System.EventArgs e)
        {
            // Only non-emptiness is checked here. Whether the confirmation matches the password is
            // not decided in this form's shown code.
            this.btnNext.Enabled = IsFilled();
        }

        /// <summary>
        /// 新しいパスワード確認_Ctrl+V入力ハンドラ
        /// </summary>
        protected void txtNewPasswordConfirmation_OnPasteKeyPressed(object sender, EventArgs e)
        {
            //確認欄の貼り付けはできないメッセージ
            VELRINIXCommon.displayError(3306);
        }

        /// <summary>
        /// メールアドレスハンドラ
        /// </summary>
        protected void txtMailAddress_TextChanged(object sender, System.EventArgs e)
        {
            this.btnNext.Enabled = IsFilled();
        }

        /// <summary>
        /// メールアドレス確認ハンドラ
        /// </summary>
        protected void txtMailAddressConfirmation_TextChanged(object sender, System.EventArgs e)
        {
            this.btnNext.Enabled = IsFilled();
        }

        /// <summary>
        /// メールアドレス確認_Ctrl+V入力ハンドラ
        /// </summary>
        protected void txtMailAddressConfirmation_OnPasteKeyPressed(object sender, System.EventArgs e)
        {
            //確認欄の貼り付けはできないメッセージ
            VELRINIXCommon.displayError(3310);
        }

        /// <summary>
        /// ヒント1ハンドラ
        /// </summary>
        protected void cmbHint1_TextChanged(object sender, System.EventArgs e)
        {
            this.btnNext.Enabled = IsFilled();
        }

        /// <summary>
        /// 答え1ハンドラ
        /// </summary>
        protected void txtAnswer1_TextChanged(object sender, System.EventArgs e)
        {
            this.btnNext.Enabled = IsFilled();
        }

        /// <summary>
        /// ヒント2ハンドラ
        /// </summary>
        protected void cmbHint2_TextChanged(object sender, System.EventArgs e)
        {
            this.btnNext.Enabled = IsFilled();
        }

        /// <summary>
        /// 答え2ハンドラ
        /// </summary>
        protected void txtAnswer2_TextChanged(object sender, System.EventArgs e)
        {
            this.btnNext.Enabled = IsFilled();
        }

        /// <summary>
        /// 秘密のヒントリストが更新された時のハンドラ
        /// </summary>
        protected unsafe void OnQuestionListComposed(object sender, CQuestionListComposedEventArgs e)
        {
            // RC comes from the event and decides between filling the lists and handling an error.
            int RC;
            int i, count;
            CQuestion question = null;
            RC = e.RC;

            // Zero is the success code. Any other value takes the error path below.
            if (RC == 0)
            {
                // Both lists are cleared before refilling so a repeated result does not duplicate
                // entries. Clearing also drops any earlier selection, which makes IsFilled false
                // until a question is picked again.
                this.cmbHint1.Items.Clear();
                this.cmbHint2.Items.Clear();

                // An empty list leaves both combo boxes empty, so IsFilled stays false and Next
                // cannot be enabled.
                count = e.QuestionList.Count;
                for (i = 0; i < count; i++)
                {
                    // Items are stored as CQuestion objects, so the text each combo box displays
                    // comes from how CQuestion converts to a string.
                    question = e.QuestionList[i];
                    // Both combo boxes hold the same CQuestion instances, so a question can be
                    // selected in both.
                    this.cmbHint1.Items.Add(question);
                    this.cmbHint2.Items.Add(question);
                }
            }
            else
            {
                // The error is shown for every failure code, except 9006 when the force-logout
                // flag byte is exactly 1. This reads one byte through the raw pointer, so
                // m_p_bForceLogout must point to valid memory whenever a failure arrives.
                if (RC != 9006 || *(byte*)this.m_p_bForceLogout != 1)
                {
                    // displayError receives the raw result code and shows the matching message.
                    VELRINIXCommon.displayError(RC);
                }

                // These three codes close the form with the same arguments. Any other failure code
                // leaves the form open with the question lists unchanged.
                if (RC == 9006)
                {
                    // Codes 9006, 1132 and 1133 each call closeSelf(true, 5). Because m_bAppExit
                    // is still true, this form's own FormClosing handler then runs its exit path.
                    closeSelf(true, 5);
                }
                else if (RC == 1132)
                {
                    closeSelf(true, 5);
                }
                else if (RC == 1133)
                {
                    closeSelf(true, 5);
                }
            }
        }

        /// <summary>
        /// パスワードルールのツールチップが表示される時
        /// </summary>
        protected void ttPasswordRule_OnPopup(object sender, PopupEventArgs e)
        {
            // The first popup is shown at offset 0 because the balloon height is not yet known.
            // This records the measured height, then hides and re-shows the balloon shifted up by
            // that height. Later popups skip this block because the height is no longer zero, so
            // the re-show cannot loop back into here.
            if (0 == this.m_nToolTipHeight)
            {
                // Only the first measured height is kept. If the rule text changes length, both
                // Show calls still use this cached value.
                this.m_nToolTipHeight = e.ToolTipSize.Height;

                //現在、表示されているツールチップを非表示にして、
                //再度表示をさせる
                this.ttPasswordRule.Hide(this.txtNewPassword);

                //ツールチップ表示&再設定
                //表示後60秒表示
                this.ttPasswordRule.Show("・8文字以上32文字以内で入力してください。\n・半角英数大小文字の中から複数種類(2 種類以上)使用してください。\n・パスワードにログインIDを含まないでください。\n・一般的な英単語を含んだパスワードは使用できません。\n・同一文字や4つ以上連続する文字を使用しないでください。\n   例）0000、1234、abcd 等",
                    this.txtNewPassword,
                    0,
                    0 - this.m_nToolTipHeight, //ツールチップ表示位置を一致させるためにポイントの高さを引く
                    60000);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXRegistrationForm2));
            this.components = new System.ComponentModel.Container();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblNotice = new System.Windows.Forms.Label();
            this.picAttention = new System.Windows.Forms.PictureBox();
            this.lblCaution = new System.Windows.Forms.Label();
            this.pnlInputForm = new System.Windows.Forms.Panel();
            this.lblHintDescription = new System.Windows.Forms.Label();
            this.lblWhatIsHint = new System.Windows.Forms.Label();
            this.picQuestion = new System.Windows.Forms.PictureBox();
            this.lblAnswer2Comment = new System.Windows.Forms.Label();
            this.txtAnswer2 = new System.Windows.Forms.TextBox();
            this.lblAnswer2 = new System.Windows.Forms.Label();
            this.cmbHint2 = new System.Windows.Forms.ComboBox();
            this.lblHint2 = new System.Windows.Forms.Label();
            this.lblAnswer1Comment = new System.Windows.Forms.Label();
            this.txtAnswer1 = new System.Windows.Forms.TextBox();
            this.lblAnswer1 = new System.Windows.Forms.Label();
            this.cmbHint1 = new System.Windows.Forms.ComboBox();
            this.lblHint1 = new System.Windows.Forms.Label();
            this.lblMailAddressConfirmationComment = new System.Windows.Forms.Label();
            this.txtMailAddressConfirmation = new Bratadex.Ctrl.CBlockPasteTextBox();
            this.txtMailAddress = new System.Windows.Forms.TextBox();
            this.lblMailAddress = new System.Windows.Forms.Label();
            this.lblNewPasswordConfirmationComment = new System.Windows.Forms.Label();
            this.txtNewPasswordConfirmation = new Bratadex.Ctrl.CBlockPasteTextBox();
            this.lblNewPasswordComment = new System.Windows.Forms.Label();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.lblNewLoginIdComment = new System.Windows.Forms.Label();
            this.txtNewLoginId = new System.Windows.Forms.TextBox();
            this.lblNewLoginId = new System.Windows.Forms.Label();
            this.btnNext = new VELRINIXImageButton();
            this.ttPasswordRule = new System.Windows.Forms.ToolTip(this.components);
            this.picBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            this.pnlInputForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQuestion)).BeginInit();
            this.SuspendLayout();
            // 
            // picBack
            // 
            this.picBack.BackColor = System.Drawing.Color.Transparent;
            this.picBack.Controls.Add(this.lblTitle);
            this.picBack.Controls.Add(this.lblNotice);
            this.picBack.Controls.Add(this.picAttention);
            this.picBack.Controls.Add(this.lblCaution);
            this.picBack.Controls.Add(this.pnlInputForm);
            this.picBack.Image = ((System.Drawing.Image)(resources.GetObject("picBack.Image")));
            this.picBack.Location = new System.Drawing.Point(64, 30);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(550, 458);
            this.picBack.TabIndex = 0;
            this.picBack.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(26, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(173, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "本登録　基本情報入力";
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.BackColor = System.Drawing.Color.White;
            this.lblNotice.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNotice.Location = new System.Drawing.Point(46, 50);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(304, 24);
            this.lblNotice.TabIndex = 1;
            this.lblNotice.Text = "お客様がご利用中のログインIDとパスワードは仮登録状態です。\r\n本登録を行いますので、以下の内容を登録してください。";
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(28, 104);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAttention.TabIndex = 5;
            this.picAttention.TabStop = false;
            // 
            // lblCaution
            // 
            this.lblCaution.AutoSize = true;
            this.lblCaution.BackColor = System.Drawing.Color.White;
            this.lblCaution.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCaution.ForeColor = System.Drawing.Color.Red;
            this.lblCaution.Location = new System.Drawing.Point(78, 90);
            this.lblCaution.Name = "lblCaution";
            this.lblCaution.Size = new System.Drawing.Size(459, 60);
            this.lblCaution.TabIndex = 2;
            this.lblCaution.Text = resources.GetString("lblCaution.Text");
            // 
            // pnlInputForm
            // 
            this.pnlInputForm.AutoScroll = true;
            this.pnlInputForm.BackColor = System.Drawing.Color.White;
            this.pnlInputForm.Controls.Add(this.lblHintDescription);
            this.pnlInputForm.Controls.Add(this.lblWhatIsHint);
            this.pnlInputForm.Controls.Add(this.picQuestion);
            this.pnlInputForm.Controls.Add(this.lblAnswer2Comment);
            this.pnlInputForm.Controls.Add(this.txtAnswer2);
            this.pnlInputForm.Controls.Add(this.lblAnswer2);
            this.pnlInputForm.Controls.Add(this.cmbHint2);
            this.pnlInputForm.Controls.Add(this.lblHint2);
            this.pnlInputForm.Controls.Add(this.lblAnswer1Comment);
            this.pnlInputForm.Controls.Add(this.txtAnswer1);
            this.pnlInputForm.Controls.Add(this.lblAnswer1);
            this.pnlInputForm.Controls.Add(this.cmbHint1);
            this.pnlInputForm.Controls.Add(this.lblHint1);
            this.pnlInputForm.Controls.Add(this.lblMailAddressConfirmationComment);
            this.pnlInputForm.Controls.Add(this.txtMailAddressConfirmation);
            this.pnlInputForm.Controls.Add(this.txtMailAddress);
            this.pnlInputForm.Controls.Add(this.lblMailAddress);
            this.pnlInputForm.Controls.Add(this.lblNewPasswordConfirmationComment);
            this.pnlInputForm.Controls.Add(this.txtNewPasswordConfirmation);
            this.pnlInputForm.Controls.Add(this.lblNewPasswordComment);
            this.pnlInputForm.Controls.Add(this.txtNewPassword);
            this.pnlInputForm.Controls.Add(this.lblNewPassword);
            this.pnlInputForm.Controls.Add(this.lblNewLoginIdComment);
            this.pnlInputForm.Controls.Add(this.txtNewLoginId);
            this.pnlInputForm.Controls.Add(this.lblNewLoginId);
            this.pnlInputForm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pnlInputForm.Location = new System.Drawing.Point(11, 168);
            this.pnlInputForm.Name = "pnlInputForm";
            this.pnlInputForm.Size = new System.Drawing.Size(529, 282);
            this.pnlInputForm.TabIndex = 3;
            // 
            // lblHintDescription
            // 
            this.lblHintDescription.AutoSize = true;
            this.lblHintDescription.Location = new System.Drawing.Point(53, 352);
            this.lblHintDescription.Name = "lblHintDescription";
            this.lblHintDescription.Size = new System.Drawing.Size(438, 12);
            this.lblHintDescription.TabIndex = 23;
            this.lblHintDescription.Text = "ログインID、パスワードを忘れた場合に備え、秘密のヒントとその答えを2通り登録が可能です。";
            // 
            // lblWhatIsHint
            // 
            this.lblWhatIsHint.AutoSize = true;
            this.lblWhatIsHint.Location = new System.Drawing.Point(53, 332);
            this.lblWhatIsHint.Name = "lblWhatIsHint";
            this.lblWhatIsHint.Size = new System.Drawing.Size(94, 12);
            this.lblWhatIsHint.TabIndex = 22;
            this.lblWhatIsHint.Text = "秘密のヒントとは？";
            // 
            // picQuestion
            // 
            this.picQuestion.BackColor = System.Drawing.Color.White;
            this.picQuestion.Image = ((System.Drawing.Image)(resources.GetObject("picQuestion.Image")));
            this.picQuestion.Location = new System.Drawing.Point(34, 332);
            this.picQuestion.Name = "picQuestion";
            this.picQuestion.Size = new System.Drawing.Size(12, 12);
            this.picQuestion.TabIndex = 41;
            this.picQuestion.TabStop = false;
            // 
            // lblAnswer2Comment
            // 
            this.lblAnswer2Comment.AutoSize = true;
            this.lblAnswer2Comment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblAnswer2Comment.Location = new System.Drawing.Point(390, 302);
            this.lblAnswer2Comment.Name = "lblAnswer2Comment";
            this.lblAnswer2Comment.Size = new System.Drawing.Size(65, 12);
            this.lblAnswer2Comment.TabIndex = 21;
            this.lblAnswer2Comment.Text = "16文字以内";
            // 
            // txtAnswer2
            // 
            this.txtAnswer2.Location = new System.Drawing.Point(111, 295);
            this.txtAnswer2.Name = "txtAnswer2";
            this.txtAnswer2.Size = new System.Drawing.Size(270, 19);
            this.txtAnswer2.TabIndex = 20;
            // 
            // lblAnswer2
            // 
            this.lblAnswer2.AutoSize = true;
            this.lblAnswer2.Location = new System.Drawing.Point(76, 302);
            this.lblAnswer2.Name = "lblAnswer2";
            this.lblAnswer2.Size = new System.Drawing.Size(28, 12);
            this.lblAnswer2.TabIndex = 19;
            this.lblAnswer2.Text = "答え:";
            // 
            // cmbHint2
            // 
            this.cmbHint2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHint2.FormattingEnabled = true;
            this.cmbHint2.Location = new System.Drawing.Point(111, 260);
            this.cmbHint2.Name = "cmbHint2";
            this.cmbHint2.Size = new System.Drawing.Size(270, 20);
            this.cmbHint2.TabIndex = 18;
            // 
            // lblHint2
            // 
            this.lblHint2.AutoSize = true;
            this.lblHint2.Location = new System.Drawing.Point(32, 268);
            this.lblHint2.Name = "lblHint2";
            this.lblHint2.Size = new System.Drawing.Size(72, 12);
            this.lblHint2.TabIndex = 17;
            this.lblHint2.Text = "秘密のヒント2:";
            // 
            // lblAnswer1Comment
            // 
            this.lblAnswer1Comment.AutoSize = true;
            this.lblAnswer1Comment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblAnswer1Comment.Location = new System.Drawing.Point(390, 233);
            this.lblAnswer1Comment.Name = "lblAnswer1Comment";
            this.lblAnswer1Comment.Size = new System.Drawing.Size(65, 12);
            this.lblAnswer1Comment.TabIndex = 16;
            this.lblAnswer1Comment.Text = "16文字以内";
            // 
            // txtAnswer1
            // 
            this.txtAnswer1.Location = new System.Drawing.Point(111, 226);
            this.txtAnswer1.Name = "txtAnswer1";
            this.txtAnswer1.Size = new System.Drawing.Size(270, 19);
            this.txtAnswer1.TabIndex = 15;
            // 
            // lblAnswer1
            // 
            this.lblAnswer1.AutoSize = true;
            this.lblAnswer1.Location = new System.Drawing.Point(76, 233);
            this.lblAnswer1.Name = "lblAnswer1";
            this.lblAnswer1.Size = new System.Drawing.Size(28, 12);
            this.lblAnswer1.TabIndex = 14;
            this.lblAnswer1.Text = "答え:";
            // 
            // cmbHint1
            // 
            this.cmbHint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHint1.FormattingEnabled = true;
            this.cmbHint1.Location = new System.Drawing.Point(111, 191);
            this.cmbHint1.Name = "cmbHint1";
            this.cmbHint1.Size = new System.Drawing.Size(270, 20);
            this.cmbHint1.TabIndex = 13;
            // 
            // lblHint1
            // 
            this.lblHint1.AutoSize = true;
            this.lblHint1.Location = new System.Drawing.Point(32, 199);
            this.lblHint1.Name = "lblHint1";
            this.lblHint1.Size = new System.Drawing.Size(72, 12);
            this.lblHint1.TabIndex = 12;
            this.lblHint1.Text = "秘密のヒント1:";
            // 
            // lblMailAddressConfirmationComment
            // 
            this.lblMailAddressConfirmationComment.AutoSize = true;
            this.lblMailAddressConfirmationComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblMailAddressConfirmationComment.Location = new System.Drawing.Point(298, 164);
            this.lblMailAddressConfirmationComment.Name = "lblMailAddressConfirmationComment";
            this.lblMailAddressConfirmationComment.Size = new System.Drawing.Size(165, 12);
            this.lblMailAddressConfirmationComment.TabIndex = 11;
            this.lblMailAddressConfirmationComment.Text = "確認のため再度入力してください。";
            // 
            // txtMailAddressConfirmation
            // 
            this.txtMailAddressConfirmation.Location = new System.Drawing.Point(111, 157);
            this.txtMailAddressConfirmation.Name = "txtMailAddressConfirmation";
            this.txtMailAddressConfirmation.ShortcutsEnabled = false;
            this.txtMailAddressConfirmation.Size = new System.Drawing.Size(180, 19);
            this.txtMailAddressConfirmation.TabIndex = 10;
            // 
            // txtMailAddress
            // 
            this.txtMailAddress.Location = new System.Drawing.Point(111, 123);
            this.txtMailAddress.Name = "txtMailAddress";
            this.txtMailAddress.Size = new System.Drawing.Size(180, 19);
            this.txtMailAddress.TabIndex = 9;
            // 
            // lblMailAddress
            // 
            this.lblMailAddress.AutoSize = true;
            this.lblMailAddress.Location = new System.Drawing.Point(33, 130);
            this.lblMailAddress.Name = "lblMailAddress";
            this.lblMailAddress.Size = new System.Drawing.Size(71, 12);
            this.lblMailAddress.TabIndex = 8;
            this.lblMailAddress.Text = "メールアドレス:";
            // 
            // lblNewPasswordConfirmationComment
            // 
            this.lblNewPasswordConfirmationComment.AutoSize = true;
            this.lblNewPasswordConfirmationComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblNewPasswordConfirmationComment.Location = new System.Drawing.Point(298, 96);
            this.lblNewPasswordConfirmationComment.Name = "lblNewPasswordConfirmationComment";
            this.lblNewPasswordConfirmationComment.Size = new System.Drawing.Size(165, 12);
            this.lblNewPasswordConfirmationComment.TabIndex = 7;
            this.lblNewPasswordConfirmationComment.Text = "確認のため再度入力してください。";
            // 
            // txtNewPasswordConfirmation
            // 
            this.txtNewPasswordConfirmation.Location = new System.Drawing.Point(111, 89);
            this.txtNewPasswordConfirmation.Name = "txtNewPasswordConfirmation";
            this.txtNewPasswordConfirmation.PasswordChar = '*';
            this.txtNewPasswordConfirmation.ShortcutsEnabled = false;
            this.txtNewPasswordConfirmation.Size = new System.Drawing.Size(180, 19);
            this.txtNewPasswordConfirmation.TabIndex = 6;
            // 
            // lblNewPasswordComment
            // 
            this.lblNewPasswordComment.AutoSize = true;
            this.lblNewPasswordComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblNewPasswordComment.Location = new System.Drawing.Point(298, 62);
            this.lblNewPasswordComment.Name = "lblNewPasswordComment";
            this.lblNewPasswordComment.Size = new System.Drawing.Size(168, 12);
            this.lblNewPasswordComment.TabIndex = 5;
            this.lblNewPasswordComment.Text = "半角英数字のみ 8〜32文字以内";
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(111, 55);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(180, 19);
            this.txtNewPassword.TabIndex = 4;
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.Location = new System.Drawing.Point(19, 62);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new System.Drawing.Size(85, 12);
            this.lblNewPassword.TabIndex = 3;
            this.lblNewPassword.Text = "新しいパスワード:";
            // 
            // lblNewLoginIdComment
            // 
            this.lblNewLoginIdComment.AutoSize = true;
            this.lblNewLoginIdComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblNewLoginIdComment.Location = new System.Drawing.Point(298, 16);
            this.lblNewLoginIdComment.Name = "lblNewLoginIdComment";
            this.lblNewLoginIdComment.Size = new System.Drawing.Size(211, 24);
            this.lblNewLoginIdComment.TabIndex = 2;
            this.lblNewLoginIdComment.Text = "半角英数字と記号(@_-.)が利用可能です。\r\n4〜60文字以内";
            // 
            // txtNewLoginId
            // 
            this.txtNewLoginId.Location = new System.Drawing.Point(111, 21);
            this.txtNewLoginId.Name = "txtNewLoginId";
            this.txtNewLoginId.Size = new System.Drawing.Size(180, 19);
            this.txtNewLoginId.TabIndex = 1;
            // 
            // lblNewLoginId
            // 
            this.lblNewLoginId.AutoSize = true;
            this.lblNewLoginId.Location = new System.Drawing.Point(19, 28);
            this.lblNewLoginId.Name = "lblNewLoginId";
            this.lblNewLoginId.Size = new System.Drawing.Size(85, 12);
            this.lblNewLoginId.TabIndex = 0;
            this.lblNewLoginId.Text = "新しいログインID:";
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.Enabled = false;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageHover = null;
            this.btnNext.ImageInvalid = null;
            this.btnNext.ImageNormal = null;
            this.btnNext.Location = new System.Drawing.Point(478, 493);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(138, 43);
            this.btnNext.TabIndex = 4;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ttPasswordRule
            // 
            this.ttPasswordRule.IsBalloon = true;
            this.ttPasswordRule.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttPasswordRule.ToolTipTitle = "パスワードに関するルール";
            this.ttPasswordRule.UseFading = false;
            // 
            // VELRINIXRegistrationForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(678, 556);
            this.Controls.Add(this.picBack);
            this.Controls.Add(this.btnNext);
            this.Name = "VELRINIXRegistrationForm2";
            this.ShowIcon = true;
            this.picBack.ResumeLayout(false);
            this.picBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.pnlInputForm.ResumeLayout(false);
            this.pnlInputForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQuestion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //生成したリソースを解放する
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose. The finally block
            // guarantees the base dispose still runs if releasing them throws.
            if (disposing)
            {
                // The try ensures base.Dispose runs even if releasing the owned components throws.
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                // On the finalizer path (disposing false), only the base class is called and the
                // components container is left alone.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Releases the designer container and with it ttPasswordRule. It is called only from
        /// Dispose when disposing is true.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                // Copied to a local of interface type before Dispose is called on it.
                IDisposable i = components;
                if (i != null)
                {
                    i.Dispose();
                }
            }
        }

        #endregion
    }
}
