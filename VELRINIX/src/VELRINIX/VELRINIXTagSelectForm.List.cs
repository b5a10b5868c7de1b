/*
 * Loads and shows the account's tags. bwTag_DoWork runs on a background worker, asks the service
 * for tags sorted by use time in descending order, and stores their ids in m_lstTagNames.
 * dispTagList reads that list after the fetch and draws one check box per name, up to the length
 * of a_chkSelectList. getSelectedTags reads the boxes back, returns the checked texts and copies
 * them into the native list set by setSelectTagList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// The tag select screen's list: the account's tags from the service, most recently used
    /// first, one check box each (at most 20); the checked ones go into the caller's list.
    /// </summary>
    public unsafe partial class VELRINIXTagSelectForm : VELRINIXExForm
    {
        /// <summary>
        /// Starts empty, so dispTagList draws nothing before a fetch has stored names.
        /// </summary>
        private List<string> m_lstTagNames = new List<string>();

        private void bwTag_DoWork(object sender, DoWorkEventArgs e)
        {
            CInterfaceGetTag cRequest = new CInterfaceGetTag();
            cRequest.SessionId = new string(Module1.getSessionId(this.m_p_cLoginData));
            // With no connection settings, the request carries a null terminal auth id.
            cRequest.TerminalAuthId = (null == this.m_p_cConnectSettings) ? null : new string(Module1.getTerminalAuthId(this.m_p_cConnectSettings));
            cRequest.SortBy = SortBy.UseTime;
            cRequest.OrderBy = OrderBy.Desc;
            CRequestResult rr = cRequest.SyncRequest();
            int iRet = VELRINIXFolderListInvoke.getRequestErrorCode(rr);
            if (0 != iRet)
            {
                // A nonzero error code leaves the worker as the exception message, in decimal
                // text.
                throw new Exception(iRet.ToString());
            }
            List<string> lstNames = new List<string>();
            CTagRoot root = rr.XmlData as CTagRoot;
            if (null != root && null != root.Tags && null != root.Tags.Tag)
            {
                foreach (CTag tag in root.Tags.Tag)
                {
                    lstNames.Add(tag.TagId);
                }
            }
            // Cancellation is checked only after the request returns; a cancelled run leaves
            // m_lstTagNames as it was and sets no Result.
            if (((BackgroundWorker)sender).CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            e.Result = lstNames;
            this.m_lstTagNames = lstNames;
        }

        /// <summary>One check box per tag in the panel; 0 on success.</summary>
        private int dispTagList()
        {
            this.pnlTagList.Controls.Clear();
            // The count is capped by the slot array: 30 tags with 20 slots give 20 boxes.
            int nCount = Math.Min(this.m_lstTagNames.Count, this.a_chkSelectList.Length);
            for (int i = 0; i < nCount; i++)
            {
                CheckBox chk = new CheckBox();
                chk.Text = this.m_lstTagNames[i];
                chk.AutoSize = true;
                chk.Left = 8;
                // Boxes are spaced 24 pixels apart from a top of 8, so the third box (i = 2) sits
                // at 56.
                chk.Top = 8 + i * 24;
                this.a_chkSelectList[i] = chk;
                this.pnlTagList.Controls.Add(chk);
            }
            this.m_bGetTagListCompleted = true;
            return 0;
        }

        /// <summary>The checked tags; they are also added to the list given by setSelectTagList.</summary>
        public List<string> getSelectedTags()
        {
            List<string> lstTags = new List<string>();
            // A null slot array is treated as empty, and empty slots are skipped.
            foreach (CheckBox chk in this.a_chkSelectList ?? new CheckBox[0])
            {
                if (null == chk || !chk.Checked) continue;
                lstTags.Add(chk.Text);
                if (null != this.selectedTagList)
                {
                    // Each checked text is copied into a new native buffer of Length + 1 chars, so
                    // it ends with a null; the buffer is appended to the caller's list.
                    char* p = (char*)NativeMemory.Alloc((chk.Text.Length + 1) * sizeof(char));
                    NativeMemory.Set(p, chk.Text.Length + 1, chk.Text);
                    this.selectedTagList->m_cItems.Add(p);
                }
            }
            return lstTags;
        }
    }
}
