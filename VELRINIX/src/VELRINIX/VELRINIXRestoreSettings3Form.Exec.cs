/*
 * Runs a restore in two passes through restore. The first call starts a background worker that
 * builds the native list of files to restore and then returns at once. A later call, once that
 * list is set, records the restore in the history and hands it to VELRINIXRestoreManagement. The
 * worker fetches a folder's file list from the server or takes the single file. It resolves the
 * files at the target date and stores each path and server id in a new native list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace VELRINIX
{
	public partial class VELRINIXRestoreSettings3Form
	{
		/// <summary>
		/// First call: lists what will be restored (bwRestoreFileList). Once the list is there: adds the
		/// restore to the restore history, starts it through VELRINIXRestoreManagement and shows its
		/// progress screen. Returns 0 or the error code to show.
		/// </summary>
		private unsafe int restore(bool bConfirmed)
		{
			if (null == m_p_cBackupFileList)
			{
				// While the worker is already running, a repeated call neither restarts it nor
				// shows the processing screen again; both paths return 0.
				if (!bwRestoreFileList.IsBusy)
				{
					dispProcessingScreen("処理中", true);
					bwRestoreFileList.RunWorkerAsync();
				}
				return 0;
			}
			if (null == m_p_cRestoreManagement)
			{
				return 1109;
			}
			HistoryData cHistory = new HistoryData();
			// The client restore id is "RS" followed by 17 digits of local time, from year down to
			// millisecond. The same value is also stored as the autobackup id.
			NativeMemory.Set(cHistory.ClientRestoreId, NativeMemory.ID, "RS" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
			NativeMemory.Set(cHistory.ClientAutobackupId, NativeMemory.ID, cHistory.ClientRestoreId);
			NativeMemory.Set(cHistory.RestoreId, NativeMemory.ID, m_p_sFromFileId);
			NativeMemory.Set(cHistory.RestoreDestName, NativeMemory.PATH, lblRestoreFolder.Text);
			NativeMemory.Set(cHistory.OrgFolderPath, NativeMemory.PATH, m_p_sFromFilePath);
			NativeMemory.Set(cHistory.TargetDate, NativeMemory.DATE, m_p_sTargetDate);
			cHistory.SelectFileListMode = ('1' == m_chFolderFlg) ? '1' : '0';
			cHistory.FileCount = Module1.getBackupFileListCount(m_p_cBackupFileList);
			cHistory.Status = '0';
			HistoryData* p_cHistoryData;
			// With a history list, the entry read back at index 0 after the insert is used, so the
			// pointer passed on belongs to the list. Without a list, a native copy is used,
			// because &cHistory would not outlive this method.
			if (null != m_p_cRestoreHistoryList)
			{
				NativeModule.HistoryList_exInsertHistoryData(m_p_cRestoreHistoryList, &cHistory, '1');
				p_cHistoryData = m_p_cRestoreHistoryList->getHistoryData(0);
			}
			else
			{
				p_cHistoryData = NativeMemory.Clone(&cHistory);
			}
			m_p_cRestoreManagement.execRestore(p_cHistoryData, '1', null);
			m_p_cRestoreManagement.dispRestore(p_cHistoryData, Location, null, null);
			closeSelf(true);
			return 0;
		}

		/// <summary>The files under the restored folder (or the one file) at the chosen restore point, all present in the backup.</summary>
		private unsafe void bwRestoreFileList_DoWork(object sender, DoWorkEventArgs e)
		{
			List<KeyValuePair<string, string>> lstFiles = new List<KeyValuePair<string, string>>();
			string sSessionId = new string(Module1.getSessionId(m_p_cLoginData));
			string sTerminalAuthId = (null == m_p_cConnectSettings) ? null : new string(Module1.getTerminalAuthId(m_p_cConnectSettings));
			if ('1' == m_chFolderFlg)
			{
				int iRet = VELRINIXBackupEngine.listServerFiles(sSessionId, sTerminalAuthId, m_p_sFromFileId, "", lstFiles);
				if (0 != iRet)
				{
					throw new Exception(iRet.ToString());
				}
			}
			else
			{
				lstFiles.Add(new KeyValuePair<string, string>(m_p_sFromFilePath, m_p_sFromFileId));
			}
			VELRINIXBackupEngine.generationsAt(sSessionId, sTerminalAuthId, m_p_sTargetDate, lstFiles);
			BackupFileList* p_cList = NativeMemory.New<BackupFileList>();
			foreach (KeyValuePair<string, string> kv in lstFiles)
			{
				BackupFileData* p = NativeMemory.New<BackupFileData>();
				NativeMemory.Set(p->FilePath, NativeMemory.PATH, kv.Key);
				NativeMemory.Set(p->ServerFileId, NativeMemory.ID, kv.Value);
				p->Exists = true;
				p_cList->m_cItems.Add(p);
			}
			m_p_cBackupFileList = p_cList;
		}
	}
}
