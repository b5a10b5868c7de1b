/*
 * Settings page for notices. The toggle button writes the monthly usage-notice flag into the
 * notice settings through Module1, then updates its switch image and the cached flag. The
 * mail-notification settings button opens a child VELRINIXNotifyMailSettingForm and hides this
 * form. The child is given the same login, settings, client and force-logout pointers this form
 * holds, so both forms read and write shared state. Tab buttons leave this form through closeSelf
 * with a target number. DonotDisplayTagArea can remove the third tab after construction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace VELRINIX
{
    public partial class VELRINIXNoticeSettingsForm : VELRINIXExForm
    {
        #region フィールド
        private VELRINIXLabel label1;
        private VELRINIXLabel label2;
        private Button btnNoticeOnOff;
        private PictureBox pictureBox1;
        private VELRINIXLabel labelNotifyMailTitle;
        private VELRINIXLabel labelNotifyMailDescription;
        private VELRINIXLabel labelNotifyMailPreferenceStatus;
        private System.Windows.Forms.Button btnNotifyMailOnOff;
        private VELRINIXImageButton btnNotifyMailPreference;
        private PictureBox pictureBoxBGNotifyMail;
        private Button btnBackupSettings;
        private Button btnOtherSettings;
        private Button btnNoticeSettings;
        /// <summary>
        /// Set to true only by DonotDisplayTagArea, when the tag tab is hidden.
        /// </summary>
        private Boolean m_bIsOemPlanStorageOnly;
        /// <summary>
        /// Stays null until the settings button is first clicked; while it is non-null,
        /// openNotifyMailSettingForm will not create a second instance.
        /// </summary>
        private VELRINIXNotifyMailSettingForm notifyMailSettingForm;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Holds the last notice flag that the settings save accepted; the toggle inverts it to
        /// choose the request. It starts as false in the constructor.
        /// </summary>
        private Boolean m_bNoticeFlg;
        private Boolean m_bIsEnableMail;
        #endregion

        /// <summary>
        /// フォームクラスのデフォルトコンストラクタ。
        /// </summary>
        public VELRINIXNoticeSettingsForm()
        {
            Boolean bSuccess = false;
            // If InitializeComponent throws, bSuccess stays false and the finally block disposes
            // the base form before the exception propagates, so a half-built form is not left
            // open.
            try
            {
                InitializeComponent();
                m_bNoticeFlg = false;
                m_iFormGroup = 1;
                this.notifyMailSettingForm = null;
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Hides the tag tab and stretches the two remaining tabs across the strip, using their
        /// Large background images. Their widths 340 + 341 = 681 match the span of the three
        /// 227-wide tabs placed at x 0, 227 and 454.
        /// </summary>
        public void DonotDisplayTagArea()
        {
            System.ComponentModel.ComponentResourceManager resources;
            this.m_bIsOemPlanStorageOnly = true;
            this.btnOtherSettings.Visible = false;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIX.VELRINIXNoticeSettingsForm));
            this.btnBackupSettings.Size = new System.Drawing.Size(340, 39);
            this.btnBackupSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBackupSettingsLarge.BackgroundImage")));
            this.btnNoticeSettings.Location = new System.Drawing.Point(340, 0);
            this.btnNoticeSettings.Size = new System.Drawing.Size(341, 39);
            this.btnNoticeSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNoticeSettingsLarge.BackgroundImage")));
        }

        /// <summary>
        /// 使用されているリソースに後始末をします。
        /// </summary>
        private void disposeComponents()
        {
            if (components != null) 
            {
                components.Dispose();
            }
        }

        #region Windows フォーム デザイナ生成コード
        /// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIX.VELRINIXNoticeSettingsForm));
            this.label1 = new VELRINIX.VELRINIXLabel();
            this.label2 = new VELRINIX.VELRINIXLabel();
            this.btnNoticeOnOff = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelNotifyMailTitle = new VELRINIX.VELRINIXLabel();
            this.labelNotifyMailDescription = new VELRINIX.VELRINIXLabel();
            this.labelNotifyMailPreferenceStatus = new VELRINIX.VELRINIXLabel();
            this.btnNotifyMailOnOff = new System.Windows.Forms.Button();
            this.btnNotifyMailPreference = new VELRINIX.VELRINIXImageButton();
            this.pictureBoxBGNotifyMail = new System.Windows.Forms.PictureBox();
            this.btnNoticeSettings = new System.Windows.Forms.Button();
            this.btnOtherSettings = new System.Windows.Forms.Button();
            this.btnBackupSettings = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(94, 95);
            this.label1.Name = "label1";
            this.label1.ReadOnly = true;
            this.label1.Size = new System.Drawing.Size(217, 14);
            this.label1.TabIndex = 14;
            this.label1.TabStop = false;
            this.label1.Text = "サービス利用状況の通知";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(94, 115);
            this.label2.Name = "label2";
            this.label2.ReadOnly = true;
            this.label2.Size = new System.Drawing.Size(450, 12);
            this.label2.TabIndex = 15;
            this.label2.TabStop = false;
            this.label2.Text = "毎月月初に利用状況（ご契約のプラン、利用容量、空き容量）をご案内します";
            // 
            // btnNoticeOnOff
            // 
            this.btnNoticeOnOff.AutoSize = true;
            this.btnNoticeOnOff.BackColor = System.Drawing.Color.White;
            this.btnNoticeOnOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNoticeOnOff.FlatAppearance.BorderSize = 0;
            this.btnNoticeOnOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnNoticeOnOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnNoticeOnOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeOnOff.Image = ((System.Drawing.Image)(resources.GetObject("btnNoticeOnOff.Image")));
            this.btnNoticeOnOff.Location = new System.Drawing.Point(94, 154);
            this.btnNoticeOnOff.Name = "btnNoticeOnOff";
            this.btnNoticeOnOff.Size = new System.Drawing.Size(136, 32);
            this.btnNoticeOnOff.TabIndex = 42;
            this.btnNoticeOnOff.UseVisualStyleBackColor = false;
            this.btnNoticeOnOff.Click += new System.EventHandler(this.btnNoticeOnOff_Click);
            // 
            // labelNotifyMailTitle
            // 
            this.labelNotifyMailTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelNotifyMailTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelNotifyMailTitle.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.labelNotifyMailTitle.Location = new System.Drawing.Point(94, 245);
            this.labelNotifyMailTitle.Name = "labelNotifyMailTitle";
            this.labelNotifyMailTitle.ReadOnly = true;
            this.labelNotifyMailTitle.Size = new System.Drawing.Size(217, 14);
            this.labelNotifyMailTitle.TabIndex = 14;
            this.labelNotifyMailTitle.TabStop = false;
            this.labelNotifyMailTitle.Text = "自動バックアップ結果の通知";
            // 
            // labelNotifyMailDescription
            // 
            this.labelNotifyMailDescription.AutoSize = false;
            this.labelNotifyMailDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelNotifyMailDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelNotifyMailDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.labelNotifyMailDescription.Location = new System.Drawing.Point(94, 265);
            this.labelNotifyMailDescription.Name = "labelNotifyMailDescription";
            this.labelNotifyMailDescription.ReadOnly = true;
            this.labelNotifyMailDescription.Size = new System.Drawing.Size(450, 24);
            this.labelNotifyMailDescription.TabIndex = 15;
            this.labelNotifyMailDescription.TabStop = false;
            this.labelNotifyMailDescription.Multiline = true;
            this.labelNotifyMailDescription.ScrollBars = ScrollBars.None;
            this.labelNotifyMailDescription.WordWrap = true;
            this.labelNotifyMailDescription.Text = "自動バックアップ結果をメール送信設定したメールアドレス宛にメール通知します。\nなお、すべて正常に完了した場合には通知されません。";
            // 
            // labelNotifyMailPreferenceStatus
            // 
            this.labelNotifyMailPreferenceStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelNotifyMailPreferenceStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelNotifyMailPreferenceStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.labelNotifyMailPreferenceStatus.Location = new System.Drawing.Point(494, 310);
            this.labelNotifyMailPreferenceStatus.Name = "labelNotifyMailPreferenceStatus";
            this.labelNotifyMailPreferenceStatus.ReadOnly = true;
            this.labelNotifyMailPreferenceStatus.Size = new System.Drawing.Size(100, 12);
            this.labelNotifyMailPreferenceStatus.TabIndex = 15;
            this.labelNotifyMailPreferenceStatus.TabStop = false;
            this.labelNotifyMailPreferenceStatus.Text = "メール通知未設定";
            // 
            // btnNotifyMailOnOff
            // 
            this.btnNotifyMailOnOff.AutoSize = true;
            this.btnNotifyMailOnOff.BackColor = System.Drawing.Color.White;
            this.btnNotifyMailOnOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNotifyMailOnOff.FlatAppearance.BorderSize = 0;
            this.btnNotifyMailOnOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnNotifyMailOnOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnNotifyMailOnOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotifyMailOnOff.Image = ((System.Drawing.Image)(resources.GetObject("btnNoticeOnOff.Image")));
            this.btnNotifyMailOnOff.Location = new System.Drawing.Point(94, 304);
            this.btnNotifyMailOnOff.Name = "btnNotifyMailOnOff";
            this.btnNotifyMailOnOff.Size = new System.Drawing.Size(136, 32);
            this.btnNotifyMailOnOff.TabIndex = 42;
            this.btnNotifyMailOnOff.UseVisualStyleBackColor = false;
            this.btnNotifyMailOnOff.Click += new System.EventHandler(this.btnNotifyMailOnOff_Click);
            // 
            //btnNotifyMailPreference
            // 
            this.btnNotifyMailPreference.AutoSize = true;
            this.btnNotifyMailPreference.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnNotifyMailPreference.BackColor = System.Drawing.Color.White;
            this.btnNotifyMailPreference.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNotifyMailPreference.FlatAppearance.BorderSize = 0;
            this.btnNotifyMailPreference.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnNotifyMailPreference.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnNotifyMailPreference.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotifyMailPreference.Image = ((System.Drawing.Image)(resources.GetObject("btnSetting.Image")));
            this.btnNotifyMailPreference.ImageHover = new Bitmap(((System.Drawing.Image)(resources.GetObject("btnSettingOver.Image"))));
            this.btnNotifyMailPreference.ImageNormal = new Bitmap(((System.Drawing.Image)(resources.GetObject("btnSetting.Image"))));
            this.btnNotifyMailPreference.Location = new System.Drawing.Point(254, 304);
            this.btnNotifyMailPreference.Name = "btnNotifyMailPreference";
            this.btnNotifyMailPreference.Size = new System.Drawing.Size(72, 32);
            this.btnNotifyMailPreference.TabIndex = 42;
            this.btnNotifyMailPreference.UseVisualStyleBackColor = false;
            this.btnNotifyMailPreference.Click += new System.EventHandler(this.btnNotifyMailPreference_Click);
            // 
            // pictureBoxBGNotifyMail
            // 
            this.pictureBoxBGNotifyMail.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBoxBGNotifyMail.Location = new System.Drawing.Point(64, 225);
            this.pictureBoxBGNotifyMail.Name = "pictureBoxBGNotifyMail";
            this.pictureBoxBGNotifyMail.Size = new System.Drawing.Size(550, 131);
            this.pictureBoxBGNotifyMail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxBGNotifyMail.TabIndex = 69;
            this.pictureBoxBGNotifyMail.TabStop = false;
            // 
            // btnNoticeSettings
            // 
            this.btnNoticeSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnNoticeSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNoticeSettings.BackgroundImage")));
            this.btnNoticeSettings.BackgroundImageLayout = ImageLayout.None;
            this.btnNoticeSettings.FlatAppearance.BorderSize = 0;
            this.btnNoticeSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNoticeSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNoticeSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeSettings.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnNoticeSettings.ForeColor = System.Drawing.Color.White;
            this.btnNoticeSettings.Location = new System.Drawing.Point(227, 0);
            this.btnNoticeSettings.Margin = new System.Windows.Forms.Padding(0);
            this.btnNoticeSettings.Name = "btnNoticeSettings";
            this.btnNoticeSettings.Size = new System.Drawing.Size(227, 39);
            this.btnNoticeSettings.TabIndex = 64;
            this.btnNoticeSettings.TabStop = false;
            this.btnNoticeSettings.Text = "お知らせ通知設定";
            this.btnNoticeSettings.UseVisualStyleBackColor = false;
            this.btnNoticeSettings.Click += new System.EventHandler(this.btnNoticeSettings_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(64, 75);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(550, 131);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 69;
            this.pictureBox1.TabStop = false;
            // 
            // btnOtherSettings
            // 
            this.btnOtherSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnOtherSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOtherSettings.BackgroundImage")));
            this.btnOtherSettings.BackgroundImageLayout = ImageLayout.None;
            this.btnOtherSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOtherSettings.FlatAppearance.BorderSize = 0;
            this.btnOtherSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOtherSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOtherSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOtherSettings.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnOtherSettings.ForeColor = System.Drawing.Color.White;
            this.btnOtherSettings.Location = new System.Drawing.Point(454, 0);
            this.btnOtherSettings.Margin = new System.Windows.Forms.Padding(0);
            this.btnOtherSettings.Name = "btnOtherSettings";
            this.btnOtherSettings.Size = new System.Drawing.Size(227, 39);
            this.btnOtherSettings.TabIndex = 70;
            this.btnOtherSettings.TabStop = false;
            this.btnOtherSettings.Text = "アップロード時のタグ設定";
            this.btnOtherSettings.UseVisualStyleBackColor = false;
            this.btnOtherSettings.Click += new System.EventHandler(this.btnOtherSettings_Click);
            // 
            // btnBackupSettings
            // 
            this.btnBackupSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnBackupSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBackupSettings.BackgroundImage")));
            this.btnBackupSettings.BackgroundImageLayout = ImageLayout.None;
            this.btnBackupSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackupSettings.FlatAppearance.BorderSize = 0;
            this.btnBackupSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBackupSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBackupSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackupSettings.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnBackupSettings.ForeColor = System.Drawing.Color.White;
            this.btnBackupSettings.Location = new System.Drawing.Point(0, 0);
            this.btnBackupSettings.Margin = new System.Windows.Forms.Padding(0);
            this.btnBackupSettings.Name = "btnBackupSettings";
            this.btnBackupSettings.Size = new System.Drawing.Size(227, 39);
            this.btnBackupSettings.TabIndex = 71;
            this.btnBackupSettings.TabStop = false;
            this.btnBackupSettings.Text = "バックアップ設定";
            this.btnBackupSettings.UseVisualStyleBackColor = false;
            this.btnBackupSettings.Click += new System.EventHandler(this.btnBackupSettings_Click);
            // 
            // VELRINIXNoticeSettingsForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.btnBackupSettings);
            this.Controls.Add(this.btnOtherSettings);
            this.Controls.Add(this.btnNoticeSettings);
            this.Controls.Add(this.btnNoticeOnOff);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnNotifyMailOnOff);
            this.Controls.Add(this.btnNotifyMailPreference);
            this.Controls.Add(this.labelNotifyMailPreferenceStatus);
            this.Controls.Add(this.labelNotifyMailDescription);
            this.Controls.Add(this.labelNotifyMailTitle);
            this.Controls.Add(this.pictureBoxBGNotifyMail);
            this.Name = "VELRINIXNoticeSettingsForm";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.VELRINIXNoticeSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region バックアップ設定ボタンクリック
        /// <summary>
        /// 「バックアップ設定」ボタンクリック
        /// </summary>
        private void btnBackupSettings_Click(Object sender, EventArgs e)
        {
            // タブ関連処理
            closeSelf(false, 1);
        }
        #endregion

        #region お知らせ通知ボタンクリック
        /// <summary>
        /// 「お知らせ通知」ボタンクリック
        /// </summary>
        private void btnNoticeSettings_Click(Object sender, EventArgs e)
        {
        }
        #endregion
        #region その他タブ設定ボタンクリック
        /// <summary>
        /// 「その他設定」ボタンクリック
        /// </summary>
        private void btnOtherSettings_Click(Object sender, EventArgs e)
        {
            // タブ関連処理
            closeSelf(false, 22);
        }
        #endregion

        #region ボタンクリック
        // お知らせ通知の「オン」「オフ」を切り替えるために使用する
        private unsafe void btnNoticeOnOff_Click(Object sender, EventArgs e)
        {
            int iRet = 0;
            Boolean status;

            // Requests the opposite of the cached state, so a form that starts with false asks to
            // turn the notice on.
            if (m_bNoticeFlg == false)
                status = true;
            else
                status = false;

            iRet = changeNoticeFlg(status);
            // On success changeNoticeFlg has already updated the image and the cached flag, so
            // there is nothing left to do.
            if (iRet == 0)
            {
                return;
            }

            // エラーメッセージの表示
            if (iRet != 9006 || *(byte*)m_p_bForceLogout != 1)
            {
                // The message is shown for every failure except code 9006 when the force-logout
                // byte is 1. Codes 9006, 1132 and 1133 then close the form through closeSelf(true,
                // 5); any other failure leaves the form open.
                VELRINIXCommon.displayError(iRet);
            }
            // 強制ログアウト
            if (iRet == 9006)
            {
                // クローズ通知
                closeSelf(true, 5);
            }
            else if (iRet == 1132)
            {
                // クローズ通知
                closeSelf(true, 5);
            }
            else if (iRet == 1133)
            {
                // クローズ通知
                closeSelf(true, 5);
            }
        }
        #endregion

        #region Notify Mail ボタンクリック
        /// <summary>
        /// NotifyMail 設定ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNotifyMailPreference_Click(Object sender, EventArgs e)
        {
            int iRet = 0;
            // This form is hidden even if a child already exists, because
            // openNotifyMailSettingForm does nothing in that case.
            openNotifyMailSettingForm();
            this.hideSelf();
            iRet = 0;
        }
        #endregion

        private unsafe void openNotifyMailSettingForm()
        {
            // Allows only one child at a time; the reference stays set after the first open.
            if (this.notifyMailSettingForm == null)
            {
                this.notifyMailSettingForm = new VELRINIXNotifyMailSettingForm();
                // The handler is attached before showSelf, so a close of the child is seen from
                // the start.
                this.notifyMailSettingForm.FormClosed += closedNotifyMailSettingForm;
                Point pt = this.Location;
                this.notifyMailSettingForm.setLocation(pt);
                // Passes the pointers themselves, so the child works on the same data this form
                // uses.
                this.notifyMailSettingForm.setLoginData(m_p_cLoginData);
                this.notifyMailSettingForm.setBackupSettings(m_p_cBackupSettings);
                this.notifyMailSettingForm.setWidgetSettings(m_p_cWidgetSettings);
                this.notifyMailSettingForm.setNoticeSettings(m_p_cNoticeSettings);
                this.notifyMailSettingForm.setConnectSettings(m_p_cConnectSettings);
                this.notifyMailSettingForm.setActiveTime(m_p_cActiveTime);
                this.notifyMailSettingForm.setClientData(m_p_cClientData);
                this.notifyMailSettingForm.setForceLogout(m_p_bForceLogout);
                this.notifyMailSettingForm.setBackupManagement(this.m_p_cBackupManagement);
                this.notifyMailSettingForm.showSelf();
            }
        }

        private unsafe int changeNoticeFlg(Boolean bNoticeFlg)
        {
            Boolean tempNoticeFlg = true;
            int iRet = 0;

            // The requested flag is written into the settings first; only a return code of 0 from
            // ajhk counts as success.
            Module1.ajhh(m_p_cNoticeSettings, bNoticeFlg);

            iRet = Module1.ajhk(m_p_cNoticeSettings);
            if (iRet == 0)
            {
                // tempNoticeFlg is always true, so the On image is shown when the flag is true and
                // the Off image when it is false.
                if (tempNoticeFlg == bNoticeFlg)
                {
                    this.btnNoticeOnOff.Image =
                        new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchOnOffOn.png"));
                }
                else
                {
                    this.btnNoticeOnOff.Image =
                        new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchOnOffOff.png"));
                }
                // Updated only on success; on failure the cached flag and image stay as they were,
                // and the nonzero code goes back to the caller.
                m_bNoticeFlg = bNoticeFlg;

                iRet = 0;
            }
            return iRet;
        }

        #region Dispose.
        /// <summary>
        /// リソースの後始末を行う。
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースが破棄される場合 true、破棄されない場合は false です。
        /// </param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose (Boolean disposing)
        {
            if (disposing) 
            {
                // The finally block makes base disposal run even if disposing the components
                // throws.
                try
                {
                    disposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path the managed components are not touched.
                base.Dispose(false);
            }
        }
        #endregion
    }
}
