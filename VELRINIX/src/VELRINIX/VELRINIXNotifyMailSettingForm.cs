using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXNotifyMailSettingForm : VELRINIXExForm
    {


        public VELRINIXNotifyMailSettingForm()
            : base()
        {

            InitializeComponent();
            m_iFormGroup = 1;

            System.Diagnostics.Debug.WriteLine(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceNames());

            {
                // 完了ボタン
                btnComplete.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSettingsComplete.png"));
                // GetManifestResourceStream returns null for a missing name, and Bitmap then
                // throws, so a renamed image breaks construction.
                btnComplete.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSettingsCompleteOver.png"));

                // 戻るボタン
                btnBack.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                btnBack.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
            }

            // ----------------------------------------------
            // メール本文取得オブジェクトを生成
            m_NotifyMailBodyDownaloder = new Bratadex.Http.VELRINIX.CInterfaceThumbUrlDownload();
            // Subscribed once here; every finished body download comes back to
            // NotifyMailBodyDownloaderAsyncRequestRetrieved.
            m_NotifyMailBodyDownaloder.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(NotifyMailBodyDownloaderAsyncRequestRetrieved);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXNotifyMailSettingForm));
            this.lblTitle = new VELRINIXLabel();
            this.lblDescription = new VELRINIXLabel();
            this.lblHost = new VELRINIXLabel();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.lblUserId = new VELRINIXLabel();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.lblPassword = new VELRINIXLabel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblMailFrom = new VELRINIXLabel();
            this.txtMailFrom = new System.Windows.Forms.TextBox();
            this.lblMailTo1 = new VELRINIXLabel();
            this.txtMailTo1 = new System.Windows.Forms.TextBox();
            this.lblMailTo2 = new VELRINIXLabel();
            this.txtMailTo2 = new System.Windows.Forms.TextBox();
            this.lblPort = new VELRINIXLabel();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblSsl = new VELRINIXLabel();
            this.btnSslOnOff = new System.Windows.Forms.Button();
            this.btnSendTestMail = new VELRINIXImageButton();
            this.btnComplete = new VELRINIXImageButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnBack = new VELRINIXImageButton();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(88, 64);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(373, 14);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "メール送信を行うための情報を設定してください。";
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDescription.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblDescription.Location = new System.Drawing.Point(88, 84);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.ReadOnly = true;
            this.lblDescription.Size = new System.Drawing.Size(373, 14);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.TabStop = false;
            this.lblDescription.Text = "";
            // 
            // lblHost
            // 
            this.lblHost.BackColor = System.Drawing.Color.Transparent;
            this.lblHost.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblHost.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblHost.Location = new System.Drawing.Point(68, 126);
            this.lblHost.Name = "lblHost";
            this.lblHost.ReadOnly = true;
            this.lblHost.Size = new System.Drawing.Size(90, 14);
            this.lblHost.TabIndex = 0;
            this.lblHost.TabStop = false;
            this.lblHost.Text = "送信サーバ";
            this.lblHost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHost
            // 
            this.txtHost.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtHost.Location = new System.Drawing.Point(168, 124);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(150, 21);
            this.txtHost.TabIndex = 0;
            this.txtHost.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
            // 
            // lblUserId
            // 
            this.lblUserId.BackColor = System.Drawing.Color.Transparent;
            this.lblUserId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblUserId.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblUserId.Location = new System.Drawing.Point(68, 166);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.ReadOnly = true;
            this.lblUserId.Size = new System.Drawing.Size(90, 14);
            this.lblUserId.TabIndex = 1;
            this.lblUserId.TabStop = false;
            this.lblUserId.Text = "ユーザー";
            this.lblUserId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtUserId
            // 
            this.txtUserId.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtUserId.Location = new System.Drawing.Point(168, 164);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(150, 21);
            this.txtUserId.TabIndex = 1;
            this.txtUserId.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPassword.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblPassword.Location = new System.Drawing.Point(68, 206);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.ReadOnly = true;
            this.lblPassword.Size = new System.Drawing.Size(90, 14);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.TabStop = false;
            this.lblPassword.Text = "パスワード";
            this.lblPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtPassword.Location = new System.Drawing.Point(168, 204);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(150, 21);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
            // 
            // lblMailFrom
            // 
            this.lblMailFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblMailFrom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMailFrom.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMailFrom.Location = new System.Drawing.Point(68, 246);
            this.lblMailFrom.Name = "lblMailFrom";
            this.lblMailFrom.ReadOnly = true;
            this.lblMailFrom.Size = new System.Drawing.Size(90, 14);
            this.lblMailFrom.TabIndex = 3;
            this.lblMailFrom.TabStop = false;
            this.lblMailFrom.Text = "送信元アドレス";
            this.lblMailFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMailFrom
            // 
            this.txtMailFrom.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtMailFrom.Location = new System.Drawing.Point(168, 244);
            this.txtMailFrom.Name = "txtMailFrom";
            this.txtMailFrom.Size = new System.Drawing.Size(150, 21);
            this.txtMailFrom.TabIndex = 3;
            this.txtMailFrom.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
            // 
            // lblMailTo1
            // 
            this.lblMailTo1.BackColor = System.Drawing.Color.Transparent;
            this.lblMailTo1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMailTo1.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMailTo1.Location = new System.Drawing.Point(333, 126);
            this.lblMailTo1.Name = "lblMailTo1";
            this.lblMailTo1.ReadOnly = true;
            this.lblMailTo1.Size = new System.Drawing.Size(95, 14);
            this.lblMailTo1.TabIndex = 4;
            this.lblMailTo1.TabStop = false;
            this.lblMailTo1.Text = "送信先アドレス1";
            this.lblMailTo1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMailTo1
            // 
            this.txtMailTo1.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtMailTo1.Location = new System.Drawing.Point(438, 124);
            this.txtMailTo1.Name = "txtMailTo1";
            this.txtMailTo1.Size = new System.Drawing.Size(150, 21);
            this.txtMailTo1.TabIndex = 4;
            this.txtMailTo1.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
            // 
            // lblMailTo2
            // 
            this.lblMailTo2.BackColor = System.Drawing.Color.Transparent;
            this.lblMailTo2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMailTo2.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMailTo2.Location = new System.Drawing.Point(333, 166);
            this.lblMailTo2.Name = "lblMailTo2";
            this.lblMailTo2.ReadOnly = true;
            this.lblMailTo2.Size = new System.Drawing.Size(95, 14);
            this.lblMailTo2.TabIndex = 5;
            this.lblMailTo2.TabStop = false;
            this.lblMailTo2.Text = "送信先アドレス2";
            this.lblMailTo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMailTo2
            // 
            this.txtMailTo2.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtMailTo2.Location = new System.Drawing.Point(438, 164);
            this.txtMailTo2.Name = "txtMailTo2";
            this.txtMailTo2.Size = new System.Drawing.Size(150, 21);
            this.txtMailTo2.TabIndex = 5;
            this.txtMailTo2.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
            // 
            // lblPort
            // 
            this.lblPort.BackColor = System.Drawing.Color.Transparent;
            this.lblPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPort.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblPort.Location = new System.Drawing.Point(338, 206);
            this.lblPort.Name = "lblPort";
            this.lblPort.ReadOnly = true;
            this.lblPort.Size = new System.Drawing.Size(90, 14);
            this.lblPort.TabIndex = 6;
            this.lblPort.TabStop = false;
            this.lblPort.Text = "ポート番号";
            this.lblPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtPort.Location = new System.Drawing.Point(438, 204);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(150, 21);
            this.txtPort.TabIndex = 6;
            this.txtPort.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
            // 
            // lblSsl
            // 
            this.lblSsl.BackColor = System.Drawing.Color.Transparent;
            this.lblSsl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSsl.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblSsl.Location = new System.Drawing.Point(338, 254);
            this.lblSsl.Name = "lblSsl";
            this.lblSsl.ReadOnly = true;
            this.lblSsl.Size = new System.Drawing.Size(90, 14);
            this.lblSsl.TabIndex = 7;
            this.lblSsl.TabStop = false;
            this.lblSsl.Text = "SSL";
            this.lblSsl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSslOnOff
            // 
            this.btnSslOnOff.AutoSize = true;
            this.btnSslOnOff.BackColor = System.Drawing.Color.White;
            this.btnSslOnOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSslOnOff.FlatAppearance.BorderSize = 0;
            this.btnSslOnOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSslOnOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSslOnOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSslOnOff.Image = ((System.Drawing.Image)(resources.GetObject("imgSwitchOnOffOff.image")));
            this.btnSslOnOff.Location = new System.Drawing.Point(438, 244);
            this.btnSslOnOff.Name = "btnSslOnOff";
            this.btnSslOnOff.Size = new System.Drawing.Size(136, 32);
            this.btnSslOnOff.TabIndex = 7;
            this.btnSslOnOff.UseVisualStyleBackColor = false;
            this.btnSslOnOff.Click += new System.EventHandler(this.btnSslOnOff_Click);
            // 
            // btnSendTestMail
            // 
            this.btnSendTestMail.AutoSize = true;
            this.btnSendTestMail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSendTestMail.BackColor = System.Drawing.Color.Transparent;
            this.btnSendTestMail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendTestMail.Enabled = false;
            this.btnSendTestMail.FlatAppearance.BorderSize = 0;
            this.btnSendTestMail.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSendTestMail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSendTestMail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendTestMail.Image = ((System.Drawing.Image)(resources.GetObject("imgButtonSendTestMail.Image")));
            this.btnSendTestMail.ImageHover = new System.Drawing.Bitmap(((System.Drawing.Image)(resources.GetObject("imgButtonSendTestMailOver.Image"))));
            this.btnSendTestMail.ImageNormal = new System.Drawing.Bitmap(((System.Drawing.Image)(resources.GetObject("imgButtonSendTestMail.Image"))));
            this.btnSendTestMail.Location = new System.Drawing.Point(328, 340);
            this.btnSendTestMail.Name = "btnSendTestMail";
            this.btnSendTestMail.Size = new System.Drawing.Size(138, 43);
            this.btnSendTestMail.TabIndex = 41;
            this.btnSendTestMail.UseVisualStyleBackColor = false;
            this.btnSendTestMail.Click += new System.EventHandler(this.btnSendTestMail_Click);
            // 
            // btnComplete
            // 
            this.btnComplete.AutoSize = true;
            this.btnComplete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnComplete.BackColor = System.Drawing.Color.Transparent;
            this.btnComplete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnComplete.Enabled = false;
            this.btnComplete.FlatAppearance.BorderSize = 0;
            this.btnComplete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnComplete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnComplete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComplete.Image = ((System.Drawing.Image)(resources.GetObject("btnComplete.Image")));
            this.btnComplete.ImageHover = null;
            this.btnComplete.ImageNormal = null;
            this.btnComplete.Location = new System.Drawing.Point(470, 340);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(138, 43);
            this.btnComplete.TabIndex = 41;
            this.btnComplete.UseVisualStyleBackColor = false;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(58, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(550, 290);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 38;
            this.pictureBox1.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.AutoSize = true;
            this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = null;
            this.btnBack.ImageNormal = null;
            this.btnBack.Location = new System.Drawing.Point(58, 340);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 42;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(73, 294);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(500, 30);
            this.label7.TabIndex = 62;
            this.label7.Text = "";
            // 
            // VELRINIXNotifyMailSettingForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblHost);
            this.Controls.Add(this.txtHost);
            this.Controls.Add(this.lblUserId);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblMailFrom);
            this.Controls.Add(this.txtMailFrom);
            this.Controls.Add(this.lblMailTo1);
            this.Controls.Add(this.txtMailTo1);
            this.Controls.Add(this.lblMailTo2);
            this.Controls.Add(this.txtMailTo2);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblSsl);
            this.Controls.Add(this.btnSslOnOff);
            this.Controls.Add(this.btnSendTestMail);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnComplete);
            this.Controls.Add(this.pictureBox1);
            this.Name = "VELRINIXBackupTimingInputForm";
            this.ShowIcon = true;
            this.Text = "フレッツ・あずけ〜る　専用ツール";
            this.Load += new System.EventHandler(this.VELRINIXNotifyMailSettingForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.VELRINIXNotifyMailSettingForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region フィールド

        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblDescription;
        private VELRINIXLabel lblHost;
        private System.Windows.Forms.TextBox txtHost;
        private VELRINIXLabel lblUserId;
        private System.Windows.Forms.TextBox txtUserId;
        private VELRINIXLabel lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private VELRINIXLabel lblMailFrom;
        private System.Windows.Forms.TextBox txtMailFrom;
        private VELRINIXLabel lblMailTo1;
        private System.Windows.Forms.TextBox txtMailTo1;
        private VELRINIXLabel lblMailTo2;
        private System.Windows.Forms.TextBox txtMailTo2;
        private VELRINIXLabel lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private VELRINIXLabel lblSsl;
        private System.Windows.Forms.Button btnSslOnOff;

        private VELRINIXImageButton btnSendTestMail;
        private VELRINIXImageButton btnComplete;
        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXImageButton btnBack;
        private System.Windows.Forms.Label label7;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        #region フィールド - 現在状態を取得
        /// <summary>
        /// Copied into the settings built by _makeSettings.
        /// </summary>
        private bool _isUseSsl = false;
        /// <summary>
        /// Set true only by a test mail that went out, and written on the worker thread.
        /// </summary>
        private bool _canSave = false;
        private bool _isSending = false;
        /// <summary>
        /// Checked when the body download returns; when set, the send stops before the mail goes
        /// out.
        /// </summary>
        private bool _isSendCancel = false;
        private Bratadex.Http.VELRINIX.CInterfaceThumbUrlDownload m_NotifyMailBodyDownaloder;
        private System.ComponentModel.BackgroundWorker _backgroundWorker;

        #endregion

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // components is null unless something creates it, and the designer code here
                    // never does.
                    if (null != components)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // base.Dispose runs in finally, so a throwing components.Dispose still
                    // releases the form.
                    base.Dispose(true);
                }
                // Returns so base.Dispose is not called a second time with false.
                return;
            }
            base.Dispose(false);
        }

    }
}
