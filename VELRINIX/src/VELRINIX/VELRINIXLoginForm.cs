/*
 * Runs the login window: it takes an ID and password, typed or saved, then runs an IPv6 settings
 * check and a login on two BackgroundWorkers, chained so the check's completion starts the login.
 * Result codes from either worker decide what happens next: show a dialog, close with a screen id,
 * open a child form, or change the stored protocol. The lower panel is redrawn from a
 * one-character protocol code, '1' to '5', held in the native connect settings and copied into
 * NativeMethods.g_cInternetProtocol. Child forms receive the same native pointers, hide this form
 * while open, and hand back their position and a close request when they close.
 * isNotPressCloseButton separates closes made in code from a close that must exit the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Resources;


namespace VELRINIX
{
	public partial class VELRINIXLoginForm : VELRINIXExForm
	{
		private PictureBox bgLogin;
		private VELRINIXLabel lblMessage;
		private VELRINIXLabel lblLoginId;
		private VELRINIXLabel lblLoginPass;
		private TextBox txtLoginId;
		private TextBox txtLoginPass;
		private VELRINIXImageButton btnNext;
		private PictureBox icnForgot;
		private LinkLabel lnkForgot;
		private PictureBox icnRegist;
		private LinkLabel lnkRegist;
		private BackgroundWorker bwLogin;
		private PictureBox bgLoginIpv6;
		private VELRINIXPictureBox picAttention;
		private VELRINIXImageButton btnIpv6Settings;
		private BackgroundWorker bwCheckIpv6Settings;
		private VELRINIXLabel lblAuthModeTitle;
		/// <summary>
		/// Its Tick handler opens the auth mode switch screen. It is created inside components, so
		/// disposing components also disposes it. InitializeComponent sets no Interval, so the
		/// Timer default applies.
		/// </summary>
		private System.Windows.Forms.Timer tmrToIpv6;
		private TextBox lblNewIpv6Message;
		private VELRINIXImageButton btnTermAuthentication;
		private VELRINIXImageButton btnLineAuthentication;
		private VELRINIXImageButton btnAiONet;
		private VELRINIXImageButton btnAiOInter;
		private VELRINIXImageButton btnAiOOn;
		private VELRINIXImageButton btnAiOOff;
		private VELRINIXImageButton btnWestOn;
		private VELRINIXImageButton btnWestOff;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each child form field is null while that form is not open. The open methods test it so
		/// only one form of each kind exists. The matching closed handler or releaseResources
		/// disposes the form and nulls the field.
		/// </summary>
		private VELRINIXIpv6SettingsForm m_p_cIpv6SettingsForm;
		private VELRINIXLoginLockForm m_p_cLoginLockForm;
		private VELRINIXAuthModeSwitchForm m_p_cAuthModeSwitchScreen;
		private int m_iAccountReleaseTime;
		/// <summary>
		/// Handed to the login lock form when the login worker returns code 1004.
		/// </summary>
		private int m_iAccountRemainingTime;
		/// <summary>
		/// Native block of 50 doubles. It is zeroed in the constructor and again when the switch
		/// screen closes, and releaseResources frees it.
		/// </summary>
		private unsafe double* m_pa_dToIpv4ClickTimingList;
		/// <summary>
		/// Backing fields for LoginId and LoginPass. Shown uses them to prefill the text boxes only
		/// when no saved credentials exist, and btnNext_Click blanks them before a login starts.
		/// </summary>
		private string m_strLoginId;
		private string m_strLoginPass;
		private UrlListData m_urlListData;
		private unsafe LoginData* m_tempLoginData;
		public bool m_bIsOemPlanStorageOnly;
		/// <summary>
		/// While this is false, FormClosing calls exitApplication. It is set to true just before
		/// the closeSelf calls that should close only this window.
		/// </summary>
		public bool isNotPressCloseButton;

		/// <summary>
		/// Builds the controls first, then gives each owned field a known starting value. This lets
		/// releaseResources tell from a null check what still needs freeing.
		/// </summary>
		public unsafe VELRINIXLoginForm()
		{
			// The flag turns true only after setup finishes; if InitializeComponent or the
			// allocation throws, the finally block disposes the half-built form through the base
			// class.
			bool bCallBaseException = false;
			try {
				InitializeComponent();
				{
					// Starting these at null matters for releaseResources, which disposes only the
					// fields that are non-null.
					this.m_p_cIpv6SettingsForm = null;
					this.m_p_cLoginLockForm = null;
					this.m_p_cAuthModeSwitchScreen = null;
					this.m_iAccountReleaseTime = 0;
					this.m_iAccountRemainingTime = 0;
					this.m_pa_dToIpv4ClickTimingList = null;
					this.isNotPressCloseButton = false;
					// Fifty doubles of 8 bytes each fill the 400-byte native block, so the loop
					// below zeroes every slot; changing the count means changing both numbers
					// together.
					this.m_pa_dToIpv4ClickTimingList = (double*)NativeMethods.malloc(400);
					for (int iSequence = 0;iSequence < 50;iSequence += 1) {
						this.m_pa_dToIpv4ClickTimingList[iSequence] = 0.0;
					}
					this.m_strLoginId = null;
					this.m_strLoginPass = null;
					this.m_bIsOemPlanStorageOnly = false;
				}
				bCallBaseException = true;
			}
			finally {
				if (bCallBaseException == false) {
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Each owned child form, the native click-timing block and the component container are
		/// released once and their fields nulled, so a second call finds nothing left to free.
		/// </summary>
		private unsafe void releaseResources()
		{
			if (null != this.m_p_cIpv6SettingsForm) {
				this.m_p_cIpv6SettingsForm.Dispose();
				this.m_p_cIpv6SettingsForm = null;
			}
			if (null != this.m_p_cLoginLockForm) {
				this.m_p_cLoginLockForm.Dispose();
				this.m_p_cLoginLockForm = null;
			}
			if (null != this.m_p_cAuthModeSwitchScreen) {
				this.m_p_cAuthModeSwitchScreen.Dispose();
				this.m_p_cAuthModeSwitchScreen = null;
			}
			// This block came from NativeMethods.malloc, so it is returned through
			// NativeMethods.free; the null check covers a constructor that failed before
			// allocating.
			if (null != this.m_pa_dToIpv4ClickTimingList) {
				NativeMethods.free(this.m_pa_dToIpv4ClickTimingList);
				this.m_pa_dToIpv4ClickTimingList = null;
			}
			// components owns tmrToIpv6, because the timer was constructed with it, so this also
			// disposes the timer.
			if (components != null) {
				components.Dispose();
			}
		}

		/// <summary>
		/// Creates each control, loads its images by resource name, wires the event handlers and
		/// adds the controls, all inside BeginInit/EndInit and SuspendLayout/ResumeLayout so layout
		/// runs once at the end. Some buttons share a spot: Term and Line at (469,347), AiONet and
		/// AiOInter at (421,347), AiOOff and WestOff at (206,482). The layout methods therefore
		/// show at most one of each pair. Controls added earlier sit higher in the z-order, so
		/// bgLogin and bgLoginIpv6, added last, draw behind the controls placed over them.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = null;
			this.components = new System.ComponentModel.Container();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIX.VELRINIXLoginForm));
			this.bgLogin = new System.Windows.Forms.PictureBox();
			this.lblMessage = new VELRINIX.VELRINIXLabel();
			this.lblLoginId = new VELRINIX.VELRINIXLabel();
			this.lblLoginPass = new VELRINIX.VELRINIXLabel();
			this.txtLoginId = new System.Windows.Forms.TextBox();
			this.txtLoginPass = new System.Windows.Forms.TextBox();
			this.btnNext = new VELRINIX.VELRINIXImageButton();
			this.icnForgot = new System.Windows.Forms.PictureBox();
			this.lnkForgot = new System.Windows.Forms.LinkLabel();
			this.icnRegist = new System.Windows.Forms.PictureBox();
			this.lnkRegist = new System.Windows.Forms.LinkLabel();
			this.bwLogin = new System.ComponentModel.BackgroundWorker();
			this.bgLoginIpv6 = new System.Windows.Forms.PictureBox();
			this.picAttention = new VELRINIX.VELRINIXPictureBox();
			this.btnIpv6Settings = new VELRINIX.VELRINIXImageButton();
			this.bwCheckIpv6Settings = new System.ComponentModel.BackgroundWorker();
			this.lblAuthModeTitle = new VELRINIX.VELRINIXLabel();
			this.tmrToIpv6 = new System.Windows.Forms.Timer(this.components);
			this.lblNewIpv6Message = new VELRINIX.VELRINIXLabel();
			this.btnLineAuthentication = new VELRINIX.VELRINIXImageButton();
			this.btnTermAuthentication = new VELRINIX.VELRINIXImageButton();
			this.btnAiONet = new VELRINIX.VELRINIXImageButton();
			this.btnAiOInter = new VELRINIX.VELRINIXImageButton();
			this.btnAiOOn = new VELRINIX.VELRINIXImageButton();
			this.btnAiOOff = new VELRINIX.VELRINIXImageButton();
			this.btnWestOn = new VELRINIX.VELRINIXImageButton();
			this.btnWestOff = new VELRINIX.VELRINIXImageButton();
			((System.ComponentModel.ISupportInitialize)(this.bgLogin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icnForgot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icnRegist)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bgLoginIpv6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
			this.SuspendLayout();
			// bgLogin
			this.bgLogin.Image = ((System.Drawing.Image)(resources.GetObject("bgLogin.Image")));
			this.bgLogin.Location = new System.Drawing.Point(64, 89);
			this.bgLogin.Name = "bgLogin";
			this.bgLogin.Size = new System.Drawing.Size(550, 188);
			this.bgLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.bgLogin.TabIndex = 0;
			this.bgLogin.TabStop = false;
			// lblMessage
			this.lblMessage.BackColor = System.Drawing.Color.Transparent;
			this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblMessage.Location = new System.Drawing.Point(135, 110);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.ReadOnly = true;
			this.lblMessage.Size = new System.Drawing.Size(425, 14);
			this.lblMessage.TabIndex = 1;
			this.lblMessage.TabStop = false;
			this.lblMessage.Text = "フレッツ・あずけ〜るにログインしてください";
			this.lblMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// lblLoginId
			this.lblLoginId.BackColor = System.Drawing.Color.Transparent;
			this.lblLoginId.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblLoginId.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblLoginId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
			this.lblLoginId.Location = new System.Drawing.Point(124, 148);
			this.lblLoginId.Name = "lblLoginId";
			this.lblLoginId.ReadOnly = true;
			this.lblLoginId.Size = new System.Drawing.Size(70, 14);
			this.lblLoginId.TabIndex = 2;
			this.lblLoginId.TabStop = false;
			this.lblLoginId.Text = "ログインID";
			// lblLoginPass
			this.lblLoginPass.BackColor = System.Drawing.Color.Transparent;
			this.lblLoginPass.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblLoginPass.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblLoginPass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
			this.lblLoginPass.Location = new System.Drawing.Point(124, 175);
			this.lblLoginPass.Name = "lblLoginPass";
			this.lblLoginPass.ReadOnly = true;
			this.lblLoginPass.Size = new System.Drawing.Size(70, 14);
			this.lblLoginPass.TabIndex = 3;
			this.lblLoginPass.TabStop = false;
			this.lblLoginPass.Text = "パスワード";
			// txtLoginId
			this.txtLoginId.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtLoginId.Location = new System.Drawing.Point(200, 145);
			this.txtLoginId.Name = "txtLoginId";
			this.txtLoginId.Size = new System.Drawing.Size(340, 21);
			this.txtLoginId.TabIndex = 4;
			// txtLoginPass
			this.txtLoginPass.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtLoginPass.Location = new System.Drawing.Point(200, 172);
			this.txtLoginPass.Name = "txtLoginPass";
			this.txtLoginPass.Size = new System.Drawing.Size(340, 21);
			this.txtLoginPass.TabIndex = 5;
			this.txtLoginPass.UseSystemPasswordChar = true;
			// btnNext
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
			this.btnNext.Location = new System.Drawing.Point(268, 208);
			this.btnNext.Margin = new System.Windows.Forms.Padding(0);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(158, 43);
			this.btnNext.TabIndex = 10;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// icnForgot
			this.icnForgot.Image = ((System.Drawing.Image)(resources.GetObject("icnForgot.Image")));
			this.icnForgot.Location = new System.Drawing.Point(384, 291);
			this.icnForgot.Name = "icnForgot";
			this.icnForgot.Size = new System.Drawing.Size(11, 11);
			this.icnForgot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.icnForgot.TabIndex = 11;
			this.icnForgot.TabStop = false;
			// lnkForgot
			this.lnkForgot.AutoSize = true;
			this.lnkForgot.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lnkForgot.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(67)))), ((int)(((byte)(186)))));
			this.lnkForgot.Location = new System.Drawing.Point(401, 289);
			this.lnkForgot.Name = "lnkForgot";
			this.lnkForgot.Size = new System.Drawing.Size(195, 12);
			this.lnkForgot.TabIndex = 12;
			this.lnkForgot.TabStop = true;
			this.lnkForgot.Text = "ログインID、パスワードを忘れた方はこちら";
			this.lnkForgot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkForgot_LinkClicked);
			// icnRegist
			this.icnRegist.Image = ((System.Drawing.Image)(resources.GetObject("icnRegist.Image")));
			this.icnRegist.Location = new System.Drawing.Point(478, 316);
			this.icnRegist.Name = "icnRegist";
			this.icnRegist.Size = new System.Drawing.Size(11, 11);
			this.icnRegist.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.icnRegist.TabIndex = 13;
			this.icnRegist.TabStop = false;
			// lnkRegist
			this.lnkRegist.AutoSize = true;
			this.lnkRegist.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lnkRegist.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(67)))), ((int)(((byte)(186)))));
			this.lnkRegist.Location = new System.Drawing.Point(495, 314);
			this.lnkRegist.Name = "lnkRegist";
			this.lnkRegist.Size = new System.Drawing.Size(108, 12);
			this.lnkRegist.TabIndex = 14;
			this.lnkRegist.TabStop = true;
			this.lnkRegist.Text = "新規申し込みはこちら";
			this.lnkRegist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRegist_LinkClicked);
			// bwLogin
			this.bwLogin.WorkerReportsProgress = true;
			this.bwLogin.WorkerSupportsCancellation = true;
			this.bwLogin.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLogin_DoWork);
			this.bwLogin.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLogin_ProgressChanged);
			this.bwLogin.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLogin_RunWorkerCompleted);
			// bgLoginIpv6
			this.bgLoginIpv6.Image = ((System.Drawing.Image)(resources.GetObject("bgLoginIpv6.Image")));
			this.bgLoginIpv6.Location = new System.Drawing.Point(64, 343);
			this.bgLoginIpv6.Name = "bgLoginIpv6";
			this.bgLoginIpv6.Size = new System.Drawing.Size(550, 137);
			this.bgLoginIpv6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.bgLoginIpv6.TabIndex = 20;
			this.bgLoginIpv6.TabStop = false;
			// picAttention
			this.picAttention.BackColor = System.Drawing.Color.White;
			this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
			this.picAttention.Location = new System.Drawing.Point(84, 357);
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new System.Drawing.Size(50, 50);
			this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention.TabIndex = 21;
			this.picAttention.TabStop = false;
			// btnIpv6Settings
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
			this.btnIpv6Settings.Location = new System.Drawing.Point(261, 422);
			this.btnIpv6Settings.Margin = new System.Windows.Forms.Padding(0);
			this.btnIpv6Settings.Name = "btnIpv6Settings";
			this.btnIpv6Settings.Size = new System.Drawing.Size(158, 43);
			this.btnIpv6Settings.TabIndex = 22;
			this.btnIpv6Settings.UseVisualStyleBackColor = false;
			this.btnIpv6Settings.Click += new System.EventHandler(this.btnIpv6Settings_Click);
			// bwCheckIpv6Settings
			this.bwCheckIpv6Settings.WorkerReportsProgress = true;
			this.bwCheckIpv6Settings.WorkerSupportsCancellation = true;
			this.bwCheckIpv6Settings.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCheckIpv6Settings_DoWork);
			this.bwCheckIpv6Settings.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwCheckIpv6Settings_ProgressChanged);
			this.bwCheckIpv6Settings.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCheckIpv6Settings_RunWorkerCompleted);
			// lblAuthModeTitle
			this.lblAuthModeTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblAuthModeTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAuthModeTitle.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblAuthModeTitle.ForeColor = System.Drawing.Color.Black;
			this.lblAuthModeTitle.Location = new System.Drawing.Point(153, 374);
			this.lblAuthModeTitle.Name = "lblAuthModeTitle";
			this.lblAuthModeTitle.ReadOnly = true;
			this.lblAuthModeTitle.Size = new System.Drawing.Size(250, 14);
			this.lblAuthModeTitle.TabIndex = 23;
			this.lblAuthModeTitle.TabStop = false;
			// tmrToIpv6
			this.tmrToIpv6.Tick += new System.EventHandler(this.tmrToIpv6_Tick);
			// lblNewIpv6Message
			this.lblNewIpv6Message.Location = new System.Drawing.Point(153, 389);
			this.lblNewIpv6Message.Multiline = true;
			this.lblNewIpv6Message.Name = "lblNewIpv6Message";
			this.lblNewIpv6Message.Size = new System.Drawing.Size(447, 41);
			this.lblNewIpv6Message.TabIndex = 24;
			this.lblNewIpv6Message.Text = "本ツールをIPv6接続でご利用いただく場合、IPv6設定が必要です。\r\nIPv6設定がお済みでな" +
				"い方は、下記の設定ボタンからIPv6設定を行って下さい。";
			// btnLineAuthentication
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
			this.btnLineAuthentication.Location = new System.Drawing.Point(469, 347);
			this.btnLineAuthentication.Margin = new System.Windows.Forms.Padding(0);
			this.btnLineAuthentication.Name = "btnLineAuthentication";
			this.btnLineAuthentication.Size = new System.Drawing.Size(138, 30);
			this.btnLineAuthentication.TabIndex = 25;
			this.btnLineAuthentication.UseVisualStyleBackColor = false;
			this.btnLineAuthentication.Click += new System.EventHandler(this.btnLineAuthentication_Click);
			// btnTermAuthentication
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
			this.btnTermAuthentication.Location = new System.Drawing.Point(469, 347);
			this.btnTermAuthentication.Margin = new System.Windows.Forms.Padding(0);
			this.btnTermAuthentication.Name = "btnTermAuthentication";
			this.btnTermAuthentication.Size = new System.Drawing.Size(138, 30);
			this.btnTermAuthentication.TabIndex = 26;
			this.btnTermAuthentication.UseVisualStyleBackColor = false;
			this.btnTermAuthentication.Click += new System.EventHandler(this.btnTermAuthentication_Click);
			// btnAiONet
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
			this.btnAiONet.Location = new System.Drawing.Point(421, 347);
			this.btnAiONet.Margin = new System.Windows.Forms.Padding(0);
			this.btnAiONet.Name = "btnAiONet";
			this.btnAiONet.Size = new System.Drawing.Size(186, 30);
			this.btnAiONet.TabIndex = 27;
			this.btnAiONet.UseVisualStyleBackColor = false;
			this.btnAiONet.Click += new System.EventHandler(this.btnAiONet_Click);
			// btnAiOInter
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
			this.btnAiOInter.Location = new System.Drawing.Point(421, 347);
			this.btnAiOInter.Margin = new System.Windows.Forms.Padding(0);
			this.btnAiOInter.Name = "btnAiOInter";
			this.btnAiOInter.Size = new System.Drawing.Size(186, 30);
			this.btnAiOInter.TabIndex = 28;
			this.btnAiOInter.UseVisualStyleBackColor = false;
			this.btnAiOInter.Click += new System.EventHandler(this.btnAiOInter_Click);
			// btnAiOOn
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
			this.btnAiOOn.Location = new System.Drawing.Point(60, 482);
			this.btnAiOOn.Margin = new System.Windows.Forms.Padding(0);
			this.btnAiOOn.Name = "btnAiOOn";
			this.btnAiOOn.Size = new System.Drawing.Size(266, 43);
			this.btnAiOOn.TabIndex = 31;
			this.btnAiOOn.UseVisualStyleBackColor = false;
			this.btnAiOOn.Click += new System.EventHandler(this.btnAiOOn_Click);
			// btnAiOOff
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
			this.btnAiOOff.Location = new System.Drawing.Point(206, 482);
			this.btnAiOOff.Margin = new System.Windows.Forms.Padding(0);
			this.btnAiOOff.Name = "btnAiOOff";
			this.btnAiOOff.Size = new System.Drawing.Size(266, 43);
			this.btnAiOOff.TabIndex = 32;
			this.btnAiOOff.UseVisualStyleBackColor = false;
			this.btnAiOOff.Click += new System.EventHandler(this.btnAiOOff_Click);
			// btnWestOn
			this.btnWestOn.AutoSize = true;
			this.btnWestOn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnWestOn.BackColor = System.Drawing.Color.Transparent;
			this.btnWestOn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnWestOn.FlatAppearance.BorderSize = 0;
			this.btnWestOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnWestOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnWestOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnWestOn.Location = new System.Drawing.Point(350, 482);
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
			// btnWestOff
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
			this.btnWestOff.Location = new System.Drawing.Point(206, 482);
			this.btnWestOff.Margin = new System.Windows.Forms.Padding(0);
			this.btnWestOff.Name = "btnWestOff";
			this.btnWestOff.Size = new System.Drawing.Size(266, 43);
			this.btnWestOff.TabIndex = 34;
			this.btnWestOff.UseVisualStyleBackColor = false;
			this.btnWestOff.Click += new System.EventHandler(this.btnWestOff_Click);
			// VELRINIXLoginForm
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(678, 556);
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
			this.Controls.Add(this.txtLoginPass);
			this.Controls.Add(this.txtLoginId);
			this.Controls.Add(this.lblLoginPass);
			this.Controls.Add(this.lblLoginId);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.bgLogin);
			this.Name = "VELRINIXLoginForm";
			this.ShowIcon = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXLoginForm_Closing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXLoginForm_FormClosed);
			this.Load += new System.EventHandler(this.VELRINIXLoginForm_Load);
			this.Shown += new System.EventHandler(this.VELRINIXLoginForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.bgLogin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icnForgot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icnRegist)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bgLoginIpv6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Plain accessor. Because it is public, a caller can set it before the form is shown so
		/// that Shown prefills the ID field.
		/// </summary>
		public string LoginId
			{
			get {
				string ret = this.m_strLoginId;
				return ret;
				}
			set {
				this.m_strLoginId = value;
				}
			}

		/// <summary>
		/// Paired with LoginId. Shown prefills the fields only when both values are non-empty.
		/// </summary>
		public string LoginPass
			{
			get {
				string ret = this.m_strLoginPass;
				return ret;
				}
			set {
				this.m_strLoginPass = value;
				}
			}

		private void VELRINIXLoginForm_Load(object sender, System.EventArgs e)
		{
			// Right-aligns the link so its right edge sits where the right edge of bgLogin falls
			// when bgLogin is centred. With a width of 678, bgLogin at 550 and the link at 195, x
			// = 678 - 195 - 64 = 419.
			Point locForgot = new Point(this.Width - this.lnkForgot.Width - ((this.Width - this.bgLogin.Width) / 2), this.lnkForgot.Top);
			this.lnkForgot.Location = locForgot;
			// The icon sits 6 pixels to the left of the link's new left edge, so this must run
			// after the link has moved.
			Point icnPointF = new Point(this.lnkForgot.Left - this.icnForgot.Width - 6, this.icnForgot.Top);
			this.icnForgot.Location = icnPointF;
			// Same right-alignment rule as the forgot link, using lnkRegist's own width. The icon
			// then follows 6 pixels to its left.
			Point locRegist = new Point(this.Width - this.lnkRegist.Width - ((this.Width - this.bgLogin.Width) / 2), this.lnkRegist.Top);
			this.lnkRegist.Location = locRegist;
			Point icnPointR = new Point(this.lnkRegist.Left - this.icnRegist.Width - 6, this.icnRegist.Top);
			this.icnRegist.Location = icnPointR;
			// Draws the bottom area from the stored protocol during Load, so the first paint
			// already shows the right mode.
			this.changeDisplayBottomArea();
		}

		private unsafe void VELRINIXLoginForm_Shown(object sender, System.EventArgs e)
		{
			{
				// Saved credentials count only when both the ID and the password are non-null and
				// non-empty; only then does login start on its own without a click.
				if (((char*)NativeMethods.getSavedLoginId(this.m_p_cLoginSettings)) != null && 0 < VELRINIXCommon.getStrLen(((char*)NativeMethods.getSavedLoginId(this.m_p_cLoginSettings))) && ((char*)NativeMethods.getSavedLoginPass(this.m_p_cLoginSettings)) != null && 0 < VELRINIXCommon.getStrLen(((char*)NativeMethods.getSavedLoginPass(this.m_p_cLoginSettings)))) {
					// Puts the saved values into the text boxes. The 1310 branch of the login
					// completion handler reads them back from there.
					this.txtLoginId.Text = new string(((char*)NativeMethods.getSavedLoginId(this.m_p_cLoginSettings)));
					this.txtLoginPass.Text = new string(((char*)NativeMethods.getSavedLoginPass(this.m_p_cLoginSettings)));
					this.dispProcessingScreen("ログイン中", false);
					// Same branching as a Next click. Either way the processing screen stays up
					// until a worker completion handler removes it.
					if (NativeMethods.isIpv6CheckSkipped(this.m_p_cConnectSettings) == false) {
						this.asyncCheckIpv6Settings();
					}
					else {
						this.asyncLogin();
					}
				}
				else if (string.IsNullOrEmpty(this.LoginId) == false && string.IsNullOrEmpty(this.LoginPass) == false) {
					this.txtLoginId.Text = this.LoginId;
					this.txtLoginPass.Text = this.LoginPass;
				}
			}
		}

		private void VELRINIXLoginForm_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The flag is set just before every programmatic close, so only a close not made
			// through those paths exits the whole application.
			if (false == this.isNotPressCloseButton) {
				this.exitApplication();
			}
		}

		private void VELRINIXLoginForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Stops the timer and asks the login worker to cancel, so no Tick or completion
			// handler acts on a closed form; the completion handlers check IsDisposed for the same
			// reason.
			if (null != this.tmrToIpv6 && true == this.tmrToIpv6.Enabled) {
				this.tmrToIpv6.Enabled = false;
			}
			if (this.bwLogin != null && true == this.bwLogin.IsBusy) {
				this.bwLogin.CancelAsync();
			}
		}

		private unsafe void btnNext_Click(object sender, System.EventArgs e)
		{
			// The protocol currently in the settings is copied to the global before login, so the
			// worker sees the mode that is on screen.
			NativeMethods.g_cInternetProtocol = NativeMethods.getInternetProtocol(this.m_p_cConnectSettings);
			// Does nothing unless both fields hold text. The stored LoginId and LoginPass are
			// blanked so later code takes the typed values instead.
			if (0 < this.txtLoginId.Text.Length && 0 < this.txtLoginPass.Text.Length) {
				this.LoginId = string.Empty;
				this.LoginPass = string.Empty;
				// The processing screen goes up before either worker starts. Only the completion
				// handlers take it down.
				this.dispProcessingScreen("ログイン中", false);
				// Unless the settings say to skip it, the IPv6 check runs first and its completion
				// handler starts the login.
				if (NativeMethods.isIpv6CheckSkipped(this.m_p_cConnectSettings) == false) {
					this.asyncCheckIpv6Settings();
				}
				else {
					this.asyncLogin();
				}
			}
		}

		/// <summary>
		/// The settings form opens at this form's location before this form hides.
		/// closedIpv6SettingsForm decides whether this form comes back.
		/// </summary>
		private void btnIpv6Settings_Click(object sender, System.EventArgs e)
		{
			this.openIpv6SettingsForm();
			this.hideSelf();
		}

		private void bwLogin_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			if (this.IsDisposed == true) {
				return;
			}
		}

		/// <summary>
		/// Turns the login worker's outcome into the next step. A nonzero code other than 3400
		/// picks a dialog and a follow-up action. A null error, or code 3400, closes this form with
		/// a screen id, unless the run was cancelled.
		/// </summary>
		private unsafe void bwLogin_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (this.IsDisposed == true) {
				return;
			}
			int iRetAryCrcCompare = 0;
			{
				int iRetWk = 0;
				if (e.Error != null) {
					// The worker reports failures as an exception whose Message is a numeric code.
					// A message that is not a number makes Convert.ToInt32 throw in this handler.
					iRetWk = System.Convert.ToInt32(e.Error.Message);
				}
				// A code of 0 or 3400 goes to the success branch instead of the error branch.
				if (0 != iRetWk && 3400 != iRetWk) {
					iRetAryCrcCompare = iRetWk;
					// Codes 1003 and 1138 show no message here. Code 1310 shows an information
					// message and then the west-line flow; every other code shows the error
					// dialog.
					if (1003 != iRetAryCrcCompare && 1138 != iRetAryCrcCompare) {
						if (1310 == iRetAryCrcCompare) {
							VELRINIXCommon.displayInfo(new string(NativeMethods.getMessage(iRetAryCrcCompare)));
							this.showWestLineActing(this.txtLoginId.Text, this.txtLoginPass.Text);
						}
						else {
							VELRINIXCommon.displayError(iRetAryCrcCompare);
						}
					}
					// 1002 closes after its error dialog, and 1003 closes with no dialog; both use
					// id 14. For example, 1002 passes the first test, is not 1310, gets
					// displayError, then closes here.
					if (1002 == iRetAryCrcCompare || 1003 == iRetAryCrcCompare) {
						this.isNotPressCloseButton = true;
						this.closeSelf(true, 14);
					}
					else if (1004 == iRetAryCrcCompare) {
						this.openLoginLockForm();
						this.hideSelf();
					}
					else if (1230 == iRetAryCrcCompare) {
						// Code 1230 moves protocol '1' to '3', and '4' to the default protocol,
						// then saves. Other protocols are left as they are.
						if ('1' == NativeMethods.getInternetProtocol(this.m_p_cConnectSettings)) {
							NativeMethods.setInternetProtocol(this.m_p_cConnectSettings, '3');
							this.saveConnectSettings();
						}
						else if ('4' == NativeMethods.getInternetProtocol(this.m_p_cConnectSettings)) {
							NativeMethods.setInternetProtocol(this.m_p_cConnectSettings, NativeMethods.getDefaultInternetProtocol());
							this.saveConnectSettings();
						}
					}
					else if (1231 == iRetAryCrcCompare) {
						NativeMethods.setInternetProtocol(this.m_p_cConnectSettings, NativeMethods.getDefaultInternetProtocol());
						this.saveConnectSettings();
					}
				}
				else {
					// A cancelled run does nothing here, but the two calls after this block still
					// remove the processing screen and redraw the panel.
					if (e.Cancelled == true) {
					}
					else if (true == NativeMethods.isLoginSucceeded(this.m_p_cLoginData) && true == NativeMethods.isIpv6CheckSkipped(this.m_p_cConnectSettings)) {
						if (((char*)NativeMethods.getConnectTarget(this.m_p_cConnectSettings)) != null && 0 < VELRINIXCommon.getStrLen(((char*)NativeMethods.getConnectTarget(this.m_p_cConnectSettings)))) {
							this.isNotPressCloseButton = true;
							this.closeSelf(true, 19);
						}
						else {
							this.isNotPressCloseButton = true;
							this.closeSelf(true, 16);
						}
					}
					else {
						this.isNotPressCloseButton = true;
						this.closeSelf(true, 19);
					}
					iRetAryCrcCompare = 0;
				}
				// Runs on the error paths and the success paths alike, so the processing screen is
				// always removed and the bottom area redrawn from the saved protocol.
				this.hideProcessingScreen();
				// If a branch above has already closed and disposed the form, this call returns
				// early through its IsDisposed check.
				this.changeDisplayBottomArea();
			}
		}

		private void bwCheckIpv6Settings_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			if (this.IsDisposed == true) {
				return;
			}
		}

		/// <summary>
		/// Runs when the IPv6 check ends. On success it hands straight over to the login worker, so
		/// bwLogin_RunWorkerCompleted finishes the sequence.
		/// </summary>
		private unsafe void bwCheckIpv6Settings_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (this.IsDisposed == true) {
				return;
			}
			int iRetAryCrcCompare = 0;
			{
				if (e.Error != null) {
					// The same numeric-message convention as the login worker. A message that is
					// not a number throws here.
					iRetAryCrcCompare = System.Convert.ToInt32(e.Error.Message);
					// The error dialog is skipped only for 9006 while the force-logout flag is
					// set. 9006, 1132 and 1133 all close this form with code 5.
					if ((9006 != iRetAryCrcCompare || true != *this.m_p_bForceLogout)) {
						VELRINIXCommon.displayError(iRetAryCrcCompare);
					}
					if (9006 == iRetAryCrcCompare) {
						this.isNotPressCloseButton = true;
						this.closeSelf(true, 5);
					}
					else if (1132 == iRetAryCrcCompare) {
						this.isNotPressCloseButton = true;
						this.closeSelf(true, 5);
					}
					else if (1133 == iRetAryCrcCompare) {
						this.isNotPressCloseButton = true;
						this.closeSelf(true, 5);
					}
					// Codes that do not close the form leave it on screen with the processing
					// screen removed, so the user can press Next again.
					this.hideProcessingScreen();
					this.changeDisplayBottomArea();
				}
				else {
					if (e.Cancelled == true) {
						this.hideProcessingScreen();
						this.changeDisplayBottomArea();
					}
					else {
						// A clean IPv6 check continues straight into login, and the processing
						// screen stays up until bwLogin finishes.
						this.asyncLogin();
					}
					iRetAryCrcCompare = 0;
				}
			}
		}

		private void tmrToIpv6_Tick(object sender, System.EventArgs e)
		{
			// openAuthModeSwitchScreen does nothing while a switch screen is already open, so
			// later ticks do not stack screens. closedAuthModeSwitchScreen stops the timer.
			if (true == this.checkToIpv6Click()) {
				this.openAuthModeSwitchScreen();
				this.hideSelf();
			}
		}

		private void asyncLogin()
		{
			// Returns without starting when a run is already in progress, because RunWorkerAsync
			// throws on a busy worker.
			if (true == this.bwLogin.IsBusy) {
				return;
			}
			this.bwLogin.RunWorkerAsync();
		}

		private void asyncCheckIpv6Settings()
		{
			// A request made while a check is still running is dropped, so its completion handler,
			// and the login it starts, run only once per check.
			if (true == this.bwCheckIpv6Settings.IsBusy) {
				return;
			}
			this.bwCheckIpv6Settings.RunWorkerAsync();
		}

		private unsafe void openIpv6SettingsForm()
		{
			// Only one settings form is kept at a time, and repeated clicks while it is open do
			// nothing. The login data, the settings, the client data and the force-logout pointer
			// are handed to it, and the child opens where this form is.
			if (null == this.m_p_cIpv6SettingsForm) {
				this.m_p_cIpv6SettingsForm = new VELRINIXIpv6SettingsForm();
				// The handler is attached before showSelf, so the close is always seen and the
				// field is cleared afterwards.
				this.m_p_cIpv6SettingsForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.closedIpv6SettingsForm);
				Point nowPointForm = this.Location;
				this.m_p_cIpv6SettingsForm.setLocation(nowPointForm);
				this.m_p_cIpv6SettingsForm.setLoginData(this.m_p_cLoginData);
				this.m_p_cIpv6SettingsForm.setBackupSettings(this.m_p_cBackupSettings);
				this.m_p_cIpv6SettingsForm.setWidgetSettings(this.m_p_cWidgetSettings);
				this.m_p_cIpv6SettingsForm.setNoticeSettings(this.m_p_cNoticeSettings);
				this.m_p_cIpv6SettingsForm.setConnectSettings(this.m_p_cConnectSettings);
				this.m_p_cIpv6SettingsForm.setClientData(this.m_p_cClientData);
				this.m_p_cIpv6SettingsForm.setForceLogout(this.m_p_bForceLogout);
				this.m_p_cIpv6SettingsForm.showSelf();
			}
		}

		private unsafe void closedIpv6SettingsForm(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed == true) {
				return;
			}
			// The child form may have been moved, so this form takes its position before it is
			// shown again or closed.
			Point nowPointForm = this.m_p_cIpv6SettingsForm.getLocation();
			this.Location = nowPointForm;
			// Example outcomes: parent close with a nonzero id gives closeSelf(false, id); parent
			// close with id 0 gives closeSelf(true); no parent close but a nonzero id opens the
			// switch screen; anything else shows this form again.
			if (true == this.m_p_cIpv6SettingsForm.getParentClose()) {
				if (0 != this.m_p_cIpv6SettingsForm.getOpenFormId()) {
					this.isNotPressCloseButton = true;
					this.closeSelf(false, this.m_p_cIpv6SettingsForm.getOpenFormId());
				}
				else {
					this.isNotPressCloseButton = true;
					this.closeSelf(true);
				}
			}
			else if (0 != this.m_p_cIpv6SettingsForm.getOpenFormId()) {
				this.openAuthModeSwitchScreen();
			}
			else {
				this.showSelf();
			}
			// The child is disposed and its field cleared after its results are read, so the next
			// open builds a new one.
			if (null != this.m_p_cIpv6SettingsForm) {
				this.m_p_cIpv6SettingsForm.Dispose();
				this.m_p_cIpv6SettingsForm = null;
			}
		}

		/// <summary>
		/// Follows the same single-instance pattern as openIpv6SettingsForm. The only addition is
		/// the remaining lock time passed in before showSelf.
		/// </summary>
		private unsafe void openLoginLockForm()
		{
			if (null == this.m_p_cLoginLockForm) {
				this.m_p_cLoginLockForm = new VELRINIXLoginLockForm();
				this.m_p_cLoginLockForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.closedLoginLockForm);
				Point nowPointForm = this.Location;
				this.m_p_cLoginLockForm.setLocation(nowPointForm);
				this.m_p_cLoginLockForm.setLoginData(this.m_p_cLoginData);
				this.m_p_cLoginLockForm.setBackupSettings(this.m_p_cBackupSettings);
				this.m_p_cLoginLockForm.setWidgetSettings(this.m_p_cWidgetSettings);
				this.m_p_cLoginLockForm.setNoticeSettings(this.m_p_cNoticeSettings);
				this.m_p_cLoginLockForm.setConnectSettings(this.m_p_cConnectSettings);
				this.m_p_cLoginLockForm.setClientData(this.m_p_cClientData);
				this.m_p_cLoginLockForm.setForceLogout(this.m_p_bForceLogout);
				// Passes the remaining lock time, which the login (bwLogin_DoWork) read.
				this.m_p_cLoginLockForm.setAccountRemainingTime(this.m_iAccountRemainingTime);
				this.m_p_cLoginLockForm.showSelf();
			}
		}

		private unsafe void closedLoginLockForm(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed == true) {
				return;
			}
			Point nowPointForm = this.m_p_cLoginLockForm.getLocation();
			this.Location = nowPointForm;
			// Same decision order as the settings form, except that a return without a parent
			// close always redisplays this form and never opens the switch screen.
			if (true == this.m_p_cLoginLockForm.getParentClose()) {
				if (0 != this.m_p_cLoginLockForm.getOpenFormId()) {
					this.isNotPressCloseButton = true;
					this.closeSelf(false, this.m_p_cLoginLockForm.getOpenFormId());
				}
				else {
					this.closeSelf(true);
				}
			}
			else {
				this.dispScreen();
				this.showSelf();
			}
			if (null != this.m_p_cLoginLockForm) {
				this.m_p_cLoginLockForm.Dispose();
				this.m_p_cLoginLockForm = null;
			}
		}

		/// <summary>
		/// Same single-instance pattern as the other child forms, with no extra data beyond the
		/// shared pointers and the position.
		/// </summary>
		private unsafe void openAuthModeSwitchScreen()
		{
			if (null == this.m_p_cAuthModeSwitchScreen) {
				this.m_p_cAuthModeSwitchScreen = new VELRINIXAuthModeSwitchForm();
				this.m_p_cAuthModeSwitchScreen.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.closedAuthModeSwitchScreen);
				Point nowPointForm = this.Location;
				this.m_p_cAuthModeSwitchScreen.setLocation(nowPointForm);
				this.m_p_cAuthModeSwitchScreen.setLoginData(this.m_p_cLoginData);
				this.m_p_cAuthModeSwitchScreen.setBackupSettings(this.m_p_cBackupSettings);
				this.m_p_cAuthModeSwitchScreen.setWidgetSettings(this.m_p_cWidgetSettings);
				this.m_p_cAuthModeSwitchScreen.setNoticeSettings(this.m_p_cNoticeSettings);
				this.m_p_cAuthModeSwitchScreen.setConnectSettings(this.m_p_cConnectSettings);
				this.m_p_cAuthModeSwitchScreen.setClientData(this.m_p_cClientData);
				this.m_p_cAuthModeSwitchScreen.setForceLogout(this.m_p_bForceLogout);
				this.m_p_cAuthModeSwitchScreen.showSelf();
			}
		}

		private unsafe void closedAuthModeSwitchScreen(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed == true) {
				return;
			}
			Point nowPointForm = this.m_p_cAuthModeSwitchScreen.getLocation();
			this.Location = nowPointForm;
			// A nonzero open-form id is forwarded to closeSelf. Id 0 means a plain close, and no
			// parent close means this form is shown again.
			if (true == this.m_p_cAuthModeSwitchScreen.getParentClose()) {
				if (0 != this.m_p_cAuthModeSwitchScreen.getOpenFormId()) {
					this.isNotPressCloseButton = true;
					this.closeSelf(false, this.m_p_cAuthModeSwitchScreen.getOpenFormId());
				}
				else {
					this.closeSelf(true);
				}
			}
			else {
				this.showSelf();
			}
			if (null != this.m_p_cAuthModeSwitchScreen) {
				this.m_p_cAuthModeSwitchScreen.Dispose();
				this.m_p_cAuthModeSwitchScreen = null;
			}
			// Leaving the switch screen clears all 50 click-timing slots and stops the timer, so a
			// new switch sequence starts from nothing.
			for (int iSequence = 0;iSequence < 50;iSequence += 1) {
				this.m_pa_dToIpv4ClickTimingList[iSequence] = 0.0;
			}
			if (null != this.tmrToIpv6 && true == this.tmrToIpv6.Enabled) {
				this.tmrToIpv6.Enabled = false;
			}
			// The switch screen was given the same connect settings pointer, so the panel is
			// rebuilt from whatever protocol that screen left stored.
			this.changeDisplayBottomArea();
		}

		private void dispScreen()
		{
		}

		/// <summary>
		/// Returns true for as long as the form is not disposed, so any timer tick on a live form
		/// opens the switch screen.
		/// </summary>
		private bool checkToIpv6Click()
		{
			bool ret;
			if (this.IsDisposed == true) {
				ret = false;
			}
			else {
				ret = true;
			}
			return ret;
		}

		private unsafe void changeDisplayBottomArea()
		{
			if (this.IsDisposed == true) {
				return;
			}
			// The layout is always rebuilt from the protocol in the connect settings rather than
			// from what the screen showed before.
			this.sub_changeDisplayBottomArea(NativeMethods.getInternetProtocol(this.m_p_cConnectSettings));
		}

		/// <summary>
		/// Shared by changeDisplayBottomArea and the mode buttons. Each layout method stores the
		/// protocol it draws, so calling this also changes the in-memory setting.
		/// </summary>
		private unsafe void sub_changeDisplayBottomArea([MarshalAs(UnmanagedType.U2)] char sInternetProtocol)
		{
			int iRetAryCrcCompare = 0;
			{
				int iRetWk = 0;
				// The codes run '1' to '5'. Any other value gives 9005, which puts up an error
				// dialog and does not close the form.
				switch (sInternetProtocol) {
				case '1':
					iRetWk = this.sub_changeDisplayBottomAreaLayoutIPv4();
					break;
				case '2':
					iRetWk = this.sub_changeDisplayBottomAreaLayoutIPv6();
					break;
				case '3':
					iRetWk = this.sub_changeDisplayBottomAreaLayoutAiONW();
					break;
				case '4':
					iRetWk = this.sub_changeDisplayBottomAreaLayoutAiOIN();
					break;
				case '5':
					iRetWk = this.sub_changeDisplayBottomAreaLayoutWest();
					break;
				default:
					iRetWk = 9005;
					break;
				}
				// On success focus goes back to the ID field and the error block below is skipped.
				if (0 == iRetWk) {
					this.txtLoginId.Focus();
					return;
				}
				iRetAryCrcCompare = iRetWk;
			}
			{
				// All five layout methods return 0, so this block is reached only through the
				// default case. The 9006, 1132 and 1133 handling matches
				// bwCheckIpv6Settings_RunWorkerCompleted.
				if ((9006 != iRetAryCrcCompare || true != *this.m_p_bForceLogout)) {
					VELRINIXCommon.displayError(iRetAryCrcCompare);
				}
				if (9006 == iRetAryCrcCompare) {
					this.isNotPressCloseButton = true;
					this.closeSelf(true, 5);
				}
				else if (1132 == iRetAryCrcCompare) {
					this.isNotPressCloseButton = true;
					this.closeSelf(true, 5);
				}
				else if (1133 == iRetAryCrcCompare) {
					this.isNotPressCloseButton = true;
					this.closeSelf(true, 5);
				}
			}
		}

		/// <summary>
		/// Each mode button redraws the layout, and that stores the new protocol. The settings are
		/// then written to disk at once, so the choice survives a restart.
		/// </summary>
		private void btnLineAuthentication_Click(object sender, System.EventArgs e)
		{
			this.sub_changeDisplayBottomArea('2');
			this.saveConnectSettings();
		}

		/// <summary>
		/// btnTermAuthentication is visible only in layout '2' and switches to '1'.
		/// btnLineAuthentication is visible only in layout '1' and switches back to '2', so the two
		/// buttons form a toggle in the same spot.
		/// </summary>
		private void btnTermAuthentication_Click(object sender, System.EventArgs e)
		{
			this.sub_changeDisplayBottomArea('1');
			this.saveConnectSettings();
		}

		/// <summary>
		/// btnAiONet is shown only in layout '4' and moves to '3'. btnAiOInter is shown only in
		/// layout '3' and moves to '4'.
		/// </summary>
		private void btnAiONet_Click(object sender, System.EventArgs e)
		{
			this.sub_changeDisplayBottomArea('3');
			this.saveConnectSettings();
		}

		private void btnAiOInter_Click(object sender, System.EventArgs e)
		{
			this.sub_changeDisplayBottomArea('4');
			this.saveConnectSettings();
		}

		/// <summary>
		/// Turning the office mode on selects '3'. btnAiOOff returns to '2', the same mode
		/// btnWestOff returns to, whatever mode was shown before.
		/// </summary>
		private void btnAiOOn_Click(object sender, System.EventArgs e)
		{
			this.sub_changeDisplayBottomArea('3');
			this.saveConnectSettings();
		}

		private void btnAiOOff_Click(object sender, System.EventArgs e)
		{
			this.sub_changeDisplayBottomArea('2');
			this.saveConnectSettings();
		}

		private void btnWestOn_Click(object sender, System.EventArgs e)
		{
			this.sub_changeDisplayBottomArea('5');
			this.saveConnectSettings();
		}

		private void btnWestOff_Click(object sender, System.EventArgs e)
		{
			this.sub_changeDisplayBottomArea('2');
			this.saveConnectSettings();
		}

		private unsafe int sub_changeDisplayBottomAreaLayoutIPv4()
		{
			int iRetAryCrcCompare = 0;
			{
				this.lblAuthModeTitle.Text = "端末認証（IPv4）モード";
				// The title sits 31 pixels below the top of the IPv6 panel in modes with no
				// message text, and 14 pixels below it in modes that also show lblNewIpv6Message.
				this.lblAuthModeTitle.Top = this.bgLoginIpv6.Top + 31;
				this.btnAiOOn.Visible = true;
				this.btnAiOOff.Visible = false;
				this.btnWestOn.Visible = false;
				this.btnWestOff.Visible = false;
				// btnAiOOn shares its area with btnAiOOff and btnWestOn, so its horizontal
				// position is set on every layout call. Here it moves to 206 because no west
				// button is shown.
				this.btnAiOOn.Left = 206;
				this.icnRegist.Visible = false;
				this.lnkRegist.Visible = false;
				this.btnLineAuthentication.Visible = true;
				this.lblNewIpv6Message.Visible = false;
				this.btnIpv6Settings.Visible = false;
				this.btnTermAuthentication.Visible = false;
				this.btnAiOInter.Visible = false;
				this.btnAiONet.Visible = false;
				// Writing the protocol and then reading it back into the global keeps the two in
				// step; the settings file itself is written only by saveConnectSettings.
				NativeMethods.setInternetProtocol(this.m_p_cConnectSettings, '1');
				NativeMethods.g_cInternetProtocol = NativeMethods.getInternetProtocol(this.m_p_cConnectSettings);
				iRetAryCrcCompare = 0;
			}
			return iRetAryCrcCompare;
		}

		/// <summary>
		/// btnAiOOn at 60 and btnWestOn at 350 are both visible here, side by side. The title moves
		/// up to make room for lblNewIpv6Message.
		/// </summary>
		private unsafe int sub_changeDisplayBottomAreaLayoutIPv6()
		{
			int iRetAryCrcCompare = 0;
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
				NativeMethods.setInternetProtocol(this.m_p_cConnectSettings, '2');
				NativeMethods.g_cInternetProtocol = NativeMethods.getInternetProtocol(this.m_p_cConnectSettings);
				iRetAryCrcCompare = 0;
			}
			return iRetAryCrcCompare;
		}

		/// <summary>
		/// Shows btnAiOOff in the bottom row and btnAiOInter at the top, which switches to '4'.
		/// </summary>
		private unsafe int sub_changeDisplayBottomAreaLayoutAiONW()
		{
			int iRetAryCrcCompare = 0;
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
				NativeMethods.setInternetProtocol(this.m_p_cConnectSettings, '3');
				NativeMethods.g_cInternetProtocol = NativeMethods.getInternetProtocol(this.m_p_cConnectSettings);
				iRetAryCrcCompare = 0;
			}
			return iRetAryCrcCompare;
		}

		/// <summary>
		/// Mirror of layout '3': btnAiONet replaces btnAiOInter in the shared top-right spot and
		/// switches back to '3'.
		/// </summary>
		private unsafe int sub_changeDisplayBottomAreaLayoutAiOIN()
		{
			int iRetAryCrcCompare = 0;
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
				NativeMethods.setInternetProtocol(this.m_p_cConnectSettings, '4');
				NativeMethods.g_cInternetProtocol = NativeMethods.getInternetProtocol(this.m_p_cConnectSettings);
				iRetAryCrcCompare = 0;
			}
			return iRetAryCrcCompare;
		}

		/// <summary>
		/// Keeps the IPv6 message and settings button. btnWestOff, which returns to '2', is the
		/// only bottom-row button shown.
		/// </summary>
		private unsafe int sub_changeDisplayBottomAreaLayoutWest()
		{
			int iRetAryCrcCompare = 0;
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
				NativeMethods.setInternetProtocol(this.m_p_cConnectSettings, '5');
				NativeMethods.g_cInternetProtocol = NativeMethods.getInternetProtocol(this.m_p_cConnectSettings);
				iRetAryCrcCompare = 0;
			}
			return iRetAryCrcCompare;
		}

		private unsafe void succeededAuth4WestLine(LoginData* loginData)
		{
			this.exitApplication();
		}

		/// <summary>
		/// Draws the IPv6 layout, which stores '2', then overwrites the protocol with the given
		/// code and writes it to disk immediately. For example, '5' keeps the IPv6 title and
		/// message and shows btnWestOff instead of btnWestOn.
		/// </summary>
		private unsafe int sub_changeDisplayBottomAreaLayout4VPN([MarshalAs(UnmanagedType.U2)] char sInternetProtocol)
		{
			int iRetAryCrcCompare = 0;
			{
				int iRetWk = 0;
				iRetWk = this.sub_changeDisplayBottomAreaLayoutIPv6();
				if (0 != iRetWk) {
					iRetAryCrcCompare = iRetWk;
				}
				else {
					// Only '2' and '5' change the west buttons. With any other code the IPv6
					// layout stays as it is, and the protocol is still stored and saved.
					switch (sInternetProtocol) {
					case '2':
						this.btnWestOn.Visible = true;
						this.btnWestOff.Visible = false;
						break;
					case '5':
						this.btnWestOn.Visible = false;
						this.btnWestOff.Visible = true;
						break;
					}
					NativeMethods.setInternetProtocol(this.m_p_cConnectSettings, sInternetProtocol);
					NativeMethods.g_cInternetProtocol = NativeMethods.getInternetProtocol(this.m_p_cConnectSettings);
					this.saveConnectSettings();
					iRetAryCrcCompare = iRetWk;
				}
			}
			return iRetAryCrcCompare;
		}

		/// <summary>
		/// Unlike the five mode layouts, this also hides lblAuthModeTitle, bgLoginIpv6 and
		/// picAttention, which those layouts leave as they are. It always returns 0.
		/// </summary>
		private int sub_changeDisplayBottomAreaLayoutAllInvisible()
		{
			int iRetAryCrcCompare = 0;
			{
				int iRetWk = 0;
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
				iRetAryCrcCompare = iRetWk;
			}
			return iRetAryCrcCompare;
		}

		private unsafe void saveConnectSettings()
		{
			// No write while the form is being disposed, because the settings pointer may no
			// longer be valid by then.
			if (false == this.Disposing && false == this.IsDisposed) {
				NativeMethods.writeConnectSettings(this.m_p_cConnectSettings);
			}
		}

		/// <summary>
		/// The attribute lets a corrupted-state exception reach the finally block, so base.Dispose
		/// still runs after releaseResources has failed.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// releaseResources runs only on an explicit Dispose, where disposing other managed
			// objects is allowed. The finalizer path goes straight to the base class.
			if (disposing) {
				try {
					this.releaseResources();
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
}
