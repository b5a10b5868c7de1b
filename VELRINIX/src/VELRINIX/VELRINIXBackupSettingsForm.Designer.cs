namespace VELRINIX
{
	[global::System.Diagnostics.DebuggerStepThrough()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Windows.Forms", "10.0.0.0")]
	public partial class VELRINIXBackupSettingsForm : global::VELRINIX.VELRINIXExForm
	{
		private global::VELRINIX.VELRINIXLabel label1;
		private global::VELRINIX.VELRINIXLabel lblBackupTiming;
		private global::VELRINIX.VELRINIXLabel lblToFolderPath;
		private global::VELRINIX.VELRINIXLabel label4;
		private global::VELRINIX.VELRINIXLabel label5;
		private global::VELRINIX.VELRINIXLabel label6;
		private global::VELRINIX.VELRINIXLabel label7;
		private global::VELRINIX.VELRINIXLabel lblCanBackupOnAzukeruExecuted;
		private global::System.Windows.Forms.Panel pnlFromFolderList;
		private global::System.ComponentModel.BackgroundWorker bwFileDetail;
		private global::System.Windows.Forms.Timer tmrCheckAutobackup;
		private global::System.Windows.Forms.Button btnBackupOnOff;
		private global::VELRINIX.VELRINIXImageButton btnChangeBackupTiming;
		private global::VELRINIX.VELRINIXImageButton btnSettingCompDiffOnBackup;
		private global::System.Windows.Forms.Button btnHideFileBackupYesNo;
		private global::VELRINIX.VELRINIXImageButton btnChangeToFolder;
		private global::System.Windows.Forms.Button btnBackupSettings;
		private global::System.Windows.Forms.PictureBox pictureBox1;
		private global::System.Windows.Forms.PictureBox pictureBox2;
		private global::System.Windows.Forms.PictureBox pictureBox3;
		private global::System.Windows.Forms.PictureBox pictureBox4;
		private global::System.Windows.Forms.PictureBox pictureBox5;
		private global::System.Windows.Forms.LinkLabel linkLabel1;
		private global::System.ComponentModel.BackgroundWorker bwCheckSecurityFolderAccess;
		private global::System.Windows.Forms.Button btnNoticeSettings;
		private global::System.Windows.Forms.Button btnOtherSettings;
		private global::System.Windows.Forms.Button btnServerFileExistsCheckYesNo;
		private global::VELRINIX.VELRINIXLabel velrinixLabel1;
		private global::VELRINIX.VELRINIXLabel lblDiffUploadTitle;
		private global::VELRINIX.VELRINIXLabel lblDiffUploadValue;
		private global::VELRINIX.VELRINIXLabel lblDiffDeleteTitle;
		private global::VELRINIX.VELRINIXLabel lblDiffDeleteValue;
		private global::System.Windows.Forms.PictureBox pictureBox6;
		private global::System.ComponentModel.IContainer components;
		private bool m_bIsOemPlanStorageOnly;

		[global::System.Diagnostics.DebuggerNonUserCode()]
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::VELRINIX.VELRINIXBackupSettingsForm));
			this.components = new global::System.ComponentModel.Container();
			this.label1 = new global::VELRINIX.VELRINIXLabel();
			this.lblBackupTiming = new global::VELRINIX.VELRINIXLabel();
			this.lblToFolderPath = new global::VELRINIX.VELRINIXLabel();
			this.label4 = new global::VELRINIX.VELRINIXLabel();
			this.label5 = new global::VELRINIX.VELRINIXLabel();
			this.label6 = new global::VELRINIX.VELRINIXLabel();
			this.label7 = new global::VELRINIX.VELRINIXLabel();
			this.lblCanBackupOnAzukeruExecuted = new global::VELRINIX.VELRINIXLabel();
			this.pnlFromFolderList = new global::System.Windows.Forms.Panel();
			this.bwFileDetail = new global::System.ComponentModel.BackgroundWorker();
			this.tmrCheckAutobackup = new global::System.Windows.Forms.Timer(this.components);
			this.btnBackupOnOff = new global::System.Windows.Forms.Button();
			this.btnChangeBackupTiming = new global::VELRINIX.VELRINIXImageButton();
			this.btnSettingCompDiffOnBackup = new global::VELRINIX.VELRINIXImageButton();
			this.btnHideFileBackupYesNo = new global::System.Windows.Forms.Button();
			this.btnChangeToFolder = new global::VELRINIX.VELRINIXImageButton();
			this.btnBackupSettings = new global::System.Windows.Forms.Button();
			this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
			this.pictureBox2 = new global::System.Windows.Forms.PictureBox();
			this.pictureBox3 = new global::System.Windows.Forms.PictureBox();
			this.pictureBox4 = new global::System.Windows.Forms.PictureBox();
			this.pictureBox5 = new global::System.Windows.Forms.PictureBox();
			this.linkLabel1 = new global::System.Windows.Forms.LinkLabel();
			this.bwCheckSecurityFolderAccess = new global::System.ComponentModel.BackgroundWorker();
			this.btnNoticeSettings = new global::System.Windows.Forms.Button();
			this.btnOtherSettings = new global::System.Windows.Forms.Button();
			this.btnServerFileExistsCheckYesNo = new global::System.Windows.Forms.Button();
			this.velrinixLabel1 = new global::VELRINIX.VELRINIXLabel();
			this.lblDiffUploadTitle = new global::VELRINIX.VELRINIXLabel();
			this.lblDiffUploadValue = new global::VELRINIX.VELRINIXLabel();
			this.lblDiffDeleteTitle = new global::VELRINIX.VELRINIXLabel();
			this.lblDiffDeleteValue = new global::VELRINIX.VELRINIXLabel();
			this.pictureBox6 = new global::System.Windows.Forms.PictureBox();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = global::System.Drawing.Color.Transparent;
			this.label1.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.label1.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label1.Location = new global::System.Drawing.Point(20, 49);
			this.label1.Name = "label1";
			this.label1.ReadOnly = true;
			this.label1.Size = new global::System.Drawing.Size(134, 12);
			this.label1.TabIndex = 4;
			this.label1.TabStop = false;
			this.label1.Text = "自動バックアップ：";
			// 
			// lblBackupTiming
			// 
			this.lblBackupTiming.BackColor = global::System.Drawing.Color.Transparent;
			this.lblBackupTiming.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.lblBackupTiming.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblBackupTiming.Location = new global::System.Drawing.Point(408, 89);
			this.lblBackupTiming.Multiline = true;
			this.lblBackupTiming.Name = "lblBackupTiming";
			this.lblBackupTiming.ReadOnly = true;
			this.lblBackupTiming.Size = new global::System.Drawing.Size(250, 36);
			this.lblBackupTiming.TabIndex = 5;
			this.lblBackupTiming.TabStop = false;
			this.lblBackupTiming.Text = "毎日 11時00分\r\n12時00分\r\n22時30分";
			this.lblBackupTiming.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblToFolderPath
			// 
			this.lblToFolderPath.BackColor = global::System.Drawing.Color.Transparent;
			this.lblToFolderPath.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.lblToFolderPath.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblToFolderPath.Location = new global::System.Drawing.Point(408, 246);
			this.lblToFolderPath.Name = "lblToFolderPath";
			this.lblToFolderPath.ReadOnly = true;
			this.lblToFolderPath.Size = new global::System.Drawing.Size(250, 12);
			this.lblToFolderPath.TabIndex = 6;
			this.lblToFolderPath.TabStop = false;
			this.lblToFolderPath.Text = "フォルダパス";
			this.lblToFolderPath.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.BackColor = global::System.Drawing.Color.Transparent;
			this.label4.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.label4.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label4.Location = new global::System.Drawing.Point(20, 279);
			this.label4.Name = "label4";
			this.label4.ReadOnly = true;
			this.label4.Size = new global::System.Drawing.Size(183, 12);
			this.label4.TabIndex = 7;
			this.label4.TabStop = false;
			this.label4.Text = "バックアップするフォルダ：";
			// 
			// label5
			// 
			this.label5.BackColor = global::System.Drawing.Color.Transparent;
			this.label5.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.label5.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label5.Location = new global::System.Drawing.Point(20, 246);
			this.label5.Name = "label5";
			this.label5.ReadOnly = true;
			this.label5.Size = new global::System.Drawing.Size(187, 12);
			this.label5.TabIndex = 8;
			this.label5.TabStop = false;
			this.label5.Text = "バックアップ先のフォルダ：";
			// 
			// label6
			// 
			this.label6.BackColor = global::System.Drawing.Color.Transparent;
			this.label6.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.label6.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label6.Location = new global::System.Drawing.Point(20, 206);
			this.label6.Name = "label6";
			this.label6.ReadOnly = true;
			this.label6.Size = new global::System.Drawing.Size(164, 12);
			this.label6.TabIndex = 9;
			this.label6.TabStop = false;
			this.label6.Text = "隠しフォルダ・ファイルのバックアップ：";
			// 
			// label7
			// 
			this.label7.BackColor = global::System.Drawing.Color.Transparent;
			this.label7.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.label7.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label7.Location = new global::System.Drawing.Point(20, 89);
			this.label7.Name = "label7";
			this.label7.ReadOnly = true;
			this.label7.Size = new global::System.Drawing.Size(164, 12);
			this.label7.TabIndex = 10;
			this.label7.TabStop = false;
			this.label7.Text = "バックアップタイミング：";
			// 
			// lblCanBackupOnAzukeruExecuted
			// 
			this.lblCanBackupOnAzukeruExecuted.BackColor = global::System.Drawing.Color.Transparent;
			this.lblCanBackupOnAzukeruExecuted.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.lblCanBackupOnAzukeruExecuted.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblCanBackupOnAzukeruExecuted.Location = new global::System.Drawing.Point(300, 89);
			this.lblCanBackupOnAzukeruExecuted.Name = "lblCanBackupOnAzukeruExecuted";
			this.lblCanBackupOnAzukeruExecuted.ReadOnly = true;
			this.lblCanBackupOnAzukeruExecuted.Size = new global::System.Drawing.Size(164, 12);
			this.lblCanBackupOnAzukeruExecuted.TabIndex = 10;
			this.lblCanBackupOnAzukeruExecuted.TabStop = false;
			this.lblCanBackupOnAzukeruExecuted.Text = "ツール起動時のみバックアップ可";
			// 
			// pnlFromFolderList
			// 
			this.pnlFromFolderList.AutoScroll = true;
			this.pnlFromFolderList.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.pnlFromFolderList.Location = new global::System.Drawing.Point(20, 297);
			this.pnlFromFolderList.Name = "pnlFromFolderList";
			this.pnlFromFolderList.Size = new global::System.Drawing.Size(638, 111);
			this.pnlFromFolderList.TabIndex = 15;
			// 
			// bwFileDetail
			// 
			this.bwFileDetail.WorkerReportsProgress = true;
			this.bwFileDetail.WorkerSupportsCancellation = true;
			this.bwFileDetail.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.bwFileDetail_DoWork);
			this.bwFileDetail.ProgressChanged += new global::System.ComponentModel.ProgressChangedEventHandler(this.bwFileDetail_ProgressChanged);
			this.bwFileDetail.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.bwFileDetail_RunWorkerCompleted);
			// 
			// tmrCheckAutobackup
			// 
			this.tmrCheckAutobackup.Interval = 10000;
			this.tmrCheckAutobackup.Tick += new global::System.EventHandler(this.tmrCheckAutobackup_Tick);
			// 
			// btnBackupOnOff
			// 
			this.btnBackupOnOff.AutoSize = true;
			this.btnBackupOnOff.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBackupOnOff.BackColor = global::System.Drawing.Color.Transparent;
			this.btnBackupOnOff.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btnBackupOnOff.FlatAppearance.BorderSize = 0;
			this.btnBackupOnOff.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			this.btnBackupOnOff.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			this.btnBackupOnOff.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnBackupOnOff.Image = ((global::System.Drawing.Image)(resources.GetObject("btnBackupOnOff.Image")));
			this.btnBackupOnOff.Location = new global::System.Drawing.Point(213, 39);
			this.btnBackupOnOff.Margin = new global::System.Windows.Forms.Padding(3, 0, 3, 0);
			this.btnBackupOnOff.Name = "btnBackupOnOff";
			this.btnBackupOnOff.Size = new global::System.Drawing.Size(136, 32);
			this.btnBackupOnOff.TabIndex = 17;
			this.btnBackupOnOff.UseVisualStyleBackColor = false;
			this.btnBackupOnOff.Click += new global::System.EventHandler(this.btnBackupOnOff_Click);
			// 
			// btnChangeBackupTiming
			// 
			this.btnChangeBackupTiming.AutoSize = true;
			this.btnChangeBackupTiming.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnChangeBackupTiming.BackColor = global::System.Drawing.Color.Transparent;
			this.btnChangeBackupTiming.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btnChangeBackupTiming.FlatAppearance.BorderSize = 0;
			this.btnChangeBackupTiming.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			this.btnChangeBackupTiming.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			this.btnChangeBackupTiming.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnChangeBackupTiming.Image = ((global::System.Drawing.Image)(resources.GetObject("btnChangeBackupTiming.Image")));
			this.btnChangeBackupTiming.ImageHover = null;
			this.btnChangeBackupTiming.ImageInvalid = null;
			this.btnChangeBackupTiming.ImageNormal = null;
			this.btnChangeBackupTiming.Location = new global::System.Drawing.Point(213, 79);
			this.btnChangeBackupTiming.Margin = new global::System.Windows.Forms.Padding(0);
			this.btnChangeBackupTiming.Name = "btnChangeBackupTiming";
			this.btnChangeBackupTiming.Size = new global::System.Drawing.Size(72, 32);
			this.btnChangeBackupTiming.TabIndex = 18;
			this.btnChangeBackupTiming.UseVisualStyleBackColor = false;
			this.btnChangeBackupTiming.Click += new global::System.EventHandler(this.btnChangeBackupTiming_Click);
			// 
			// btnSettingCompDiffOnBackup
			// 
			this.btnSettingCompDiffOnBackup.AutoSize = true;
			this.btnSettingCompDiffOnBackup.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSettingCompDiffOnBackup.BackColor = global::System.Drawing.Color.Transparent;
			this.btnSettingCompDiffOnBackup.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btnSettingCompDiffOnBackup.FlatAppearance.BorderSize = 0;
			this.btnSettingCompDiffOnBackup.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			this.btnSettingCompDiffOnBackup.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			this.btnSettingCompDiffOnBackup.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnSettingCompDiffOnBackup.Image = ((global::System.Drawing.Image)(resources.GetObject("btnChangeBackupTiming.Image")));
			this.btnSettingCompDiffOnBackup.ImageHover = null;
			this.btnSettingCompDiffOnBackup.ImageInvalid = null;
			this.btnSettingCompDiffOnBackup.ImageNormal = null;
			this.btnSettingCompDiffOnBackup.Location = new global::System.Drawing.Point(213, 136);
			this.btnSettingCompDiffOnBackup.Margin = new global::System.Windows.Forms.Padding(0);
			this.btnSettingCompDiffOnBackup.Name = "btnSettingCompDiffOnBackup";
			this.btnSettingCompDiffOnBackup.Size = new global::System.Drawing.Size(72, 32);
			this.btnSettingCompDiffOnBackup.TabIndex = 18;
			this.btnSettingCompDiffOnBackup.UseVisualStyleBackColor = false;
			this.btnSettingCompDiffOnBackup.Click += new global::System.EventHandler(this.btnCompDiffOnBackupSetting_Click);
			// 
			// btnHideFileBackupYesNo
			// 
			this.btnHideFileBackupYesNo.AutoSize = true;
			this.btnHideFileBackupYesNo.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnHideFileBackupYesNo.BackColor = global::System.Drawing.Color.Transparent;
			this.btnHideFileBackupYesNo.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btnHideFileBackupYesNo.FlatAppearance.BorderSize = 0;
			this.btnHideFileBackupYesNo.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			this.btnHideFileBackupYesNo.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			this.btnHideFileBackupYesNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnHideFileBackupYesNo.Image = ((global::System.Drawing.Image)(resources.GetObject("btnHideFileBackupYesNo.Image")));
			this.btnHideFileBackupYesNo.Location = new global::System.Drawing.Point(213, 196);
			this.btnHideFileBackupYesNo.Margin = new global::System.Windows.Forms.Padding(3, 0, 3, 0);
			this.btnHideFileBackupYesNo.Name = "btnHideFileBackupYesNo";
			this.btnHideFileBackupYesNo.Size = new global::System.Drawing.Size(136, 32);
			this.btnHideFileBackupYesNo.TabIndex = 19;
			this.btnHideFileBackupYesNo.UseVisualStyleBackColor = false;
			this.btnHideFileBackupYesNo.Click += new global::System.EventHandler(this.btnHideFileBackupYesNo_Click);
			// 
			// btnChangeToFolder
			// 
			this.btnChangeToFolder.AutoSize = true;
			this.btnChangeToFolder.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnChangeToFolder.BackColor = global::System.Drawing.Color.Transparent;
			this.btnChangeToFolder.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btnChangeToFolder.FlatAppearance.BorderSize = 0;
			this.btnChangeToFolder.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			this.btnChangeToFolder.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			this.btnChangeToFolder.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnChangeToFolder.Image = ((global::System.Drawing.Image)(resources.GetObject("btnChangeToFolder.Image")));
			this.btnChangeToFolder.ImageHover = null;
			this.btnChangeToFolder.ImageInvalid = null;
			this.btnChangeToFolder.ImageNormal = null;
			this.btnChangeToFolder.Location = new global::System.Drawing.Point(213, 236);
			this.btnChangeToFolder.Margin = new global::System.Windows.Forms.Padding(0);
			this.btnChangeToFolder.Name = "btnChangeToFolder";
			this.btnChangeToFolder.Size = new global::System.Drawing.Size(72, 32);
			this.btnChangeToFolder.TabIndex = 20;
			this.btnChangeToFolder.UseVisualStyleBackColor = false;
			this.btnChangeToFolder.Click += new global::System.EventHandler(this.btnChangeToFolder_Click);
			// 
			// btnBackupSettings
			// 
			this.btnBackupSettings.BackColor = global::System.Drawing.Color.Transparent;
			this.btnBackupSettings.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("btnBackupSettings.BackgroundImage")));
			this.btnBackupSettings.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
			this.btnBackupSettings.FlatAppearance.BorderSize = 0;
			this.btnBackupSettings.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			this.btnBackupSettings.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			this.btnBackupSettings.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnBackupSettings.Font = new global::System.Drawing.Font("MS UI Gothic", 14F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnBackupSettings.ForeColor = global::System.Drawing.Color.White;
			this.btnBackupSettings.Location = new global::System.Drawing.Point(0, 0);
			this.btnBackupSettings.Margin = new global::System.Windows.Forms.Padding(0);
			this.btnBackupSettings.Name = "btnBackupSettings";
			this.btnBackupSettings.Size = new global::System.Drawing.Size(227, 39);
			this.btnBackupSettings.TabIndex = 28;
			this.btnBackupSettings.TabStop = false;
			this.btnBackupSettings.Text = "バックアップ設定";
			this.btnBackupSettings.UseVisualStyleBackColor = false;
			this.btnBackupSettings.Click += new global::System.EventHandler(this.btnBackupSettings_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new global::System.Drawing.Point(9, 74);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new global::System.Drawing.Size(660, 2);
			this.pictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 33;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new global::System.Drawing.Point(9, 131);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new global::System.Drawing.Size(660, 2);
			this.pictureBox2.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 34;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new global::System.Drawing.Point(9, 231);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new global::System.Drawing.Size(660, 2);
			this.pictureBox3.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 35;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new global::System.Drawing.Point(9, 271);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new global::System.Drawing.Size(660, 2);
			this.pictureBox4.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox4.TabIndex = 36;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new global::System.Drawing.Point(217, 280);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new global::System.Drawing.Size(11, 11);
			this.pictureBox5.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox5.TabIndex = 37;
			this.pictureBox5.TabStop = false;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.linkLabel1.Location = new global::System.Drawing.Point(234, 279);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new global::System.Drawing.Size(73, 12);
			this.linkLabel1.TabIndex = 38;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "フォルダを追加";
			this.linkLabel1.Click += new global::System.EventHandler(this.lnkAddFolder_Click);
			// 
			// bwCheckSecurityFolderAccess
			// 
			this.bwCheckSecurityFolderAccess.WorkerReportsProgress = true;
			this.bwCheckSecurityFolderAccess.WorkerSupportsCancellation = true;
			this.bwCheckSecurityFolderAccess.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.bwCheckSecurityFolderAccess_DoWork);
			this.bwCheckSecurityFolderAccess.ProgressChanged += new global::System.ComponentModel.ProgressChangedEventHandler(this.bwCheckSecurityFolderAccess_ProgressChanged);
			this.bwCheckSecurityFolderAccess.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCheckSecurityFolderAccess_RunWorkerCompleted);
			// 
			// btnNoticeSettings
			// 
			this.btnNoticeSettings.BackColor = global::System.Drawing.Color.Transparent;
			this.btnNoticeSettings.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("btnNoticeSettings.BackgroundImage")));
			this.btnNoticeSettings.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
			this.btnNoticeSettings.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btnNoticeSettings.FlatAppearance.BorderSize = 0;
			this.btnNoticeSettings.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			this.btnNoticeSettings.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			this.btnNoticeSettings.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnNoticeSettings.Font = new global::System.Drawing.Font("MS UI Gothic", 14F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnNoticeSettings.ForeColor = global::System.Drawing.Color.White;
			this.btnNoticeSettings.Location = new global::System.Drawing.Point(227, 0);
			this.btnNoticeSettings.Margin = new global::System.Windows.Forms.Padding(0);
			this.btnNoticeSettings.Name = "btnNoticeSettings";
			this.btnNoticeSettings.Size = new global::System.Drawing.Size(227, 39);
			this.btnNoticeSettings.TabIndex = 39;
			this.btnNoticeSettings.TabStop = false;
			this.btnNoticeSettings.Text = "お知らせ通知設定";
			this.btnNoticeSettings.UseVisualStyleBackColor = false;
			this.btnNoticeSettings.Click += new global::System.EventHandler(this.btnNoticeSettings_Click);
			// 
			// btnOtherSettings
			// 
			this.btnOtherSettings.BackColor = global::System.Drawing.Color.Transparent;
			this.btnOtherSettings.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("btnOtherSettings.BackgroundImage")));
			this.btnOtherSettings.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
			this.btnOtherSettings.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btnOtherSettings.FlatAppearance.BorderSize = 0;
			this.btnOtherSettings.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			this.btnOtherSettings.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			this.btnOtherSettings.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnOtherSettings.Font = new global::System.Drawing.Font("MS UI Gothic", 14F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnOtherSettings.ForeColor = global::System.Drawing.Color.White;
			this.btnOtherSettings.Location = new global::System.Drawing.Point(454, 0);
			this.btnOtherSettings.Margin = new global::System.Windows.Forms.Padding(0);
			this.btnOtherSettings.Name = "btnOtherSettings";
			this.btnOtherSettings.Size = new global::System.Drawing.Size(227, 39);
			this.btnOtherSettings.TabIndex = 40;
			this.btnOtherSettings.TabStop = false;
			this.btnOtherSettings.Text = "アップロード時のタグ設定";
			this.btnOtherSettings.UseVisualStyleBackColor = false;
			this.btnOtherSettings.Click += new global::System.EventHandler(this.btnOtherSettings_Click);
			// 
			// velrinixLabel1
			// 
			this.velrinixLabel1.BackColor = global::System.Drawing.Color.Transparent;
			this.velrinixLabel1.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.velrinixLabel1.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.velrinixLabel1.Location = new global::System.Drawing.Point(20, 146);
			this.velrinixLabel1.Name = "velrinixLabel1";
			this.velrinixLabel1.ReadOnly = true;
			this.velrinixLabel1.Size = new global::System.Drawing.Size(164, 12);
			this.velrinixLabel1.TabIndex = 41;
			this.velrinixLabel1.TabStop = false;
			this.velrinixLabel1.Text = "バックアップ先との差分比較：";
			// 
			// lblDiffUploadTitle
			// 
			this.lblDiffUploadTitle.BackColor = global::System.Drawing.Color.Transparent;
			this.lblDiffUploadTitle.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.lblDiffUploadTitle.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblDiffUploadTitle.Location = new global::System.Drawing.Point(380, 144);
			this.lblDiffUploadTitle.Name = "lblDiffUploadTitle";
			this.lblDiffUploadTitle.ReadOnly = true;
			this.lblDiffUploadTitle.Size = new global::System.Drawing.Size(164, 12);
			this.lblDiffUploadTitle.TabIndex = 41;
			this.lblDiffUploadTitle.TabStop = false;
			this.lblDiffUploadTitle.Text = "差分比較アップロード：";
			this.lblDiffUploadTitle.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblDiffUploadValue
			// 
			this.lblDiffUploadValue.BackColor = global::System.Drawing.Color.Transparent;
			this.lblDiffUploadValue.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.lblDiffUploadValue.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblDiffUploadValue.Location = new global::System.Drawing.Point(550, 144);
			this.lblDiffUploadValue.Name = "lblDiffUploadValue";
			this.lblDiffUploadValue.ReadOnly = true;
			this.lblDiffUploadValue.Size = new global::System.Drawing.Size(120, 12);
			this.lblDiffUploadValue.TabIndex = 41;
			this.lblDiffUploadValue.TabStop = false;
			this.lblDiffUploadValue.Text = "する";
			// 
			// lblDiffDeleteTitle
			// 
			this.lblDiffDeleteTitle.BackColor = global::System.Drawing.Color.Transparent;
			this.lblDiffDeleteTitle.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.lblDiffDeleteTitle.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblDiffDeleteTitle.Location = new global::System.Drawing.Point(380, 159);
			this.lblDiffDeleteTitle.Name = "lblDiffDeleteTitle";
			this.lblDiffDeleteTitle.ReadOnly = true;
			this.lblDiffDeleteTitle.Size = new global::System.Drawing.Size(164, 12);
			this.lblDiffDeleteTitle.TabIndex = 41;
			this.lblDiffDeleteTitle.TabStop = false;
			this.lblDiffDeleteTitle.Text = "差分比較削除：";
			this.lblDiffDeleteTitle.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblDiffDeleteValue
			// 
			this.lblDiffDeleteValue.BackColor = global::System.Drawing.Color.Transparent;
			this.lblDiffDeleteValue.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.lblDiffDeleteValue.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblDiffDeleteValue.Location = new global::System.Drawing.Point(550, 159);
			this.lblDiffDeleteValue.Name = "lblDiffDeleteValue";
			this.lblDiffDeleteValue.ReadOnly = true;
			this.lblDiffDeleteValue.Size = new global::System.Drawing.Size(120, 12);
			this.lblDiffDeleteValue.TabIndex = 41;
			this.lblDiffDeleteValue.TabStop = false;
			this.lblDiffDeleteValue.Text = "する";
			// 
			// pictureBox6
			// 
			this.pictureBox6.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.Location = new global::System.Drawing.Point(9, 191);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new global::System.Drawing.Size(660, 2);
			this.pictureBox6.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox6.TabIndex = 43;
			this.pictureBox6.TabStop = false;
			// 
			// VELRINIXBackupSettingsForm
			// 
			this.BackColor = global::System.Drawing.Color.White;
			this.ClientSize = new global::System.Drawing.Size(678, 420);
			this.Controls.Add(this.pictureBox6);
			this.Controls.Add(this.velrinixLabel1);
			this.Controls.Add(this.lblDiffUploadValue);
			this.Controls.Add(this.lblDiffUploadTitle);
			this.Controls.Add(this.lblDiffDeleteValue);
			this.Controls.Add(this.lblDiffDeleteTitle);
			this.Controls.Add(this.btnOtherSettings);
			this.Controls.Add(this.btnNoticeSettings);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnBackupSettings);
			this.Controls.Add(this.btnChangeToFolder);
			this.Controls.Add(this.btnHideFileBackupYesNo);
			this.Controls.Add(this.btnChangeBackupTiming);
			this.Controls.Add(this.btnSettingCompDiffOnBackup);
			this.Controls.Add(this.btnBackupOnOff);
			this.Controls.Add(this.pnlFromFolderList);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblCanBackupOnAzukeruExecuted);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblToFolderPath);
			this.Controls.Add(this.lblBackupTiming);
			this.Controls.Add(this.label1);
			this.ForeColor = global::System.Drawing.Color.Transparent;
			this.Name = "VELRINIXBackupSettingsForm";
			this.ShowIcon = true;
			this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.VELRINIXBackupSettingsForm_FormClosed);
			this.Load += new global::System.EventHandler(this.VELRINIXBackupSettingsForm_Load);
			this.Shown += new global::System.EventHandler(this.VELRINIXBackupSettingsForm_Shown);
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			this.m_bIsOemPlanStorageOnly = false;

		}
	}
}
