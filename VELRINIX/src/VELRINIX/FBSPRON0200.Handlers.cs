/*
 * Handles the two service replies of the mail-notification screen. The recipient-list reply fills
 * m_lstNotification and the radio buttons. The save reply passes the chosen state back to the
 * FBSPRON0160 screen it came from. Both handlers ignore replies that arrive after the form is
 * disposed, and both hide the processing screen before checking the result code.
 */
using System;
using Bratadex.Data;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Bratadex.VELRINIXThread;

namespace VELRINIX
{
	public partial class FBSPRON0200
	{
		/// <summary>
		/// The recipients and the on/off state the service holds are shown; an error closes the
		/// screen.
		/// </summary>
		private void AutoDeleteMailUserList_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (IsDisposed) {
				return;
			}
			hideProcessingScreen();
			int nRC = CRequestResultCode.Of(e.RequestResult);
			if (0 != nRC) {
				VELRINIXCommon.displayError(nRC);
				Close();
				return;
			}
			CAutoDeleteMailUserListRoot cRoot = e.RequestResult.XmlData as CAutoDeleteMailUserListRoot;
			// Cleared before the null check, so a reply without data leaves an empty grid rather
			// than the old rows.
			m_lstNotification.Clear();
			if (null != cRoot) {
				// Any Notification value other than the string "0", null included, selects the on
				// button.
				rdoSetting1.Checked = ("0" != cRoot.Notification);
				rdoSetting2.Checked = !rdoSetting1.Checked;
				if (null != cRoot.Users && null != cRoot.Users.User) {
					foreach (CAutoDeleteMailUserListUser cUser in cRoot.Users.User) {
						CAutoDeleteNotification cNotification = new CAutoDeleteNotification();
						cNotification.UserName = cUser.UserName;
						cNotification.Email = cUser.Email;
						// Loaded recipients start unchecked, and btnDel starts disabled to match
						// until a row is checked.
						cNotification.Checked = false;
						m_lstNotification.Add(cNotification);
					}
				}
			}
			btnDel.Enabled = false;
			grdAddress.Layout(m_lstNotification.Count);
			Controls_OnChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Saved: an open auto-delete setting screen shows the new on/off state, and this screen
		/// closes.
		/// </summary>
		private void AutoDeleteMail_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (IsDisposed) {
				return;
			}
			hideProcessingScreen();
			int nRC = CRequestResultCode.Of(e.RequestResult);
			if (0 != nRC) {
				VELRINIXCommon.displayError(nRC);
				return;
			}
			FBSPRON0160 frm0160 = m_frmBackTo as FBSPRON0160;
			if (null != frm0160 && !frm0160.IsDisposed) {
				// rdoSetting1 is the on state, the same mapping the list handler uses.
				frm0160.SetNotification(rdoSetting1.Checked);
			}
			Close();
		}
	}
}
