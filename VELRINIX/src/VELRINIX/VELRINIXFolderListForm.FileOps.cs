namespace VELRINIX
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;

	using Bratadex;
	using Bratadex.Http;
	using Bratadex.Http.VELRINIX;
	using Bratadex.Http.ResponseData;

	/// <summary>
	/// The main screen's file operations: upload, download (current, generation, restore point),
	/// create folder, rename, delete and move. Each async* call hands plain ids and names to its
	/// worker; the worker talks to the service and throws the message id of a failure, the
	/// ProgressChanged handler does what needs the screen, and the list is reloaded at the end.
	/// </summary>
	public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke
	{
		/// <summary>Per-file uploads run at the same time at most.</summary>
		private const int UPLOAD_PARALLEL_MAX = 3;

		/// <summary>Failed per-file uploads of the running upload, and the message id of the last.</summary>
		private int m_iEachUploadFailedCount = 0;
		private int m_iEachUploadLastError = 0;


		#region 共通

		private unsafe string sessionIdString()
		{
			return new string(Module1.getSessionId(m_p_cLoginData));
		}

		private unsafe string terminalAuthIdString()
		{
			return new string(Module1.getTerminalAuthId(m_p_cConnectSettings));
		}

		/// <summary>0 for a 200 answer, else the message id of the failure, as getRequestErrorCode gives it.</summary>
		public static int getRequestResultCode(CRequestResult pResult)
		{
			return getRequestErrorCode(pResult);
		}

		/// <summary>Throws the message id of a failed request, the way the workers report errors.</summary>
		private static void throwOnRequestError(CRequestResult pResult)
		{
			int iCode = getRequestResultCode(pResult);
			if (0 != iCode)
			{
				throw new Exception(Convert.ToString(iCode));
			}
		}

		/// <summary>
		/// One entry of a folder as the workers need it: id, name, folder flag and size.
		/// </summary>
		public class CFileEntry
		{
			public string FileId;
			public string Name;
			public bool IsFolder;
			public long FileSize;
		}

		public static unsafe CFileEntry makeFileEntry(FileData* p_cFileData)
		{
			CFileEntry oEntry = new CFileEntry();
			oEntry.FileId = new string(Module1.getFileId(p_cFileData));
			oEntry.Name = new string(Module1.getFileName(p_cFileData));
			oEntry.IsFolder = ('1' == p_cFileData->FolderFlg);
			oEntry.FileSize = p_cFileData->FileSize;
			return oEntry;
		}

		/// <summary>The entries of the items, in their order; items without file data are left out.</summary>
		public static unsafe List<CFileEntry> makeFileEntries(object[] items)
		{
			List<CFileEntry> lstEntry = new List<CFileEntry>();
			if (null == items)
			{
				return lstEntry;
			}
			foreach (object item in items)
			{
				FileData* p_cFileData = CBratadexDropItem.GetFileData(item);
				if (null != p_cFileData)
				{
					lstEntry.Add(makeFileEntry(p_cFileData));
				}
			}
			return lstEntry;
		}

		/// <summary>Every folder and file directly in the folder, read page by page.</summary>
		public static unsafe List<CFileEntry> listFolderEntries(string sSessionId, string sTerminalAuthId, LoginData* p_cLoginData, string sFolderId)
		{
			List<CFileEntry> lstEntry = new List<CFileEntry>();
			int iOffset = 0;
			while (true)
			{
				CInterfaceGetFileFolderList oList = new CInterfaceGetFileFolderList();
				oList.SessionId = sSessionId;
				oList.TerminalAuthId = sTerminalAuthId;
				oList.ParentFileId = sFolderId;
				oList.Offset = iOffset;
				CRequestResult pResult = oList.SyncRequest();
				throwOnRequestError(pResult);
				FileList* p_cFileList = NativeDataFill.FileList_fromResponse(pResult.XmlData as CFileFolderListRoot, p_cLoginData);
				int iCount = Module1.FileList_getCount(p_cFileList);
				for (int i = 0; i < iCount; i++)
				{
					lstEntry.Add(makeFileEntry(Module1.FileList_getFileData(p_cFileList, i)));
				}
				Module1.adjp(p_cFileList, 1u);
				if (iCount < oList.Limit)
				{
					break;
				}
				iOffset += iCount;
			}
			return lstEntry;
		}

		/// <summary>The downloading screens' table, made on the first download.</summary>
		private void prepareDownloadingScreenList()
		{
			if (null == m_pa_htDownloadingScreenList)
			{
				m_pa_htDownloadingScreenList = new System.Collections.Hashtable();
			}
		}

		/// <summary>Shows a worker's error code the way the other completion handlers do.</summary>
		private unsafe void dispWorkerError(int iErrorCode)
		{
			if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iErrorCode);
			}
			if (9006 == iErrorCode || 1132 == iErrorCode || 1133 == iErrorCode)
			{
				closeSelf(true, 5);
			}
		}

		/// <summary>
		/// Asks, with the copy settings screen, what to do with names that already exist in the
		/// target: '2' overwrite, '1' other name, '0' skip, '\0' when the screen was cancelled.
		/// </summary>
		private char askOverwrite()
		{
			VELRINIXCopySettingsForm oScreen = new VELRINIXCopySettingsForm();
			try
			{
				oScreen.StartPosition = FormStartPosition.CenterParent;
				oScreen.ShowDialog(this);
				return oScreen.getExecFlg() ? oScreen.getOverwriteFlg() : '\0';
			}
			finally
			{
				oScreen.Dispose();
			}
		}

		/// <summary>exists_flg of a move or copy for the answer of askOverwrite.</summary>
		public static int getExistsFlg(char cOverWrite)
		{
			if ('2' == cOverWrite)
			{
				return 1;
			}
			if ('1' == cOverWrite)
			{
				return 2;
			}
			return 0;
		}

		#endregion

		#region フォルダ作成

		public override unsafe int asyncCreateFolder(FileData* p_cParentFileData, int iFromControl, string sFileName)
		{
			if (this.bwCreateFolder.IsBusy || null == p_cParentFileData)
			{
				return 0;
			}
			this.bwCreateFolder.RunWorkerAsync(new object[] { new string(Module1.getFileId(p_cParentFileData)), sFileName, sessionIdString(), terminalAuthIdString(), (IntPtr)Module1.cloneFileData(p_cParentFileData) });
			return 0;
		}

		/// <summary>Creates the folder; a name in use is refused by the service (no exists flag).</summary>
		public void bwCreateFolder_DoWork(object sender, DoWorkEventArgs e)
		{
			object[] aArg = (object[])e.Argument;
			CInterfaceCreateFolder oCreateFolder = new CInterfaceCreateFolder();
			oCreateFolder.FileId = (string)aArg[0];
			oCreateFolder.FolderName = (string)aArg[1];
			oCreateFolder.SessionId = (string)aArg[2];
			oCreateFolder.TerminalAuthId = (string)aArg[3];
			oCreateFolder.ExistsFlg = 0;
			CRequestResult rr = oCreateFolder.SyncRequest();
			((BackgroundWorker)sender).ReportProgress(100, new object[] { -1, aArg[4], getRequestResultCode(rr) });
			throwOnRequestError(rr);
		}

		/// <summary>After a success the parent's tree node fetches its children again and the list is reloaded; the parent's copy is released either way.</summary>
		public unsafe void bwCreateFolder_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
			if (-1 == (int)((object[])e.UserState)[0])
			{
				FileData* p_cParentFileData = (FileData*)(IntPtr)((object[])e.UserState)[1];
				if (0 == (int)((object[])e.UserState)[2])
				{
					CAfxTreeNode.InitNode(this, p_cParentFileData);
					reloadFileList();
				}
				Module1.deleteFileData(p_cParentFileData, 1u);
			}
		}

		#endregion

		#region 名前の変更

		public override unsafe int asyncRename(object item, string sFileName, int iFromControl)
		{
			FileData* p_cFileData = CBratadexDropItem.GetFileData(item);
			if (this.bwRename.IsBusy || null == p_cFileData)
			{
				return 0;
			}
			this.bwRename.RunWorkerAsync(new object[] { new string(Module1.getFileId(p_cFileData)), sFileName, sessionIdString(), terminalAuthIdString(), item });
			return 0;
		}

		public void bwRename_DoWork(object sender, DoWorkEventArgs e)
		{
			object[] aArg = (object[])e.Argument;
			CInterfaceRenameFile oRename = new CInterfaceRenameFile();
			oRename.FileId = (string)aArg[0];
			oRename.FileName = (string)aArg[1];
			oRename.SessionId = (string)aArg[2];
			oRename.TerminalAuthId = (string)aArg[3];
			throwOnRequestError(oRename.SyncRequest());
			((BackgroundWorker)sender).ReportProgress(100, new object[] { -1, aArg[4], aArg[1] });
		}

		/// <summary>The renamed folder's tree node, found by its path whether the rename came from the tree or the list, shows its new name at once; the list is reloaded.</summary>
		public unsafe void bwRename_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			object[] aState;
			if (this.IsDisposed)
			{
				return;
			}
			aState = (object[])e.UserState;
			if (-1 == (int)aState[0])
			{
				FileData* p_cFileData = CBratadexDropItem.GetFileData(aState[1]);
				VELRINIXTreeView oTree = VELRINIXCommon.isSecurityNode(p_cFileData, m_p_cLoginData) ? trvSecuritySpace : trvOnlineStorage;
				VELRINIXTreeNode oNode = VELRINIXTreeView.findNode(oTree.Nodes[0].Nodes, VELRINIXCommon.convertFilePathToClientPath(p_cFileData, m_p_cLoginData, m_p_cAutobackupfolderList, m_p_cManualbackupfolderList)[0], p_cFileData);
				if (null != oNode && '1' == Module1.iDispFlg(p_cFileData))
				{
					oNode.Text = (string)aState[2];
				}
				reloadFileList();
			}
		}

		#endregion

		#region 削除

		public override unsafe int asyncDelete(object[] items, FileData* p_cParentFileData, int iFromControl)
		{
			if (this.bwDelete.IsBusy || null == items || 0 == items.Length)
			{
				return 0;
			}
			this.bwDelete.RunWorkerAsync(new object[] { makeFileEntries(items), sessionIdString(), terminalAuthIdString(), items });
			return 0;
		}

		/// <summary>
		/// Deletes the entries one by one, reporting the share done; the first failure stops the
		/// run after the deleted ones were taken off the screen.
		/// </summary>
		public void bwDelete_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker bw = (BackgroundWorker)sender;
			object[] aArg = (object[])e.Argument;
			List<CFileEntry> lstEntry = (List<CFileEntry>)aArg[0];
			List<object> lstDeleted = new List<object>();
			int iError = 0;
			for (int i = 0; i < lstEntry.Count && 0 == iError; i++)
			{
				if (bw.CancellationPending)
				{
					e.Cancel = true;
					break;
				}
				CInterfaceDeleteFile oDelete = new CInterfaceDeleteFile();
				oDelete.FileId = lstEntry[i].FileId;
				oDelete.SessionId = (string)aArg[1];
				oDelete.TerminalAuthId = (string)aArg[2];
				iError = getRequestResultCode(oDelete.SyncRequest());
				if (0 == iError)
				{
					lstDeleted.Add(((object[])aArg[3])[i]);
				}
				bw.ReportProgress((i + 1) * 100 / lstEntry.Count, new object[] { -2, i + 1, lstEntry.Count });
			}
			bw.ReportProgress(100, new object[] { -1, lstDeleted.ToArray() });
			if (0 != iError)
			{
				throw new Exception(Convert.ToString(iError));
			}
		}

		public void bwDelete_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			object[] aState;
			if (this.IsDisposed)
			{
				return;
			}
			aState = (object[])e.UserState;
			if (-2 == (int)aState[0])
			{
				lblMessage.Text = string.Format("削除中です。({0}/{1})", aState[1], aState[2]);
			}
			else if (-1 == (int)aState[0])
			{
				deleteTreeNode(trvOnlineStorage, trvSecuritySpace, (object[])aState[1], false);
				reloadFileList();
			}
		}

		#endregion

		#region 移動

		public override unsafe int asyncMove(object[] dropItems, FileData* p_cFromFileData, FileData* p_cToFileData, int iFromControl, int iToControl, int iEndFlg)
		{
			if (this.bwMove.IsBusy || null == dropItems || 0 == dropItems.Length || null == p_cToFileData)
			{
				return 0;
			}
			this.bwMove.RunWorkerAsync(new object[] { makeFileEntries(dropItems), new string(Module1.getFileId(p_cToFileData)), m_cDropOverWrite, sessionIdString(), terminalAuthIdString(), dropItems, (IntPtr)m_p_cLoginData, (IntPtr)Module1.cloneFileData(p_cToFileData) });
			return 0;
		}

		/// <summary>
		/// Moves each entry into the target; an entry whose name is in the target is skipped,
		/// overwrites or takes another name as the answer of the same-name question says.
		/// </summary>
		public unsafe void bwMove_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker bw = (BackgroundWorker)sender;
			object[] aArg = (object[])e.Argument;
			List<CFileEntry> lstEntry = (List<CFileEntry>)aArg[0];
			string sToId = (string)aArg[1];
			char cOverWrite = (char)aArg[2];
			List<string> lstTargetNames = new List<string>();
			foreach (CFileEntry oTarget in listFolderEntries((string)aArg[3], (string)aArg[4], (LoginData*)((IntPtr)aArg[6]).ToPointer(), sToId))
			{
				lstTargetNames.Add(oTarget.Name);
			}
			List<object> lstMoved = new List<object>();
			int iError = 0;
			for (int i = 0; i < lstEntry.Count && 0 == iError; i++)
			{
				if (bw.CancellationPending)
				{
					e.Cancel = true;
					break;
				}
				bool bExists = lstTargetNames.Contains(lstEntry[i].Name);
				if (bExists && '0' == cOverWrite)
				{
					continue;
				}
				CInterfaceMoveFile oMove = new CInterfaceMoveFile();
				oMove.FileId = lstEntry[i].FileId;
				oMove.ToFolderId = sToId;
				oMove.ExistsFlg = bExists ? getExistsFlg(cOverWrite) : 0;
				oMove.SessionId = (string)aArg[3];
				oMove.TerminalAuthId = (string)aArg[4];
				iError = getRequestResultCode(oMove.SyncRequest());
				if (0 == iError)
				{
					lstMoved.Add(((object[])aArg[5])[i]);
				}
			}
			bw.ReportProgress(100, new object[] { -1, aArg[5], aArg[7], lstMoved.ToArray() });
			if (0 != iError)
			{
				throw new Exception(Convert.ToString(iError));
			}
		}

		public unsafe void bwMove_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			object[] aState;
			if (this.IsDisposed)
			{
				return;
			}
			aState = (object[])e.UserState;
			if (-1 == (int)aState[0])
			{
				// Moved folders leave their old place in the trees (skipped and refused ones stay) and the target's node fetches its children again; the dropped entries are then released.
				deleteTreeNode(trvOnlineStorage, trvSecuritySpace, (object[])aState[3], false);
				FileData* p_cToFileData = (FileData*)(IntPtr)aState[2];
				CAfxTreeNode.InitNode(this, p_cToFileData);
				Module1.deleteFileData(p_cToFileData, 1u);
				foreach (object oItem in (object[])aState[1])
				{
					((IDisposable)oItem).Dispose();
				}
			}
		}

		public void bwMove_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
			m_cDropOverWrite = '0';
			if (null != e.Error)
			{
				dispWorkerError(Convert.ToInt32(e.Error.Message));
			}
			reloadFileList();
		}

		#endregion

		#region アップロード

		public override unsafe int asyncUpload(String[] a_sPathList, FileData* p_cToFileData, string sTags, int iToControl)
		{
			List<string> lstTag = new List<string>();
			if (this.bwUpload.IsBusy || null == a_sPathList || 0 == a_sPathList.Length || null == p_cToFileData)
			{
				return 0;
			}
			if (!string.IsNullOrEmpty(sTags))
			{
				foreach (string sTag in sTags.Split(new char[] { ',', '、' }, StringSplitOptions.RemoveEmptyEntries))
				{
					if (0 < sTag.Trim().Length)
					{
						lstTag.Add(sTag.Trim());
					}
				}
			}
			m_iEachUploadStartedCount = 0;
			m_iEachUploadCompletedCount = 0;
			m_iEachUploadFailedCount = 0;
			m_iEachUploadLastError = 0;
			this.bwUpload.RunWorkerAsync(new object[] { a_sPathList, new string(Module1.getFileId(p_cToFileData)), lstTag, sessionIdString(), terminalAuthIdString(), (IntPtr)m_p_cLoginData });
			return 0;
		}

		/// <summary>
		/// Uploads the dropped files and folders (with everything in them) into the target. When a
		/// dropped name is already there the user is asked once for all of them: overwrite (a
		/// file becomes its next generation, a folder is filled), another name, or skip. Each
		/// file goes through its own worker (progress -1), at most UPLOAD_PARALLEL_MAX at a time.
		/// </summary>
		public unsafe void bwUpload_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker bw = (BackgroundWorker)sender;
			object[] aArg = (object[])e.Argument;
			string[] a_sPathList = (string[])aArg[0];
			string sToId = (string)aArg[1];
			List<string> lstTag = (List<string>)aArg[2];
			string sSessionId = (string)aArg[3];
			string sTerminalAuthId = (string)aArg[4];
			LoginData* p_cLoginData = (LoginData*)((IntPtr)aArg[5]).ToPointer();

			List<string> lstTargetNames = new List<string>();
			foreach (CFileEntry oTarget in listFolderEntries(sSessionId, sTerminalAuthId, p_cLoginData, sToId))
			{
				lstTargetNames.Add(oTarget.Name);
			}
			List<string> lstConflict = new List<string>();
			foreach (string sPath in a_sPathList)
			{
				if (lstTargetNames.Contains(Path.GetFileName(sPath)))
				{
					lstConflict.Add(Path.GetFileName(sPath));
				}
			}
			char cOverWrite = '2';
			if (0 < lstConflict.Count)
			{
				// The same-name question is asked on the screen's thread.
				cOverWrite = (char)this.Invoke(new Func<char>(askOverwrite));
				if ('\0' == cOverWrite)
				{
					e.Cancel = true;
					return;
				}
			}
			foreach (string sPath in a_sPathList)
			{
				string sName = Path.GetFileName(sPath);
				if (lstConflict.Contains(sName))
				{
					if ('0' == cOverWrite)
					{
						continue;
					}
					if ('1' == cOverWrite)
					{
						sName = makeFreeName(sName, lstTargetNames);
						lstTargetNames.Add(sName);
					}
				}
				uploadEntry(bw, sPath, sName, sToId, lstTag, sSessionId, sTerminalAuthId);
			}
			while (Volatile.Read(ref m_iEachUploadCompletedCount) < Volatile.Read(ref m_iEachUploadStartedCount))
			{
				Thread.Sleep(50);
			}
			if (0 < m_iEachUploadFailedCount)
			{
				throw new Exception(Convert.ToString(m_iEachUploadLastError));
			}
		}

		/// <summary>"name (2).ext", "name (3).ext" ... the first that is not in lstNames.</summary>
		public static string makeFreeName(string sName, List<string> lstNames)
		{
			string sStem = Path.GetFileNameWithoutExtension(sName);
			string sExt = Path.GetExtension(sName);
			string sCandidate = sName;
			for (int i = 2; lstNames.Contains(sCandidate); i++)
			{
				sCandidate = sStem + " (" + i + ")" + sExt;
			}
			return sCandidate;
		}

		/// <summary>A folder is created (or reused) and filled; a file is handed to a per-file worker.</summary>
		private void uploadEntry(BackgroundWorker bw, string sPath, string sName, string sFolderId, List<string> lstTag, string sSessionId, string sTerminalAuthId)
		{
			if (Directory.Exists(sPath))
			{
				CInterfaceCreateFolder oCreateFolder = new CInterfaceCreateFolder();
				oCreateFolder.FileId = sFolderId;
				oCreateFolder.FolderName = sName;
				oCreateFolder.ExistsFlg = 1;
				oCreateFolder.TagList = lstTag;
				oCreateFolder.SessionId = sSessionId;
				oCreateFolder.TerminalAuthId = sTerminalAuthId;
				CRequestResult pResult = oCreateFolder.SyncRequest();
				throwOnRequestError(pResult);
				string sNewId = ((CCreateFolder)pResult.XmlData).FileId;
				foreach (string sChild in Directory.GetFileSystemEntries(sPath))
				{
					uploadEntry(bw, sChild, Path.GetFileName(sChild), sNewId, lstTag, sSessionId, sTerminalAuthId);
				}
				return;
			}
			while (Volatile.Read(ref m_iEachUploadStartedCount) - Volatile.Read(ref m_iEachUploadCompletedCount) >= UPLOAD_PARALLEL_MAX)
			{
				Thread.Sleep(50);
			}
			Interlocked.Increment(ref m_iEachUploadStartedCount);
			bw.ReportProgress(0, new object[] { -1, sPath, sName, sFolderId, lstTag, new string[] { sSessionId, sTerminalAuthId } });
		}

		/// <summary>
		/// Uploads one file (parameters of bwUpload_ProgressChanged: path, name in the service,
		/// folder id, tags, session and terminal ids); a file uploaded under another name goes
		/// through a copy of that name.
		/// </summary>
		public void bwEachUpload_DoWork(object sender, DoWorkEventArgs e)
		{
			object[] aArg = (object[])e.Argument;
			string sPath = (string)aArg[0];
			string sName = (string)aArg[1];
			string sTempDir = null;
			try
			{
				if (sName != Path.GetFileName(sPath))
				{
					sTempDir = Path.Combine(Path.GetTempPath(), "VELRINIX_upload_" + Guid.NewGuid().ToString("N"));
					Directory.CreateDirectory(sTempDir);
					File.Copy(sPath, Path.Combine(sTempDir, sName));
					sPath = Path.Combine(sTempDir, sName);
				}
				CInterfaceUploadFile oUpload = new CInterfaceUploadFile();
				oUpload.FilePath = sPath;
				oUpload.ParentFileId = (string)aArg[2];
				oUpload.Tag = (List<string>)aArg[3];
				oUpload.SessionId = ((string[])aArg[4])[0];
				oUpload.TerminalAuthId = ((string[])aArg[4])[1];
				int iCode = getRequestResultCode(oUpload.SyncRequest());
				if (0 != iCode)
				{
					m_iEachUploadLastError = iCode;
					Interlocked.Increment(ref m_iEachUploadFailedCount);
					throw new Exception(Convert.ToString(iCode));
				}
			}
			finally
			{
				if (null != sTempDir)
				{
					Directory.Delete(sTempDir, true);
				}
			}
		}

		public void bwEachUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		public void bwUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
			if (null != e.Error)
			{
				dispWorkerError(Convert.ToInt32(e.Error.Message));
			}
			reloadFileList();
		}

		#endregion

		#region ダウンロード

		/// <summary>
		/// Downloads one generation of the first selected file (the generation download screen's
		/// choice) through DownloadFile_Request, with the progress screen.
		/// </summary>
		public override unsafe int asyncDownload(ListView.SelectedListViewItemCollection items, string sDownloadPath, int nGenerationNumber, int nFileSize)
		{
			FileData* p_cFileData;
			if (null == items || 0 == items.Count || string.IsNullOrEmpty(sDownloadPath))
			{
				return 0;
			}
			p_cFileData = CBratadexDropItem.GetFileData(items[0]);
			if (null == p_cFileData)
			{
				return 0;
			}
			prepareDownloadingScreenList();
			return DownloadFile_Request(p_cFileData, sDownloadPath, nGenerationNumber, nFileSize);
		}

		/// <summary>
		/// Downloads the items (folders with everything in them) into sDownloadPath with the
		/// progress screen; with a target date each file is taken as it was then.
		/// </summary>
		public override unsafe int asyncDownload(FileData* p_cBaseFileData, ListView.SelectedListViewItemCollection items, string sDownloadPath, string p_sTargetDate)
		{
			object[] aItems;
			if (this.bwDownload.IsBusy || null == items || 0 == items.Count || string.IsNullOrEmpty(sDownloadPath))
			{
				return 0;
			}
			aItems = new object[items.Count];
			items.CopyTo(aItems, 0);
			prepareDownloadingScreenList();
			if ("NO_PARAM" == p_sTargetDate)
			{
				p_sTargetDate = null;
			}
			this.bwDownload.RunWorkerAsync(new object[] { makeFileEntries(aItems), sDownloadPath, p_sTargetDate, sessionIdString(), terminalAuthIdString(), (IntPtr)m_p_cLoginData });
			return 0;
		}

		public unsafe void bwDownload_DoWork(object sender, DoWorkEventArgs e)
		{
			object[] aArg = (object[])e.Argument;
			long[] alCount = new long[2];
			this.Invoke(m_downloadStartedDelegate, this, EventArgs.Empty);
			try
			{
				foreach (CFileEntry oEntry in (List<CFileEntry>)aArg[0])
				{
					downloadEntry(oEntry, (string)aArg[1], (string)aArg[2], (string)aArg[3], (string)aArg[4], (LoginData*)((IntPtr)aArg[5]).ToPointer(), alCount);
				}
			}
			finally
			{
				this.Invoke(m_downloadCompletedDelegate, this, new VELRINIXEventArgs(alCount[0], alCount[1]));
			}
		}

		/// <summary>
		/// A folder becomes a local folder holding its entries; a file is written under its name.
		/// alCount counts the files done [0] and failed [1].
		/// </summary>
		private unsafe void downloadEntry(CFileEntry oEntry, string sDir, string sTargetDate, string sSessionId, string sTerminalAuthId, LoginData* p_cLoginData, long[] alCount)
		{
			if (oEntry.IsFolder)
			{
				string sSubDir = Path.Combine(sDir, oEntry.Name);
				Directory.CreateDirectory(sSubDir);
				foreach (CFileEntry oChild in listFolderEntries(sSessionId, sTerminalAuthId, p_cLoginData, oEntry.FileId))
				{
					downloadEntry(oChild, sSubDir, sTargetDate, sSessionId, sTerminalAuthId, p_cLoginData, alCount);
				}
				return;
			}
			int nGenerationNumber = 0;
			long nFileSize = oEntry.FileSize;
			if (null != sTargetDate)
			{
				CGenerationChoice oChoice = findGeneration(oEntry.FileId, sTargetDate, sSessionId, sTerminalAuthId);
				if (null == oChoice)
				{
					return;
				}
				nGenerationNumber = oChoice.Number;
				nFileSize = oChoice.Size;
			}
			CInterfaceDownloadFile oDownload = new CInterfaceDownloadFile();
			oDownload.FileId = oEntry.FileId;
			oDownload.GenerationNumber = nGenerationNumber;
			oDownload.DirectoryPath = sDir;
			oDownload.FilePath = Path.Combine(sDir, oEntry.Name);
			oDownload.TrueFilePath = oDownload.FilePath;
			oDownload.FileSize = nFileSize;
			oDownload.SessionId = sSessionId;
			oDownload.TerminalAuthId = sTerminalAuthId;
			if (0 == getRequestResultCode(oDownload.SyncRequest()))
			{
				alCount[0]++;
			}
			else
			{
				alCount[1]++;
			}
		}

		public class CGenerationChoice
		{
			public int Number;
			public long Size;
		}

		/// <summary>The newest generation saved at or before sTargetDate, null when there is none.</summary>
		internal static CGenerationChoice findGeneration(string sFileId, string sTargetDate, string sSessionId, string sTerminalAuthId)
		{
			CGenerationChoice oChoice = null;
			string sChosenDate = null;
			foreach (string[] asGeneration in getGenerations(sFileId, sSessionId, sTerminalAuthId))
			{
				if (0 <= string.CompareOrdinal(sTargetDate, asGeneration[0]) && (null == sChosenDate || 0 < string.CompareOrdinal(asGeneration[0], sChosenDate)))
				{
					sChosenDate = asGeneration[0];
					oChoice = new CGenerationChoice();
					oChoice.Number = Convert.ToInt32(asGeneration[1]);
					oChoice.Size = Convert.ToInt64(asGeneration[2]);
				}
			}
			return oChoice;
		}

		/// <summary>The generations of a file as { target date, number, size }.</summary>
		private static List<string[]> getGenerations(string sFileId, string sSessionId, string sTerminalAuthId)
		{
			List<string[]> lstGeneration = new List<string[]>();
			CInterfaceGetFile oGetFile = new CInterfaceGetFile();
			oGetFile.FileId = sFileId;
			oGetFile.SessionId = sSessionId;
			oGetFile.TerminalAuthId = sTerminalAuthId;
			CRequestResult pResult = oGetFile.SyncRequest();
			throwOnRequestError(pResult);
			CFileRoot pRoot = pResult.XmlData as CFileRoot;
			if (null != pRoot && null != pRoot.File && null != pRoot.File.Generations)
			{
				for (int i = 0; i < pRoot.File.Generations.Count; i++)
				{
					lstGeneration.Add(new string[] { pRoot.File.Generations.Generation[i].TargetDate, Convert.ToString(pRoot.File.Generations.Generation[i].GenerationNumber), Convert.ToString(pRoot.File.Generations.Generation[i].FileSize) });
				}
			}
			return lstGeneration;
		}

		public void bwDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		#endregion

		#region 世代・復元ポイント

		/// <summary>The file's generations (GetFile_Request) open the generation download screen.</summary>
		public override unsafe int asyncLoadGeneration(FileData* p_cFileData)
		{
			if (null == p_cFileData)
			{
				return 0;
			}
			// GetFile_Request frees the file data it is given.
			return GetFile_Request(Module1.cloneFileData(p_cFileData));
		}

		/// <summary>
		/// Collects the restore points of a file or folder: the save dates of its generations
		/// (for a folder, of every file in it), newest first.
		/// </summary>
		public override unsafe int asyncLoadRestorePoint(FileData* p_cFileData, int iProcMode)
		{
			if (this.bwRestorePoint.IsBusy || null == p_cFileData)
			{
				return 0;
			}
			this.bwRestorePoint.RunWorkerAsync(new object[] { makeFileEntry(p_cFileData), iProcMode, (IntPtr)Module1.cloneFileData(p_cFileData), sessionIdString(), terminalAuthIdString(), (IntPtr)m_p_cLoginData });
			return 0;
		}

		public unsafe void bwRestorePoint_DoWork(object sender, DoWorkEventArgs e)
		{
			object[] aArg = (object[])e.Argument;
			List<string> lstDate = new List<string>();
			collectRestorePoints((CFileEntry)aArg[0], (string)aArg[3], (string)aArg[4], (LoginData*)((IntPtr)aArg[5]).ToPointer(), lstDate);
			lstDate.Sort(string.CompareOrdinal);
			lstDate.Reverse();
			((BackgroundWorker)sender).ReportProgress(100, new object[] { -1, aArg[1], aArg[2], lstDate });
		}

		private unsafe void collectRestorePoints(CFileEntry oEntry, string sSessionId, string sTerminalAuthId, LoginData* p_cLoginData, List<string> lstDate)
		{
			if (oEntry.IsFolder)
			{
				foreach (CFileEntry oChild in listFolderEntries(sSessionId, sTerminalAuthId, p_cLoginData, oEntry.FileId))
				{
					collectRestorePoints(oChild, sSessionId, sTerminalAuthId, p_cLoginData, lstDate);
				}
				return;
			}
			foreach (string[] asGeneration in getGenerations(oEntry.FileId, sSessionId, sTerminalAuthId))
			{
				if (!lstDate.Contains(asGeneration[0]))
				{
					lstDate.Add(asGeneration[0]);
				}
			}
		}

		/// <summary>Progress -1: the restore points open the restore or the generation download screen.</summary>
		public unsafe void bwRestorePoint_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			object[] aState;
			if (this.IsDisposed)
			{
				return;
			}
			aState = (object[])e.UserState;
			if (-1 != (int)aState[0])
			{
				return;
			}
			FileData* p_cFileData = (FileData*)((IntPtr)aState[2]).ToPointer();
			RestorePointList* p_cRestorePointList = NativeMemory.New<RestorePointList>();
			foreach (string sDate in (List<string>)aState[3])
			{
				char* p_chDate = (char*)NativeMemory.Alloc((sDate.Length + 1) * sizeof(char));
				for (int i = 0; i < sDate.Length; i++)
				{
					p_chDate[i] = sDate[i];
				}
				p_chDate[sDate.Length] = '\0';
				p_cRestorePointList->m_cItems.Add(p_chDate);
			}
			if (1 == (int)aState[1])
			{
				openRestoreSettings2Screen(p_cFileData, p_cRestorePointList);
			}
			else
			{
				openGenerationDownloadSettingsScreen(p_cFileData, p_cRestorePointList);
			}
		}

		#endregion
	}
}
