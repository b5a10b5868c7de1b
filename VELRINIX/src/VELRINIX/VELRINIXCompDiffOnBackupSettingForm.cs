/*
 * A settings dialog for two file-comparison switches and one timing choice. The switches are
 * upload files missing at the backup destination, and delete files missing at the backup source.
 * The timing is every automatic backup or once a month. Toggle clicks call
 * changeServerFileExistsCheckFlg or changeIsUseDiffDelete, which swap the switch image and update
 * a bool field, and the radio handlers set the timing field. Nothing reaches the settings object
 * until Complete, which pushes all three fields through fbscli and closes the form. All three
 * button handlers share one error tail: a running backup yields 1011 and a dialog, and 9006, 1132
 * or 1133 close the form with code 5.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Reflection;

using VELRINIX;


namespace VELRINIX
{
	public partial class VELRINIXCompDiffOnBackupSettingForm : VELRINIXExForm
	{
		private VELRINIX.VELRINIXLabel label1;
		private VELRINIX.VELRINIXLabel lblDiffUpload;
		private VELRINIX.VELRINIXLabel lblDiffUploadNote;
		private VELRINIX.VELRINIXLabel lblDiffDelete;
		private VELRINIX.VELRINIXLabel lblDiffDeleteNote;
		private VELRINIX.VELRINIXLabel labelDeleteTiming;
		private System.Windows.Forms.Button btnDiffUploadYesNo;
		private System.Windows.Forms.Button btnDiffDeleteYesNo;
		private System.Windows.Forms.RadioButton rdoDiffDeleteTimingEveryBackup;
		private System.Windows.Forms.RadioButton rdoDiffDeleteTimingMonthly;
		private VELRINIX.VELRINIXImageButton btnComplete;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBoxLine;
		private VELRINIX.VELRINIXImageButton btnBack;
		private System.Windows.Forms.Label labelNote3;
		private System.ComponentModel.Container components;

		#region メンバ

		/// <summary>
		/// The three folder strings are set only through the public setters below and set back to
		/// null by apob on dispose.
		/// </summary>
		private string m_p_sToFolderId;
		private string m_p_sFromFolderPath;
		private string m_p_sFromFolderAddDate;

		/// <summary>
		/// True means files missing at the destination get uploaded; it mirrors the upload switch
		/// image and is written on Complete by fbscli_set_diff_upload_flg.
		/// </summary>
		private bool m_bServerFileExistsCheckFlg;

		/// <summary>
		/// Deletion switch; besides the image, it also drives whether the two timing radio buttons
		/// are enabled.
		/// </summary>
		private bool m_bIsUseDiffDelete;
		/// <summary>
		/// True for monthly, false for every automatic backup; written on Complete by
		/// fbscli_set_diff_delete_timing.
		/// </summary>
		private bool m_bIsDiffDeleteMonthly;

		#endregion
		public VELRINIXCompDiffOnBackupSettingForm()
		{
			// Becomes true only as the last step of the try block, so any earlier throw reaches
			// the dispose in finally.
			bool bInitialized = false;
			try
			{
				// Must run first: it creates btnComplete and btnBack and sets their ImageNormal
				// and ImageHover to null, which the lines below then replace with images from the
				// assembly's manifest resources.
				InitializeComponent();

				m_p_sToFolderId = null;
				m_p_sFromFolderPath = null;
				m_p_sFromFolderAddDate = null;

				// Form group 1 is read by the base form.
				m_iFormGroup = 1;

				// ボタンの画像設定.
				this.btnComplete.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSettingsComplete.png"));
				this.btnComplete.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSettingsCompleteOver.png"));
				this.btnBack.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
				this.btnBack.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
				bInitialized = true;
			}
			finally
			{
				// If building the form or loading an image resource throws, the partly built form
				// is disposed before the exception leaves the constructor.
				if (!bInitialized)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Both switch buttons start on the No image, whatever the flags are. The two radio buttons
		/// share the form as parent, so checking one clears the other, which the timing handlers
		/// depend on.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXCompDiffOnBackupSettingForm));
			this.rdoDiffDeleteTimingEveryBackup = new System.Windows.Forms.RadioButton();
			this.rdoDiffDeleteTimingMonthly = new System.Windows.Forms.RadioButton();
			this.label1 = new VELRINIX.VELRINIXLabel();
			this.lblDiffUpload = new VELRINIX.VELRINIXLabel();
			this.lblDiffUploadNote = new VELRINIX.VELRINIXLabel();
			this.lblDiffDelete = new VELRINIX.VELRINIXLabel();
			this.lblDiffDeleteNote = new VELRINIX.VELRINIXLabel();
			this.btnDiffUploadYesNo = new System.Windows.Forms.Button();
			this.btnDiffDeleteYesNo = new System.Windows.Forms.Button();
			this.btnComplete = new VELRINIX.VELRINIXImageButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxLine = new System.Windows.Forms.PictureBox();
			this.btnBack = new VELRINIX.VELRINIXImageButton();
			this.labelDeleteTiming = new VELRINIX.VELRINIXLabel();
			this.labelNote3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine)).BeginInit();
			this.SuspendLayout();
			// 
			// rdoDiffDeleteTimingEveryBackup
			// 
			this.rdoDiffDeleteTimingEveryBackup.AutoSize = true;
			this.rdoDiffDeleteTimingEveryBackup.BackColor = System.Drawing.Color.White;
			this.rdoDiffDeleteTimingEveryBackup.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.rdoDiffDeleteTimingEveryBackup.Location = new System.Drawing.Point(280, 220);
			this.rdoDiffDeleteTimingEveryBackup.Name = "rdoDiffDeleteTimingEveryBackup";
			this.rdoDiffDeleteTimingEveryBackup.Size = new System.Drawing.Size(100, 16);
			this.rdoDiffDeleteTimingEveryBackup.TabIndex = 5;
			this.rdoDiffDeleteTimingEveryBackup.TabStop = true;
			this.rdoDiffDeleteTimingEveryBackup.Text = "自動バックアップごと";
			this.rdoDiffDeleteTimingEveryBackup.UseVisualStyleBackColor = true;
			this.rdoDiffDeleteTimingEveryBackup.CheckedChanged += new System.EventHandler(this.rdoDiffDeleteTimingEveryBackup_CheckedChanged);
			// 
			// rdoDiffDeleteTimingMonthly
			// 
			this.rdoDiffDeleteTimingMonthly.AutoSize = true;
			this.rdoDiffDeleteTimingMonthly.BackColor = System.Drawing.Color.White;
			this.rdoDiffDeleteTimingMonthly.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.rdoDiffDeleteTimingMonthly.Location = new System.Drawing.Point(280, 248);
			this.rdoDiffDeleteTimingMonthly.Name = "rdoDiffDeleteTimingMonthly";
			this.rdoDiffDeleteTimingMonthly.Size = new System.Drawing.Size(100, 16);
			this.rdoDiffDeleteTimingMonthly.TabIndex = 5;
			this.rdoDiffDeleteTimingMonthly.TabStop = true;
			this.rdoDiffDeleteTimingMonthly.Text = "月一回";
			this.rdoDiffDeleteTimingMonthly.UseVisualStyleBackColor = true;
			this.rdoDiffDeleteTimingMonthly.CheckedChanged += new System.EventHandler(this.rdoDiffDeleteTimingMonthly_CheckedChanged);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(94, 58);
			this.label1.Name = "label1";
			this.label1.ReadOnly = true;
			this.label1.Size = new System.Drawing.Size(373, 14);
			this.label1.TabIndex = 0;
			this.label1.TabStop = false;
			this.label1.Text = "差分比較の実行有無、またタイミングを設定してください。";
			// 
			// lblDiffUpload
			// 
			this.lblDiffUpload.BackColor = System.Drawing.Color.Transparent;
			this.lblDiffUpload.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDiffUpload.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblDiffUpload.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblDiffUpload.Location = new System.Drawing.Point(94, 98);
			this.lblDiffUpload.Name = "lblDiffUpload";
			this.lblDiffUpload.ReadOnly = true;
			this.lblDiffUpload.Size = new System.Drawing.Size(180, 14);
			this.lblDiffUpload.TabIndex = 22;
			this.lblDiffUpload.TabStop = false;
			this.lblDiffUpload.Text = "差分比較アップロード";
			// 
			// lblDiffUploadNote
			// 
			this.lblDiffUploadNote.BackColor = System.Drawing.Color.Transparent;
			this.lblDiffUploadNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDiffUploadNote.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblDiffUploadNote.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblDiffUploadNote.Location = new System.Drawing.Point(94, 118);
			this.lblDiffUploadNote.Name = "lblDiffUploadNote";
			this.lblDiffUploadNote.ReadOnly = true;
			this.lblDiffUploadNote.Size = new System.Drawing.Size(320, 14);
			this.lblDiffUploadNote.TabIndex = 22;
			this.lblDiffUploadNote.TabStop = false;
			this.lblDiffUploadNote.Text = "バックアップ先にファイルが存在しない場合アップロード：";
			// 
			// lblDiffDelete
			// 
			this.lblDiffDelete.BackColor = System.Drawing.Color.Transparent;
			this.lblDiffDelete.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDiffDelete.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblDiffDelete.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblDiffDelete.Location = new System.Drawing.Point(94, 158);
			this.lblDiffDelete.Name = "lblDiffDelete";
			this.lblDiffDelete.ReadOnly = true;
			this.lblDiffDelete.Size = new System.Drawing.Size(210, 14);
			this.lblDiffDelete.TabIndex = 22;
			this.lblDiffDelete.TabStop = false;
			this.lblDiffDelete.Text = "差分比較削除";
			// 
			// lblDiffDeleteNote
			// 
			this.lblDiffDeleteNote.BackColor = System.Drawing.Color.Transparent;
			this.lblDiffDeleteNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDiffDeleteNote.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblDiffDeleteNote.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblDiffDeleteNote.Location = new System.Drawing.Point(94, 178);
			this.lblDiffDeleteNote.Name = "lblDiffDeleteNote";
			this.lblDiffDeleteNote.ReadOnly = true;
			this.lblDiffDeleteNote.Size = new System.Drawing.Size(280, 14);
			this.lblDiffDeleteNote.TabIndex = 22;
			this.lblDiffDeleteNote.TabStop = false;
			this.lblDiffDeleteNote.Text = "バックアップ元にファイルが存在しない場合削除：";
			// 
			// btnDiffUploadYesNo
			// 
			this.btnDiffUploadYesNo.AutoSize = true;
			this.btnDiffUploadYesNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnDiffUploadYesNo.BackColor = System.Drawing.Color.Transparent;
			this.btnDiffUploadYesNo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDiffUploadYesNo.FlatAppearance.BorderSize = 0;
			this.btnDiffUploadYesNo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnDiffUploadYesNo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnDiffUploadYesNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDiffUploadYesNo.Image = ((System.Drawing.Image)(resources.GetObject("imgSwitchYesNoNo.Image")));
			this.btnDiffUploadYesNo.Location = new System.Drawing.Point(420, 108);
			this.btnDiffUploadYesNo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.btnDiffUploadYesNo.Name = "btnDiffUploadYesNo";
			this.btnDiffUploadYesNo.Size = new System.Drawing.Size(136, 32);
			this.btnDiffUploadYesNo.TabIndex = 19;
			this.btnDiffUploadYesNo.UseVisualStyleBackColor = false;
			this.btnDiffUploadYesNo.Click += new System.EventHandler(this.btnDiffUploadYesNo_Click);
			// 
			// btnDiffDeleteYesNo
			// 
			this.btnDiffDeleteYesNo.AutoSize = true;
			this.btnDiffDeleteYesNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnDiffDeleteYesNo.BackColor = System.Drawing.Color.Transparent;
			this.btnDiffDeleteYesNo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDiffDeleteYesNo.FlatAppearance.BorderSize = 0;
			this.btnDiffDeleteYesNo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnDiffDeleteYesNo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnDiffDeleteYesNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDiffDeleteYesNo.Image = ((System.Drawing.Image)(resources.GetObject("imgSwitchYesNoNo.Image")));
			this.btnDiffDeleteYesNo.Location = new System.Drawing.Point(420, 168);
			this.btnDiffDeleteYesNo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.btnDiffDeleteYesNo.Name = "btnDiffDeleteYesNo";
			this.btnDiffDeleteYesNo.Size = new System.Drawing.Size(136, 32);
			this.btnDiffDeleteYesNo.TabIndex = 19;
			this.btnDiffDeleteYesNo.UseVisualStyleBackColor = false;
			this.btnDiffDeleteYesNo.Click += new System.EventHandler(this.btnDiffDeleteYesNo_Click);
			// 
			// btnComplete
			// 
			this.btnComplete.AutoSize = true;
			this.btnComplete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnComplete.BackColor = System.Drawing.Color.Transparent;
			this.btnComplete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnComplete.FlatAppearance.BorderSize = 0;
			this.btnComplete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnComplete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnComplete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnComplete.Image = ((System.Drawing.Image)(resources.GetObject("btnComplete.Image")));
			this.btnComplete.ImageHover = null;
			this.btnComplete.ImageNormal = null;
			this.btnComplete.Location = new System.Drawing.Point(476, 334);
			this.btnComplete.Name = "btnComplete";
			this.btnComplete.Size = new System.Drawing.Size(138, 43);
			this.btnComplete.TabIndex = 41;
			this.btnComplete.UseVisualStyleBackColor = false;
			this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(64, 38);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(550, 290);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 38;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBoxLine
			// 
			this.pictureBoxLine.Image = ((System.Drawing.Image)(resources.GetObject("imgLineShort530.Image")));
			this.pictureBoxLine.Location = new System.Drawing.Point(72, 150);
			this.pictureBoxLine.Name = "pictureBoxLine";
			this.pictureBoxLine.Size = new System.Drawing.Size(400, 2);
			this.pictureBoxLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxLine.TabIndex = 38;
			this.pictureBoxLine.TabStop = false;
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
			this.btnBack.Location = new System.Drawing.Point(64, 334);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 42;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// labelDeleteTiming
			// 
			this.labelDeleteTiming.BackColor = System.Drawing.Color.White;
			this.labelDeleteTiming.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.labelDeleteTiming.ForeColor = System.Drawing.SystemColors.WindowText;
			this.labelDeleteTiming.Location = new System.Drawing.Point(200, 222);
			this.labelDeleteTiming.Name = "labelDeleteTiming";
			this.labelDeleteTiming.Size = new System.Drawing.Size(80, 14);
			this.labelDeleteTiming.TabIndex = 62;
			this.labelDeleteTiming.Text = "削除タイミング";
			// 
			// labelNote3
			// 
			this.labelNote3.BackColor = System.Drawing.Color.White;
			this.labelNote3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.labelNote3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.labelNote3.Location = new System.Drawing.Point(91, 300);
			this.labelNote3.Name = "labelNote3";
			this.labelNote3.Size = new System.Drawing.Size(500, 14);
			this.labelNote3.TabIndex = 62;
			this.labelNote3.Text = "※月一回を指定した場合、その月の初回自動バックアップ時に削除を実行します。";
			// 
			// VELRINIXCompDiffOnBackupSettingForm
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(678, 420);
			this.Controls.Add(this.labelDeleteTiming);
			this.Controls.Add(this.labelNote3);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnComplete);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.rdoDiffDeleteTimingEveryBackup);
			this.Controls.Add(this.rdoDiffDeleteTimingMonthly);
			this.Controls.Add(this.btnDiffUploadYesNo);
			this.Controls.Add(this.btnDiffDeleteYesNo);
			this.Controls.Add(this.lblDiffUploadNote);
			this.Controls.Add(this.lblDiffUpload);
			this.Controls.Add(this.lblDiffDeleteNote);
			this.Controls.Add(this.lblDiffDelete);
			this.Controls.Add(this.pictureBoxLine);
			this.Controls.Add(this.pictureBox1);
			this.Name = "VELRINIXCompDiffOnBackupSettingForm";
			this.ShowIcon = true;
			this.Load += new System.EventHandler(this.VELRINIXCompDiffOnBackupSettingForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Drops the folder strings and disposes the designer container; called only from
		/// Dispose(true).
		/// </summary>
		private void apob()
		{
			if (null != this.m_p_sToFolderId)
			{
				this.m_p_sToFolderId = null;
			}
			if (null != this.m_p_sFromFolderPath)
			{
				this.m_p_sFromFolderPath = null;
			}
			if (null != this.m_p_sFromFolderAddDate)
			{
				this.m_p_sFromFolderAddDate = null;
			}
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

        private unsafe void btnDiffUploadYesNo_Click(object sender, EventArgs e)
        {
            // Holds an error code for the shared tail below; 0 means nothing to report.
            int iRet = 0;
            bool bConfirm = false;

            if (checkBackupExec())
            {
                // バックアップ中は変更不可.
                iRet = 1011;
            }
            else
            {
                // When the flag is already on, the click will turn it off, so no confirmation
                // dialog is shown.
                if (this.m_bServerFileExistsCheckFlg == true)
                {
                    bConfirm = true;
                }
                else if (VELRINIXCommon.displayWarningConfirm(FBSMSGDEF.VELRINIX_MSG_SETTING_BACKUP_DIFF_UPLOAD_CHANGE))
                {
                    bConfirm = true;
                }

                if (bConfirm)
                {
                    // The bool goes through a byte and back, so the argument below is simply the
                    // negation of m_bServerFileExistsCheckFlg.
                    byte bServerFileExistsCheckFlg = ((m_bServerFileExistsCheckFlg) ? (byte)0x01 : (byte)0x00);
                    // Passes the inverse of the current flag, so each click toggles it. Turning it
                    // on asks for confirmation first; turning it off never does.
                    iRet = changeServerFileExistsCheckFlg((bServerFileExistsCheckFlg == 0x01) ? false : true);
                    if (0 != iRet)
                    {
                        // DO NOTHING.
                    }
                    else
                    {
                        iRet = 0;
                    }
                }
                else
                {
                    // Declining the confirmation leaves the field and the image as they were and
                    // reports nothing.
                    iRet = 0;
                }
            }

            // Marshal.ReadByte reads one byte through the unmanaged pointer m_p_bForceLogout, and
            // Convert.ToByte(true) is 1. Example: 9006 with that byte at 1 closes the form with
            // code 5 and no dialog, while 9006 with the byte at 0 shows the dialog first and then
            // closes.
            if (0 != iRet)
            {
                // A 9006 result skips the error dialog only when the force-logout byte is set;
                // every other nonzero code always shows one.
                if (9006 != iRet || Convert.ToByte(true) != Marshal.ReadByte((IntPtr)this.m_p_bForceLogout))
                {
                    // エラーダイアログ表示.
                    VELRINIXCommon.displayError(iRet);
                }

                // Codes 9006, 1132 and 1133 all close this form with code 5; any other error, 1011
                // included, leaves it open.
                if (9006 == iRet)
                {
                    closeSelf(true, 5);
                }
                else if (1132 == iRet)
                {
                    closeSelf(true, 5);
                }
                else if (1133 == iRet)
                {
                    closeSelf(true, 5);
                }
            }
        }

        /// <summary>
        /// Same flow as the upload toggle but with no confirmation. The only error this handler
        /// itself produces is 1011 from a running backup.
        /// </summary>
        private unsafe void btnDiffDeleteYesNo_Click(object sender, EventArgs e)
        {
            int iRet = 0;

            if (checkBackupExec())
            {
                // バックアップ中は変更不可.
                iRet = 1011;
            }
            else
            {
                // Byte round trip again, so the argument is the negation of m_bIsUseDiffDelete.
                byte bIsUseDiffDelete = ((m_bIsUseDiffDelete) ? (byte)0x01 : (byte)0x00);
                // Passes the inverse of the current flag, so each click toggles deletion with no
                // confirmation either way.
                iRet = changeIsUseDiffDelete((bIsUseDiffDelete == 0x01 ? false : true));

                if (0 != iRet)
                {
                    // DO NOTHING.
                }
                else
                {
                    iRet = 0;
                }
            }

            if (0 != iRet)
            {
                // Same error tail as the upload toggle: the force-logout byte only suppresses the
                // dialog for 9006.
                if (9006 != iRet || Convert.ToByte(true) != Marshal.ReadByte((IntPtr)this.m_p_bForceLogout))
                {
                    // エラーダイアログ表示.
                    VELRINIXCommon.displayError(iRet);
                }

                if (9006 == iRet)
                {
                    closeSelf(true, 5);
                }
                else if (1132 == iRet)
                {
                    closeSelf(true, 5);
                }
                else if (1133 == iRet)
                {
                    closeSelf(true, 5);
                }
            }
        }

        private unsafe void btnComplete_Click(object sender, EventArgs e)
        {
            int iRet = 0;
            // Sync-modify mode is read first; fbscli_is_modify_synchronization_mode goes through
            // Convert.ToBoolean, so any nonzero result counts as true.
            bool bIsModifySynchronizationMode = false;

            // Read before checkBackupExec because it picks how the form closes on success; a zero
            // settings handle counts as not in sync-modify mode.
            if (null != this.m_p_cBackupSettings && Convert.ToBoolean(fbscli.fbscli_is_modify_synchronization_mode(this.m_p_cBackupSettings)))
            {
                bIsModifySynchronizationMode = true;
            }
            else
            {
                bIsModifySynchronizationMode = false;
            }

            // When a backup is running, nothing is written and the form stays open after the 1011
            // dialog.
            if (checkBackupExec())
            {
                //バックアップ中は変更不可.
                iRet = 1011;
            }
            else
            {
                // Only these calls write the three choices to the settings object; the toggles and
                // radio buttons change only the fields, so closing by Back keeps none of them.
                fbscli.fbscli_set_diff_upload_flg(this.m_p_cBackupSettings, m_bServerFileExistsCheckFlg);
                fbscli.fbscli_set_diff_delete_flg(this.m_p_cBackupSettings, m_bIsUseDiffDelete);
                // The timing is written even when deletion is off, so a monthly choice survives a
                // later re-enable.
                fbscli.fbscli_set_diff_delete_timing(this.m_p_cBackupSettings, m_bIsDiffDeleteMonthly);
                // Marks the settings as modified even when no value differs from what was loaded.
                fbscli.fbscli_set_home_config_modify_flag(this.m_p_cBackupSettings);
                // Outside sync-modify mode the form closes with code 19 to return to the
                // source-folder screen; inside it, it closes without a code.
                if (!bIsModifySynchronizationMode)
                {
                    //バックアップ元へ戻す
                    closeSelf(true, 19);
                }
                else
                {
                    closeSelf(false);
                }
                // Set after closeSelf so the error tail below is skipped on success.
                iRet = 0;
            }

            if (0 != iRet)
            {
                if (9006 != iRet || Convert.ToByte(true) != Marshal.ReadByte((IntPtr)this.m_p_bForceLogout))
                {
                    // エラーダイアログ表示.
                    VELRINIXCommon.displayError(iRet);
                }

                if (9006 == iRet)
                {
                    closeSelf(true, 5);
                }
                else if (1132 == iRet)
                {
                    closeSelf(true, 5);
                }
                else if (1133 == iRet)
                {
                    closeSelf(true, 5);
                }
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Same close as Complete uses in sync-modify mode, but no fbscli call is made first.
            closeSelf(false);
        }

        private void rdoDiffDeleteTimingEveryBackup_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being cleared, so this relies on the other
            // button's handler running after it when the choice changes.
            m_bIsDiffDeleteMonthly = false;
        }

        private void rdoDiffDeleteTimingMonthly_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both checking and clearing, so after a switch between the two buttons the
            // field holds whatever the handler that ran last wrote.
            m_bIsDiffDeleteMonthly = true;
        }

        /// <summary>
        /// Empty; nothing in this form calls it.
        /// </summary>
        private void changeCompleteButtonState()
        {
        }

        /**
		 * BackupフォルダIDをセットする.
		 */
        public void setToFolderId(String p_sToFolderId)
        {
            // Clears the old value first; a null argument leaves the field null.
            if (null != this.m_p_sToFolderId)
            {
                this.m_p_sToFolderId = null;
            }
            if (null != p_sToFolderId)
            {
                this.m_p_sToFolderId = p_sToFolderId;
            }
        }

        /**
		 * バックアップ元フォルダパスをセットする.
		 */
        public void setFromFolderPath(String p_sFromFolderPath)
        {
            // Clears the old value first; a null argument leaves the field null.
            if (null != this.m_p_sFromFolderPath)
            {
                this.m_p_sFromFolderPath = null;
            }
            if (null != p_sFromFolderPath)
            {
                this.m_p_sFromFolderPath = p_sFromFolderPath;
            }
        }

        /**
		 * フォルダ追加日をセットする.
		 */
        public void setFromFolderAddDate(String p_sFromFolderAddDate)
        {
            // Clears the old value first; a null argument leaves the field null.
            if (null != this.m_p_sFromFolderAddDate)
            {
                this.m_p_sFromFolderAddDate = null;
            }
            if (null != p_sFromFolderAddDate)
            {
                this.m_p_sFromFolderAddDate = p_sFromFolderAddDate;
            }
        }

        /**
		 * サーバーファイル存在チェックフラグを変更.
		 */
        public int changeServerFileExistsCheckFlg([MarshalAs(UnmanagedType.U1)] bool bServerFileExistsCheckFlg)
        {
            bool bIsState = true;
            int iRet = 0;

            // bIsState is always true, so this compares the new flag with true; true shows the Yes
            // image, false the No image.
            if (bIsState == bServerFileExistsCheckFlg)
            {
                // The Yes and No images come from the assembly manifest, not from the designer
                // resource set used in InitializeComponent.
                btnDiffUploadYesNo.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchYesNoYes.png"));
            }
            else
            {
                btnDiffUploadYesNo.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchYesNoNo.png"));
            }

            // The field changes after the image, and this method always returns 0.
            m_bServerFileExistsCheckFlg = bServerFileExistsCheckFlg;

            iRet = 0;

            return (iRet);
        }

        /**
		 * 差分比較削除フラグを変更.
		 */
        public int changeIsUseDiffDelete([MarshalAs(UnmanagedType.U1)] bool bIsUseDiffDelete)
        {
            int iRet = 0;

            // Unlike the upload method, the argument is tested directly. The image, the radio
            // enablement and the field all follow this one value, so passing false greys out both
            // timing buttons.
            if (bIsUseDiffDelete)
            {
                btnDiffDeleteYesNo.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchYesNoYes.png"));
            }
            else
            {
                btnDiffDeleteYesNo.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchYesNoNo.png"));
            }
            // The timing radio buttons are only enabled while deletion is on; the chosen timing
            // stays in m_bIsDiffDeleteMonthly and is still saved on Complete.
            rdoDiffDeleteTimingEveryBackup.Enabled = bIsUseDiffDelete;
            rdoDiffDeleteTimingMonthly.Enabled = bIsUseDiffDelete;

            // Assigned last, after the image and radio state; like the upload method, this always
            // returns 0.
            m_bIsUseDiffDelete = bIsUseDiffDelete;

            iRet = 0;

            return (iRet);
        }


		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The base dispose runs even if apob throws, so the form itself is always released on
			// an explicit dispose.
			if (disposing)
			{
				try
				{
					this.apob();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path apob is skipped, so the folder strings and components are
				// not touched from the finalizer.
				base.Dispose(false);
			}
		}
	}
}
