using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke
	{
		/// <summary>
		/// Workers report failure by throwing an Exception whose Message is the numeric error code,
		/// as bwDispError_DoWork does. Convert.ToInt32 throws on any other message. A run that
		/// completes without an error does nothing here.
		/// </summary>
		public unsafe void bwRename_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			string sStackTrace;
			string sSource;
			sStackTrace = null;
			sSource = null;
			// The form can close before the worker finishes, and touching its controls after
			// disposal throws ObjectDisposedException.
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				sStackTrace = e.Error.StackTrace;
				sSource = e.Error.Source;
				iErrorCode = Convert.ToInt32(e.Error.Message);
			}
			else
			{
				return;
			}
			// Code 9006 shows no dialog while *m_p_bForceLogout is 1. Every other code, and 9006
			// otherwise, is shown.
			if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iErrorCode);
			}
			// Codes 9006, 1132 and 1133 close this form with closeSelf(true, 5) once the dialog
			// has been dealt with. Other codes leave it open.
			if (9006 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iErrorCode)
			{
				closeSelf(true, 5);
			}
		}

		public void bwTagSettings_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		/// <summary>
		/// Same error handling as bwRename_RunWorkerCompleted.
		/// </summary>
		public unsafe void bwTagSettings_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				iErrorCode = Convert.ToInt32(e.Error.Message);
			}
			else
			{
				return;
			}
			if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iErrorCode);
			}
			if (9006 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iErrorCode)
			{
				closeSelf(true, 5);
			}
		}

		/// <summary>
		/// Same error handling as bwRename_RunWorkerCompleted.
		/// </summary>
		public unsafe void bwDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				iErrorCode = Convert.ToInt32(e.Error.Message);
			}
			else
			{
				return;
			}
			if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iErrorCode);
			}
			if (9006 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iErrorCode)
			{
				closeSelf(true, 5);
			}
		}

		/// <summary>
		/// Same error handling as bwRename_RunWorkerCompleted.
		/// </summary>
		public unsafe void bwCreateFolder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				iErrorCode = Convert.ToInt32(e.Error.Message);
			}
			else
			{
				return;
			}
			if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iErrorCode);
			}
			if (9006 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iErrorCode)
			{
				closeSelf(true, 5);
			}
		}

		/// <summary>
		/// Same error handling as bwRename_RunWorkerCompleted.
		/// </summary>
		public unsafe void bwSyncFolder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				iErrorCode = Convert.ToInt32(e.Error.Message);
			}
			else
			{
				return;
			}
			if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iErrorCode);
			}
			if (9006 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iErrorCode)
			{
				closeSelf(true, 5);
			}
		}

		/// <summary>
		/// Same error handling as bwRename_RunWorkerCompleted.
		/// </summary>
		public unsafe void bwRestorePoint_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				iErrorCode = Convert.ToInt32(e.Error.Message);
			}
			else
			{
				return;
			}
			if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iErrorCode);
			}
			if (9006 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iErrorCode)
			{
				closeSelf(true, 5);
			}
		}

		/// <summary>
		/// ProgressChanged runs on the UI thread, so the worker passes screen work here. UserState
		/// is object[] with a tag at [0]; tag -1 carries the property screen arguments in [1].
		/// </summary>
		public void bwSize_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			object[] pUserState;
			object[] arrArgument;
			if (this.IsDisposed)
			{
				return;
			}
			pUserState = ((object[])e.UserState);
			if (-1 == (int)pUserState[0])
			{
				arrArgument = ((object[])pUserState[1]);
				openPropertyScreen(arrArgument);
			}
		}

		/// <summary>
		/// Same error handling as bwRename_RunWorkerCompleted.
		/// </summary>
		public unsafe void bwSize_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				iErrorCode = Convert.ToInt32(e.Error.Message);
			}
			else
			{
				return;
			}
			if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iErrorCode);
			}
			if (9006 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iErrorCode)
			{
				closeSelf(true, 5);
			}
		}

		/// <summary>
		/// Tag -1 carries the screen arguments in [1] and the file id list string in [2].
		/// </summary>
		public void bwTag_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			object[] pUserState;
			object[] arrArg;
			string pFileIdList;
			if (this.IsDisposed)
			{
				return;
			}
			pUserState = ((object[])e.UserState);
			if (-1 == (int)pUserState[0])
			{
				arrArg = ((object[])pUserState[1]);
				pFileIdList = (string)pUserState[2];
				openTagInputScreen(arrArg, pFileIdList, 0);
			}
		}

		/// <summary>
		/// Same error handling as bwRename_RunWorkerCompleted.
		/// </summary>
		public unsafe void bwTag_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				iErrorCode = Convert.ToInt32(e.Error.Message);
			}
			else
			{
				return;
			}
			if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iErrorCode);
			}
			if (9006 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iErrorCode)
			{
				closeSelf(true, 5);
			}
		}

		/// <summary>
		/// Tag -1 draws one item's thumbnail from slots [1] to [5]. Tag -2 resets the large and
		/// small file list image lists.
		/// </summary>
		public void bwFileListThumb_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			object[] pUserState;
			if (this.IsDisposed)
			{
				return;
			}
			pUserState = ((object[])e.UserState);
			switch (((int)pUserState[0]))
			{
				case -1:
					{
						asyncEachFileListThumb((ImageList)pUserState[1], (ImageList)pUserState[2], (string)pUserState[3], (int)pUserState[4], (VELRINIXListViewItem)pUserState[5], true);
						break;
					}
				case -2:
					{
						initFileListImageList(imlFileListLarge, imlFileListSmall);
						break;
					}
			}
		}

		/// <summary>
		/// Unlike the handlers above, this one resets the started and completed counters after
		/// success too, so the next thumbnail run counts from zero.
		/// </summary>
		public unsafe void bwFileListThumb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				iErrorCode = Convert.ToInt32(e.Error.Message);
				if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(iErrorCode);
				}
				if (9006 == iErrorCode)
				{
					closeSelf(true, 5);
				}
				else if (1132 == iErrorCode)
				{
					closeSelf(true, 5);
				}
				else if (1133 == iErrorCode)
				{
					closeSelf(true, 5);
				}
			}
			m_iEachFileListThumbStartedCount = 0;
			m_iEachFileListThumbCompletedCount = 0;
		}

		public void bwEachFileListThumb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!IsDisposed)
			{
				int iErrorCode;
				iErrorCode = 0;
				if (null != e.Error)
				{
					iErrorCode = Convert.ToInt32(e.Error.Message);
				}
				else
				{
					iErrorCode = 0;
				}
			}
		}

		/// <summary>
		/// Tag -1 draws one tree node's thumbnail from the image list in [1] and the node in [2].
		/// </summary>
		public void bwThumb_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			object[] pUserState;
			if (this.IsDisposed)
			{
				return;
			}
			pUserState = ((object[])e.UserState);
			switch (((int)pUserState[0]))
			{
				case -1:
					{
						asyncEachThumb((ImageList)pUserState[1], (VELRINIXTreeNode)pUserState[2], true);
						break;
					}
			}
		}

		/// <summary>
		/// Resets the tree thumbnail counters after success and after failure alike.
		/// </summary>
		public unsafe void bwThumb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				iErrorCode = Convert.ToInt32(e.Error.Message);
				if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(iErrorCode);
				}
				if (9006 == iErrorCode)
				{
					closeSelf(true, 5);
				}
				else if (1132 == iErrorCode)
				{
					closeSelf(true, 5);
				}
				else if (1133 == iErrorCode)
				{
					closeSelf(true, 5);
				}
			}
			m_iEachThumbStartedCount = 0;
			m_iEachThumbCompletedCount = 0;
		}

		public void bwEachThumb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!IsDisposed)
			{
				int iErrorCode;
				iErrorCode = 0;
				if (null != e.Error)
				{
					iErrorCode = Convert.ToInt32(e.Error.Message);
				}
				else
				{
					iErrorCode = 0;
				}
			}
		}

		/// <summary>
		/// Download events arrive from the download component. The flag is raised before the screen
		/// opens, so isDownloading() already reports true while it does.
		/// </summary>
		public void downloadStarted(object sender, EventArgs e)
		{
			m_bIsDownloading = true;
			openDownloadingScreen();
		}

		/// <summary>
		/// Param1 and Param2 go to the downloading screen before the flag drops.
		/// </summary>
		public void downloadCompleted(object sender, VELRINIXEventArgs e)
		{
			changeDownloadingScreen(e.getLonglongParam1(), e.getLonglongParam2());
			m_bIsDownloading = false;
		}

		public void downloadErrored(object sender, VELRINIXEventArgs e)
		{
			asyncDispError(e.getIntParam1());
		}

		/// <summary>
		/// Files in the security space go through the security space update, and every other file
		/// through the backup update. Both receive the session id and file id taken from the
		/// current login data and file.
		/// </summary>
		public unsafe int updateFileData(FileData* pFileData)
		{
			return (Module1.isSecuritySpaceFile(pFileData, m_p_cLoginData) ? Module1.updateSecuritySpaceFileData(pFileData, m_p_cConnectSettings, m_p_cClientData, m_p_cLoginData, Module1.getSessionId(m_p_cLoginData), Module1.getFileId(pFileData), 0) : Module1.updateBackupFileData(pFileData, m_p_cConnectSettings, m_p_cClientData, m_p_cLoginData, Module1.getSessionId(m_p_cLoginData), Module1.getFileId(pFileData), 0));
		}

		/// <summary>
		/// Only one state is shown per tick, in this priority order: copy, move, download, upload,
		/// restore, delete. With none active, the icon and text are cleared.
		/// </summary>
		public void tmrMessage_Tick(object sender, EventArgs e)
		{
			if (isCopying())
			{
				imgMessage.Visible = true;
				lblMessage.Text = "コピー中です。";
			}
			else if (isMoving())
			{
				imgMessage.Visible = true;
				lblMessage.Text = "移動中です。";
			}
			else if (isDownloading())
			{
				imgMessage.Visible = true;
				lblMessage.Text = "ダウンロード中です。";
			}
			else if (isUploading())
			{
				imgMessage.Visible = true;
				lblMessage.Text = "アップロード中です。";
			}
			else if (isRestoring())
			{
				imgMessage.Visible = true;
				lblMessage.Text = "復元中です。";
			}
			else if (isDeleting())
			{
				imgMessage.Visible = true;
				lblMessage.Text = "削除中です。";
			}
			else
			{
				imgMessage.Visible = false;
				lblMessage.Text = "";
			}
		}

		/// <summary>
		/// The timer's Tag holds the node it animates. Keys cycle Running_1 to Running_6, and any
		/// other key, Running_6 included, restarts at Running_1. SelectedImageKey follows so the
		/// icon keeps animating while the node is selected.
		/// </summary>
		public void tmrDispLoadingTreeIcon_Tick(object sender, EventArgs e)
		{
			VELRINIXTreeNode pNode;
			if (this.IsDisposed)
			{
				return;
			}
			pNode = (VELRINIXTreeNode)((Timer)sender).Tag;
			if (0 == string.Compare("Running_1", pNode.ImageKey))
			{
				pNode.ImageKey = "Running_2";
				pNode.SelectedImageKey = pNode.ImageKey;
			}
			else if (0 == string.Compare("Running_2", pNode.ImageKey))
			{
				pNode.ImageKey = "Running_3";
				pNode.SelectedImageKey = pNode.ImageKey;
			}
			else if (0 == string.Compare("Running_3", pNode.ImageKey))
			{
				pNode.ImageKey = "Running_4";
				pNode.SelectedImageKey = pNode.ImageKey;
			}
			else if (0 == string.Compare("Running_4", pNode.ImageKey))
			{
				pNode.ImageKey = "Running_5";
				pNode.SelectedImageKey = pNode.ImageKey;
			}
			else if (0 == string.Compare("Running_5", pNode.ImageKey))
			{
				pNode.ImageKey = "Running_6";
				pNode.SelectedImageKey = pNode.ImageKey;
			}
			else
			{
				pNode.ImageKey = "Running_1";
				pNode.SelectedImageKey = pNode.ImageKey;
			}
		}

		/// <summary>
		/// Runs only to route an error code through the shared completion handling. A nonzero code
		/// is rethrown as the exception message, and zero completes with no error.
		/// </summary>
		public void bwDispError_DoWork(object sender, DoWorkEventArgs e)
		{
			int errorCode;
			object[] args;
			BackgroundWorker bw;
			errorCode = 0;
			bw = (BackgroundWorker)sender;
			args = (object[])e.Argument;
			errorCode = (int)args[0];
			if (0 != errorCode)
			{
				throw new Exception(Convert.ToString(errorCode));
			}
		}

		public void bwDispError_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		public unsafe void bwDispError_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				iErrorCode = Convert.ToInt32(e.Error.Message);
				if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(iErrorCode);
				}
				if (9006 == iErrorCode)
				{
					closeSelf(true, 5);
				}
				else if (1132 == iErrorCode)
				{
					closeSelf(true, 5);
				}
				else if (1133 == iErrorCode)
				{
					closeSelf(true, 5);
				}
			}
			m_iEachThumbStartedCount = 0;
			m_iEachThumbCompletedCount = 0;
		}

		public unsafe void tmiOfficeNew_Click(object sender, EventArgs e)
		{
			// Takes the id of the folder being listed, not of a selected file.
			openFormD(29, new string(Module1.getFileId(m_p_cFileListFileData)));
		}

		public unsafe void tmiOfficeEdit_Click(object sender, EventArgs e)
		{
			FileData* pFileData;
			string sFileId;
			VELRINIXListViewItem oFileListViewItem;
			ListViewItem oFileListViewSelectedItem;
			oFileListViewItem = null;
			sFileId = null;
			if (object.ReferenceEquals(lvFileList, null))
			{
				return;
			}
			if (lvFileList.SelectedItems == null)
			{
				return;
			}
			if (lvFileList.SelectedItems.Count == 0)
			{
				return;
			}
			if (lvFileList.SelectedItems[0] == null)
			{
				return;
			}
			oFileListViewSelectedItem = lvFileList.SelectedItems[0];
			oFileListViewItem = (object)oFileListViewSelectedItem as VELRINIXListViewItem;
			pFileData = oFileListViewItem.getFileData();
			if (pFileData == null)
			{
				return;
			}
			sFileId = new string(Module1.getFileId(pFileData));
			// Edit type "0" edits the file, and tmiOfficeCopy_Click passes "1".
			asyncOfficeFileEdit(sFileId, "0");
		}

		public unsafe void tmiOfficeCopy_Click(object sender, EventArgs e)
		{
			asyncOfficeFileEdit(new string(Module1.getFileId(((VELRINIXListViewItem)lvFileList.SelectedItems[0]).getFileData())), "1");
		}

		public void tmiOfficeUpdate_Click(object sender, EventArgs e)
		{
			openOfficeFileSelectionScreen();
		}

		/// <summary>
		/// While a previous request is running, the new one is dropped, not queued. The worker
		/// receives [file id, edit type].
		/// </summary>
		public void asyncOfficeFileEdit(string p_sFileId, string p_sEditType)
		{
			object[] objArgument;
			if (bwOfficeFileEdit.IsBusy)
			{
				return;
			}
			objArgument = new object[2];
			objArgument[0] = p_sFileId;
			objArgument[1] = p_sEditType;
			bwOfficeFileEdit.RunWorkerAsync(objArgument);
		}

		/// <summary>
		/// Tags: -1 requests a context token with the password in [2]. -2 opens form 30 with [1]
		/// and [2]. -3 opens the browser at [1] with message [2]. -4 shows the unsupported-file
		/// screen. -5 shows the re-edit screen with three strings.
		/// </summary>
		public void bwOfficeFileEdit_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			object[] pUserState;
			string sAccessURL;
			string sMsg;
			string sPassword;
			VELRINIXOffice pVELRINIXOffice;
			if (this.IsDisposed)
			{
				return;
			}
			pUserState = ((object[])e.UserState);
			switch (((int)pUserState[0]))
			{
				case -1:
					{
						pVELRINIXOffice = (VELRINIXOffice)pUserState[1];
						sPassword = (string)pUserState[2];
						pVELRINIXOffice.getOfficeContexttoken(sPassword);
						break;
					}
				case -2:
					{
						openFormD(30, pUserState[1], pUserState[2]);
						break;
					}
				case -3:
					{
						sAccessURL = (string)pUserState[1];
						sMsg = (string)pUserState[2];
						openBrowser(sAccessURL, sMsg);
						break;
					}
				case -4:
					{
						openOfficeUnsupportedFileScreen((string)pUserState[1]);
						break;
					}
				case -5:
					{
						openOfficeExclusiveControlReEditScreen((string)pUserState[1], (string)pUserState[2], (string)pUserState[3]);
						break;
					}
			}
		}

		public unsafe void bwOfficeFileEdit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				// Unlike the other handlers, an empty or non-numeric message is not shown; the
				// error is dropped.
				if (!(string.IsNullOrEmpty(e.Error.Message) || !int.TryParse(e.Error.Message, out iErrorCode)))
				{
					if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
					{
						VELRINIXCommon.displayError(iErrorCode);
					}
					if (9006 == iErrorCode)
					{
						closeSelf(true, 5);
					}
					else if (1132 == iErrorCode)
					{
						closeSelf(true, 5);
					}
					else if (1133 == iErrorCode)
					{
						closeSelf(true, 5);
					}
				}
				else
				{
					iErrorCode = 0;
				}
			}
		}

		/// <summary>
		/// Mode 2 on a folder of type 'd' is a search, which can be cancelled. Both layouts move
		/// the image and label by the same 40 pixels (10/100 against 50/140) to make room for the
		/// cancel controls.
		/// </summary>
		public unsafe void adjustRetrieving()
		{
			if (2 == m_iFileListApiMode && 'd' == Module1.getFolderType(m_p_cFileListFileData))
			{
				picRetrieving.Top = 10;
				lblRetrieving.Top = 100;
				lblRetrieving.Text = "検索中";
				lblSearchCancelDescription.Visible = true;
				btnSearchCancel.Visible = true;
			}
			else
			{
				picRetrieving.Top = 50;
				lblRetrieving.Top = 140;
				lblRetrieving.Text = "取得中";
				lblSearchCancelDescription.Visible = false;
				btnSearchCancel.Visible = false;
			}
		}

		public void btnSearchCancel_Click(object sender, EventArgs e)
		{
			lblRetrieving.Text = "キャンセル中";
			lblSearchCancelDescription.Visible = false;
			btnSearchCancel.Visible = false;
			// Only raises the flag, which the search polls. Hiding the button keeps the cancel to
			// a single click.
			m_bSearchSyncOwnerMemberFolderCancellationPending = true;
		}

		public void bwCancelCopy()
		{
			// CancelAsync only requests cancellation. The worker stops at its next check, not
			// here.
			if (m_AfxCopyFiles.IsBusy())
			{
				m_AfxCopyFiles.CancelAsync();
			}
		}

		public void bwCancelMove()
		{
			if (null != bwMove && bwMove.IsBusy)
			{
				bwMove.CancelAsync();
			}
		}

		/// <summary>
		/// Storage-only plans hide tag settings and rebuild the columns. Collection order differs
		/// from display order, so DisplayIndex is set after AddRange. Passing false restores the
		/// menu item but leaves the columns as they are.
		/// </summary>
		public void updateOemPlanStorageOnlyFlg([MarshalAsAttribute(UnmanagedType.U1)] bool isOemPlanStorageOnly)
		{
			ColumnHeader[] clnList;
			m_bIsOemPlanStorageOnly = isOemPlanStorageOnly;
			tmiTagSettings.Visible = !isOemPlanStorageOnly;
			if (isOemPlanStorageOnly)
			{
				lvFileList.Columns.Clear();
				clnList = new ColumnHeader[5];
				clnList[0] = clhFileName;
				clnList[1] = clhFileSize;
				clnList[2] = clhSaveTime;
				clnList[3] = clhThumbNail;
				clnList[4] = clhFileName2;
				lvFileList.Columns.AddRange(clnList);
				clhThumbNail.DisplayIndex = 0;
				clhFileName.DisplayIndex = 1;
				clhFileName2.DisplayIndex = 2;
				clhFileSize.DisplayIndex = 3;
				clhSaveTime.DisplayIndex = 4;
			}
		}

		public void updateWindowTitle()
		{
		}

		private void bwGetManualSecuritySpaceFolders_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			object[] obj;
			VELRINIXTreeNode oNode;
			if (this.IsDisposed)
			{
				return;
			}
			obj = ((object[])e.UserState);
			oNode = (VELRINIXTreeNode)obj[1];
			switch (((int)obj[0]))
			{
				case -1:
					{
						hideLoadingTreeIcon(oNode);
						break;
					}
			}
		}

		/// <summary>
		/// On success the security space tree is redrawn unless the run was cancelled. The code
		/// that returns is not shown.
		/// </summary>
		private unsafe void bwGetManualSecuritySpaceFolders_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				iErrorCode = Convert.ToInt32(e.Error.Message);
			}
			else
			{
				if (!e.Cancelled)
				{
					iErrorCode = dispSecuritySpaceFolderList(trvSecuritySpace, lSelectMode, bDispMode);
				}
				return;
			}
			if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iErrorCode);
			}
			if (9006 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iErrorCode)
			{
				closeSelf(true, 5);
			}
		}

		private void bwGetManualSecuritySpaceFolders2_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		private void bwGetAutoSecuritySpaceFolders_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			object[] obj;
			VELRINIXTreeNode oNode;
			if (this.IsDisposed)
			{
				return;
			}
			obj = ((object[])e.UserState);
			oNode = (VELRINIXTreeNode)obj[1];
			switch (((int)obj[0]))
			{
				case -1:
					{
						hideLoadingTreeIcon(oNode);
						break;
					}
			}
		}

		/// <summary>
		/// Same flow as bwGetManualSecuritySpaceFolders_RunWorkerCompleted.
		/// </summary>
		private unsafe void bwGetAutoSecuritySpaceFolders_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int iErrorCode;
			if (this.IsDisposed)
			{
				return;
			}
			iErrorCode = 0;
			if (null != e.Error)
			{
				iErrorCode = Convert.ToInt32(e.Error.Message);
			}
			else
			{
				if (!e.Cancelled)
				{
					iErrorCode = dispSecuritySpaceFolderList(trvSecuritySpace, lSelectMode, bDispMode);
				}
				return;
			}
			if (9006 != iErrorCode || 1 != *(sbyte*)m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iErrorCode);
			}
			if (9006 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iErrorCode)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iErrorCode)
			{
				closeSelf(true, 5);
			}
		}

		/// <summary>
		/// Every path returns 0. Failures are reported by message or log, not by the return value.
		/// </summary>
		private unsafe int GetFile_Request(FileData* p_cFileData)
		{
			Bratadex.Http.VELRINIX.CInterfaceGetFile oInterfaceGetFile;
			Bratadex.Http.CRequestResult pResult;
			Bratadex.Http.ResponseData.CFileRoot pRoot;
			int i;
			int iDetailErrorCode;
			Bratadex.Http.ResponseData.CFileFile oFile;
			System.Collections.Generic.List<Bratadex.Data.CGeneration> oList;
			Bratadex.Data.CGeneration oData;
			string sMethod;
			string sFile;
			int iLineNumber;
			Bratadex.VELRINIXMessageCode eMessageCode;
			System.Net.WebException oException;
			oInterfaceGetFile = new Bratadex.Http.VELRINIX.CInterfaceGetFile();
			oInterfaceGetFile.SessionId = new string(Module1.getSessionId(m_p_cLoginData));
			oInterfaceGetFile.TerminalAuthId = new string(Module1.getTerminalAuthId(m_p_cConnectSettings));
			oInterfaceGetFile.FileId = new string(Module1.getFileId(p_cFileData));
			pResult = oInterfaceGetFile.SyncRequest();
			if (Bratadex.Http.RequestStatus.Success != pResult.RequestStatus)
			{
				if (401 == pResult.ResponseStatusCode && 0 == string.Compare(pResult.ResponseStatusDescription, "Trust Failure", false))
				{
					sFile = "VELRINIXFolderListForm.cpp";
					sMethod = "VELRINIX::VELRINIXFolderListForm::GetFile_Request";
					iLineNumber = 30216;
					Module1.writeErrorLog(sFile, sMethod, iLineNumber, 1299);
				}
				else
				{
					oException = (System.Net.WebException)pResult.CatchedException;
					if (System.Net.WebExceptionStatus.NameResolutionFailure == oException.Status)
					{
						sFile = "VELRINIXFolderListForm.cpp";
						sMethod = "VELRINIX::VELRINIXFolderListForm::GetFile_Request";
						iLineNumber = 30229;
						Module1.showMessage(Bratadex.VELRINIXMessageCode.MEPCZ112, null);
						Module1.writeErrorLog(sFile, sMethod, iLineNumber, 1077);
					}
					else
					{
						Module1.showMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
					}
					hideProcessingScreen();
				}
				return 0;
			}
			if (200 != pResult.ResponseStatusCode)
			{
				iDetailErrorCode = Module1.getDetailErrorCode(pResult.ResponseHeader);
				eMessageCode = Module1.getMessageCode(pResult.ResponseStatusCode, iDetailErrorCode);
				if (Bratadex.VELRINIXMessageCode.NO_MESSAGE != eMessageCode)
				{
					Module1.writeResponseErrorLog("VELRINIXFolderListForm.cpp", "VELRINIX::VELRINIXFolderListForm::GetFile_Request", 30247, pResult.ResponseStatusCode, iDetailErrorCode);
				}
				else
				{
					sFile = "VELRINIXFolderListForm.cpp";
					sMethod = "VELRINIX::VELRINIXFolderListForm::GetFile_Request";
					iLineNumber = 30251;
					Module1.showMessage(Bratadex.VELRINIXMessageCode.MEPCZ217, null);
					Module1.writeErrorLog(sFile, sMethod, iLineNumber, 1106);
				}
				return 0;
			}
			if (null == pResult.XmlData)
			{
				return 0;
			}
			pRoot = pResult.XmlData as Bratadex.Http.ResponseData.CFileRoot;
			oFile = pRoot.File;
			if (null == oFile)
			{
				Module1.showMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				return 0;
			}
			oList = new System.Collections.Generic.List<Bratadex.Data.CGeneration>();
			i = 0;
			while (i < oFile.Generations.Count)
			{
				oData = new Bratadex.Data.CGeneration();
				oData.TargetDate = oFile.Generations.Generation[i].TargetDate;
				oData.GenerationNumber = Convert.ToInt32(oFile.Generations.Generation[i].GenerationNumber);
				oData.FileSize = Convert.ToInt32(oFile.Generations.Generation[i].FileSize);
				oList.Add(oData);
				if (null != oData)
				{
					(oData as System.IDisposable)?.Dispose();
					oData = null;
				}
				i++;
			}
			// This method takes ownership of p_cFileData and frees it once the generation screen
			// has been opened with it. Callers must not use the pointer afterwards.
			openGenerationDownloadSettingsScreen2(p_cFileData, oList);
			if (null != p_cFileData)
			{
				Module1.deleteFileData(p_cFileData, 1u);
				p_cFileData = null;
			}
			if (null != oList)
			{
				(oList as System.IDisposable)?.Dispose();
				oList = null;
			}
			return 0;
		}

		/// <summary>
		/// Returns as soon as the request starts. The outcome arrives through
		/// DownloadFile_OnAsyncRequestResultRetrieved. The file is written to the download
		/// directory, and TrueFilePath names its place under strDownloadPath.
		/// </summary>
		private unsafe int DownloadFile_Request(FileData* p_cFileData, string strDownloadPath, int nGenerationNumber, int nFileSize)
		{
			Bratadex.Http.VELRINIX.CInterfaceDownloadFile oInterfaceDownloadFile;
			VELRINIXRemoteFileManager oFileManager;
			string sUUID;
			oInterfaceDownloadFile = null;
			oFileManager = new VELRINIXRemoteFileManager(m_p_cConnectSettings, m_p_cClientData, m_p_cLoginData, m_p_cAutobackupfolderList, m_p_cManualbackupfolderList, null, 0);
			oFileManager.makeDownloadDir();
			oInterfaceDownloadFile = new Bratadex.Http.VELRINIX.CInterfaceDownloadFile();
			oInterfaceDownloadFile.OnAsyncRequestResultRetrieved += DownloadFile_OnAsyncRequestResultRetrieved;
			oInterfaceDownloadFile.SessionId = new string(Module1.getSessionId(m_p_cLoginData));
			oInterfaceDownloadFile.TerminalAuthId = new string(Module1.getTerminalAuthId(m_p_cConnectSettings));
			oInterfaceDownloadFile.FileId = new string(Module1.getFileId(p_cFileData));
			oInterfaceDownloadFile.GenerationNumber = nGenerationNumber;
			sUUID = Bratadex.Generator.Generator.ComposeUUID();
			oInterfaceDownloadFile.DirectoryPath = new string(oFileManager.getDownloadDir());
			oInterfaceDownloadFile.FilePath = new string(oFileManager.getDownloadDir()) + "\\" + new string(Module1.getFileName(p_cFileData));
			oInterfaceDownloadFile.FileSize = nFileSize;
			oInterfaceDownloadFile.TrueFilePath = strDownloadPath + "\\" + new string(Module1.getFileName(p_cFileData));
			oInterfaceDownloadFile.AsyncRequest();
			m_bIsDownloading = true;
			openDownloadingScreen();
			// The directory paths were already copied into managed strings, so the manager can be
			// disposed before the download ends.
			if (null != oFileManager)
			{
				(oFileManager)?.Dispose();
				oFileManager = null;
			}
			return 0;
		}
	}
}
