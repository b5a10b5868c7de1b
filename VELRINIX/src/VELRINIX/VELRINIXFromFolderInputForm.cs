/*
 * Lets the user pick a local folder and, on Next, adds it to the shared backup settings as the
 * source for the server folder id given through setToFolderId. Next stays disabled until a
 * non-empty path is shown. If the settings were uninitialized or empty before the add, the form
 * opens the backup timing input form and hides. Otherwise it closes itself together with its
 * caller and returns to form 1. When the timing form closes, its parent-close request and form id
 * are passed on. When this form closes, it tears the timing form down. addBackupFolder is static
 * and works without a form instance.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// バックアップ元フォルダ選択画面（PROG0220）。選んだローカルフォルダをバックアップ先フォルダと組にして
	/// バックアップ設定に加える。設定が空だった（初回）ときはバックアップタイミング入力画面へ進む。
	/// </summary>
	public partial class VELRINIXFromFolderInputForm : VELRINIXExForm
	{
		private VELRINIXLabel label1;
		private VELRINIXLabel lblFromFolder;
		private VELRINIXImageButton btnSelectFolder;
		private VELRINIXImageButton btnNext;
		private System.ComponentModel.Container components = null;
		private String m_p_sToFolderId;
		/// <summary>
		/// Created at most once by openBackupTimingInputForm; either close handler disposes it and
		/// sets it back to null.
		/// </summary>
		private VELRINIXBackupTimingInputForm m_p_cBackupTimingInputForm;

		public VELRINIXFromFolderInputForm()
		{
			try
			{
				InitializeComponent();

				this.m_p_sToFolderId = null;
				this.m_p_cBackupTimingInputForm = null;

				// Group number read by the VELRINIXExForm base.
				m_iFormGroup = 1;

				// Any failure loading these resource images goes to the catch, which disposes the
				// form and rethrows to the caller.
				this.btnNext.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
				this.btnNext.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));
				this.btnSelectFolder.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSelectFolder.png"));
				this.btnSelectFolder.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSelectFolderOver.png"));
				this.btnNext.Image = this.btnNext.ImageNormal;
				this.btnSelectFolder.Image = this.btnSelectFolder.ImageNormal;
			}
			catch (Exception)
			{
				base.Dispose(true);
				throw;
			}
		}

		private void InitializeComponent()
		{
			this.label1 = new VELRINIX.VELRINIXLabel();
			this.lblFromFolder = new VELRINIX.VELRINIXLabel();
			this.btnSelectFolder = new VELRINIX.VELRINIXImageButton();
			this.btnNext = new VELRINIX.VELRINIXImageButton();
			this.SuspendLayout();
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(94, 117);
			this.label1.Name = "label1";
			this.label1.ReadOnly = true;
			this.label1.Size = new System.Drawing.Size(480, 14);
			this.label1.TabStop = false;
			this.label1.Text = "バックアップ元のフォルダを選択してください。";
			this.lblFromFolder.BackColor = System.Drawing.Color.White;
			this.lblFromFolder.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblFromFolder.Location = new System.Drawing.Point(94, 207);
			this.lblFromFolder.Name = "lblFromFolder";
			this.lblFromFolder.ReadOnly = true;
			this.lblFromFolder.Size = new System.Drawing.Size(490, 19);
			this.lblFromFolder.TabStop = false;
			this.btnSelectFolder.BackColor = System.Drawing.Color.White;
			this.btnSelectFolder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSelectFolder.FlatAppearance.BorderSize = 0;
			this.btnSelectFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSelectFolder.Location = new System.Drawing.Point(94, 147);
			this.btnSelectFolder.Name = "btnSelectFolder";
			this.btnSelectFolder.Size = new System.Drawing.Size(144, 43);
			this.btnSelectFolder.TabIndex = 1;
			this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
			// Keeps its designed size (138x43): sized to the placeholder image it shrinks to a few pixels.
			this.btnNext.AutoSize = false;
			this.btnNext.BackColor = System.Drawing.Color.Transparent;
			this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNext.Enabled = false;
			this.btnNext.FlatAppearance.BorderSize = 0;
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNext.Location = new System.Drawing.Point(476, 273);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(138, 43);
			this.btnNext.TabIndex = 2;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.ClientSize = new System.Drawing.Size(678, 420);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnSelectFolder);
			this.Controls.Add(this.lblFromFolder);
			this.Controls.Add(this.label1);
			this.Name = "VELRINIXFromFolderInputForm";
			this.ShowIcon = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXFromFolderInputForm_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/**
		 * バックアップ先フォルダIDをセットする.
		 */
		public void setToFolderId(String p_sToFolderId)
		{
			this.m_p_sToFolderId = p_sToFolderId;
		}

		/** 選択したフォルダを表示する（選択ダイアログとテストが使う） */
		public void setFromFolderPath(String p_sFromFolderPath)
		{
			this.lblFromFolder.Text = p_sFromFolderPath;
			// Only emptiness is checked here; whether the folder still exists is checked when Next
			// is clicked.
			this.btnNext.Enabled = !String.IsNullOrEmpty(p_sFromFolderPath);
		}

		private void btnSelectFolder_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog fbdFromFolder = new FolderBrowserDialog();
			fbdFromFolder.Description = "フォルダを指定してください。";
			fbdFromFolder.RootFolder = Environment.SpecialFolder.Desktop;
			fbdFromFolder.ShowNewFolderButton = false;
			// Cancelling the dialog keeps the previously shown path and the state of Next.
			if (DialogResult.OK == fbdFromFolder.ShowDialog(this))
			{
				setFromFolderPath(fbdFromFolder.SelectedPath);
			}
		}

		unsafe private void btnNext_Click(object sender, System.EventArgs e)
		{
			int ret;
			bool bFirst;

			// A running backup (1011) is reported before a missing folder (1109).
			if ((this.m_p_cBackupManagement != null) && this.m_p_cBackupManagement.checkBackupExec())
			{
				// ÉoÉbÉNÉAÉbÉvé¿çsíÜ
				ret = 1011;
			}
			else if (!Directory.Exists(this.lblFromFolder.Text))
			{
				ret = 1109;
			}
			else
			{
				// Taken before addBackupFolder, because a successful add sets Initialized and
				// fills the settings.
				bFirst = !this.m_p_cBackupSettings->Initialized || this.m_p_cBackupSettings->isEmptyData();
				ret = addBackupFolder(this.m_p_cBackupSettings, this.lblFromFolder.Text, this.m_p_sToFolderId);
				if (0 == ret)
				{
					if (bFirst)
					{
						// 初回はバックアップタイミング入力へ
						openBackupTimingInputForm();
						// The form hides rather than closes, so the timing form's close handler
						// can still decide how this form closes.
						hideSelf();
					}
					else
					{
						// 設定完了: 呼び出し元の画面ごと閉じ、バックアップ設定画面(1)に戻る
						closeSelf(true, 1);
					}
					return;
				}
			}
			// Reached for 1011, for 1109, or for any nonzero code returned by addBackupFolder.
			VELRINIXCommon.displayError(ret);
		}

		/// <summary>
		/// Adds the local folder to the backup settings as a new backup folder that uploads into the
		/// given server folder (or, without one, into the first configured folder's), then saves the
		/// settings. Returns 0, or the error code to show.
		/// </summary>
		public static unsafe int addBackupFolder(BackupSettings* p_cBackupSettings, string p_sFromFolderPath, string p_sToFolderId)
		{
			BackupFolderData* p_cFolder;
			string sToFolderName = "";
			for (int i = 0; i < p_cBackupSettings->getBackupFolderCount(); i++)
			{
				// 初回設定でバックアップ元を待っているバックアップ先
				p_cFolder = p_cBackupSettings->getBackupFolderData(i);
				// First pass: the first entry with an empty BackupFolder is filled in place. With
				// no target id any such entry matches; otherwise its ToFolderId must be equal.
				if ('\0' == p_cFolder->BackupFolder[0] && (String.IsNullOrEmpty(p_sToFolderId) || p_sToFolderId == new string(p_cFolder->ToFolderId)))
				{
					NativeMemory.Set(p_cFolder->BackupFolder, NativeMemory.PATH, p_sFromFolderPath);
					p_cBackupSettings->Initialized = true;
					// A failed save is reported as 1109.
					return (0 == Module1.saveBackupSettings(p_cBackupSettings)) ? 0 : 1109;
				}
			}
			if (String.IsNullOrEmpty(p_sToFolderId))
			{
				if (p_cBackupSettings->isEmptyData())
				{
					return 1109;
				}
				// With no target id, the first entry's ToFolderId is used. Empty settings return
				// 1109 without saving.
				p_sToFolderId = new string(p_cBackupSettings->getBackupFolderData(0)->ToFolderId);
			}
			for (int i = 0; i < p_cBackupSettings->getBackupFolderCount(); i++)
			{
				p_cFolder = p_cBackupSettings->getBackupFolderData(i);
				if (p_sToFolderId == new string(p_cFolder->ToFolderId))
				{
					// If several entries match, the last one's name wins. If none matches, the
					// name stays empty.
					sToFolderName = new string(p_cFolder->ToFolderName);
				}
				// Paths are compared ignoring case. A duplicate returns 0 without saving, so the
				// caller carries on as if the add succeeded.
				if (String.Equals(p_sFromFolderPath, new string(p_cFolder->BackupFolder), StringComparison.OrdinalIgnoreCase))
				{
					// 既に登録済み
					return 0;
				}
			}
			p_cFolder = NativeMemory.New<BackupFolderData>();
			// The new id is "AB" followed by the local time as 17 digits down to the millisecond.
			NativeMemory.Set(p_cFolder->ClientAutobackupId, NativeMemory.ID, "AB" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
			NativeMemory.Set(p_cFolder->BackupFolder, NativeMemory.PATH, p_sFromFolderPath);
			NativeMemory.Set(p_cFolder->ToFolderId, NativeMemory.ID, p_sToFolderId);
			NativeMemory.Set(p_cFolder->ToFolderName, NativeMemory.PATH, sToFolderName);
			p_cBackupSettings->m_cFolders.Add(p_cFolder);
			p_cBackupSettings->Initialized = true;
			return (0 == Module1.saveBackupSettings(p_cBackupSettings)) ? 0 : 1109;
		}

		unsafe private void openBackupTimingInputForm()
		{
			if (this.m_p_cBackupTimingInputForm == null)
			{
				this.m_p_cBackupTimingInputForm = new VELRINIXBackupTimingInputForm();
				this.m_p_cBackupTimingInputForm.FormClosed += new FormClosedEventHandler(closedBackupTimingInputForm);
				// Opens at this form's position, so the flow appears in place.
				this.m_p_cBackupTimingInputForm.setLocation(this.Location);
				this.m_p_cBackupTimingInputForm.setLoginData(this.m_p_cLoginData);
				this.m_p_cBackupTimingInputForm.setBackupSettings(this.m_p_cBackupSettings);
				this.m_p_cBackupTimingInputForm.setWidgetSettings(this.m_p_cWidgetSettings);
				this.m_p_cBackupTimingInputForm.setNoticeSettings(this.m_p_cNoticeSettings);
				this.m_p_cBackupTimingInputForm.setConnectSettings(this.m_p_cConnectSettings);
				this.m_p_cBackupTimingInputForm.setActiveTime(this.m_p_cActiveTime);
				this.m_p_cBackupTimingInputForm.setClientData(this.m_p_cClientData);
				this.m_p_cBackupTimingInputForm.setForceLogout(this.m_p_bForceLogout);
				this.m_p_cBackupTimingInputForm.setBackupManagement(this.m_p_cBackupManagement);
				this.m_p_cBackupTimingInputForm.showSelf();
			}
		}

		private void closedBackupTimingInputForm(Object sender, FormClosedEventArgs e)
		{
			// Guards against the handler running after this form has been disposed.
			if (this.IsDisposed)
			{
				return;
			}
			// This form moves to where the timing form was, so the next screen opens there.
			this.Location = this.m_p_cBackupTimingInputForm.Location;
			// If a parent close is requested with a nonzero form id, this form closes and returns
			// to that form. Otherwise it only passes on the parent-close flag.
			if (this.m_p_cBackupTimingInputForm.getParentClose() && this.m_p_cBackupTimingInputForm.getOpenFormId() != 0)
			{
				closeSelf(true, this.m_p_cBackupTimingInputForm.getOpenFormId());
			}
			else
			{
				closeSelf(this.m_p_cBackupTimingInputForm.getParentClose());
			}
			// closeSelf raises this form's FormClosed, which already disposes the timing form and clears the field.
			if (this.m_p_cBackupTimingInputForm != null)
			{
				this.m_p_cBackupTimingInputForm.Dispose();
				this.m_p_cBackupTimingInputForm = null;
			}
		}

		private void VELRINIXFromFolderInputForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (this.m_p_cBackupTimingInputForm != null)
			{
				// The handler is detached first, so closing the timing form here does not re-enter
				// closedBackupTimingInputForm.
				this.m_p_cBackupTimingInputForm.FormClosed -= new FormClosedEventHandler(closedBackupTimingInputForm);
				this.m_p_cBackupTimingInputForm.closeSelf();
				this.m_p_cBackupTimingInputForm.Dispose();
				this.m_p_cBackupTimingInputForm = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
