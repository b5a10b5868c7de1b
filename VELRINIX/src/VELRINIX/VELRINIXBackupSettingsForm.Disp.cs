/*
 * Fills the backup settings screen from the settings pointed to by m_p_cBackupSettings, and starts
 * or cancels one source folder's backup from that screen. dispScreen applies the three switches in
 * turn and stops at the first nonzero result. It then writes the timing, destination and diff
 * labels and rebuilds one path label, status label and button per source folder. Each button
 * carries its folder index in Tag, which btnExec_Click reads back to run or cancel that folder
 * through m_p_cBackupManagement. When the progress form opened there is hidden with a screen to
 * open next, visibleChangedBackupState2Form closes this screen toward that id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXBackupSettingsForm
	{
		/// <summary>
		/// Shows the backup settings: timing, destination, the switches and one row per source folder
		/// with its status and a run / stop button.
		/// </summary>
		private unsafe int dispScreen()
		{
			int iRet;
			// Without settings it returns 1109 before any control is touched; the caller gets it
			// like any other nonzero code.
			if (null == m_p_cBackupSettings)
			{
				return 1109;
			}
			// Each switch is applied only while the previous one returned 0, so the first failing
			// code is returned and every label below stays as it was.
			iRet = changeBackupFlg(Module1.getAutoBackupFlg(m_p_cBackupSettings));
			if (0 == iRet)
			{
				iRet = changeServerFileExistsCheckFlg(Module1.getServerFileExistsCheckFlg(m_p_cBackupSettings));
			}
			if (0 == iRet)
			{
				iRet = changeHideFileBackupFlg(Module1.getHideFileBackupFlg(m_p_cBackupSettings));
			}
			if (0 != iRet)
			{
				return iRet;
			}
			// Hour and minute are padded to two digits: hour 7 and minute 5 show as "毎日 07:05".
			lblBackupTiming.Text = string.Format("毎日 {0:00}:{1:00}", m_p_cBackupSettings->BackupHour, m_p_cBackupSettings->BackupMinute);
			// The destination is read from folder 0 alone; with no folder data the label is blank.
			lblToFolderPath.Text = m_p_cBackupSettings->isEmptyData() ? "" : new string(m_p_cBackupSettings->getBackupFolderData(0)->ToFolderName);
			lblDiffUploadValue.Text = Module1.getServerFileExistsCheckFlg(m_p_cBackupSettings) ? "する" : "しない";
			// Three texts: off, on once a month, or on at every automatic backup.
			lblDiffDeleteValue.Text = !m_p_cBackupSettings->DiffDeleteFlg ? "しない" : (m_p_cBackupSettings->DiffDeleteMonthly ? "する（月一回）" : "する（自動バックアップごと）");

			int iCount = Module1.getBackupFolderCount(m_p_cBackupSettings);
			// The panel is emptied and both arrays are sized to the current folder count, so
			// button i, status label i and folder i always share an index.
			pnlFromFolderList.Controls.Clear();
			m_p_btnExecList = new Button[iCount];
			m_p_lblStatusList = new VELRINIXStatusLabel[iCount];
			for (int i = 0; i < iCount; i++)
			{
				Label lblPath = new Label();
				lblPath.AutoSize = false;
				lblPath.AutoEllipsis = true;
				lblPath.ForeColor = Color.Black;
				lblPath.Text = new string(Module1.getBackupFolder(m_p_cBackupSettings, i)->BackupFolder);
				// Rows are 30 pixels apart: row 2 puts the path at y 68, the status label at y 60
				// and the button at y 63.
				lblPath.Location = new Point(4, i * 30 + 8);
				lblPath.Size = new Size(380, 16);
				m_p_lblStatusList[i] = new VELRINIXStatusLabel(110, 30);
				m_p_lblStatusList[i].Location = new Point(390, i * 30);
				m_p_btnExecList[i] = new Button();
				// btnExec_Click finds the folder only through this index, so it must follow the
				// loop order.
				m_p_btnExecList[i].Tag = i;
				m_p_btnExecList[i].Location = new Point(510, i * 30 + 3);
				m_p_btnExecList[i].Size = new Size(110, 24);
				m_p_btnExecList[i].BackColor = Color.White;
				m_p_btnExecList[i].Click += new EventHandler(btnExec_Click);
				pnlFromFolderList.Controls.Add(lblPath);
				pnlFromFolderList.Controls.Add(m_p_lblStatusList[i]);
				pnlFromFolderList.Controls.Add(m_p_btnExecList[i]);
				// Without a backup manager every row counts as idle ('0'); '1' and '2' are the
				// states that turn the button into a stop button.
				char cStatus = (null == m_p_cBackupManagement) ? '0' : m_p_cBackupManagement.checkExecBackup(Module1.getClientAutobackupId(Module1.getBackupFolder(m_p_cBackupSettings, i)));
				if ('1' == cStatus || '2' == cStatus)
				{
					setButtonStopTextIdx(i);
				}
				else
				{
					setButtonExecTextIdx(i);
				}
			}
			return 0;
		}

		/// <summary>今すぐ実行する／中断する: starts the folder's backup and shows its progress, or cancels it.</summary>
		private unsafe void btnExec_Click(object sender, EventArgs e)
		{
			// The state is checked again at click time rather than read from the button text, so a
			// run that ended after the screen was drawn is started again, not cancelled.
			int iIdx = (int)((Button)sender).Tag;
			BackupFolderData* p_cFolder = Module1.getBackupFolder(m_p_cBackupSettings, iIdx);
			char cStatus = m_p_cBackupManagement.checkExecBackup(p_cFolder->ClientAutobackupId);
			if ('1' == cStatus || '2' == cStatus)
			{
				m_p_cBackupManagement.cancelBackup(p_cFolder->ClientAutobackupId);
				return;
			}
			// A null history entry means nothing was started, and the button keeps its run text.
			HistoryData* p_cHistoryData = m_p_cBackupManagement.execBackupFolder(p_cFolder, null);
			if (null != p_cHistoryData)
			{
				setButtonStopTextIdx(iIdx);
				// The progress form opens at this form's Location and calls
				// visibleChangedBackupState2Form when its visibility changes.
				m_p_cBackupManagement.dispBackup(p_cHistoryData, 0, Location, null, visibleChangedBackupState2Form);
			}
		}

		/// <summary>The progress screen's tabs (restore / delete status) hide it with the screen to open next: this screen opens it.</summary>
		private void visibleChangedBackupState2Form(object sender, EventArgs e)
		{
			VELRINIXBackupState2Form childForm = (VELRINIXBackupState2Form)sender;
			// Acts only when the child has just been hidden, asks for its parent to close and
			// names a screen id; with id 0 this form stays open.
			if (!IsDisposed && !childForm.Visible && childForm.getParentClose() && 0 != childForm.getOpenFormId())
			{
				closeSelf(false, childForm.getOpenFormId());
			}
		}

		private void bwFileDetail_DoWork(object sender, DoWorkEventArgs e)
		{
		}

		private void bwFileDetail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		private void bwCheckSecurityFolderAccess_DoWork(object sender, DoWorkEventArgs e)
		{
		}
	}
}
