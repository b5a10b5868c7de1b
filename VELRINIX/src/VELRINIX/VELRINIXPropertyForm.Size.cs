/*
 * Fills the property screen and adds up the total size of the selected entries. dispScreen shows
 * name, kind, save time and auto-delete date for one entry, or a count for several, and switches
 * the size area to calculating. bwSize_DoWork adds file sizes directly and walks folders through
 * addFolderSize, which pages through each folder's list 1000 entries at a time and recurses into
 * sub folders, passing the running totals by ref. The totals are stored with setFileSize and
 * setFileCount, and dispSize shows them when bContinue is true.
 */
using System;
using System.ComponentModel;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// The property screen's contents: name, kind, save time and auto-delete date of the entry
    /// (or the number of entries), and the total size, which the worker adds up through the
    /// folders' lists.
    /// </summary>
    public partial class VELRINIXPropertyForm : VELRINIXExForm
    {
        /// <summary>Shows what is known before the size is added up; 0 on success.</summary>
        private unsafe int dispScreen()
        {
            // With no items every label keeps its designer value and the calculating indicator is
            // not shown.
            if (null == m_items || 0 == m_items.Length)
            {
                return 0;
            }
            if (1 == m_items.Length)
            {
                m_p_cFileData = ((VELRINIXListViewItem)m_items[0]).getFileData();
                lblFileNameValue.Text = new string(m_p_cFileData->Name);
                // FolderFlg '1' marks a folder; otherwise the kind is the extension in capitals,
                // so "docx" becomes "DOCX ファイル".
                lblFileType.Text = ('1' == m_p_cFileData->FolderFlg) ? "フォルダ" : new string(m_p_cFileData->Extension).ToUpperInvariant() + " ファイル";
                lblSaveTime.Text = new string(m_p_cFileData->SaveTime);
                // The auto-delete row shows only for an entry with auto-delete, "-" without a date (as the detail screen does).
                string sAutoDeleteDate = new string(m_p_cFileData->AutoDeleteDate);
                lblAutoDeleteDate.Text = (0 < sAutoDeleteDate.Length) ? sAutoDeleteDate : "-";
                lblAutoDeleteDateTitle.Visible = lblAutoDeleteDate.Visible = m_p_cFileData->AutoDelete;
            }
            else
            {
                // With several items only the count is shown, so three items give "3 個の項目".
                lblFileNameValue.Text = string.Format("{0} 個の項目", m_items.Length);
                lblFileType.Text = "";
                lblSaveTime.Text = "";
                lblAutoDeleteDate.Text = "";
            }
            lblFileSize.Text = "";
            lblCalculating.Visible = true;
            picCalculating.Visible = true;
            return 0;
        }

        /// <summary>Adds up the files' sizes, going down through every folder; the code of a failed reply is thrown.</summary>
        private unsafe void bwSize_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            // llSize is a long so totals above 2 GB fit; iCount counts files only, never folders.
            long llSize = 0;
            int iCount = 0;
            foreach (object o in m_items)
            {
                FileData* p = ((VELRINIXListViewItem)o).getFileData();
                if ('1' == p->FolderFlg)
                {
                    // Whether the folder is in the security space picks which list request is used
                    // for it and for every folder under it.
                    addFolderSize(bw, new string(Module1.FileId(p)), Module1.isSecuritySpaceFile(p, m_p_cLoginData), ref llSize, ref iCount);
                }
                else
                {
                    llSize += p->FileSize;
                    iCount++;
                }
                // Cancellation is checked after each top-level item; addFolderSize stops paging
                // once it is pending, so a cancel inside a folder returns here and ends the worker
                // as cancelled.
                if (bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // The totals are stored only after every item is done; a thrown error or a cancel
            // leaves them unset.
            setFileSize(llSize);
            setFileCount(iCount);
        }

        private unsafe void addFolderSize(BackgroundWorker bw, string sFolderId, bool bSecurity, ref long llSize, ref int iCount)
        {
            const int LIMIT = 1000;
            // Offsets run 0, 1000, 2000; a page shorter than 1000 is the last, so 2500 entries
            // take three requests (1000, 1000, 500) and exactly 2000 take three, the last
            // returning none.
            for (int iOffset = 0; !bw.CancellationPending; iOffset += LIMIT)
            {
                CRequestResult rr;
                FileList* pList;
                if (bSecurity)
                {
                    CInterfaceGetSecurityFileFolderList cRequest = new CInterfaceGetSecurityFileFolderList();
                    cRequest.SessionId = new string(Module1.getSessionId(m_p_cLoginData));
                    cRequest.TerminalAuthId = new string(Module1.getTerminalAuthId(m_p_cConnectSettings));
                    cRequest.ParentFileId = sFolderId;
                    cRequest.Limit = LIMIT;
                    cRequest.Offset = iOffset;
                    rr = cRequest.SyncRequest();
                    // checkReply throws before the reply data is used, so a failed request ends
                    // the whole worker with its error code as the exception message.
                    checkReply(rr);
                    pList = NativeDataFill.FileList_fromResponse(rr.XmlData as CSecurityFileFolderListRoot);
                }
                else
                {
                    CInterfaceGetFileFolderList cRequest = new CInterfaceGetFileFolderList();
                    cRequest.SessionId = new string(Module1.getSessionId(m_p_cLoginData));
                    cRequest.TerminalAuthId = new string(Module1.getTerminalAuthId(m_p_cConnectSettings));
                    cRequest.ParentFileId = sFolderId;
                    cRequest.Limit = LIMIT;
                    cRequest.Offset = iOffset;
                    rr = cRequest.SyncRequest();
                    checkReply(rr);
                    pList = NativeDataFill.FileList_fromResponse(rr.XmlData as CFileFolderListRoot, m_p_cLoginData);
                }
                int nCount = Module1.FileList_getCount(pList);
                for (int i = 0; i < nCount; i++)
                {
                    FileData* p = Module1.FileList_getFileData(pList, i);
                    if ('1' == p->FolderFlg)
                    {
                        // Recursion is depth-first while this page's list is still held; the list
                        // is freed only after all its sub folders are counted.
                        addFolderSize(bw, new string(Module1.FileId(p)), bSecurity, ref llSize, ref iCount);
                    }
                    else
                    {
                        llSize += p->FileSize;
                        iCount++;
                    }
                }
                Module1.FileList_free(pList, 1u);
                if (nCount < LIMIT)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Turns a nonzero error code into an exception whose message is that code; thrown inside
        /// DoWork, it ends the worker as its error.
        /// </summary>
        private static void checkReply(CRequestResult rr)
        {
            int iRet = VELRINIXFolderListInvoke.getRequestErrorCode(rr);
            if (0 != iRet)
            {
                throw new Exception(iRet.ToString());
            }
        }

        /// <summary>Shows the total size (with the number of files) once it is added up; 0 on success.</summary>
        private int dispSize(bool bContinue)
        {
            lblCalculating.Visible = false;
            picCalculating.Visible = false;
            // With bContinue false only the indicators are hidden and the size stays empty;
            // otherwise 1234567 bytes over 3 files shows the formatted size, then "(1,234,567 バイト)
            // / 3 ファイル".
            if (bContinue)
            {
                lblFileSize.Text = string.Format("{0} ({1:#,0} バイト) / {2} ファイル", VELRINIXFolderListForm.formatFileSize(getFileSize()), getFileSize(), getFileCount());
            }
            return 0;
        }
    }
}
