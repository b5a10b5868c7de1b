/*
 * Runs a login screen that fetches a captcha image on a background worker and shows it. On the
 * Next button it either starts a background login directly or first runs a background IPv6
 * settings check that chains into that login. Each worker hands back a numeric result code as an
 * exception message, and its completion handler turns the code into a message, a captcha redraw, a
 * child screen or a close with a next-screen id. The bottom panel is laid out for one of five
 * protocol codes, and each layout also writes that code into the connect settings and
 * FIL.g_cInternetProtocol. The IPv6 settings, login lock and auth mode switch screens exist one at
 * a time, hide this form while open, and on close hand back a position plus a decision to reshow,
 * close or move on. Every programmatic close sets isNotPressCloseButton first, and Dispose frees
 * the child forms and unmanaged blocks.
 */
using VELRINIX;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXImageAuthLoginForm : VELRINIXExForm
    {
        #region コントロール

        /// <summary>
        /// Background picture of the upper login area. Its width sets the right margin that the
        /// Load handler uses to align the two links.
        /// </summary>
        private System.Windows.Forms.PictureBox bgLogin;
        private VELRINIXLabel lblMessage;
        private VELRINIXLabel lblLoginId;
        private VELRINIXLabel lblLoginPass;
        private System.Windows.Forms.TextBox txtLoginId;
        private System.Windows.Forms.TextBox txtLoginPass;
        /// <summary>
        /// Starts hidden. btnNext_Click uses its Visible flag as a gate, so login can start only
        /// while a captcha image is on screen. btnReload_Click hides it again until a fresh image
        /// is drawn.
        /// </summary>
        private System.Windows.Forms.PictureBox imgCaptcha;
        private VELRINIXImageButton btnReload;
        private VELRINIXLabel lblCaptchaMessage;
        /// <summary>
        /// Must hold at least one character, as must the ID and password boxes, before
        /// btnNext_Click starts anything.
        /// </summary>
        private System.Windows.Forms.TextBox txtCaptchaText;
        private VELRINIXImageButton btnNext;
        private System.Windows.Forms.PictureBox icnForgot;
        private System.Windows.Forms.LinkLabel lnkForgot;
        private System.Windows.Forms.PictureBox icnRegist;
        private System.Windows.Forms.LinkLabel lnkRegist;
        /// <summary>
        /// Started only through asyncLogin, either directly from btnNext_Click or from
        /// bwCheckIpv6Settings_RunWorkerCompleted. bwLogin_RunWorkerCompleted reads its result code
        /// from e.Error.Message.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwLogin;
        /// <summary>
        /// Started from the Load handler and from the reload button through asyncImageAuth. Its
        /// DoWork calls _getImageAuth and throws the nonzero result as text.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwImageAuth;
        /// <summary>
        /// Panel behind the bottom area. The layout methods position lblAuthModeTitle relative to
        /// its Top (+31 or +14).
        /// </summary>
        private System.Windows.Forms.PictureBox bgLoginIpv6;
        private VELRINIXPictureBox picAttention;
        private VELRINIXImageButton btnIpv6Settings;
        /// <summary>
        /// Runs only when FIL.isToIpv4 returns false for the connect settings. A clean, uncancelled
        /// finish chains straight into asyncLogin.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwCheckIpv6Settings;
        private VELRINIXLabel lblAuthModeTitle;
        /// <summary>
        /// Each tick on a live form opens the auth mode switch screen and hides this form. It is
        /// switched off in FormClosed and again when the switch screen closes.
        /// </summary>
        private System.Windows.Forms.Timer tmrToIpv6;
        private System.Windows.Forms.TextBox lblNewIpv6Message;
        /// <summary>
        /// Shares location 469,417 with btnLineAuthentication. Only the IPv6 layout ('2') shows
        /// this one, and clicking it switches to layout '1'.
        /// </summary>
        private VELRINIXImageButton btnTermAuthentication;
        /// <summary>
        /// Shown only by the IPv4 layout ('1'), and clicking it switches to layout '2'. The two
        /// authentication buttons never show together because they occupy the same spot.
        /// </summary>
        private VELRINIXImageButton btnLineAuthentication;
        /// <summary>
        /// Shares location 421,417 with btnAiOInter. It is visible only in layout '4' and switches
        /// to '3' when clicked.
        /// </summary>
        private VELRINIXImageButton btnAiONet;
        /// <summary>
        /// Visible only in layout '3' and switches to '4' when clicked, so the pair toggles between
        /// the two office variants.
        /// </summary>
        private VELRINIXImageButton btnAiOInter;
        /// <summary>
        /// Moved to x=206 in the IPv4 layout and back to x=60 in every other layout. It switches to
        /// '3' when clicked.
        /// </summary>
        private VELRINIXImageButton btnAiOOn;
        private VELRINIXImageButton btnAiOOff;
        /// <summary>
        /// Shares x=350 with nothing else. It is visible only in the IPv6 layout, next to btnAiOOn,
        /// and switches to '5'.
        /// </summary>
        private VELRINIXImageButton btnWestOn;
        /// <summary>
        /// Placed at 206,552, the same spot as btnAiOOff. Only the western layout ('5') shows it,
        /// and clicking it returns to '2'.
        /// </summary>
        private VELRINIXImageButton btnWestOff;
        /// <summary>
        /// Owns tmrToIpv6, which is constructed with this container. releaseMembers disposes it,
        /// and that disposes the timer too.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion


        #region メンバ変数

        // IPv4クリックタイミングリストの件数
        private const Int32 MAX_COUNT_TO_IPV4_CLICK = 50;

        /// <summary>
        /// Nonnull only while the IPv6 settings screen is open. closedIpv6SettingsForm disposes it
        /// and resets it to null, which lets openIpv6SettingsForm create a new one.
        /// </summary>
        private VELRINIXIpv6SettingsForm m_p_cIpv6SettingsForm = null;
        /// <summary>
        /// Nonnull only while the lock screen opened for result 1004 is alive. closedLoginLockForm
        /// disposes it and resets it to null.
        /// </summary>
        private VELRINIXLoginLockForm m_p_cLoginLockForm = null;
        /// <summary>
        /// Nonnull only while the auth mode switch screen opened by a tmrToIpv6 tick is alive.
        /// closedAuthModeSwitchScreen disposes it and resets it to null.
        /// </summary>
        private VELRINIXAuthModeSwitchForm m_p_cAuthModeSwitchScreen = null;
        /// <summary>
        /// Native captcha state. btnNext_Click refuses to start a login while it or m_p_cBinaryData
        /// is null, and releaseMembers frees it with FIL.deleteImageAuthData.
        /// </summary>
        unsafe private ImageAuthData* m_p_cImageAuthData = null;
        /// <summary>
        /// Holds the encoded captcha bytes read by dispScreen through BNB.getLength and
        /// BNB.refHead. It must be nonnull before dispScreen runs.
        /// </summary>
        unsafe private BinaryData* m_p_cBinaryData = null;

        // HTTP1次エラーが発生するまでの時間
        private int m_iAccountReleaseTime = 0;

        // ログインロックリリース残り時間
        private int m_iAccountRemainingTime = 0;

        /// <summary>
        /// Unmanaged array of MAX_COUNT_TO_IPV4_CLICK doubles. The constructor allocates and zeroes
        /// it, and closedAuthModeSwitchScreen zeroes it again.
        /// </summary>
        unsafe private double* m_pa_dToIpv4ClickTimingList = null;

        /// <summary>
        /// False until a code path closes the form on purpose. The Closing handler treats false as
        /// a user close and calls exitApplication.
        /// </summary>
        private bool isNotPressCloseButton = false;

        /// <summary>
        /// Null after construction and emptied at the start of each login attempt. Only result 1230
        /// fills it from the ID box, so after other outcomes it reads back as empty.
        /// </summary>
        private string m_strLoginId;
        private string m_strLoginPass;
        private UrlListData m_urlListData;
        unsafe private LoginData* m_tempLoginData;
        public bool m_bIsOemPlanStorageOnly;

        #endregion


        #region プロパティ

        /// <summary>
        /// Returns whatever m_strLoginId holds. That is the typed ID after a 1230 close, an empty
        /// string after any other attempt, and null if no attempt started.
        /// </summary>
        public String LoginId
        {
            get
            {
                String strLoginId = m_strLoginId;
                return strLoginId;
            }
            set
            {
                m_strLoginId = value;
            }
        }
        /// <summary>
        /// Mirrors LoginId for the password. It is filled from txtLoginPass only when login ends
        /// with result 1230.
        /// </summary>
        public String LoginPass
        {
            get
            {
                String strLoginPass = m_strLoginPass;
                return strLoginPass;
            }
            set
            {
                m_strLoginPass = value;
            }
        }

        #endregion


        #region コンストラクタ

        //!
        // \brief コンストラクタ
        unsafe public VELRINIXImageAuthLoginForm()
        {
            // Stays false unless the last statement of the try block is reached, and the finally
            // block reads it to decide whether to dispose.
            bool b_Ret = false;
            try
            {
                // フォームの生成
                InitializeComponent();

                // The fields are reset to null and zero again after InitializeComponent. The
                // finally block's cleanup then sees a known state whichever step fails.
                m_p_cIpv6SettingsForm = null;

                m_p_cLoginLockForm = null;

                m_p_cAuthModeSwitchScreen = null;

                // 画像認証情報
                m_p_cImageAuthData = null;
                m_p_cBinaryData = null;

                m_iAccountReleaseTime = 0;
                m_iAccountRemainingTime = 0;

                m_pa_dToIpv4ClickTimingList = null;
                isNotPressCloseButton = false;
                // AllocHGlobal does not zero the block, so the loop below clears all 50 slots.
                // releaseMembers is the only place this buffer is freed.
                m_pa_dToIpv4ClickTimingList = (double*)Marshal.AllocHGlobal(MAX_COUNT_TO_IPV4_CLICK * sizeof(double));
                for (Int32 i_Count = 0; i_Count < MAX_COUNT_TO_IPV4_CLICK; i_Count++)
                {
                    m_pa_dToIpv4ClickTimingList[i_Count] = 0;
                }

                // The credentials begin as null, not empty. LoginId therefore reads null until
                // btnNext_Click starts an attempt.
                this.m_strLoginId = null;
                this.m_strLoginPass = null;

                this.m_bIsOemPlanStorageOnly = false;

                b_Ret = true;
            }
            finally
            {
                // b_Ret becomes true only after every step above finishes. Any exception before
                // that disposes the base form here, so a half-built form does not keep its
                // resources.
                if (!b_Ret)
                {
                    // コンストラクタから処理が抜ける場合は、Disposeでリソースを開放する
                    base.Dispose(true);
                }
            }
        }

        #endregion


        #region デストラクタ

        //!
        // \brief リソースの開放
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path calls releaseMembers. When disposing is false, the base form
            // alone is told to dispose.
            if (disposing)
            {
                try
                {
                    // This runs before the base dispose so the child forms and native blocks are
                    // gone while the controls still exist.
                    releaseMembers();
                }
                finally
                {
                    // The finally block makes the base dispose run even if releaseMembers throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion


        #region メソッド

        //!
        // \brief Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXImageAuthLoginForm));
            this.bgLogin = new System.Windows.Forms.PictureBox();
            this.lblMessage = new VELRINIXLabel();
            this.lblLoginId = new VELRINIXLabel();
            this.lblLoginPass = new VELRINIXLabel();
            this.txtLoginId = new System.Windows.Forms.TextBox();
            this.txtLoginPass = new System.Windows.Forms.TextBox();
            this.imgCaptcha = new System.Windows.Forms.PictureBox();
            this.btnReload = new VELRINIXImageButton();
            this.lblCaptchaMessage = new VELRINIXLabel();
            this.txtCaptchaText = new System.Windows.Forms.TextBox();
            this.btnNext = new VELRINIXImageButton();
            this.icnForgot = new System.Windows.Forms.PictureBox();
            this.lnkForgot = new System.Windows.Forms.LinkLabel();
            this.icnRegist = new System.Windows.Forms.PictureBox();
            this.lnkRegist = new System.Windows.Forms.LinkLabel();
            this.bwLogin = new System.ComponentModel.BackgroundWorker();
            this.bwImageAuth = new System.ComponentModel.BackgroundWorker();
            this.bgLoginIpv6 = new System.Windows.Forms.PictureBox();
            this.picAttention = new VELRINIXPictureBox();
            this.btnIpv6Settings = new VELRINIXImageButton();
            this.bwCheckIpv6Settings = new System.ComponentModel.BackgroundWorker();
            this.lblAuthModeTitle = new VELRINIXLabel();
            this.tmrToIpv6 = new System.Windows.Forms.Timer(this.components);
            this.lblNewIpv6Message = new VELRINIXLabel();
            this.btnLineAuthentication = new VELRINIXImageButton();
            this.btnTermAuthentication = new VELRINIXImageButton();
            this.btnAiONet = new VELRINIXImageButton();
            this.btnAiOInter = new VELRINIXImageButton();
            this.btnAiOOn = new VELRINIXImageButton();
            this.btnAiOOff = new VELRINIXImageButton();
            this.btnWestOn = new VELRINIXImageButton();
            this.btnWestOff = new VELRINIXImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.bgLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCaptcha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icnForgot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icnRegist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgLoginIpv6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            this.SuspendLayout();
            // 
            // bgLogin
            // 
            this.bgLogin.Image = ((System.Drawing.Image)(resources.GetObject("bgLogin.Image")));
            this.bgLogin.Location = new System.Drawing.Point(64, 15);
            this.bgLogin.Name = "bgLogin";
            this.bgLogin.Size = new System.Drawing.Size(550, 335);
            this.bgLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bgLogin.TabIndex = 0;
            this.bgLogin.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(135, 28);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ReadOnly = true;
            this.lblMessage.Size = new System.Drawing.Size(425, 14);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.TabStop = false;
            this.lblMessage.Text = "フレッツ・あずけ〜るにログインしてください";
            this.lblMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLoginId
            // 
            this.lblLoginId.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLoginId.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblLoginId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
            this.lblLoginId.Location = new System.Drawing.Point(124, 67);
            this.lblLoginId.Name = "lblLoginId";
            this.lblLoginId.ReadOnly = true;
            this.lblLoginId.Size = new System.Drawing.Size(70, 14);
            this.lblLoginId.TabIndex = 2;
            this.lblLoginId.TabStop = false;
            this.lblLoginId.Text = "ログインID";
            // 
            // lblLoginPass
            // 
            this.lblLoginPass.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginPass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLoginPass.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblLoginPass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
            this.lblLoginPass.Location = new System.Drawing.Point(124, 94);
            this.lblLoginPass.Name = "lblLoginPass";
            this.lblLoginPass.ReadOnly = true;
            this.lblLoginPass.Size = new System.Drawing.Size(70, 14);
            this.lblLoginPass.TabIndex = 3;
            this.lblLoginPass.TabStop = false;
            this.lblLoginPass.Text = "パスワード";
            // 
            // txtLoginId
            // 
            this.txtLoginId.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtLoginId.Location = new System.Drawing.Point(200, 64);
            this.txtLoginId.Name = "txtLoginId";
            this.txtLoginId.Size = new System.Drawing.Size(340, 21);
            this.txtLoginId.TabIndex = 4;
            // 
            // txtLoginPass
            // 
            this.txtLoginPass.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtLoginPass.Location = new System.Drawing.Point(200, 91);
            this.txtLoginPass.Name = "txtLoginPass";
            this.txtLoginPass.Size = new System.Drawing.Size(340, 21);
            this.txtLoginPass.TabIndex = 5;
            this.txtLoginPass.UseSystemPasswordChar = true;
            // 
            // imgCaptcha
            // 
            this.imgCaptcha.Location = new System.Drawing.Point(235, 130);
            this.imgCaptcha.Name = "imgCaptcha";
            this.imgCaptcha.Size = new System.Drawing.Size(163, 60);
            this.imgCaptcha.TabIndex = 6;
            this.imgCaptcha.TabStop = false;
            this.imgCaptcha.Visible = false;
            // 
            // btnReload
            // 
            this.btnReload.AutoSize = true;
            this.btnReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnReload.BackColor = System.Drawing.Color.White;
            this.btnReload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReload.FlatAppearance.BorderSize = 0;
            this.btnReload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnReload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReload.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnReload.ImageHover")));
            this.btnReload.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnReload.ImageInvalid")));
            this.btnReload.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnReload.ImageNormal")));
            this.btnReload.Location = new System.Drawing.Point(404, 125);
            this.btnReload.Margin = new System.Windows.Forms.Padding(0);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(64, 68);
            this.btnReload.TabIndex = 7;
            this.btnReload.UseVisualStyleBackColor = false;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // lblCaptchaMessage
            // 
            this.lblCaptchaMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblCaptchaMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCaptchaMessage.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblCaptchaMessage.Location = new System.Drawing.Point(219, 208);
            this.lblCaptchaMessage.Multiline = true;
            this.lblCaptchaMessage.Name = "lblCaptchaMessage";
            this.lblCaptchaMessage.ReadOnly = true;
            this.lblCaptchaMessage.Size = new System.Drawing.Size(270, 30);
            this.lblCaptchaMessage.TabIndex = 8;
            this.lblCaptchaMessage.TabStop = false;
            this.lblCaptchaMessage.Text = "不正なログインを防ぐため、認証を行います。\r\n上の画像にある文字を半角で入力してください。";
            // 
            // txtCaptchaText
            // 
            this.txtCaptchaText.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtCaptchaText.Location = new System.Drawing.Point(258, 244);
            this.txtCaptchaText.Name = "txtCaptchaText";
            this.txtCaptchaText.Size = new System.Drawing.Size(180, 21);
            this.txtCaptchaText.TabIndex = 9;
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnNext.ImageHover")));
            this.btnNext.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnNext.ImageInvalid")));
            this.btnNext.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnNext.ImageNormal")));
            this.btnNext.Location = new System.Drawing.Point(268, 281);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(158, 43);
            this.btnNext.TabIndex = 10;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // icnForgot
            // 
            this.icnForgot.Image = ((System.Drawing.Image)(resources.GetObject("icnForgot.Image")));
            this.icnForgot.Location = new System.Drawing.Point(384, 363);
            this.icnForgot.Name = "icnForgot";
            this.icnForgot.Size = new System.Drawing.Size(11, 11);
            this.icnForgot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.icnForgot.TabIndex = 11;
            this.icnForgot.TabStop = false;
            // 
            // lnkForgot
            // 
            this.lnkForgot.AutoSize = true;
            this.lnkForgot.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lnkForgot.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(67)))), ((int)(((byte)(186)))));
            this.lnkForgot.Location = new System.Drawing.Point(401, 361);
            this.lnkForgot.Name = "lnkForgot";
            this.lnkForgot.Size = new System.Drawing.Size(195, 12);
            this.lnkForgot.TabIndex = 12;
            this.lnkForgot.TabStop = true;
            this.lnkForgot.Text = "ログインID、パスワードを忘れた方はこちら";
            this.lnkForgot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkForgot_LinkClicked);
            // 
            // icnRegist
            // 
            this.icnRegist.Image = ((System.Drawing.Image)(resources.GetObject("icnRegist.Image")));
            this.icnRegist.Location = new System.Drawing.Point(478, 390);
            this.icnRegist.Name = "icnRegist";
            this.icnRegist.Size = new System.Drawing.Size(11, 11);
            this.icnRegist.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.icnRegist.TabIndex = 13;
            this.icnRegist.TabStop = false;
            // 
            // lnkRegist
            // 
            this.lnkRegist.AutoSize = true;
            this.lnkRegist.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lnkRegist.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(67)))), ((int)(((byte)(186)))));
            this.lnkRegist.Location = new System.Drawing.Point(495, 388);
            this.lnkRegist.Name = "lnkRegist";
            this.lnkRegist.Size = new System.Drawing.Size(108, 12);
            this.lnkRegist.TabIndex = 14;
            this.lnkRegist.TabStop = true;
            this.lnkRegist.Text = "新規申し込みはこちら";
            this.lnkRegist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRegist_LinkClicked);
            // 
            // bwLogin
            // 
            this.bwLogin.WorkerReportsProgress = true;
            this.bwLogin.WorkerSupportsCancellation = true;
            this.bwLogin.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLogin_DoWork);
            this.bwLogin.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLogin_ProgressChanged);
            this.bwLogin.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLogin_RunWorkerCompleted);
            // 
            // bwImageAuth
            // 
            this.bwImageAuth.WorkerReportsProgress = true;
            this.bwImageAuth.WorkerSupportsCancellation = true;
            this.bwImageAuth.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwImageAuth_DoWork);
            this.bwImageAuth.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwImageAuth_ProgressChanged);
            this.bwImageAuth.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwImageAuth_RunWorkerCompleted);
            // 
            // bgLoginIpv6
            // 
            this.bgLoginIpv6.Image = ((System.Drawing.Image)(resources.GetObject("bgLoginIpv6.Image")));
            this.bgLoginIpv6.Location = new System.Drawing.Point(64, 413);
            this.bgLoginIpv6.Name = "bgLoginIpv6";
            this.bgLoginIpv6.Size = new System.Drawing.Size(550, 137);
            this.bgLoginIpv6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bgLoginIpv6.TabIndex = 20;
            this.bgLoginIpv6.TabStop = false;
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(84, 427);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(50, 50);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 21;
            this.picAttention.TabStop = false;
            // 
            // btnIpv6Settings
            // 
            this.btnIpv6Settings.AutoSize = true;
            this.btnIpv6Settings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnIpv6Settings.BackColor = System.Drawing.Color.White;
            this.btnIpv6Settings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIpv6Settings.FlatAppearance.BorderSize = 0;
            this.btnIpv6Settings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnIpv6Settings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnIpv6Settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIpv6Settings.Image = ((System.Drawing.Image)(resources.GetObject("btnIpv6Settings.Image")));
            this.btnIpv6Settings.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnIpv6Settings.ImageHover")));
            this.btnIpv6Settings.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnIpv6Settings.ImageInvalid")));
            this.btnIpv6Settings.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnIpv6Settings.ImageNormal")));
            this.btnIpv6Settings.Location = new System.Drawing.Point(261, 492);
            this.btnIpv6Settings.Margin = new System.Windows.Forms.Padding(0);
            this.btnIpv6Settings.Name = "btnIpv6Settings";
            this.btnIpv6Settings.Size = new System.Drawing.Size(158, 43);
            this.btnIpv6Settings.TabIndex = 22;
            this.btnIpv6Settings.UseVisualStyleBackColor = false;
            this.btnIpv6Settings.Click += new System.EventHandler(this.btnIpv6Settings_Click);
            // 
            // bwCheckIpv6Settings
            // 
            this.bwCheckIpv6Settings.WorkerReportsProgress = true;
            this.bwCheckIpv6Settings.WorkerSupportsCancellation = true;
            this.bwCheckIpv6Settings.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCheckIpv6Settings_DoWork);
            this.bwCheckIpv6Settings.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwCheckIpv6Settings_ProgressChanged);
            this.bwCheckIpv6Settings.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCheckIpv6Settings_RunWorkerCompleted);
            // 
            // lblAuthModeTitle
            // 
            this.lblAuthModeTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblAuthModeTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAuthModeTitle.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblAuthModeTitle.ForeColor = System.Drawing.Color.Black;
            this.lblAuthModeTitle.Location = new System.Drawing.Point(153, 444);
            this.lblAuthModeTitle.Name = "lblAuthModeTitle";
            this.lblAuthModeTitle.ReadOnly = true;
            this.lblAuthModeTitle.Size = new System.Drawing.Size(250, 14);
            this.lblAuthModeTitle.TabIndex = 23;
            this.lblAuthModeTitle.TabStop = false;
            // 
            // tmrToIpv6
            // 
            this.tmrToIpv6.Tick += new System.EventHandler(this.tmrToIpv6_Tick);
            // 
            // lblNewIpv6Message
            // 
            this.lblNewIpv6Message.Location = new System.Drawing.Point(153, 459);
            this.lblNewIpv6Message.Multiline = true;
            this.lblNewIpv6Message.Name = "lblNewIpv6Message";
            this.lblNewIpv6Message.Size = new System.Drawing.Size(447, 41);
            this.lblNewIpv6Message.TabIndex = 24;
            this.lblNewIpv6Message.Text = "本ツールをIPv6接続でご利用いただく場合、IPv6設定が必要です。\r\nIPv6設定がお済みでない方は、下記の設定ボタンからIPv6設定を行って下さい。";
            // 
            // btnLineAuthentication
            // 
            this.btnLineAuthentication.AutoSize = true;
            this.btnLineAuthentication.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnLineAuthentication.BackColor = System.Drawing.Color.White;
            this.btnLineAuthentication.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLineAuthentication.FlatAppearance.BorderSize = 0;
            this.btnLineAuthentication.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnLineAuthentication.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnLineAuthentication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineAuthentication.Image = ((System.Drawing.Image)(resources.GetObject("btnLineAuthentication.Image")));
            this.btnLineAuthentication.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnLineAuthentication.ImageHover")));
            this.btnLineAuthentication.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnLineAuthentication.ImageInvalid")));
            this.btnLineAuthentication.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnLineAuthentication.ImageNormal")));
            this.btnLineAuthentication.Location = new System.Drawing.Point(469, 417);
            this.btnLineAuthentication.Margin = new System.Windows.Forms.Padding(0);
            this.btnLineAuthentication.Name = "btnLineAuthentication";
            this.btnLineAuthentication.Size = new System.Drawing.Size(138, 30);
            this.btnLineAuthentication.TabIndex = 25;
            this.btnLineAuthentication.UseVisualStyleBackColor = false;
            this.btnLineAuthentication.Click += new System.EventHandler(this.btnLineAuthentication_Click);
            // 
            // btnTermAuthentication
            // 
            this.btnTermAuthentication.AutoSize = true;
            this.btnTermAuthentication.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTermAuthentication.BackColor = System.Drawing.Color.White;
            this.btnTermAuthentication.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTermAuthentication.FlatAppearance.BorderSize = 0;
            this.btnTermAuthentication.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnTermAuthentication.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnTermAuthentication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTermAuthentication.Image = ((System.Drawing.Image)(resources.GetObject("btnTermAuthentication.Image")));
            this.btnTermAuthentication.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnTermAuthentication.ImageHover")));
            this.btnTermAuthentication.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnTermAuthentication.ImageInvalid")));
            this.btnTermAuthentication.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnTermAuthentication.ImageNormal")));
            this.btnTermAuthentication.Location = new System.Drawing.Point(469, 417);
            this.btnTermAuthentication.Margin = new System.Windows.Forms.Padding(0);
            this.btnTermAuthentication.Name = "btnTermAuthentication";
            this.btnTermAuthentication.Size = new System.Drawing.Size(138, 30);
            this.btnTermAuthentication.TabIndex = 26;
            this.btnTermAuthentication.UseVisualStyleBackColor = false;
            this.btnTermAuthentication.Click += new System.EventHandler(this.btnTermAuthentication_Click);
            // 
            // btnAiONet
            // 
            this.btnAiONet.AutoSize = true;
            this.btnAiONet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAiONet.BackColor = System.Drawing.Color.White;
            this.btnAiONet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAiONet.FlatAppearance.BorderSize = 0;
            this.btnAiONet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnAiONet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnAiONet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAiONet.Image = ((System.Drawing.Image)(resources.GetObject("btnAiONet.Image")));
            this.btnAiONet.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnAiONet.ImageHover")));
            this.btnAiONet.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnAiONet.ImageInvalid")));
            this.btnAiONet.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnAiONet.ImageNormal")));
            this.btnAiONet.Location = new System.Drawing.Point(421, 417);
            this.btnAiONet.Margin = new System.Windows.Forms.Padding(0);
            this.btnAiONet.Name = "btnAiONet";
            this.btnAiONet.Size = new System.Drawing.Size(186, 30);
            this.btnAiONet.TabIndex = 27;
            this.btnAiONet.UseVisualStyleBackColor = false;
            this.btnAiONet.Click += new System.EventHandler(this.btnAiONet_Click);
            // 
            // btnAiOInter
            // 
            this.btnAiOInter.AutoSize = true;
            this.btnAiOInter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAiOInter.BackColor = System.Drawing.Color.White;
            this.btnAiOInter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAiOInter.FlatAppearance.BorderSize = 0;
            this.btnAiOInter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnAiOInter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnAiOInter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAiOInter.Image = ((System.Drawing.Image)(resources.GetObject("btnAiOInter.Image")));
            this.btnAiOInter.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOInter.ImageHover")));
            this.btnAiOInter.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOInter.ImageInvalid")));
            this.btnAiOInter.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOInter.ImageNormal")));
            this.btnAiOInter.Location = new System.Drawing.Point(421, 417);
            this.btnAiOInter.Margin = new System.Windows.Forms.Padding(0);
            this.btnAiOInter.Name = "btnAiOInter";
            this.btnAiOInter.Size = new System.Drawing.Size(186, 30);
            this.btnAiOInter.TabIndex = 28;
            this.btnAiOInter.UseVisualStyleBackColor = false;
            this.btnAiOInter.Click += new System.EventHandler(this.btnAiOInter_Click);
            // 
            // btnAiOOn
            // 
            this.btnAiOOn.AutoSize = true;
            this.btnAiOOn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAiOOn.BackColor = System.Drawing.Color.Transparent;
            this.btnAiOOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAiOOn.FlatAppearance.BorderSize = 0;
            this.btnAiOOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAiOOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAiOOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAiOOn.Image = ((System.Drawing.Image)(resources.GetObject("btnAiOOn.Image")));
            this.btnAiOOn.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOOn.ImageHover")));
            this.btnAiOOn.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOOn.ImageInvalid")));
            this.btnAiOOn.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOOn.ImageNormal")));
            this.btnAiOOn.Location = new System.Drawing.Point(60, 552);
            this.btnAiOOn.Margin = new System.Windows.Forms.Padding(0);
            this.btnAiOOn.Name = "btnAiOOn";
            this.btnAiOOn.Size = new System.Drawing.Size(266, 43);
            this.btnAiOOn.TabIndex = 31;
            this.btnAiOOn.UseVisualStyleBackColor = false;
            this.btnAiOOn.Click += new System.EventHandler(this.btnAiOOn_Click);
            // 
            // btnAiOOff
            // 
            this.btnAiOOff.AutoSize = true;
            this.btnAiOOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAiOOff.BackColor = System.Drawing.Color.Transparent;
            this.btnAiOOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAiOOff.FlatAppearance.BorderSize = 0;
            this.btnAiOOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAiOOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAiOOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAiOOff.Image = ((System.Drawing.Image)(resources.GetObject("btnAiOOff.Image")));
            this.btnAiOOff.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOOff.ImageHover")));
            this.btnAiOOff.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOOff.ImageInvalid")));
            this.btnAiOOff.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOOff.ImageNormal")));
            this.btnAiOOff.Location = new System.Drawing.Point(206, 552);
            this.btnAiOOff.Margin = new System.Windows.Forms.Padding(0);
            this.btnAiOOff.Name = "btnAiOOff";
            this.btnAiOOff.Size = new System.Drawing.Size(266, 43);
            this.btnAiOOff.TabIndex = 32;
            this.btnAiOOff.UseVisualStyleBackColor = false;
            this.btnAiOOff.Click += new System.EventHandler(this.btnAiOOff_Click);
            // 
            // btnWestOn
            // 
            this.btnWestOn.AutoSize = true;
            this.btnWestOn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnWestOn.BackColor = System.Drawing.Color.Transparent;
            this.btnWestOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWestOn.FlatAppearance.BorderSize = 0;
            this.btnWestOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnWestOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnWestOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWestOn.Location = new System.Drawing.Point(350, 552);
            this.btnWestOn.Image = ((System.Drawing.Image)(resources.GetObject("btnWestOn.Image")));
            this.btnWestOn.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnWestOn.ImageHover")));
            this.btnWestOn.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnWestOn.ImageInvalid")));
            this.btnWestOn.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnWestOn.ImageNormal")));
            this.btnWestOn.Margin = new System.Windows.Forms.Padding(0);
            this.btnWestOn.Name = "btnWestOn";
            this.btnWestOn.Size = new System.Drawing.Size(266, 43);
            this.btnWestOn.TabIndex = 33;
            this.btnWestOn.UseVisualStyleBackColor = false;
            this.btnWestOn.Click += new System.EventHandler(this.btnWestOn_Click);
            // 
            // btnWestOff
            // 
            this.btnWestOff.AutoSize = true;
            this.btnWestOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnWestOff.BackColor = System.Drawing.Color.Transparent;
            this.btnWestOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWestOff.FlatAppearance.BorderSize = 0;
            this.btnWestOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnWestOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnWestOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWestOff.Image = ((System.Drawing.Image)(resources.GetObject("btnWestOff.Image")));
            this.btnWestOff.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnWestOff.ImageHover")));
            this.btnWestOff.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnWestOff.ImageInvalid")));
            this.btnWestOff.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnWestOff.ImageNormal")));
            this.btnWestOff.Location = new System.Drawing.Point(206, 552);
            this.btnWestOff.Margin = new System.Windows.Forms.Padding(0);
            this.btnWestOff.Name = "btnWestOff";
            this.btnWestOff.Size = new System.Drawing.Size(266, 43);
            this.btnWestOff.TabIndex = 34;
            this.btnWestOff.UseVisualStyleBackColor = false;
            this.btnWestOff.Click += new System.EventHandler(this.btnWestOff_Click);
            // 
            // VELRINIXImageAuthLoginForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(678, 602);
            this.Controls.Add(this.btnAiOInter);
            this.Controls.Add(this.btnAiONet);
            this.Controls.Add(this.btnWestOff);
            this.Controls.Add(this.btnWestOn);
            this.Controls.Add(this.btnAiOOff);
            this.Controls.Add(this.btnAiOOn);
            this.Controls.Add(this.btnTermAuthentication);
            this.Controls.Add(this.btnLineAuthentication);
            this.Controls.Add(this.lblAuthModeTitle);
            this.Controls.Add(this.lblNewIpv6Message);
            this.Controls.Add(this.btnIpv6Settings);
            this.Controls.Add(this.picAttention);
            this.Controls.Add(this.bgLoginIpv6);
            this.Controls.Add(this.lnkRegist);
            this.Controls.Add(this.icnRegist);
            this.Controls.Add(this.lnkForgot);
            this.Controls.Add(this.icnForgot);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtCaptchaText);
            this.Controls.Add(this.lblCaptchaMessage);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.imgCaptcha);
            this.Controls.Add(this.txtLoginPass);
            this.Controls.Add(this.txtLoginId);
            this.Controls.Add(this.lblLoginPass);
            this.Controls.Add(this.lblLoginId);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.bgLogin);
            this.Name = "VELRINIXImageAuthLoginForm";
            this.ShowIcon = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXImageAuthLoginForm_Closing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXImageAuthLoginForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXImageAuthLoginForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXImageAuthLoginForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bgLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCaptcha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icnForgot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icnRegist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgLoginIpv6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //!
        // \brief 各メンバオブジェクトの開放処理
        // \return none
        unsafe private void releaseMembers()
        {
            // Each owned child form and unmanaged block is freed once, and its field is then
            // nulled. That keeps a second Dispose call from freeing anything twice.
            if (null != m_p_cIpv6SettingsForm) { m_p_cIpv6SettingsForm.Dispose(); m_p_cIpv6SettingsForm = null; }
            // The lock screen is released here too, in case this form is disposed while it is
            // still open.
            if (null != m_p_cLoginLockForm) { m_p_cLoginLockForm.Dispose(); m_p_cLoginLockForm = null; }
            // m_p_cImageAuthData and m_p_cBinaryData must be released through their own library
            // delete functions, not by the garbage collector.
            if (null != m_p_cImageAuthData) { FIL.deleteImageAuthData(m_p_cImageAuthData); m_p_cImageAuthData = null; }
            // The binary block goes through BNB.deleteBinaryData. That is the counterpart of the
            // refHead and getLength reads in dispScreen.
            if (null != m_p_cBinaryData) { BNB.deleteBinaryData(m_p_cBinaryData); m_p_cBinaryData = null; }
            // Auth mode switch screen cleanup follows the same free-then-null pattern.
            if (null != m_p_cAuthModeSwitchScreen) { m_p_cAuthModeSwitchScreen.Dispose(); m_p_cAuthModeSwitchScreen = null; }
            // This pairs with the AllocHGlobal call in the constructor.
            if (null != m_pa_dToIpv4ClickTimingList) { Marshal.FreeHGlobal((IntPtr)m_pa_dToIpv4ClickTimingList); m_pa_dToIpv4ClickTimingList = null; }
            // components is disposed but not set to null. A second call reaches Dispose on the
            // same container again.
            if (components != null) { components.Dispose(); }
        }

        #endregion


        #region イベント

        /// <summary>
        /// This right-aligns the link with the right edge of bgLogin, assuming equal margins on
        /// both sides. For example, a width of 700, a background of 550 and a link of 195 give 700
        /// - 195 - 75 = 430.
        /// </summary>
        private void VELRINIXImageAuthLoginForm_Load(object sender, EventArgs e)
        {
            // キャプションを画面の端に揃える
            Point lnkForgotLocation = new Point(this.Width - this.lnkForgot.Width - (this.Width - this.bgLogin.Width) / 2, this.lnkForgot.Top);
            // The new X is from the formula above. Top is kept, so only the horizontal position
            // changes.
            this.lnkForgot.Location = lnkForgotLocation;
            // The icon sits 6 pixels to the left of its link and keeps its own Top.
            Point icnForgotLocation = new Point(this.lnkForgot.Left - this.icnForgot.Width - 6, this.icnForgot.Top);
            this.icnForgot.Location = icnForgotLocation;

            // Same right-edge formula as the forgot link, so both links end at the same X.
            Point lnkRegistLocation = new Point(this.Width - this.lnkRegist.Width - (this.Width - this.bgLogin.Width) / 2, this.lnkRegist.Top);
            this.lnkRegist.Location = lnkRegistLocation;
            Point icnRegistLocation = new Point(this.lnkRegist.Left - this.icnRegist.Width - 6, this.icnRegist.Top);
            this.icnRegist.Location = icnRegistLocation;

            // The layout must be set before the captcha download starts, so that the stored
            // protocol is applied to the screen and the settings first.
            changeDisplayBottomArea();

            // The first captcha download starts once the layout is set. Its completion handler
            // calls dispScreen, which makes imgCaptcha visible and so enables Next.
            asyncImageAuth();
        }

        /// <summary>
        /// Nothing happens on Shown. All startup work is in the Load handler.
        /// </summary>
        private void VELRINIXImageAuthLoginForm_Shown(object sender, EventArgs e)
        {
        }

        private void VELRINIXImageAuthLoginForm_Closing(object sender, FormClosingEventArgs e)
        {

            // Every programmatic closeSelf path sets isNotPressCloseButton to true first. Only a
            // close the user starts reaches exitApplication. Setting the flag after closeSelf
            // would end the whole application instead of moving to the next screen.
            if (!isNotPressCloseButton)
            {
                // Reached only when the flag is still false, that is, a close the code did not
                // start itself.
                exitApplication();
            }
        }

        /// <summary>
        /// This handler stops the timer and asks busy workers to stop. CancelAsync only sets
        /// CancellationPending; the completion handlers check IsDisposed before touching the form.
        /// </summary>
        private void VELRINIXImageAuthLoginForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // タイマー処理が滞っていれば無効化
            if (null != this.tmrToIpv6 && this.tmrToIpv6.Enabled)
            {
                this.tmrToIpv6.Enabled = false;
            }

            if (this.bwLogin != null && this.bwLogin.IsBusy)
            {
                this.bwLogin.CancelAsync();
            }
            if (this.bwImageAuth != null && this.bwImageAuth.IsBusy)
            {
                this.bwImageAuth.CancelAsync();
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            // Hiding the image makes btnNext_Click ignore clicks until the new captcha has been
            // drawn.
            this.imgCaptcha.Visible = false;
            asyncImageAuth();
        }

        /// <summary>
        /// Starts a login attempt only when no captcha download is running, the captcha and both
        /// native blocks are present, and the three text boxes are nonempty. Otherwise the click
        /// does nothing.
        /// </summary>
        unsafe private void btnNext_Click(object sender, EventArgs e)
        {
            // The current protocol is recorded globally before any login starts.
            FIL.g_cInternetProtocol = FIL.getInternetProtocol(m_p_cConnectSettings);
            // Login is ignored while a captcha download is still running.
            if (this.bwImageAuth == null || !this.bwImageAuth.IsBusy)
            {
                // エラーチェック
                if (!this.imgCaptcha.Visible || null == m_p_cImageAuthData || null == m_p_cBinaryData)
                {
                    // 何もしない
                }
                else if (0 < this.txtLoginId.Text.Length && 0 < this.txtLoginPass.Text.Length && 0 < this.txtCaptchaText.Text.Length)
                {
                    // The stored ID and password are cleared before each attempt. Only code 1230
                    // sets them again.
                    LoginId = string.Empty;
                    LoginPass = string.Empty;

                    // The processing screen opened here is closed by hideProcessingScreen in
                    // bwLogin_RunWorkerCompleted, or in bwCheckIpv6Settings_RunWorkerCompleted on
                    // cancel or error.
                    dispProcessingScreen("ログイン中", false);

                    // ＩＰｖ６の設定情報チェック
                    if (true == FIL.isToIpv4(m_p_cConnectSettings))
                    {
                        // When FIL.isToIpv4 returns true, the IPv6 check is skipped and login
                        // starts at once.
                        asyncLogin();
                    }
                    else
                    {
                        // Otherwise the IPv6 check runs first. Its completion handler starts the
                        // login only on success.
                        asyncCheckIpv6Settings();
                    }
                }
            }
        }

        /// <summary>
        /// This handler opens the settings screen and hides this form. closedIpv6SettingsForm
        /// decides later whether to show it again.
        /// </summary>
        private void btnIpv6Settings_Click(object sender, EventArgs e)
        {
            openIpv6SettingsForm();
            hideSelf();
        }

        /// <summary>
        /// Progress reports from the login worker are ignored.
        /// </summary>
        private void bwLogin_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Turns the login worker's outcome into the next step. Codes 0 and 3400 close toward
        /// screen 16 or 19. Nonzero codes show a message and then act through the switch below, and
        /// any path that does not close ends by hiding the processing screen and reapplying the
        /// layout.
        /// </summary>
        unsafe private void bwLogin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // すでに破棄されている場合は、終了
            if (this.IsDisposed)
            {
                return;
            }
            // Stays 0 on success. The else branch copies the error code into it.
            Int32 i_Result = 0;

            // エラー発生
            Int32 i_Code = 0;
            // A null Error means DoWork returned normally, and i_Code stays 0.
            if (null != e.Error)
            {
                // DoWork reports failures by throwing an Exception whose message is the numeric
                // result code. The message must therefore parse as an Int32.
                i_Code = Convert.ToInt32(e.Error.Message);
            }
            // Code 3400 is handled the same as success.
            if (0 == i_Code || 3400 == i_Code)
            {
                // キャンセル時は何もしない
                if (!e.Cancelled)
                {
                    // After a successful login, the next screen id is 16 when no default protocol
                    // is stored. It is 19 when one is stored, and also 19 when the login or IPv4
                    // check fails.
                    if (true == FIL.isLogin(m_p_cLoginData) && true == FIL.isToIpv4(m_p_cConnectSettings))
                    {
                        // For example, with no stored default protocol (a null pointer), the id
                        // stays 16.
                        Int32 i_OpenFormId = 16;
                        // The getter is called again below to walk the string. Both calls must
                        // return the same pointer for the length test to hold.
                        if (null != FIL.getDefaultInternetProtocol(m_p_cConnectSettings))
                        {
                            char* pcDefaultInternetProtocol = FIL.getDefaultInternetProtocol(m_p_cConnectSettings);
                            char* pc = pcDefaultInternetProtocol;
                            // This walks the native string to its terminator to get its length. An
                            // empty string has length 0 and keeps id 16; a string like "2" has
                            // length 1 and gives 19.
                            while (*pc != 0) { pc++; }

                            // The pointer difference counts the chars before the terminator. Any
                            // length of 1 or more selects 19.
                            if (pc - pcDefaultInternetProtocol >= 1)
                            {
                                i_OpenFormId = 19;
                            }
                        }
                        // The flag is set before closeSelf so the Closing handler does not end the
                        // application.
                        this.isNotPressCloseButton = true;
                        closeSelf(true, i_OpenFormId);
                    }
                    else
                    {
                        // A login that completes but fails either check also moves on, to screen
                        // 19.
                        this.isNotPressCloseButton = true;
                        closeSelf(true, 19);
                    }
                }
            }
            else
            {
                // i_Result copies the error code and drives both the message chain and the switch
                // below.
                i_Result = i_Code;

                // The codes 1138, 1310, 1311 and the rest are tested in order. 1310 shows the info
                // text and then starts the western-area flow with the text currently typed in the
                // boxes.
                if (1138 == i_Result)
                {
                    // 何もしない
                }
                else if (1310 == i_Result)
                {
                    // FIL.getResultDetail returns a native char pointer, which new String turns
                    // into the info text.
                    VELRINIXCommon.displayInfo(new String(FIL.getResultDetail(i_Result)));
                    // The typed ID and password are passed straight to showWestLineActing, so the
                    // stored LoginId and LoginPass stay empty on this path.
                    showWestLineActing(this.txtLoginId.Text, this.txtLoginPass.Text);
                }
                else if (1311 == i_Result)
                {
                    VELRINIXCommon.displayError(i_Result);
                }
                else if (9006 == i_Result || true != *m_p_bForceLogout)
                {
                    // In this handler 9006 is always shown, while any other code is shown only
                    // when the force-logout flag is not true. The other completion handlers use
                    // the reverse test for 9006.
                    VELRINIXCommon.displayError(i_Result);
                }

                // This switch acts on the same code after the message. 1002, 1003 and 1005 redraw
                // the captcha, 1004 opens the lock screen, and 9006, 1132 and 1133 close with
                // screen id 5.
                switch (i_Result)
                {
                    // These codes redraw the image already held in m_p_cBinaryData. No new captcha
                    // is downloaded here.
                    case 1002:
                    case 1003:
                    case 1005:
                        dispScreen();
                        break;
                    // The lock screen receives m_iAccountRemainingTime and hides this form.
                    // closedLoginLockForm then closes this form with id 5.
                    case 1004:
                        // アカウントロック
                        openLoginLockForm();
                        hideSelf();
                        break;
                    // 9006, 1132 and 1133 set the flag and close toward screen 5, the same as in
                    // the other completion handlers.
                    case 9006:
                        this.isNotPressCloseButton = true;
                        closeSelf(true, 5);
                        break;
                    case 1132:
                        this.isNotPressCloseButton = true;
                        closeSelf(true, 5);
                        break;
                    case 1133:
                        this.isNotPressCloseButton = true;
                        closeSelf(true, 5);
                        break;
                    case 1230:
                        // For code 1230, protocol '1' is switched to '3', and protocol '4' goes
                        // back to the last protocol used. The change is saved before the form
                        // closes.
                        if ('1' == FIL.getInternetProtocol(m_p_cConnectSettings))
                        {
                            // ＩＰｖ４に切り替える
                            FIL.setInternetProtocol(m_p_cConnectSettings, '3');
                            // Saving here writes '3' to disk before the form closes. Without it
                            // the switch would live only in memory.
                            saveConnectSettings();
                        }
                        else if ('4' == FIL.getInternetProtocol(m_p_cConnectSettings))
                        {
                            // 前回接続プロトコルを指定
                            FIL.setInternetProtocol(m_p_cConnectSettings, FIL.getLastInternetProtocol());
                            // The restored protocol is saved right away, as in the '1' branch.
                            saveConnectSettings();
                        }
                        // ID/Pass保存
                        LoginId = this.txtLoginId.Text;
                        // These are the only lines that fill the stored credentials, so the next
                        // screen can read them through the properties.
                        LoginPass = this.txtLoginPass.Text;
                        // 終了
                        this.isNotPressCloseButton = true;
                        // The close happens after the save and the credential copy, so both are
                        // done when the next screen opens.
                        closeSelf(true, 5);
                        break;
                    case 1231:
                        // For code 1231, the protocol goes back to the last one used, and the form
                        // stays open.
                        FIL.setInternetProtocol(m_p_cConnectSettings, FIL.getLastInternetProtocol());
                        // The form stays open. The changeDisplayBottomArea call at the end then
                        // redraws the panel for the restored protocol.
                        saveConnectSettings();
                        break;
                }
            }

            // This runs on every path that does not close the form, so the processing screen never
            // stays up after a login attempt.
            hideProcessingScreen();
            // The panel is rebuilt from the stored protocol, which may have been changed by 1231
            // above.
            changeDisplayBottomArea();
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls. It returns normally on success or
        /// cancellation and throws the code text otherwise.
        /// </summary>
        private void bwImageAuth_DoWork(object sender, DoWorkEventArgs e)
        {
            Int32 i_Result = 0;
            BackgroundWorker bw_Worker = null;
            i_Result = 0;
            bw_Worker = null;

            // ワーカーワークエリアの取得
            bw_Worker = (BackgroundWorker)sender;

            // ワーカーバックグランドタスクがキャンセルされた場合
            if (bw_Worker.CancellationPending)
            {
                // A cancelled worker leaves i_Result at 0, so it does not throw.
                e.Cancel = true;
            }
            else
            {
                // 認証処理
                i_Result = _getImageAuth();
            }

            // 認証処理が成功していない場合
            if (0 == i_Result)
            {
                // とくに処理は無し
            }
            else
            {
                // A nonzero result is sent to RunWorkerCompleted as the exception message. The
                // completed handler parses it back into a number.
                throw new Exception(Convert.ToString(i_Result));
            }
        }

        /// <summary>
        /// Progress reports from the captcha worker are ignored apart from the disposal check.
        /// </summary>
        private void bwImageAuth_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // すでに破棄されている場合は、終了
            if (this.IsDisposed)
            {
                return;
            }
        }

        /// <summary>
        /// Draws the captcha on a clean, uncancelled finish. On an error it shows the code unless
        /// it is 9006 under force logout, and closes toward screen 5 for 9006, 1132 and 1133.
        /// </summary>
        unsafe private void bwImageAuth_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // すでに破棄されている場合は、終了
            if (this.IsDisposed)
            {
                return;
            }
            Int32 i_Result = 0;

            // エラー発生
            if (null != e.Error)
            {
                // The worker's exception message is parsed back into the numeric code. A
                // nonnumeric message would make Convert throw.
                i_Result = Convert.ToInt32(e.Error.Message);

                // The error shows unless the code is 9006 while force logout is set.
                if (9006 != i_Result || true != *m_p_bForceLogout)
                {
                    VELRINIXCommon.displayError(i_Result);
                }

                // Codes outside 9006, 1132 and 1133 only show their message and leave the form
                // open with the captcha hidden.
                switch (i_Result)
                {
                    case 9006:
                        this.isNotPressCloseButton = true;
                        closeSelf(true, 5);
                        break;
                    case 1132:
                        this.isNotPressCloseButton = true;
                        closeSelf(true, 5);
                        break;
                    case 1133:
                        this.isNotPressCloseButton = true;
                        closeSelf(true, 5);
                        break;
                }
            }
            // 正常完了 
            else
            {
                // キャンセル時
                if (e.Cancelled)
                {
                }
                else
                {
                    // The captcha is drawn only on success without cancellation.
                    dispScreen();
                }
            }

            // This runs on every outcome, including the cases that have just asked the form to
            // close.
            hideProcessingScreen();
        }

        private void bwCheckIpv6Settings_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // すでに破棄されている場合は、終了
            if (this.IsDisposed)
            {
                return;
            }
        }

        /// <summary>
        /// Either starts the login or reports why the check failed. The processing screen opened by
        /// btnNext_Click is hidden here only on cancel or error.
        /// </summary>
        unsafe private void bwCheckIpv6Settings_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // すでに破棄されている場合は、終了
            if (this.IsDisposed)
            {
                return;
            }
            // It is only assigned on the error path below.
            Int32 i_Result = 0;

            // 正常完了 
            if (null == e.Error)
            {
                // キャンセル時
                if (e.Cancelled)
                {
                    // A cancelled check ends the attempt: the processing screen goes away and the
                    // layout is reapplied.
                    hideProcessingScreen();
                    changeDisplayBottomArea();
                }
                else
                {
                    // A successful IPv6 check goes straight on to the login. The processing screen
                    // stays up until bwLogin finishes.
                    asyncLogin();
                }
                // The return keeps the error handling below from running after a clean finish.
                return;
            }

            // エラー発生
            i_Result = Convert.ToInt32(e.Error.Message);

            // Same message rule as the captcha handler: 9006 under force logout is not shown.
            if (9006 != i_Result || true != *m_p_bForceLogout)
            {
                VELRINIXCommon.displayError(i_Result);
            }

            switch (i_Result)
            {
                case 9006:
                    this.isNotPressCloseButton = true;
                    closeSelf(true, 5);
                    break;
                case 1132:
                    this.isNotPressCloseButton = true;
                    closeSelf(true, 5);
                    break;
                case 1133:
                    this.isNotPressCloseButton = true;
                    closeSelf(true, 5);
                    break;
            }

            // On an error, the attempt ends here unless a close above has already begun.
            hideProcessingScreen();
            changeDisplayBottomArea();
        }

        /// <summary>
        /// Each tick hands control to the auth mode switch screen until the timer is disabled.
        /// </summary>
        private void tmrToIpv6_Tick(object sender, EventArgs e)
        {
            // checkToIpv6Click returns false only after disposal, so any tick on a live form opens
            // the switch screen.
            if (checkToIpv6Click())
            {
                openAuthModeSwitchScreen();
                hideSelf();
            }
        }

        #endregion


        #region 非同期処理

        /// <summary>
        /// The three async methods use the same guard, so a double click on Next cannot start a
        /// second login.
        /// </summary>
        private void asyncLogin()
        {
            // RunWorkerAsync throws InvalidOperationException on a busy worker, so a repeat
            // request while one is running is dropped.
            if (this.bwLogin.IsBusy)
            {
                // 何もしない
            }
            else
            {
                this.bwLogin.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Used by both Load and the reload button. A reload pressed mid-download is dropped, and
        /// the hidden captcha stays hidden until the running download completes.
        /// </summary>
        private void asyncImageAuth()
        {
            if (this.bwImageAuth.IsBusy)
            {
                // 何もしない
            }
            else
            {
                this.bwImageAuth.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Same guard for the IPv6 check, which btnNext_Click starts only when FIL.isToIpv4 is
        /// false.
        /// </summary>
        private void asyncCheckIpv6Settings()
        {
            if (this.bwCheckIpv6Settings.IsBusy)
            {
                // 何もしない
            }
            else
            {
                this.bwCheckIpv6Settings.RunWorkerAsync();
            }
        }

        #endregion


        #region 子フォーム管理

        /// <summary>
        /// The child gets this form's position and every shared settings pointer before it shows
        /// itself. Its FormClosed event routes back to closedIpv6SettingsForm.
        /// </summary>
        unsafe private void openIpv6SettingsForm()
        {
            // At most one child of this kind exists at a time. A second open request while one is
            // showing does nothing.
            if (null == m_p_cIpv6SettingsForm)
            {
                m_p_cIpv6SettingsForm = new VELRINIXIpv6SettingsForm();
                // The handler is wired before showSelf, so even a child that closes at once
                // reports back.
                m_p_cIpv6SettingsForm.FormClosed += new FormClosedEventHandler(closedIpv6SettingsForm);
                // The child opens where this form stands. closedIpv6SettingsForm copies the
                // child's position back.
                m_p_cIpv6SettingsForm.setLocation(this.Location);
                m_p_cIpv6SettingsForm.setLoginData(m_p_cLoginData);
                m_p_cIpv6SettingsForm.setBackupSettings(m_p_cBackupSettings);
                m_p_cIpv6SettingsForm.setWidgetSettings(m_p_cWidgetSettings);
                m_p_cIpv6SettingsForm.setNoticeSettings(m_p_cNoticeSettings);
                m_p_cIpv6SettingsForm.setConnectSettings(m_p_cConnectSettings);
                m_p_cIpv6SettingsForm.setClientData(m_p_cClientData);
                m_p_cIpv6SettingsForm.setForceLogout(m_p_bForceLogout);
                // The caller hides this form right after this call returns.
                m_p_cIpv6SettingsForm.showSelf();
            }
        }

        /// <summary>
        /// Copies the child's position, then closes toward the child's chosen screen, closes with
        /// no target, or shows this form again. The child is disposed afterwards.
        /// </summary>
        private void closedIpv6SettingsForm(object sender, FormClosedEventArgs e)
        {
            // すでに破棄されている場合は、終了
            if (this.IsDisposed)
            {
                return;
            }

            // 親フォームの画面位置を更新
            this.Location = m_p_cIpv6SettingsForm.getLocation();

            // 子フォームから親フォームへの終了通知
            if (m_p_cIpv6SettingsForm.getParentClose())
            {
                // 子フォームからの遷移先情報を参照
                if (m_p_cIpv6SettingsForm.getOpenFormId() != 0)
                {
                    this.isNotPressCloseButton = true;
                    // A nonzero id from the child is forwarded as the next screen. The flag keeps
                    // exitApplication from running.
                    closeSelf(false, m_p_cIpv6SettingsForm.getOpenFormId());
                }
                else
                {
                    // 遷移しない場合は、終了
                    closeSelf(true);
                }
            }
            else
            {
                // When the child does not ask the parent to close, this form returns where the
                // child was.
                showSelf();
            }

            // The child is disposed only after its location and result have been read above.
            if (null != m_p_cIpv6SettingsForm)
            {
                m_p_cIpv6SettingsForm.Dispose();
                m_p_cIpv6SettingsForm = null;
            }
        }

        /// <summary>
        /// Same setup as the other child screens, plus the remaining lock time.
        /// </summary>
        unsafe private void openLoginLockForm()
        {
            if (null == m_p_cLoginLockForm)
            {
                m_p_cLoginLockForm = new VELRINIXLoginLockForm();
                m_p_cLoginLockForm.FormClosed += new FormClosedEventHandler(closedLoginLockForm);
                m_p_cLoginLockForm.setLocation(this.Location);
                m_p_cLoginLockForm.setLoginData(m_p_cLoginData);
                m_p_cLoginLockForm.setBackupSettings(m_p_cBackupSettings);
                m_p_cLoginLockForm.setWidgetSettings(m_p_cWidgetSettings);
                m_p_cLoginLockForm.setNoticeSettings(m_p_cNoticeSettings);
                m_p_cLoginLockForm.setConnectSettings(m_p_cConnectSettings);
                m_p_cLoginLockForm.setClientData(m_p_cClientData);
                m_p_cLoginLockForm.setForceLogout(m_p_bForceLogout);
                // This is the only caller of setAccountRemainingTime in this form.
                m_p_cLoginLockForm.setAccountRemainingTime(m_iAccountRemainingTime);

                m_p_cLoginLockForm.showSelf();
            }
        }

        /// <summary>
        /// Unlike the other two close handlers, this one never shows this form again. Every branch
        /// closes it.
        /// </summary>
        private void closedLoginLockForm(object sender, FormClosedEventArgs e)
        {
            // すでに破棄されている場合は、終了
            if (this.IsDisposed)
            {
                return;
            }

            // 親フォームの画面位置を更新
            this.Location = m_p_cLoginLockForm.getLocation();

            // 子フォームから親フォームへの終了通知
            if (m_p_cLoginLockForm.getParentClose())
            {
                // 子フォームからの遷移先情報を参照
                if (m_p_cLoginLockForm.getOpenFormId() != 0)
                {
                    this.isNotPressCloseButton = true;
                    closeSelf(false, m_p_cLoginLockForm.getOpenFormId());
                }
                else
                {
                    // 遷移しない場合は、終了
                    closeSelf(true);
                }
            }
            else
            {
                // If the lock screen closes without asking the parent to close, this form still
                // closes with id 5 and does not show again.
                this.isNotPressCloseButton = true;
                // The flag is set first, as on every programmatic close.
                closeSelf(true, 5);
            }

            if (null != m_p_cLoginLockForm)
            {
                m_p_cLoginLockForm.Dispose();
                m_p_cLoginLockForm = null;
            }
        }

        /// <summary>
        /// Opened from the timer tick. The position, the settings pointers and the force-logout
        /// flag are handed over as in the other child setups.
        /// </summary>
        unsafe private void openAuthModeSwitchScreen()
        {
            if (null == m_p_cAuthModeSwitchScreen)
            {
                m_p_cAuthModeSwitchScreen = new VELRINIXAuthModeSwitchForm();
                m_p_cAuthModeSwitchScreen.FormClosed += new FormClosedEventHandler(closedAuthModeSwitchScreen);
                m_p_cAuthModeSwitchScreen.setLocation(this.Location);
                m_p_cAuthModeSwitchScreen.setLoginData(m_p_cLoginData);
                m_p_cAuthModeSwitchScreen.setBackupSettings(m_p_cBackupSettings);
                m_p_cAuthModeSwitchScreen.setWidgetSettings(m_p_cWidgetSettings);
                m_p_cAuthModeSwitchScreen.setNoticeSettings(m_p_cNoticeSettings);
                m_p_cAuthModeSwitchScreen.setConnectSettings(m_p_cConnectSettings);
                m_p_cAuthModeSwitchScreen.setClientData(m_p_cClientData);
                m_p_cAuthModeSwitchScreen.setForceLogout(m_p_bForceLogout);

                m_p_cAuthModeSwitchScreen.showSelf();
            }
        }


        /// <summary>
        /// Beyond the usual location, close decision and disposal, this handler resets the
        /// click-timing buffer, stops the timer and reapplies the layout.
        /// </summary>
        unsafe private void closedAuthModeSwitchScreen(object sender, FormClosedEventArgs e)
        {
            // すでに破棄されている場合は、終了
            if (this.IsDisposed)
            {
                return;
            }

            // 親フォームの画面位置を更新
            this.Location = m_p_cAuthModeSwitchScreen.getLocation();


            // 子フォームから親フォームへの終了通知
            if (m_p_cAuthModeSwitchScreen.getParentClose())
            {
                // 子フォームからの遷移先情報を参照
                if (m_p_cAuthModeSwitchScreen.getOpenFormId() != 0)
                {
                    this.isNotPressCloseButton = true;
                    closeSelf(false, m_p_cAuthModeSwitchScreen.getOpenFormId());
                }
                else
                {
                    // 遷移しない場合は、終了
                    closeSelf(true);
                }
            }
            else
            {
                showSelf();
            }

            if (null != m_p_cAuthModeSwitchScreen)
            {
                m_p_cAuthModeSwitchScreen.Dispose();
                m_p_cAuthModeSwitchScreen = null;
            }

            // The click-timing buffer and the timer are reset each time the switch screen closes,
            // so earlier clicks do not carry over.
            for (Int32 i_Count = 0; i_Count < MAX_COUNT_TO_IPV4_CLICK; i_Count++)
            {
                // The same 50 slots the constructor zeroed. The pointer is still valid here
                // because releaseMembers has not run.
                m_pa_dToIpv4ClickTimingList[i_Count] = 0;
            }

            // タイマー処理が滞っていれば無効化
            if (null != this.tmrToIpv6 && this.tmrToIpv6.Enabled)
            {
                this.tmrToIpv6.Enabled = false;
            }

            // The layout is redrawn from the stored protocol, which the switch screen may have
            // changed through the shared connect settings.
            changeDisplayBottomArea();
        }

        /// <summary>
        /// Builds a managed byte array from the native captcha buffer, decodes it into
        /// imgCaptcha.Image and makes the image visible. It expects m_p_cBinaryData to be nonnull.
        /// </summary>
        unsafe private void dispScreen()
        {
            byte[] imgByte = null;
            ImageConverter converter = null;
            // The array is two bytes longer than the image data. Only getLength bytes are copied,
            // so the last two bytes stay zero. For example, 1000 bytes of data give a 1002-byte
            // array.
            imgByte = new byte[BNB.getLength(m_p_cBinaryData) + 2];

            // Copies exactly getLength bytes from the native head into the front of the array.
            System.Runtime.InteropServices.Marshal.Copy((System.IntPtr)BNB.refHead(m_p_cBinaryData), imgByte, 0, BNB.getLength(m_p_cBinaryData));
            converter = new ImageConverter();
            // ImageConverter builds the Image from the encoded bytes. Data that is not a valid
            // image makes it throw here.
            this.imgCaptcha.Image = (Image)converter.ConvertFrom(imgByte);

            // Becoming visible is what lets btnNext_Click start a login.
            this.imgCaptcha.Visible = true;

            if (null != imgByte)
            {
                imgByte = null;
                imgByte = null;
            }
            if (null != converter)
            {
                IDisposable disposable = converter as IDisposable;
                if (null != disposable)
                {
                    disposable.Dispose();
                }
                converter = null;
            }
        }

        #endregion


        #region IPv6戻るボタン関連

        /// <summary>
        /// This method only tests disposal, so the tick handler treats any live form as ready to
        /// switch.
        /// </summary>
        private Boolean checkToIpv6Click()
        {
            // すでに破棄されている場合は、終了
            if (this.IsDisposed)
            {
                return false;
            }

            return true;
        }

        #endregion


        #region 画面制御
        /*----------------------------------------------------------*/
        /* 表示している情報に従って表示を更新する                         */
        /*----------------------------------------------------------*/
        unsafe private void changeDisplayBottomArea()
        {
            // すでに破棄されている場合は、終了
            if (this.IsDisposed)
            {
                // This guard keeps a late worker callback from reaching controls that are already
                // gone.
                return;
            }
            // Protocol codes: '1' IPv4, '2' IPv6, '3' office private network, '4' office internet,
            // '5' IPv6 western area. Any other value gives error 9005.
            sub_changeDisplayBottomArea(FIL.getInternetProtocol(m_p_cConnectSettings));
        }

        /// <summary>
        /// Each layout also writes its code into the in-memory connect settings. Writing to disk is
        /// left to saveConnectSettings.
        /// </summary>
        unsafe private void sub_changeDisplayBottomArea(char sInternetProtocol)
        {
            // Holds the layout method's result, or 9005 for an unknown code.
            Int32 i_Result = 0;

            // インターネット接続方法に従って表示を切り替える
            switch (sInternetProtocol)
            {
                case '1':
                    i_Result = sub_changeDisplayBottomAreaLayoutIPv4();
                    break;
                case '2':
                    i_Result = sub_changeDisplayBottomAreaLayoutIPv6();
                    break;
                case '3':
                    i_Result = sub_changeDisplayBottomAreaLayoutAiONW();
                    break;
                case '4':
                    i_Result = sub_changeDisplayBottomAreaLayoutAiOIN();
                    break;
                case '5':
                    i_Result = sub_changeDisplayBottomAreaLayoutWest();
                    break;
                default:
                    i_Result = 9005;
                    break;
            }

            // On success, focus returns to the login ID box.
            if (0 == i_Result)
            {
                // Success ends here without a message. The focus call is the only extra step.
                this.txtLoginId.Focus();
                return;
            }

            // An unknown code (9005) lands here and shows its message. The form stays open,
            // because 9005 is not one of the closing cases below.
            if (9006 != i_Result || true != *m_p_bForceLogout)
            {
                VELRINIXCommon.displayError(i_Result);
            }

            switch (i_Result)
            {
                case 9006:
                    this.isNotPressCloseButton = true;
                    closeSelf(true, 5);
                    break;
                case 1132:
                    this.isNotPressCloseButton = true;
                    closeSelf(true, 5);
                    break;
                case 1133:
                    this.isNotPressCloseButton = true;
                    closeSelf(true, 5);
                    break;
            }
        }

        /// <summary>
        /// Switches to line authentication ('2'). The layout stores the protocol in memory, and the
        /// next line writes it to disk.
        /// </summary>
        private void btnLineAuthentication_Click(object sender, EventArgs e)
        {
            // The layout change updates the settings first. The save then stores the protocol that
            // was just chosen.
            sub_changeDisplayBottomArea('2');
            // 表示していた情報に従って接続情報を保存する
            saveConnectSettings();
        }

        /// <summary>
        /// Switches to terminal authentication ('1'). It then saves, as the other mode buttons do.
        /// </summary>
        private void btnTermAuthentication_Click(object sender, EventArgs e)
        {
            sub_changeDisplayBottomArea('1');
            // 表示していた情報に従って接続情報を保存する
            saveConnectSettings();
        }

        /// <summary>
        /// Visible only in layout '4'. Clicking it moves to the private-network variant '3'.
        /// </summary>
        private void btnAiONet_Click(object sender, EventArgs e)
        {
            sub_changeDisplayBottomArea('3');
            // 表示していた情報に従って接続情報を保存する
            saveConnectSettings();
        }

        /// <summary>
        /// Visible only in layout '3'. Clicking it moves to the internet variant '4'.
        /// </summary>
        private void btnAiOInter_Click(object sender, EventArgs e)
        {
            sub_changeDisplayBottomArea('4');
            // 表示していた情報に従って接続情報を保存する
            saveConnectSettings();
        }

        /// <summary>
        /// Turning office mode on always selects the private-network variant '3'. Turning office
        /// mode or western area off goes back to '2'.
        /// </summary>
        private void btnAiOOn_Click(object sender, EventArgs e)
        {
            // The layout runs first, so saveConnectSettings stores the new value.
            sub_changeDisplayBottomArea('3');
            // 表示していた情報に従って接続情報を保存する
            saveConnectSettings();
        }

        private void btnAiOOff_Click(object sender, EventArgs e)
        {
            // This off button is visible in layouts '3' and '4' and returns to '2'.
            sub_changeDisplayBottomArea('2');
            // 表示していた情報に従って接続情報を保存する
            saveConnectSettings();
        }

        private void btnWestOn_Click(object sender, EventArgs e)
        {
            // Shown in layout '2' and switches to the western layout '5'.
            sub_changeDisplayBottomArea('5');
            // 表示していた情報に従って接続情報を保存する
            saveConnectSettings();
        }

        private void btnWestOff_Click(object sender, EventArgs e)
        {
            // Shown only in layout '5' and returns to '2'.
            sub_changeDisplayBottomArea('2');
            // 表示していた情報に従って接続情報を保存する
            saveConnectSettings();
        }

        /// <summary>
        /// IPv4 layout: it shows btnAiOOn and btnLineAuthentication, hides the IPv6 message and
        /// settings button, and records '1'.
        /// </summary>
        unsafe private Int32 sub_changeDisplayBottomAreaLayoutIPv4()
        {
            this.lblAuthModeTitle.Text = "端末認証（IPv4）モード";
            // The title sits 31 pixels below the panel top when the IPv6 message is hidden. It
            // sits 14 pixels below in the IPv6 and western layouts, which show the two-line
            // message under it.
            this.lblAuthModeTitle.Top = this.bgLoginIpv6.Top + 31;



            // Each layout sets all four bottom toggles, so none keeps its state from the previous
            // layout.
            this.btnAiOOn.Visible = true;
            this.btnAiOOff.Visible = false;
            this.btnWestOn.Visible = false;
            this.btnWestOff.Visible = false;

            // In IPv4 mode btnAiOOn is the only bottom button, so it moves to 206, the spot
            // btnAiOOff uses. Every other layout puts it back at 60.
            this.btnAiOOn.Left = 206;

            // The register link and its icon are hidden in every layout.
            this.icnRegist.Visible = false;
            this.lnkRegist.Visible = false;
            this.btnLineAuthentication.Visible = true;
            this.lblNewIpv6Message.Visible = false;
            this.btnIpv6Settings.Visible = false;
            this.btnTermAuthentication.Visible = false;
            this.btnAiOInter.Visible = false;
            this.btnAiONet.Visible = false;

            {
                // 表示していた接続情報を保存
                FIL.setInternetProtocol(m_p_cConnectSettings, '1');

                // 切り替えたプロトコルを記録する
                FIL.g_cInternetProtocol = FIL.getInternetProtocol(m_p_cConnectSettings);
            }

            return 0;
        }

        /// <summary>
        /// IPv6 layout: it shows the office-on and western-on toggles, the IPv6 message, the
        /// settings button and the terminal authentication button, and records '2'.
        /// </summary>
        unsafe private Int32 sub_changeDisplayBottomAreaLayoutIPv6()
        {
            this.lblAuthModeTitle.Text = "回線認証（IPv6）モード";
            this.lblAuthModeTitle.Top = this.bgLoginIpv6.Top + 14;


            this.btnAiOOn.Visible = true;
            this.btnAiOOff.Visible = false;
            this.btnWestOn.Visible = true;
            this.btnWestOff.Visible = false;

            this.btnAiOOn.Left = 60;

            this.icnRegist.Visible = false;
            this.lnkRegist.Visible = false;
            this.btnLineAuthentication.Visible = false;
            this.lblNewIpv6Message.Visible = true;
            this.btnIpv6Settings.Visible = true;
            this.btnTermAuthentication.Visible = true;
            this.btnAiOInter.Visible = false;
            this.btnAiONet.Visible = false;

            {
                // 表示していた接続情報を保存
                FIL.setInternetProtocol(m_p_cConnectSettings, '2');

                // 切り替えたプロトコルを記録する
                FIL.g_cInternetProtocol = FIL.getInternetProtocol(m_p_cConnectSettings);
            }

            return 0;
        }

        /// <summary>
        /// Office private-network layout: it shows btnAiOOff and btnAiOInter, hides the IPv6 items,
        /// and records '3'.
        /// </summary>
        unsafe private Int32 sub_changeDisplayBottomAreaLayoutAiONW()
        {
            this.lblAuthModeTitle.Text = "まるらくオフィス（専用ネットワーク）";
            this.lblAuthModeTitle.Top = this.bgLoginIpv6.Top + 31;


            this.btnAiOOn.Visible = false;
            this.btnAiOOff.Visible = true;
            this.btnWestOn.Visible = false;
            this.btnWestOff.Visible = false;

            this.btnAiOOn.Left = 60;

            this.icnRegist.Visible = false;
            this.lnkRegist.Visible = false;
            this.btnLineAuthentication.Visible = false;
            this.lblNewIpv6Message.Visible = false;
            this.btnIpv6Settings.Visible = false;
            this.btnTermAuthentication.Visible = false;
            this.btnAiOInter.Visible = true;
            this.btnAiONet.Visible = false;

            {
                // 表示していた接続情報を保存
                FIL.setInternetProtocol(m_p_cConnectSettings, '3');

                // 切り替えたプロトコルを記録する
                FIL.g_cInternetProtocol = FIL.getInternetProtocol(m_p_cConnectSettings);
            }

            return 0;
        }

        /// <summary>
        /// Office internet layout: the same as '3', except btnAiONet replaces btnAiOInter. It
        /// records '4'.
        /// </summary>
        unsafe private Int32 sub_changeDisplayBottomAreaLayoutAiOIN()
        {
            this.lblAuthModeTitle.Text = "まるらくオフィス（インターネット）";
            this.lblAuthModeTitle.Top = this.bgLoginIpv6.Top + 31;


            this.btnAiOOn.Visible = false;
            this.btnAiOOff.Visible = true;
            this.btnWestOn.Visible = false;
            this.btnWestOff.Visible = false;

            this.btnAiOOn.Left = 60;

            this.icnRegist.Visible = false;
            this.lnkRegist.Visible = false;
            this.btnLineAuthentication.Visible = false;
            this.lblNewIpv6Message.Visible = false;
            this.btnIpv6Settings.Visible = false;
            this.btnTermAuthentication.Visible = false;
            this.btnAiOInter.Visible = false;
            this.btnAiONet.Visible = true;


            {
                // 表示していた接続情報を保存
                FIL.setInternetProtocol(m_p_cConnectSettings, '4');

                // 切り替えたプロトコルを記録する
                FIL.g_cInternetProtocol = FIL.getInternetProtocol(m_p_cConnectSettings);
            }

            return 0;
        }

        /// <summary>
        /// Western layout: it shows btnWestOff, the IPv6 message and the settings button, hides
        /// both office toggles, and records '5'.
        /// </summary>
        unsafe private Int32 sub_changeDisplayBottomAreaLayoutWest()
        {
            this.lblAuthModeTitle.Text = "回線認証（IPv6）モード[西エリア]";
            this.lblAuthModeTitle.Top = this.bgLoginIpv6.Top + 14;

            this.btnAiOOn.Visible = false;
            this.btnAiOOff.Visible = false;
            this.btnWestOn.Visible = false;
            this.btnWestOff.Visible = true;

            this.btnAiOOn.Left = 60;

            this.icnRegist.Visible = false;
            this.lnkRegist.Visible = false;
            this.btnLineAuthentication.Visible = false;
            this.lblNewIpv6Message.Visible = true;
            this.btnIpv6Settings.Visible = true;
            this.btnTermAuthentication.Visible = false;
            this.btnAiOInter.Visible = false;
            this.btnAiONet.Visible = false;

            {
                // 表示していた接続情報を保存
                FIL.setInternetProtocol(m_p_cConnectSettings, '5');


                // 切り替えたプロトコルを記録する
                FIL.g_cInternetProtocol = FIL.getInternetProtocol(m_p_cConnectSettings);
            }

            return 0;
        }

        /// <summary>
        /// The loginData argument is not read. The method only calls exitApplication.
        /// </summary>
        unsafe private void succeededAuth4WestLine(LoginData* loginData)
        {
            exitApplication();
        }

        /// <summary>
        /// For example, passing '5' first draws the IPv6 layout with btnWestOn visible, then swaps
        /// to btnWestOff and stores '5'.
        /// </summary>
        unsafe private Int32 sub_changeDisplayBottomAreaLayout4VPN(char sInternetProtocol)
        {
            // インターネット接続方法判定
            Int32 i_Result = 0;
            // The IPv6 layout runs first and sets protocol '2'. The west buttons and the protocol
            // are then overwritten for sInternetProtocol, and the result is saved at once.
            i_Result = sub_changeDisplayBottomAreaLayoutIPv6();
            if (0 != i_Result)
            {
                return i_Result;
            }

            // Codes other than '2' and '5' keep the IPv6 button state, but they are still written
            // as the protocol.
            switch (sInternetProtocol)
            {
                // For '2' the toggles match what the IPv6 layout already set.
                case '2':
                    this.btnWestOn.Visible = true;
                    this.btnWestOff.Visible = false;
                    break;
                case '5':
                    this.btnWestOn.Visible = false;
                    this.btnWestOff.Visible = true;
                    break;
            }

            // 切り替え実施
            FIL.setInternetProtocol(m_p_cConnectSettings, sInternetProtocol);

            // 切り替えたプロトコルを記録する
            FIL.g_cInternetProtocol = FIL.getInternetProtocol(m_p_cConnectSettings);

            // 表示していた接続情報を保存
            saveConnectSettings();

            // This is 0 whenever execution reaches here, because a nonzero result returned
            // earlier.
            return i_Result;
        }

        /// <summary>
        /// This hides the whole bottom area, including the panel and the attention image. Those are
        /// left as they are by the per-mode layouts.
        /// </summary>
        private Int32 sub_changeDisplayBottomAreaLayoutAllInvisible()
        {
            // Always 0. The method only hides controls and has no failing step.
            Int32 i_Result = 0;


            this.lblAuthModeTitle.Visible = false;
            this.bgLoginIpv6.Visible = false;
            this.picAttention.Visible = false;

            this.btnAiOOn.Visible = false;
            this.btnAiOOff.Visible = false;
            this.btnWestOn.Visible = false;
            this.btnWestOff.Visible = false;
            this.icnRegist.Visible = false;
            this.lnkRegist.Visible = false;
            this.btnLineAuthentication.Visible = false;
            this.lblNewIpv6Message.Visible = false;
            this.btnIpv6Settings.Visible = false;
            this.btnTermAuthentication.Visible = false;
            this.btnAiOInter.Visible = false;
            this.btnAiONet.Visible = false;

            return i_Result;
        }

        /// <summary>
        /// Every mode button calls this right after its layout change. It writes the in-memory
        /// connect settings to storage through FIL.saveConnectSettings.
        /// </summary>
        unsafe private void saveConnectSettings()
        {
            // Nothing is saved while the form is being disposed or after it has been disposed.
            if (!this.Disposing && !this.IsDisposed)
            {
                // 接続情報情報保存
                FIL.saveConnectSettings(m_p_cConnectSettings);
            }
        }

        #endregion
    }
}
