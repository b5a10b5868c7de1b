using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bratadex;
using Bratadex.FolderFileListData;
using VELRINIX.FBSPROP0230LinkData;

namespace VELRINIX
{
    /// <summary>
    /// The picker's start, the replies of its folder listings, the choice it hands back and the
    /// jump to a typed page. A chosen item is handed back (GetSelectDatas) as a string array:
    /// path, file id, file-folder type, preview flag, id path, storage folder.
    /// </summary>
    public partial class FBSPROP0230
    {
        private void FBSPROP0230Form_Load(object sender, EventArgs e)
        {
            this.m_LinkList = new List<CFBSPROP0230LinkData>();
            this.InitPankuzu();
            // The top level (online storage and security area) is drawn when the worker ends.
            this.bReFreshFlg = true;
            base.dispProcessingScreen("取得中", true);
            this.bwProp0230Worker.RunWorkerAsync();
        }

        private void txtCurrentPage_Leave(object sender, EventArgs e)
        {
            // A page number typed but not confirmed with Enter is dropped.
            this.txtCurrentPage.Text = Convert.ToString(this.lPageOffset + 1);
        }

        /// <summary>
        /// Moves to the page typed in the page box: 0 when it was done, otherwise the message id of
        /// a page number that is not one of the pages.
        /// </summary>
        private int pageJump()
        {
            int nPage = 0;
            int nErrorCode = Module1.ahtz(this.txtCurrentPage);

            if (nErrorCode != 0)
            {
                return nErrorCode;
            }
            nPage = Convert.ToInt32(this.txtCurrentPage.Text);
            if (nPage > this.lPageCount)
            {
                return Module1.ahtz(null);
            }
            if (this.GetBusyThreadIndex() != 0)
            {
                return 0;
            }
            this.lPageOffset = nPage - 1;
            this.Sub_btnPagingClick();
            return 0;
        }

        /// <summary>The chosen items of the current page in the hand-back form.</summary>
        private object[] CreateSelectDatas(bool bSkipRegistered)
        {
            List<object> lstSelect = new List<object>();
            foreach (CFolderFileListData data in this.m_lstGetAllList)
            {
                if (data.SelectFlg != 1) continue;
                if (bSkipRegistered && this.DuplicatedFileId(data.FileId)) continue;
                lstSelect.Add(new string[] {
                    data.FilePath, data.FileId, Convert.ToString(data.FileFolderType),
                    Convert.ToString(data.PreviewSupportFile), data.FileIdPath, data.StorageFolder });
            }
            return lstSelect.ToArray();
        }

        /// <summary>選択したファイルを登録: the chosen file goes back to the file box.</summary>
        private void btnSelectFileReg_Click(object sender, EventArgs e)
        {
            object[] aSelect = this.CreateSelectDatas(false);
            if (aSelect.Length == 0)
            {
                return;
            }
            this.CancelAsync();
            this.SetSelectDatas(aSelect);
            this.closeSelf(false, 9999, false);
        }

        /// <summary>
        /// 選択したファイル・フォルダを登録: the chosen files and folders go back to the related-file
        /// box; those the employee already holds are left out.
        /// </summary>
        private void btnSelectFolderFileReg_Click(object sender, EventArgs e)
        {
            object[] aSelect = this.CreateSelectDatas(true);
            this.CancelAsync();
            this.SetSelectDatas(aSelect);
            this.closeSelf(false, 9999, false);
        }

        /// <summary>Opens the search screen (FBSPROP0231) over this one; it comes back in closedVELRINIXProp0231Screen.</summary>
        private void openMyNumberProp0231Screen(FormStyle enumFormStyle)
        {
            this.m_p_cProp0231 = new FBSPROP0231();
            this.m_p_cProp0231.Location = this.Location;
            this.m_p_cProp0231.setLocation(this.Location);
            this.m_p_cProp0231.FormClosed += new FormClosedEventHandler(this.closedVELRINIXProp0231Screen);
            this.m_p_cProp0231.ShowDialog1(this.m_strSessionId, this.m_strTerminalAuthId, this.lCallFlg, this.m_nRelationFile, this.m_lstRelationFile);
            // The close that closedVELRINIXProp0231Screen asks for is refused under Mono while the
            // search screen still keeps this one disabled; it is done now that the search screen is gone.
            if (!this.Visible) this.Close();
        }

        /// <summary>
        /// Draws a listing: the total is what the earlier pages held plus this page, or the whole
        /// count the reply names (its Result-All-Count header) when that is larger.
        /// </summary>
        private void ShowDirInfo(List<CFolderFileListData> lstData, decimal nReplyCount)
        {
            this.m_lstGetAllList = lstData;
            this.m_nResultAllCount = Math.Max(this.lPageOffset * 100 + lstData.Count, decimal.ToInt32(nReplyCount));
            this.InitPaging();
            this.btnUpReturn.Enabled = true;
            this.bReFreshFlg = true;
            this.dispScreen();
        }

        /// <summary>The online listing as list rows: folders first, then files.</summary>
        private List<CFolderFileListData> CreateOnlineDataList(Bratadex.Http.ResponseData.CFileFolderListRoot xmlDir, out decimal nReplyCount)
        {
            List<CFolderFileListData> lstData = new List<CFolderFileListData>();
            nReplyCount = 0;
            if (xmlDir.Folders != null && xmlDir.Folders.Folder != null)
            {
                nReplyCount += xmlDir.Folders.Count;
                foreach (Bratadex.Http.ResponseData.CFileFolderListFolder folder in xmlDir.Folders.Folder)
                {
                    lstData.Add(new CFolderFileListData(folder));
                }
            }
            if (xmlDir.Files != null && xmlDir.Files.File != null)
            {
                nReplyCount += xmlDir.Files.Count;
                foreach (Bratadex.Http.ResponseData.CFileFolderListFile file in xmlDir.Files.File)
                {
                    lstData.Add(new CFolderFileListData(file));
                }
            }
            return lstData;
        }

