namespace VELRINIX
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Dragging entries between the trees and the list, the same-name check before a drag move
	/// or a paste, and pasting what was copied or cut.
	/// </summary>
	public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke
	{
		/// <summary>Control the dragged entries come from: 1 online storage tree, 2 security space tree, 3 list.</summary>
		public int m_iDropSourceControl = 0;

		/// <summary>Control the dragged entries were last over (same numbers).</summary>
		public int m_iDropTargetControl = 0;

		/// <summary>Answer of the same-name question for the next move: '0' skip, '1' other name, '2' overwrite.</summary>
		public char m_cDropOverWrite = '0';

		#region ドラッグ開始

		/// <summary>The selected list entries become the dragged entries (copies keeping their file data).</summary>
		public unsafe void lvFileList_ItemDrag(object sender, ItemDragEventArgs e)
		{
			VELRINIXListView lv = (VELRINIXListView)sender;
			object[] aItems;
			if (0 == lv.SelectedItems.Count)
			{
				return;
			}
			aItems = new object[lv.SelectedItems.Count];
			for (int i = 0; i < lv.SelectedItems.Count; i++)
			{
				VELRINIXListViewItem oItem = (VELRINIXListViewItem)lv.SelectedItems[i].Clone();
				oItem.setFileData(((VELRINIXListViewItem)lv.SelectedItems[i]).getFileData());
				aItems[i] = oItem;
			}
			startItemDrag(lv, aItems, 3);
		}

		public void trvOnlineStorage_ItemDrag(object sender, ItemDragEventArgs e)
		{
			treeItemDrag((VELRINIXTreeView)sender, e.Item as VELRINIXTreeNode, 1);
		}

		public void trvSecuritySpace_ItemDrag(object sender, ItemDragEventArgs e)
		{
			treeItemDrag((VELRINIXTreeView)sender, e.Item as VELRINIXTreeNode, 2);
		}

		/// <summary>A tree folder is dragged as one entry; the area folders at the top stay.</summary>
		private unsafe void treeItemDrag(VELRINIXTreeView tv, VELRINIXTreeNode oNode, int iControl)
		{
			if (null == oNode || null == oNode.Parent || null == oNode.getFileData())
			{
				return;
			}
			VELRINIXTreeNode oCopy = (VELRINIXTreeNode)oNode.Clone();
			oCopy.setFileData(oNode.getFileData());
			startItemDrag(tv, new object[] { oCopy }, iControl);
		}

		private void startItemDrag(Control oSource, object[] aItems, int iControl)
		{
			m_dropItems = aItems;
			m_iDropSourceControl = iControl;
			m_cDropOverWrite = '0';
			oSource.DoDragDrop(aItems, DragDropEffects.Move);
		}

		#endregion

		#region ドラッグ中

		/// <summary>
		/// Files from the desktop are copied (uploaded), entries of this screen moved. The folder
		/// under the pointer becomes the only selected entry, and the drop goes into it; elsewhere
		/// nothing is selected and the drop goes into the folder shown.
		/// </summary>
		public unsafe void lvFileList_DragOver(object sender, DragEventArgs e)
		{
			VELRINIXListView lv = (VELRINIXListView)sender;
			e.Effect = dragEffect(e);
			m_iDropTargetControl = 3;
			Point pt = lv.PointToClient(new Point(e.X, e.Y));
			VELRINIXListViewItem oItem = lv.GetItemAt(pt.X, pt.Y) as VELRINIXListViewItem;
			bool bFolder = null != oItem && null != oItem.getFileData() && '1' == oItem.getFileData()->FolderFlg && !isDragged(oItem.getFileData());
			foreach (ListViewItem oSelected in lv.SelectedItems)
			{
				if (!bFolder || oSelected != oItem)
				{
					oSelected.Selected = false;
				}
			}
			if (bFolder && !oItem.Selected)
			{
				oItem.Selected = true;
			}
		}

		public void trvOnlineStorage_DragOver(object sender, DragEventArgs e)
		{
			treeDragOver((VELRINIXTreeView)sender, e, 1);
		}

		public void trvSecuritySpace_DragOver(object sender, DragEventArgs e)
		{
			treeDragOver((VELRINIXTreeView)sender, e, 2);
		}

		/// <summary>The folder under the pointer is selected as the drop target.</summary>
		private void treeDragOver(VELRINIXTreeView tv, DragEventArgs e, int iControl)
		{
			e.Effect = dragEffect(e);
			m_iDropTargetControl = iControl;
			Point pt = tv.PointToClient(new Point(e.X, e.Y));
			TreeNode oNode = tv.GetNodeAt(pt);
			if (null != oNode && tv.SelectedNode != oNode)
			{
				tv.SelectedNode = oNode;
			}
		}

		private DragDropEffects dragEffect(DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				return DragDropEffects.Copy;
			}
			if (null != m_dropItems && 0 < m_dropItems.Length)
			{
				return DragDropEffects.Move;
			}
			return DragDropEffects.None;
		}

		private unsafe bool isDragged(FileData* p_cFileData)
		{
			string sFileId = new string(Module1.getFileId(p_cFileData));
			foreach (CFileEntry oEntry in makeFileEntries(m_dropItems))
			{
				if (oEntry.FileId == sFileId)
				{
					return true;
				}
			}
			return false;
		}

		#endregion

		#region 同名確認

		/// <summary>The folder the dragged entries go into, as CAfxDragDropMove.GetToFileData takes it.</summary>
		private unsafe FileData* getDropTargetFileData(int iControl)
		{
			VELRINIXTreeNode oNode = null;
			switch (iControl)
			{
				case 1:
					oNode = trvOnlineStorage.SelectedNode as VELRINIXTreeNode;
					break;
				case 2:
					oNode = trvSecuritySpace.SelectedNode as VELRINIXTreeNode;
					break;
				case 3:
					if (0 < lvFileList.SelectedItems.Count)
					{
						return ((VELRINIXListViewItem)lvFileList.SelectedItems[0]).getFileData();
					}
					return m_p_cFileListFileData;
			}
			return (null == oNode) ? null : oNode.getFileData();
		}

		/// <summary>
		/// Before the dragged entries move: when names of them are already in the target folder
		/// the copy settings screen asks what to do, and its answer is kept for the move. A
		/// cancelled screen drops the move. 0, or the message id of a failed listing.
		/// </summary>
		public unsafe int CheckConflictionOnUpload()
		{
			return checkConfliction(m_dropItems, getDropTargetFileData(m_iDropTargetControl));
		}

		private unsafe int checkConfliction(object[] aItems, FileData* p_cToFileData)
		{
			List<string> lstTargetNames = new List<string>();
			bool bConflict = false;
			char cOverWrite;
			m_cDropOverWrite = '0';
			if (null == aItems || null == p_cToFileData)
			{
				return 0;
			}
			try
			{
				foreach (CFileEntry oTarget in listFolderEntries(sessionIdString(), terminalAuthIdString(), m_p_cLoginData, new string(Module1.getFileId(p_cToFileData))))
				{
					lstTargetNames.Add(oTarget.Name + "\n" + oTarget.FileId);
				}
			}
			catch (Exception ex)
			{
				return Convert.ToInt32(ex.Message);
			}
			foreach (CFileEntry oEntry in makeFileEntries(aItems))
			{
				foreach (string sTarget in lstTargetNames)
				{
					// An entry dropped where it already is does not count.
					if (sTarget.StartsWith(oEntry.Name + "\n") && sTarget != oEntry.Name + "\n" + oEntry.FileId)
					{
						bConflict = true;
					}
				}
			}
			if (bConflict)
			{
				cOverWrite = askOverwrite();
				if ('\0' == cOverWrite)
				{
					m_dropItems = null;
					return 0;
				}
				m_cDropOverWrite = cOverWrite;
			}
			return 0;
		}

		#endregion

		#region 貼り付け

		/// <summary>
		/// Pastes what was copied or cut into the folder: cut entries are moved (after the
		/// same-name check) and the cut is over; copied entries are copied by CCopyFiles.
		/// </summary>
		public unsafe int pasteInFileList(FileData* p_cFileData)
		{
			return paste(p_cFileData, 3);
		}

		public unsafe int pasteInOnlineStorage(VELRINIXTreeView treeView, VELRINIXTreeNode treeNode)
		{
			return (null == treeNode) ? 0 : paste(treeNode.getFileData(), 1);
		}

		public unsafe int pasteInSecuritySpace(VELRINIXTreeView treeView, VELRINIXTreeNode treeNode)
		{
			return (null == treeNode) ? 0 : paste(treeNode.getFileData(), 2);
		}

		private unsafe int paste(FileData* p_cToFileData, int iToControl)
		{
			int iRet;
			if (null == p_cToFileData || null == m_a_oSourceFileList || 0 == m_a_oSourceFileList.Length)
			{
				return 0;
			}
			// m_iSourceType 1 is a cut, 2 a copy.
			if (1 == m_iSourceType)
			{
				if (isMoving())
				{
					return 0;
				}
				iRet = checkConfliction(m_a_oSourceFileList, p_cToFileData);
				if (0 != iRet)
				{
					return iRet;
				}
				iRet = asyncMove(m_a_oSourceFileList, m_p_cSourceParentFileData, p_cToFileData, m_iSourceControl, iToControl, 1);
				// The move's worker owns the cut entries now and releases them when they have left the trees.
				m_a_oSourceFileList = null;
				return iRet;
			}
			if (isCopying())
			{
				return 0;
			}
			copyFiles(p_cToFileData);
			return 0;
		}

		protected override unsafe bool OnCopyFiles(FileData pToFolder)
		{
			return copyFiles(&pToFolder);
		}

		/// <summary>
		/// Copies the entries on the clipboard into the folder with CCopyFiles, which asks about
		/// each name already there. The copy gets its own copies of the session data. (The folder
		/// goes by pointer: Mono aborts on passing a FileData, tens of KB, by value.)
		/// </summary>
		private unsafe bool copyFiles(FileData* p_cToFolder)
		{
			FileList* p_cItemFileList = NativeMemory.New<FileList>();
			foreach (object item in m_a_oSourceFileList)
			{
				FileData* p_cFileData = CBratadexDropItem.GetFileData(item);
				if (null != p_cFileData)
				{
					p_cItemFileList->m_cItems.Add(Module1.cloneFileData(p_cFileData));
				}
			}
			ConnectSettings* p_cConnectSettings = NativeMemory.New<ConnectSettings>();
			*p_cConnectSettings = *m_p_cConnectSettings;
			ClientData* p_cClientData = NativeMemory.New<ClientData>();
			*p_cClientData = *m_p_cClientData;
			LoginData* p_cLoginData = NativeMemory.New<LoginData>();
			*p_cLoginData = *m_p_cLoginData;
			m_AfxCopyFiles.SetParam(p_cConnectSettings, p_cClientData, p_cLoginData, Module1.cloneFileData(p_cToFolder), p_cItemFileList, '0');
			return m_AfxCopyFiles.AsyncCopyFiles();
		}

		/// <summary>The end of a copy: its error, if any, is shown and the list reloaded.</summary>
		public void AfxCopyFiles_OnAsyncCopyFilesCompleted(object sender, Bratadex.VELRINIXCopy.CCopyFilesEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
			if (null != e && 0 != e.RC)
			{
				dispWorkerError(e.RC);
			}
			reloadFileList();
		}

		#endregion
	}
}
