/*
 * Shows and saves one upload setting, a flag of '1' or '2' in m_p_cWidgetSettings, through two
 * radio buttons. On Load, dispScreen reads the stored flag and passes it to changeUploadSetting.
 * That method writes the flag, saves the settings and checks the matching button. Either button
 * becoming checked calls the same method. Codes 9006, 1132 and 1133 from any of these paths close
 * the form with closeSelf(true, 5), and the backup and notice buttons close it with screens 1 and
 * 17. Dispose runs apoz, which releases the folder file data and the designer container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VELRINIX;

namespace VELRINIX
{
	/// <summary>
	/// Settings screen for whether the upload destination is asked on every upload; the other
	/// buttons close it and name the next screen by number.
	/// </summary>
	public class VELRINIXOtherSettingsForm : VELRINIXExForm
	{
		private System.Windows.Forms.RadioButton rdoUploadSettingFollow;
		private System.Windows.Forms.RadioButton rdoUploadSettingEvery;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnBackupSettings;
		private System.Windows.Forms.Button btnNoticeSettings;
		private System.Windows.Forms.Button btnOtherSettings;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components;

		private bool m_bWidgetFlg;
		private char m_chWidgetPos;
		/// <summary>
		/// Holds the last flag that was saved, '1' or '2'; it is not changed when the save fails.
		/// </summary>
		private char m_chUploadSetting;
		private string m_p_sToFolderId;
		private char m_chWidgetTheme;
		/// <summary>
		/// Released by VELRINIXCommon.clearFileData in apoz, and only when it is non-null.
		/// </summary>
		private unsafe FileData* m_p_cToFolderFileData;

		public unsafe VELRINIXOtherSettingsForm()
		{
			// Stays false if InitializeComponent throws, so the finally block disposes the partly
			// built form before the exception propagates.
			bool bCreateSuccess = false;
			try
			{
				InitializeComponent();

				m_bWidgetFlg = false;
				m_chWidgetPos = (char)0;
				m_chUploadSetting = (char)0;
				m_p_sToFolderId = null;
				m_chWidgetTheme = (char)0;
				m_p_cToFolderFileData = null;
				m_iFormGroup = 1;
				bCreateSuccess = true;
			}
			finally
			{
				if (!bCreateSuccess)
				{
					// This calls the base Dispose directly, so apoz does not run for a form whose
					// construction failed.
					base.Dispose(true);
				}
			}
		}

		//デストラクタ用の関数(リソースの解放)
		private unsafe void apoz()
		{
			int iReturn = 0;
			m_p_sToFolderId = null;
			if (null != m_p_cToFolderFileData)
			{
				VELRINIXCommon.clearFileData(m_p_cToFolderFileData);
				// Nulling the pointer after it is released lets a second apoz call skip it.
				m_p_cToFolderFileData = null;
			}
			// The null check lets disposal go ahead when no container was ever created.
			if (null != components)
			{
				iReturn = 0;
				components.Dispose();
				iReturn = 0;
			}
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXOtherSettingsForm));
			this.rdoUploadSettingFollow = new System.Windows.Forms.RadioButton();
			this.rdoUploadSettingEvery = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnBackupSettings = new System.Windows.Forms.Button();
			this.btnNoticeSettings = new System.Windows.Forms.Button();
			this.btnOtherSettings = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// rdoUploadSettingFollow
			// 
			this.rdoUploadSettingFollow.AutoSize = true;
			this.rdoUploadSettingFollow.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);
			this.rdoUploadSettingFollow.Location = new System.Drawing.Point(0, 20);
			this.rdoUploadSettingFollow.Name = "rdoUploadSettingFollow";
			this.rdoUploadSettingFollow.Size = new System.Drawing.Size(100, 16);
			this.rdoUploadSettingFollow.TabIndex = 5;
			this.rdoUploadSettingFollow.TabStop = true;
			this.rdoUploadSettingFollow.Text = "毎回指定しない";
			this.rdoUploadSettingFollow.UseVisualStyleBackColor = true;
			this.rdoUploadSettingFollow.CheckedChanged += new System.EventHandler(this.rdoUploadSettingFollow_CheckedChanged);
			// 
			// rdoUploadSettingEvery
			// 
			this.rdoUploadSettingEvery.AutoSize = true;
			this.rdoUploadSettingEvery.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);
			this.rdoUploadSettingEvery.Location = new System.Drawing.Point(0, 0);
			this.rdoUploadSettingEvery.Name = "rdoUploadSettingEvery";
			this.rdoUploadSettingEvery.Size = new System.Drawing.Size(90, 16);
			this.rdoUploadSettingEvery.TabIndex = 4;
			this.rdoUploadSettingEvery.TabStop = true;
			this.rdoUploadSettingEvery.Text = "毎回指定する";
			this.rdoUploadSettingEvery.UseVisualStyleBackColor = true;
			this.rdoUploadSettingEvery.CheckedChanged += new System.EventHandler(this.rdoUploadSettingEvery_CheckedChanged);
			// 
			// panel3
			// 
			this.panel3.AutoSize = true;
			this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel3.Controls.Add(this.rdoUploadSettingEvery);
			this.panel3.Controls.Add(this.rdoUploadSettingFollow);
			this.panel3.Location = new System.Drawing.Point(227, 182);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(103, 39);
			this.panel3.TabIndex = 25;
			// 
			// btnBackupSettings
			// 
			this.btnBackupSettings.BackColor = System.Drawing.Color.Transparent;
			this.btnBackupSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBackupSettings.BackgroundImage")));
			this.btnBackupSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnBackupSettings.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBackupSettings.FlatAppearance.BorderSize = 0;
			this.btnBackupSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnBackupSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnBackupSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBackupSettings.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 128);
			this.btnBackupSettings.ForeColor = System.Drawing.Color.White;
			this.btnBackupSettings.Location = new System.Drawing.Point(0, 0);
			this.btnBackupSettings.Margin = new System.Windows.Forms.Padding(0);
			this.btnBackupSettings.Name = "btnBackupSettings";
			this.btnBackupSettings.Size = new System.Drawing.Size(227, 39);
			this.btnBackupSettings.TabIndex = 74;
			this.btnBackupSettings.TabStop = false;
			this.btnBackupSettings.Text = "バックアップ設定";
			this.btnBackupSettings.UseVisualStyleBackColor = false;
			this.btnBackupSettings.Click += new System.EventHandler(this.btnBackupSettings_Click);
			// 
			// btnNoticeSettings
			// 
			this.btnNoticeSettings.BackColor = System.Drawing.Color.Transparent;
			this.btnNoticeSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNoticeSettings.BackgroundImage")));
			this.btnNoticeSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnNoticeSettings.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNoticeSettings.FlatAppearance.BorderSize = 0;
			this.btnNoticeSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnNoticeSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnNoticeSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNoticeSettings.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 128);
			this.btnNoticeSettings.ForeColor = System.Drawing.Color.White;
			this.btnNoticeSettings.Location = new System.Drawing.Point(227, 0);
			this.btnNoticeSettings.Margin = new System.Windows.Forms.Padding(0);
			this.btnNoticeSettings.Name = "btnNoticeSettings";
			this.btnNoticeSettings.Size = new System.Drawing.Size(227, 39);
			this.btnNoticeSettings.TabIndex = 73;
			this.btnNoticeSettings.TabStop = false;
			this.btnNoticeSettings.Text = "お知らせ通知設定";
			this.btnNoticeSettings.Text = "お知らせ通知設定";
			this.btnNoticeSettings.UseVisualStyleBackColor = false;
			this.btnNoticeSettings.Click += new System.EventHandler(this.btnNoticeSettings_Click);
			// 
			// btnOtherSettings
			// 
			this.btnOtherSettings.BackColor = System.Drawing.Color.Transparent;
			this.btnOtherSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOtherSettings.BackgroundImage")));
			this.btnOtherSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnOtherSettings.FlatAppearance.BorderSize = 0;
			this.btnOtherSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnOtherSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnOtherSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOtherSettings.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 128);
			this.btnOtherSettings.ForeColor = System.Drawing.Color.White;
			this.btnOtherSettings.Location = new System.Drawing.Point(454, 0);
			this.btnOtherSettings.Margin = new System.Windows.Forms.Padding(0);
			this.btnOtherSettings.Name = "btnOtherSettings";
			this.btnOtherSettings.Size = new System.Drawing.Size(227, 39);
			this.btnOtherSettings.TabIndex = 72;
			this.btnOtherSettings.TabStop = false;
			this.btnOtherSettings.Text = "アップロード時のタグ設定";
			this.btnOtherSettings.UseVisualStyleBackColor = false;
			this.btnOtherSettings.Click += new System.EventHandler(this.btnOtherSettings_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(64, 150);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(550, 131);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 75;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label1.Location = new System.Drawing.Point(107, 182);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 12);
			this.label1.TabIndex = 76;
			this.label1.Text = "アップロード時の設定：";
			// 
			// VELRINIXOtherSettingsForm
			// 
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(678, 420);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnBackupSettings);
			this.Controls.Add(this.btnNoticeSettings);
			this.Controls.Add(this.btnOtherSettings);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.pictureBox1);
			this.Name = "VELRINIXOtherSettingsForm";
			this.ShowIcon = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXOtherSettingsForm_FormClosed);
			this.Load += new System.EventHandler(this.VELRINIXOtherSettingsForm_Load);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private unsafe void VELRINIXOtherSettingsForm_Load(object sender, EventArgs e)
		{
			int iReturn = 0;

			//画面を表示
			iReturn = dispScreen();
			// A nonzero code shows a message unless it is 9006 and the byte at m_p_bForceLogout is
			// 1. For example, 1132 shows the message and then closes, while 9006 with the byte at
			// 1 closes with no message.
			if (0 != iReturn)
			{
				// ログアウト以外を表示
				if (9006 != iReturn || 1 != *(byte*)m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(iReturn);
				}
				// Only 9006, 1132 and 1133 close this form and open screen 5; any other nonzero
				// code leaves the form open after the message.
				if (9006 == iReturn)
				{
					//別画面を開く
					closeSelf(true, 5);
				}
				else if (1132 == iReturn)
				{
					//別画面を開く
					closeSelf(true, 5);
				}
				else if (1133 == iReturn)
				{
					//別画面を開く
					closeSelf(true, 5);
				}
			}
		}

		/// <summary>
		/// Nothing runs on close; releasing resources is left to Dispose.
		/// </summary>
		private void VELRINIXOtherSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		//--------------------------------------------------
		// メッセージ/コマンド処理

		private void btnBackupSettings_Click(object sender, EventArgs e)
		{
			//バックアップ設定画面を開く
			closeSelf(false, 1);
		}

		private void btnNoticeSettings_Click(object sender, EventArgs e)
		{
			//通知設定画面を開く
			closeSelf(false, 17);
		}

		private void btnOtherSettings_Click(object sender, EventArgs e)
		{
		}

		private unsafe void rdoUploadSettingEvery_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged also fires on the button being unchecked, so only the newly checked
			// one saves; one click therefore saves once, not twice.
			if (this.rdoUploadSettingEvery.Checked)
			{
				int iReturn = 0;

				//アップロードの指定をする/にする
				iReturn = changeUploadSetting('1');
				// Errors are handled the same way as in the Load handler.
				if (0 != iReturn)
				{
					// ログアウト以外を表示
					if (9006 != iReturn || 1 != *(byte*)m_p_bForceLogout)
					{
						VELRINIXCommon.displayError(iReturn);
					}
					if (9006 == iReturn)
					{
						//別画面を開く
						closeSelf(true, 5);
					}
					else if (1132 == iReturn)
					{
						//別画面を開く
						closeSelf(true, 5);
					}
					else if (1133 == iReturn)
					{
						//別画面を開く
						closeSelf(true, 5);
					}
				}
			}
		}

		private unsafe void rdoUploadSettingFollow_CheckedChanged(object sender, EventArgs e)
		{
			// Same guard as the other button: act only when this button becomes checked.
			if (this.rdoUploadSettingFollow.Checked)
			{
				int iReturn = 0;

				//アップロードの指定をする/にする
				iReturn = changeUploadSetting('2');
				// Errors are handled the same way as in the Load handler.
				if (0 != iReturn)
				{
					// ログアウト以外を表示
					if (9006 != iReturn || 1 != *(byte*)m_p_bForceLogout)
					{
						VELRINIXCommon.displayError(iReturn);
					}
					if (9006 == iReturn)
					{
						//別画面を開く
						closeSelf(true, 5);
					}
					else if (1132 == iReturn)
					{
						//別画面を開く
						closeSelf(true, 5);
					}
					else if (1133 == iReturn)
					{
						//別画面を開く
						closeSelf(true, 5);
					}
				}
			}
		}

		//アップロードの指定をする/にする
		private unsafe int changeUploadSetting(char chUploadSetting)
		{
			int iReturn;
			int iReturn2;

			//アップロードの設定を更新
			VELRINIXCommon.setWidgetSettingsUploadFlg(m_p_cWidgetSettings, chUploadSetting);
			// The flag is written into the shared settings before the save. On a nonzero result
			// the buttons and m_chUploadSetting keep their old state, and the code is returned to
			// the caller.
			iReturn = VELRINIXCommon.saveWidgetSettings(m_p_cWidgetSettings);
			if (0 != iReturn)
			{
				iReturn2 = iReturn;
			}
			else
			{
				// Any value other than '1' checks the Follow button, including an unexpected flag
				// read in dispScreen.
				if ('1' == chUploadSetting)
				{
					// If the button was unchecked, this raises CheckedChanged, which saves the
					// same value once more. That nested call finds it already checked, so it stops
					// there.
					this.rdoUploadSettingEvery.Checked = true;
				}
				else
				{
					this.rdoUploadSettingFollow.Checked = true;
				}
				// Set only after a successful save, so it matches what was stored.
				m_chUploadSetting = chUploadSetting;

				iReturn2 = 0;
			}
			return iReturn2;
		}

		//--------------------------------------------------
		// 表示／非表示処理

		//アップロードの指定をする/にするの表示
		private unsafe int dispScreen()
		{
			// Because the stored flag goes through changeUploadSetting, opening the screen saves
			// it once more and checks its button.
			int iReturn;
			int iReturn2;

			//アップロードの指定をする/にするを設定
			iReturn = changeUploadSetting(VELRINIXCommon.getWidgetSettingsUploadFlg(m_p_cWidgetSettings));
			if (0 != iReturn)
			{
				iReturn2 = iReturn;
			}
			else
			{
				iReturn2 = 0;
			}
			return iReturn2;
		}

		//--------------------------------------------------
		// その他

		protected override unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				//デストラクタ用の関数(リソースの解放)
				try
				{
					// The finally block runs the base Dispose even if releasing the folder data
					// throws.
					apoz();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// The finalizer path skips apoz, so the folder data and the container are released
				// only when disposing is true.
				base.Dispose(disposing);
			}
		}
	}
}