        /// <summary>
        /// Keeps the folder listing of an online reply in m_xmlOnlineDir. False when the listing
        /// was cancelled (the flag is reset) or failed (the wait is cancelled).
        /// </summary>
        private bool readOnlineDirReply(Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e, string strHandler)
        {
            if (this.bRootCancelFlg)
            {
                this.bRootCancelFlg = false;
                return false;
            }
            if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0230.cs", strHandler))
            {
                this.CancelAsync();
                return false;
            }
            this.m_xmlOnlineDir = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CFileFolderListRoot;
            if (this.m_xmlOnlineDir == null)
            {
                this.CancelAsync();
                return false;
            }
            return true;
        }

        /// <summary>Reply of an online folder listing started with the processing screen.</summary>
        private void m_GetOnlineDirInfo_AsyncRequestRetrieved1(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            decimal nReplyCount;

            if (!this.readOnlineDirReply(e, "m_GetOnlineDirInfo_AsyncRequestRetrieved1"))
            {
                return;
            }
            this.ShowDirInfo(this.CreateOnlineDataList(this.m_xmlOnlineDir, out nReplyCount), Math.Max(nReplyCount, VELRINIXFolderListInvoke.getResultAllCount(e.RequestResult)));
        }

        /// <summary>
        /// Reply of the online listing asked for a security-area entry without an id: only the
        /// folders of the security area (FileType "3") are shown.
        /// </summary>
        private void m_GetOnlineDirInfo_AsyncRequestRetrieved2(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            decimal nReplyCount;

            if (!this.readOnlineDirReply(e, "m_GetOnlineDirInfo_AsyncRequestRetrieved2"))
            {
                return;
            }
            List<CFolderFileListData> lstData = this.CreateOnlineDataList(this.m_xmlOnlineDir, out nReplyCount);
            lstData.RemoveAll(data => data.FileType != "3");
            this.ShowDirInfo(lstData, lstData.Count);
        }

        /// <summary>Reply of a security-area folder listing.</summary>
        private void m_GetSecurityDirInfo_AsyncRequestRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            decimal nReplyCount = 0;

            if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0230.cs", "m_GetSecurityDirInfo_AsyncRequestRetrieved"))
            {
                this.CancelAsync();
                return;
            }
            this.m_xmlSecurityDir = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CSecurityFileFolderListRoot;
            if (this.m_xmlSecurityDir == null)
            {
                this.CancelAsync();
                return;
            }
            if (this.m_xmlSecurityDir.Folders != null) nReplyCount += this.m_xmlSecurityDir.Folders.Count;
            if (this.m_xmlSecurityDir.Files != null) nReplyCount += this.m_xmlSecurityDir.Files.Count;
            this.ShowDirInfo(this.CreateSecurityDataList(), Math.Max(nReplyCount, VELRINIXFolderListInvoke.getResultAllCount(e.RequestResult)));
        }

        /// <summary>
        /// Keeps the manual-backup folders a FBSPROP0230_GetFolders request brought in the shared
        /// buffers (the search screen FBSPROP0231 uses them too); false, and nothing kept, on an error.
        /// </summary>
        internal static unsafe bool StoreSecurityFolders(FBSPROP0230_GetFoldersEventArgs e)
        {
            if (e == null || e.Status == null || e.Status.RC != 0 || e.Data == null)
            {
                return false;
            }
            if (e.Data.SelfManualbackupFolder != null && m_pSelfManualbackupFolder != null)
            {
                *m_pSelfManualbackupFolder = *e.Data.SelfManualbackupFolder;
            }
            if (e.Data.ManualbackupFolderList != null && m_pManualbackupFolderList != null)
            {
                for (int i = 0; i < e.Data.ManualbackupFolderList->getCount(); i++)
                {
                    m_pManualbackupFolderList->m_cItems.Add(NativeMemory.Clone(e.Data.ManualbackupFolderList->getFileData(i)));
                }
            }
            e.Data.Dispose();
            return true;
        }

        /// <summary>
        /// The manual-backup folders of the security area arrived: they are kept in the shared
        /// buffers, then the entry that was opened (the security area or its manual backups) is drawn.
        /// </summary>
        private void m_GetFolders_OnAsyncRequestRetrieved(object sender, FBSPROP0230_GetFoldersEventArgs e)
        {
            string strOpened = null;

            if (this.IsDisposed)
            {
                return;
            }
            if (!StoreSecurityFolders(e))
            {
                this.bReFreshFlg = false;
                base.hideProcessingScreen();
                this.Prop0230Error_Common1((e == null || e.Status == null) ? 9005 : e.Status.RC);
                return;
            }

            if (this.m_LinkList != null && this.m_LinkList.Count > 0)
            {
                strOpened = this.m_LinkList[this.m_LinkList.Count - 1].Name;
            }
            if (string.Compare(strOpened, "手動バックアップ") == 0)
            {
                this.MoveToManualbackupFolder();
                return;
            }
            this.bReFreshFlg = false;
            base.hideProcessingScreen();
            this.MoveToSecurityRoot();
        }
    }
}
