using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.FolderFileListData;

namespace VELRINIX
{
    /// <summary>
    /// The search screen's start, the replies of its listings and its search, the choice it hands
    /// back (the same string arrays as FBSPROP0230) and the tag screen it opens.
    /// </summary>
    public partial class FBSPROP0231
    {
        /// <summary>
        /// The first state of the screen: the online storage is searched (my and group folder),
        /// the contractor-sync folders are offered when there are any, nothing is listed yet.
        /// </summary>
        private void dispFirstScreen()
        {
            this.cmbSoftFomat.Items.Clear();
            if (this.m_lstContractDataList != null)
            {
                foreach (CFolderFileListData data in this.m_lstContractDataList)
                {
                    this.cmbSoftFomat.Items.Add(data.FolderName);
                }
            }
            this.rdbOnlinedir.Checked = true;
            this.Prop0231RadioButton_Click(this.rdbOnlinedir, EventArgs.Empty);
            this.rdbAgreementFolder.Enabled = (2 == this.lCallFlg && this.cmbSoftFomat.Items.Count > 0);

            this.btnSelectFileReg.Visible = (2 == this.lCallFlg);
            this.btnSelectFileReg.Enabled = false;
            this.btnSelectFolderFileReg.Visible = (2 != this.lCallFlg);
            this.btnSelectFolderFileReg.Enabled = false;
            this.SetPaging(0);
            if (this.lstFileList.Controls.Count != 0)
            {
                this.lstFileList.Controls.Clear();
            }
        }

        /// <summary>Page box and paging buttons for a result of nAllCount items at 100 a page.</summary>
        private void SetPaging(int nAllCount)
        {
            this.lPageCount = (nAllCount + 99) / 100;
            if (this.lPageCount < 1) this.lPageCount = 1;
            this.lLastPage = this.lPageCount - 1;
            this.txtCurrentPage.Text = Convert.ToString(this.lPageOffset + 1);
            this.txtCurrentPage.Enabled = (nAllCount != 0);
            this.lblLastPage.Text = Convert.ToString(this.lPageCount);
            this.btnPagingFirst.Enabled = (this.lPageOffset > 0);
            this.btnPagingForword.Enabled = (this.lPageOffset > 0);
            this.btnPagingNext.Enabled = (this.lPageOffset < this.lLastPage);
            this.btnPagingLast.Enabled = (this.lPageOffset < this.lLastPage);
        }

        /// <summary>
        /// Reads the saved-date range of the search (a date that is not a calendar date is no
        /// bound); 0 when the search can run.
        /// </summary>
        private int btnSearchClickBeforCheck()
        {
            this.strBeDateTime = Module1.CheckDate(this.cmbSaveBeforeYear, this.cmbSaveBeforeMonth, this.cmbSaveBeforeDay)
                ? string.Format("{0}/{1}/{2}", this.cmbSaveBeforeYear.Text, this.cmbSaveBeforeMonth.Text, this.cmbSaveBeforeDay.Text) : null;
            this.strAfDateTime = Module1.CheckDate(this.cmbSaveAfterYear, this.cmbSaveAfterMonth, this.cmbSaveAfterDay)
                ? string.Format("{0}/{1}/{2}", this.cmbSaveAfterYear.Text, this.cmbSaveAfterMonth.Text, this.cmbSaveAfterDay.Text) : null;
            return 0;
        }

        /// <summary>Moves to the typed page: 0 when done, else the message id of a wrong page number.</summary>
        private int pageJump()
        {
            int nErrorCode = Module1.ahtz(this.txtCurrentPage);
            if (nErrorCode != 0)
            {
                return nErrorCode;
            }
            int nPage = Convert.ToInt32(this.txtCurrentPage.Text);
            if (nPage > this.lPageCount)
            {
                return Module1.ahtz(null);
            }
            this.lPageOffset = nPage - 1;
            this.Sub_btnPagingClick();
            return 0;
        }

        /// <summary>Opens the tag screen (FBSPROP0232) with the typed tags; its choice comes back in closedVELRINIXProp0232Screen.</summary>
        private int openMyNumberProp0232Screen(int lNextDispId)
        {
            this.m_p_cProp0232 = new FBSPROP0232();
            this.m_p_cProp0232.SetInputTagList(this.txtInputTag.Text);
            this.m_p_cProp0232.Location = this.Location;
            this.m_p_cProp0232.setLocation(this.Location);
            this.m_p_cProp0232.FormClosed += new FormClosedEventHandler(this.closedVELRINIXProp0232Screen);
            if (!this.m_p_cProp0232.ShowDialog1(this.m_strSessionId, this.m_strTerminalAuthId))
            {
                return 9005;
            }
            return 0;
        }

