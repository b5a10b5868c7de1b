using System;
using Bratadex.Data;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Bratadex.VELRINIXThread;

namespace VELRINIX
{
    public partial class FBSPRON0220
    {
        /// <summary>
        /// The entry is in the address book: the list it was opened from reads the book again,
        /// and this screen closes.
        /// </summary>
        private void AddressBookAdd_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            this.hideProcessingScreen();
            int nRC = CRequestResultCode.Of(e.RequestResult);
            if (0 != nRC)
            {
                VELRINIXCommon.displayError(nRC);
                return;
            }
            FBSPRON0210 frmList = this.m_frmBackTo as FBSPRON0210;
            if (null != frmList && !frmList.IsDisposed)
            {
                frmList.ReloadAddressBook();
            }
            this.Close();
        }

        /// <summary>
        /// The new group joins the list, checked, so the entry being made goes into it.
        /// </summary>
        private void AddressBookGroup_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            this.hideProcessingScreen();
            int nRC = CRequestResultCode.Of(e.RequestResult);
            if (0 != nRC)
            {
                VELRINIXCommon.displayError(nRC);
                return;
            }
            CAddressBookGroupRoot cRoot = e.RequestResult.XmlData as CAddressBookGroupRoot;
            CAdrGroup cGroup = new CAdrGroup();
            cGroup.GroupId = (null == cRoot) ? null : cRoot.GroupId;
            cGroup.GroupName = this.txtAddGroup.Text;
            cGroup.Checked = true;
            this.m_lstAdrGroup.Add(cGroup);
            this.grdGroup.Layout(this.m_lstAdrGroup.Count);
            this.txtAddGroup.Text = "";
        }
    }
}
