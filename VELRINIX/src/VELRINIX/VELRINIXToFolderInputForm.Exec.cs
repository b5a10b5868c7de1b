/*
 * Backs the destination folder input screen. bwFileDetail_DoWork suggests a name from the first
 * backup folder entry, or reports -1 when the settings hold none. bwCreateFolder_DoWork looks up
 * the backup root folder id, creates the typed folder under it and records it in the backup
 * settings. btnSkip_Click takes the existing destination id and opens the source folder screen.
 */
using System;
using System.ComponentModel;

namespace VELRINIX
{
	public partial class VELRINIXToFolderInputForm
	{
		unsafe private void delete(FileData* p_cFileData, int iFlag)
		{
			Module1.deleteFileData(p_cFileData, (uint)iFlag);
		}

		unsafe private char* get_cFileData_stFileDetail_m_sFolderName(FileData* p_cFileData)
		{
			return p_cFileData->Name;
		}

		/// <summary>
		/// The name to suggest: the backup folder already set (its server folder and name), else the
		/// machine name (-1).
		/// </summary>
		unsafe private void bwFileDetail_DoWork(object sender, DoWorkEventArgs e)
		{
			// Only entry 0 is read, even when more entries exist.
			if ((this.m_p_cBackupSettings != null) && !this.m_p_cBackupSettings->isEmptyData())
			{
				BackupFolderData* p_cFolder = this.m_p_cBackupSettings->getBackupFolderData(0);
				this.m_p_sToFolderId = new String(p_cFolder->ToFolderId);
				// A new FileData holds only the name, copied from the entry.
				this.m_p_cToFolderFileData = NativeMemory.New<FileData>();
				NativeMemory.Set(this.m_p_cToFolderFileData->Name, NativeMemory.NAME, p_cFolder->ToFolderName);
			}
			else
			{
				((BackgroundWorker)sender).ReportProgress(0, new Object[] { -1 });
			}
		}

		/// <summary>
		/// Creates (or finds) the folder of the typed name in the account's backup area. On the first
		/// setup the folder is kept in the settings as the destination waiting for its source folder.
		/// </summary>
		unsafe private void bwCreateFolder_DoWork(object sender, DoWorkEventArgs e)
		{
			String sRootId;
			String sFolderId;
			String sName = this.txtFolderName.Text;
			String sSessionId = new String(Module1.getSessionId(this.m_p_cLoginData));
			String sTerminalAuthId = (this.m_p_cConnectSettings == null) ? null : new String(Module1.getTerminalAuthId(this.m_p_cConnectSettings));
			// If the root lookup fails, no folder is created and its code is thrown.
			int iRet = VELRINIXBackupEngine.getBackupRootFolderId(sSessionId, sTerminalAuthId, out sRootId);
			if (0 == iRet)
			{
				iRet = VELRINIXBackupEngine.createServerFolder(sSessionId, sTerminalAuthId, sRootId, sName, out sFolderId);
				this.m_p_sToFolderId = sFolderId;
			}
			if (0 != iRet)
			{
				// As in the other workers, the error code is passed on as the exception message
				// text.
				throw new Exception(iRet.ToString());
			}
			// First setup: a new entry gets an id of "AB" followed by 17 digits (year through
			// milliseconds), plus the folder id and the typed name.
			if ((this.m_p_cBackupSettings != null) && this.m_p_cBackupSettings->isEmptyData())
			{
				BackupFolderData* p_cFolder = NativeMemory.New<BackupFolderData>();
				NativeMemory.Set(p_cFolder->ClientAutobackupId, NativeMemory.ID, "AB" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
				NativeMemory.Set(p_cFolder->ToFolderId, NativeMemory.ID, this.m_p_sToFolderId);
				NativeMemory.Set(p_cFolder->ToFolderName, NativeMemory.PATH, sName);
				this.m_p_cBackupSettings->m_cFolders.Add(p_cFolder);
			}
			else if (this.m_p_cBackupSettings != null)
			{
				// 既存のバックアップ先の名前を変えた場合も同じフォルダを使う
				for (int i = 0; i < this.m_p_cBackupSettings->getBackupFolderCount(); i++)
				{
					BackupFolderData* p_cFolder = this.m_p_cBackupSettings->getBackupFolderData(i);
					// Every entry whose destination id matches is renamed; the ids are compared as
					// strings.
					if (this.m_p_sToFolderId == new String(p_cFolder->ToFolderId))
					{
						NativeMemory.Set(p_cFolder->ToFolderName, NativeMemory.PATH, sName);
					}
				}
			}
		}

		unsafe private void btnSkip_Click(object sender, System.EventArgs e)
		{
			if ((this.m_p_cBackupSettings != null) && !this.m_p_cBackupSettings->isEmptyData())
			{
				// Skipping keeps the first entry's destination id, then moves to the source folder
				// screen and hides this one.
				this.m_p_sToFolderId = new String(this.m_p_cBackupSettings->getBackupFolderData(0)->ToFolderId);
			}
			openFromFolderInputForm();
			hideSelf();
		}
	}
}
