/*
 * Loads the address-book picker in two chained requests. The group reply fills m_lstAdrGroup and
 * then calls AddressBook_Request with the current filter and group. The address-book reply becomes
 * grid rows through ToMembers. The processing screen stays up across the chain; only a group error
 * or the address-book reply hides it. ReloadAddressBook repeats just the second request, and each
 * new row takes its check from ContainsAdrMemberChecked.
 */
using System;
using System.Collections.Generic;
using Bratadex.Data;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Bratadex.VELRINIXThread;

namespace VELRINIX
{
	public partial class FBSPRON0210
	{
		/// <summary>
		/// The groups are kept for the group box; the address book is asked for next.
		/// </summary>
		private void AddressGroup_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}
			int nRC = CRequestResultCode.Of(e.RequestResult);
			if (0 != nRC)
			{
				// Hidden only here, because the success path keeps it up for the address-book
				// request that follows.
				hideProcessingScreen();
				VELRINIXCommon.displayError(nRC);
				// A group error closes the screen, whereas an address-book error below leaves it
				// open.
				Close();
				return;
			}
			// Cleared even when the reply holds no groups, leaving an empty list.
			m_lstAdrGroup.Clear();
			CAddressGroupRoot cRoot = e.RequestResult.XmlData as CAddressGroupRoot;
			if (null != cRoot && null != cRoot.Gruops && null != cRoot.Gruops.GroupList)
			{
				foreach (CAddressGroup cGroup in cRoot.Gruops.GroupList)
				{
					CAdrGroup cAdrGroup = new CAdrGroup();
					cAdrGroup.GroupId = cGroup.GroupId;
					cAdrGroup.GroupName = cGroup.GroupName;
					m_lstAdrGroup.Add(cAdrGroup);
				}
			}
			AddressBook_Request(m_eFilter, m_strGroup);
		}

		/// <summary>
		/// One grid row per mail address of each entry; rows already checked stay checked.
		/// </summary>
		private void AddressBook_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}
			hideProcessingScreen();
			int nRC = CRequestResultCode.Of(e.RequestResult);
			if (0 != nRC)
			{
				VELRINIXCommon.displayError(nRC);
				return;
			}
			List<CAdrMemberGroup> lstMemberGroup = new List<CAdrMemberGroup>();
			// ToMembers also fills lstMemberGroup as a second output, one item per entry, for the
			// group combo box.
			m_lstAdrMember = ToMembers(e.RequestResult.XmlData as CAddressBookRoot, lstMemberGroup);
			foreach (CAdrMember cMember in m_lstAdrMember)
			{
				cMember.Checked = ContainsAdrMemberChecked(cMember);
			}
			SetGroupComboBoxItem(lstMemberGroup);
			grdAddress.Layout(m_lstAdrMember.Count);
		}

		/// <summary>Reads the address book again (after FBSPRON0220 added an entry).</summary>
		public void ReloadAddressBook()
		{
			dispProcessingScreen("取得中", true);
			AddressBook_Request(m_eFilter, m_strGroup);
		}

		/// <summary>The address book reply as grid rows, and the groups of each entry.</summary>
		public static List<CAdrMember> ToMembers(CAddressBookRoot cRoot, List<CAdrMemberGroup> lstMemberGroup)
		{
			List<CAdrMember> lstMember = new List<CAdrMember>();
			if (null == cRoot || null == cRoot.AddressList || null == cRoot.AddressList.AdrList)
			{
				return lstMember;
			}
			// Entry 0 with addresses a and b and entry 1 with address c give rows (AdrIdIndex 0,
			// ItemIndex 0, ItemCount 2), (0, 1, 2) and (1, 0, 1).
			for (int i = 0; i < cRoot.AddressList.AdrList.Count; i++)
			{
				CAddressBookAdr cAdr = cRoot.AddressList.AdrList[i];
				// An entry with no addresses makes no rows but still gets a group item below, so
				// lstMemberGroup can hold entries that have no rows.
				List<string> lstEmail = (null != cAdr.Emails && null != cAdr.Emails.Email) ? cAdr.Emails.Email : new List<string>();
				for (int j = 0; j < lstEmail.Count; j++)
				{
					CAdrMember cMember = new CAdrMember();
					cMember.AdrId = cAdr.AdrId;
					cMember.AdrIdIndex = i;
					cMember.UserName = cAdr.UserName;
					cMember.Email = lstEmail[j];
					cMember.ItemIndex = j;
					cMember.ItemCount = lstEmail.Count;
					lstMember.Add(cMember);
				}
				CAdrMemberGroup cMemberGroup = new CAdrMemberGroup();
				cMemberGroup.AdrId = cAdr.AdrId;
				if (null != cAdr.Groups && null != cAdr.Groups.Group)
				{
					foreach (CAddressBookAddressGroup cGroup in cAdr.Groups.Group)
					{
						cMemberGroup.GroupIdList.Add(cGroup.GroupId);
					}
				}
				// Added once per entry, whether or not the entry lists any groups.
				lstMemberGroup.Add(cMemberGroup);
			}
			return lstMember;
		}
	}
}