        /// <summary>The chosen results in the hand-back form; bRelation leaves out files the employee already holds.</summary>
        private object[] CreateSelectDatas(bool bRelation)
        {
            List<object> lstSelect = new List<object>();
            if (this.m_lstSearchList == null)
            {
                return lstSelect.ToArray();
            }
            foreach (CFolderFileListData data in this.m_lstSearchList)
            {
                if (data.SelectFlg != 1) continue;
                if (bRelation && !this.Sub_RepeatedCheck(data.FileId)) continue;
                lstSelect.Add(new string[] {
                    data.FilePath, data.FileId, Convert.ToString(data.FileFolderType),
                    Convert.ToString(data.PreviewSupportFile), data.FileIdPath, data.StorageFolder });
            }
            return lstSelect.ToArray();
        }

        private void btnSelectFileReg_Click(object sender, EventArgs e)
        {
            object[] aSelect = this.CreateSelectDatas(false);
            if (aSelect.Length == 0 || this.GetBusyThreadIndex() != 0)
            {
                return;
            }
            this.SetSelectDatas(aSelect);
            this.closeSelf(false, 9999, false);
        }

        private void btnSelectFolderFileReg_Click(object sender, EventArgs e)
        {
            if (this.GetBusyThreadIndex() != 0)
            {
                return;
            }
            this.SetSelectDatas(this.CreateSelectDatas(true));
            this.closeSelf(false, 9999, false);
        }

        /// <summary>Root folders: the ids of my and group folder, then the first screen.</summary>
        private void Prop0231GetRootList_AsyncRequestRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            if (this.IsDisposed || this.bProp0231CancelFlg)
            {
                return;
            }
            if (MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0231.cs", "Prop0231GetRootList_AsyncRequestRetrieved"))
            {
                this.xmlRootFolderList = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CFileFolderListRoot;
            }
            this.m_lstRootList = new List<CFolderFileListData>();
            if (this.xmlRootFolderList != null)
            {
                this.ComposeSyncItemDataList(this.m_lstRootList, this.xmlRootFolderList);
            }
            foreach (CFolderFileListData data in this.m_lstRootList)
            {
                if (data.FileType == "1" && string.IsNullOrEmpty(this.m_strMyFolderFileId)) this.m_strMyFolderFileId = data.FileId;
                if (data.FileType == "2" && string.IsNullOrEmpty(this.m_strGroupFolderFileId)) this.m_strGroupFolderFileId = data.FileId;
            }
            this.dispFirstScreen();
            this.HideProcessing();
            this.bReFreshFlg = false;
        }

        /// <summary>The contractor-sync folders that can be searched, then the first screen.</summary>
        private void Prop0231GetContractorList_AsyncRequestRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            if (this.IsDisposed || this.bContractorCancelFlg)
            {
                this.bContractorCancelFlg = false;
                return;
            }
            this.m_lstContractDataList = new List<CFolderFileListData>();
            if (MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0231.cs", "Prop0231GetContractorList_AsyncRequestRetrieved"))
            {
                this.xmlContractList = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CFileFolderListRoot;
                if (this.xmlContractList != null)
                {
                    this.ComposeSyncItemDataList(this.m_lstContractDataList, this.xmlContractList);
                }
            }
            this.dispFirstScreen();
            this.HideProcessing();
            this.bReFreshFlg = false;
        }

        /// <summary>
        /// A page of search results: it is listed, the result count sets the paging; no result at
        /// all is told.
        /// </summary>
        private void Prop0231SerchList_AsyncRequestRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            decimal nReplyCount = 0;

            if (this.IsDisposed || this.bSearchCancelFlg)
            {
                this.bSearchCancelFlg = false;
                return;
            }
            this.HideProcessing();
            this.bReFreshFlg = false;
            this.m_lstSearchList = new List<CFolderFileListData>();
            if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0231.cs", "Prop0231SerchList_AsyncRequestRetrieved"))
            {
                return;
            }
            this.xmlSearchList = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CFileSearchRoot;
            this.ComposeItemDataList(this.m_lstSearchList, this.xmlSearchList);
            if (this.xmlSearchList != null && this.xmlSearchList.Folders != null) nReplyCount += this.xmlSearchList.Folders.Count;
            if (this.xmlSearchList != null && this.xmlSearchList.Files != null) nReplyCount += this.xmlSearchList.Files.Count;
            this.m_nSearchResultCount = Math.Max(this.lPageOffset * 100 + this.m_lstSearchList.Count, Math.Max(decimal.ToInt32(nReplyCount), VELRINIXFolderListInvoke.getResultAllCount(e.RequestResult)));
            this.SetPaging(this.m_nSearchResultCount);
            this.btnSelectFileReg.Enabled = false;
            this.btnSelectFolderFileReg.Enabled = false;
            this.dispFileList(this.lstFileList, this.m_lstSearchList);
            if (this.m_nSearchResultCount == 0)
            {
                Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP116, null);
            }
        }

        /// <summary>
        /// The manual-backup folders arrived for a search of the security area: kept in the shared
        /// buffers, then the search starts again.
        /// </summary>
        private void m_GetFolders_OnAsyncRequestRetrieved(object sender, FBSPROP0230_GetFoldersEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (!FBSPROP0230.StoreSecurityFolders(e))
            {
                this.Prop0231Error_Common1((e == null || e.Status == null) ? 9005 : e.Status.RC);
                return;
            }
            this.btnSearchExce(0);
        }
    }
}
