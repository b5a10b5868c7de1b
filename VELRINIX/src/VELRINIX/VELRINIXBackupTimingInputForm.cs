/*
 * Edits the daily automatic backup switch and time held in the native settings record
 * m_p_cBackupSettings. Load copies the saved flag, hour and minute into the check box and the two
 * spinners, clamping the time into range. Complete refuses while a backup runs; otherwise it
 * writes the typed values back, marks the record initialized, saves it and closes back to screen
 * 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// バックアップタイミング入力画面（PROG0230）。自動バックアップの有無と毎日の実行時刻を入力し、
	/// バックアップ設定に保存する。
	/// </summary>
	public partial class VELRINIXBackupTimingInputForm : VELRINIXExForm
	{
		private VELRINIXLabel label1;
		private System.Windows.Forms.CheckBox chkAutoBackup;
		private System.Windows.Forms.NumericUpDown nudHour;
		private System.Windows.Forms.NumericUpDown nudMinute;
		private VELRINIXImageButton btnComplete;
		private System.ComponentModel.Container components = null;

		public VELRINIXBackupTimingInputForm()
		{
			try
			{
				InitializeComponent();

				// Group number read by the VELRINIXExForm base.
				m_iFormGroup = 1;

				// If a resource image can't be loaded, the catch below disposes the half-built
				// form and rethrows.
				this.btnComplete.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSettingsComplete.png"));
				this.btnComplete.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSettingsCompleteOver.png"));
				this.btnComplete.Image = this.btnComplete.ImageNormal;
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
			this.chkAutoBackup = new System.Windows.Forms.CheckBox();
			this.nudHour = new System.Windows.Forms.NumericUpDown();
			this.nudMinute = new System.Windows.Forms.NumericUpDown();
			this.btnComplete = new VELRINIX.VELRINIXImageButton();
			this.SuspendLayout();
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(94, 117);
			this.label1.Name = "label1";
			this.label1.ReadOnly = true;
			this.label1.Size = new System.Drawing.Size(480, 14);
			this.label1.TabStop = false;
			this.label1.Text = "自動バックアップを行う時刻を指定してください。";
			this.chkAutoBackup.Checked = true;
			this.chkAutoBackup.Location = new System.Drawing.Point(94, 150);
			this.chkAutoBackup.Name = "chkAutoBackup";
			this.chkAutoBackup.Size = new System.Drawing.Size(300, 20);
			this.chkAutoBackup.Text = "毎日自動でバックアップする";
			this.nudHour.Location = new System.Drawing.Point(94, 190);
			this.nudHour.Maximum = 23;
			this.nudHour.Name = "nudHour";
			this.nudHour.Size = new System.Drawing.Size(50, 19);
			this.nudMinute.Location = new System.Drawing.Point(160, 190);
			this.nudMinute.Maximum = 59;
			this.nudMinute.Name = "nudMinute";
			this.nudMinute.Size = new System.Drawing.Size(50, 19);
			// Keeps its designed size (138x43): sized to the placeholder image it shrinks to a few pixels.
			this.btnComplete.AutoSize = false;
			this.btnComplete.BackColor = System.Drawing.Color.Transparent;
			this.btnComplete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnComplete.FlatAppearance.BorderSize = 0;
			this.btnComplete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnComplete.Location = new System.Drawing.Point(476, 273);
			this.btnComplete.Name = "btnComplete";
			this.btnComplete.Size = new System.Drawing.Size(138, 43);
			this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.ClientSize = new System.Drawing.Size(678, 420);
			this.Controls.Add(this.btnComplete);
			this.Controls.Add(this.nudMinute);
			this.Controls.Add(this.nudHour);
			this.Controls.Add(this.chkAutoBackup);
			this.Controls.Add(this.label1);
			this.Name = "VELRINIXBackupTimingInputForm";
			this.ShowIcon = true;
			this.Load += new System.EventHandler(this.VELRINIXBackupTimingInputForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		unsafe private void VELRINIXBackupTimingInputForm_Load(object sender, System.EventArgs e)
		{
			// Values are copied only from a record marked initialized; otherwise the designer
			// defaults stay, checked at 0:00.
			if (this.m_p_cBackupSettings != null && this.m_p_cBackupSettings->Initialized)
			{
				this.chkAutoBackup.Checked = Module1.getAutoBackupFlg(this.m_p_cBackupSettings);
				// Clamping keeps the spinner from rejecting an out-of-range stored value: a stored
				// hour of 25 shows as 23.
				this.nudHour.Value = Math.Max(0, Math.Min(23, this.m_p_cBackupSettings->BackupHour));
				this.nudMinute.Value = Math.Max(0, Math.Min(59, this.m_p_cBackupSettings->BackupMinute));
			}
		}

		/** 打たれた値: Mono の NumericUpDown は打った数字を検証まで Value に入れないため、表示の文字を範囲内で読む */
		private static int typedValue(NumericUpDown nud)
		{
			decimal d;
			// Unparsable text falls back to Value; parsed text is clamped, so "75" typed in the
			// minute spinner gives 59.
			return (int)(decimal.TryParse(nud.Text, out d) ? Math.Max(nud.Minimum, Math.Min(nud.Maximum, d)) : nud.Value);
		}

		unsafe private void btnComplete_Click(object sender, System.EventArgs e)
		{
			if ((this.m_p_cBackupManagement != null) && this.m_p_cBackupManagement.checkBackupExec())
			{
				// バックアップ実行中は変更不可
				VELRINIXCommon.displayError(1011);
				return;
			}
			Module1.setAutoBackupFlg(this.m_p_cBackupSettings, this.chkAutoBackup.Checked);
			this.m_p_cBackupSettings->BackupHour = typedValue(this.nudHour);
			this.m_p_cBackupSettings->BackupMinute = typedValue(this.nudMinute);
			this.m_p_cBackupSettings->Initialized = true;
			// On a failed save the form stays open, although the record in memory already holds
			// the new values.
			if (0 != Module1.saveBackupSettings(this.m_p_cBackupSettings))
			{
				VELRINIXCommon.displayError(1109);
				return;
			}
			// 設定完了: 呼び出し元の画面ごと閉じ、バックアップ設定画面(1)に戻る
			closeSelf(true, 1);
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
