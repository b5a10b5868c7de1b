using System;
using Bratadex.Http.Thread;
using Bratadex.Http.ResponseData;

namespace VELRINIX
{
    public partial class FBSPROM0210
    {
        /// <summary>
        /// The members of earlier sync folders, newest first, to choose from.
        /// </summary>
        private void SyncGetHistoryList_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            hideProcessingScreen();
            if (!FBSPROM0000_Form.CheckResult(e.RequestResult))
            {
                return;
            }
            CSyncGetHistoryListRoot cRoot = e.RequestResult.XmlData as CSyncGetHistoryListRoot;
            m_lstSyncFolderMember.Clear();
            if (cRoot != null && cRoot.Members != null && cRoot.Members.Member != null)
            {
                foreach (CSyncGetHistoryListMember cMember in cRoot.Members.Member)
                {
                    m_lstSyncFolderMember.Add(new CSyncFolderMember(cMember.AccountId, cMember.LoginId, cMember.Email));
                }
            }
            btnAdd.Enabled = false;
            grdSyncMember.GridCtrl.ComposeRows(m_lstSyncFolderMember.Count);
            grdSyncMember.GridCtrl.Layout();
        }

        /// <summary>
        /// A checked member the service still knows keeps the account id it answers with; one it
        /// refuses is shown as an error (SyncCheckId_Request then stops the adding).
        /// </summary>
        private void SyncCheckId_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            if (!FBSPROM0000_Form.CheckResult(e.RequestResult))
            {
                return;
            }
            CSyncCheckIdRoot cRoot = e.RequestResult.XmlData as CSyncCheckIdRoot;
            foreach (CSyncFolderMember cMember in m_lstSyncFolderMember)
            {
                if (cMember.Checked && cMember.LoginId == m_SyncCheckId.LoginId && cMember.Email == m_SyncCheckId.Email)
                {
                    cMember.AccountId = cRoot.AccountId;
                }
            }
        }
    }
}
