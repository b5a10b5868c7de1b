using System;
using System.ComponentModel;

namespace VELRINIX
{
	public partial class VELRINIXFoldersForm
	{
		/// <summary>
		/// Reads the account's top folders from the service into the folder data the application
		/// handed to this form: file type '1' my folder, '2' group folder, '8' the backup folder,
		/// whose sub folders make the auto-backup folder list. A failure is thrown as its numeric
		/// code (9003 failed request, 9006 ended session), as bwFolders_RunWorkerCompleted reads it.
		/// </summary>
		unsafe private void bwFolders_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker bw = (BackgroundWorker)sender;
			if (bw.CancellationPending) {
				e.Cancel = true;
				return;
			}
			string strSessionId = new string(Module1.getSessionId(this.m_p_cLoginData));
			string strTerminalAuthId = new string(Module1.getTerminalAuthId(this.m_p_cConnectSettings));

			FileList* p_cRoots = NativeFolderTree.GetFolders(null, strSessionId, strTerminalAuthId, false);
			try {
				for (int i = 0; i < Module1.FileList_getCount(p_cRoots); i++) {
					FileData* p_cRoot = Module1.FileList_getFileData(p_cRoots, i);
					switch (Module1.getFileType(p_cRoot)) {
					case '1':
						Module1.copyFileData(this.m_p_cMyfolderData, p_cRoot);
						break;
					case '2':
						Module1.copyFileData(this.m_p_cGroupfolderData, p_cRoot);
						break;
					case '8':
						Module1.copyFileData(this.m_p_cAutobackupfolderData, p_cRoot);
						break;
					}
				}
			}
			finally {
				Module1.FileList_free(p_cRoots, 1);
			}

			if (null != this.m_p_cAutobackupfolderList && null != Module1.FileData_getFileId(this.m_p_cAutobackupfolderData)) {
				FileList* p_cBackups = NativeFolderTree.GetFolders(new string(Module1.getFileId(this.m_p_cAutobackupfolderData)), strSessionId, strTerminalAuthId, false);
				Module1.FileList_free(this.m_p_cAutobackupfolderList, 0);
				for (int i = 0; i < Module1.FileList_getCount(p_cBackups); i++) {
					Module1.FileList_insert(this.m_p_cAutobackupfolderList, Module1.FileList_getFileData(p_cBackups, i));
				}
				Module1.FileList_free(p_cBackups, 1);
			}
			if (bw.CancellationPending) {
				e.Cancel = true;
			}
		}
	}
}
