/*
 * Builds a POST request to the auto-delete mail endpoint that sends a notification flag and a list
 * of addresses. OnRequest validates SessionId, Notification and AddressList, then writes the URI,
 * headers and form fields into m_RequestParam; no response type is set. A failed check marks
 * m_RequestResult as InvalidArgment and returns false.
 */
using System.Collections.Generic;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceAutoDeleteMail : CInterface
	{
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private int m_nNotification;
		private List<string> m_lstAddress;

		public CInterfaceAutoDeleteMail()
		{
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			m_nNotification = 0;
			// Unlike the file-id lists in the other requests, the address list starts null, which
			// OnRequest accepts only while Notification is 0.
			m_lstAddress = null;
		}

		public string SessionId
		{
			get
			{
				string rslt = m_strSessionId;
				return rslt;
			}
			set
			{
				m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				string rslt = m_strTerminalAuthId;
				return rslt;
			}
			set
			{
				m_strTerminalAuthId = value;
			}
		}

		public int Notification
		{
			get
			{
				int rslt = m_nNotification;
				return rslt;
			}
			set
			{
				m_nNotification = value;
			}
		}

		public List<string> AddressList
		{
			get
			{
				List<string> rslt = m_lstAddress;
				return rslt;
			}
			set
			{
				m_lstAddress = value;
			}
		}

		/// <summary>
		/// Notification must be 0 or 1. With 1, AddressList must be non-null and non-empty; with 0
		/// the list is not checked, so Notification 0 with a null list passes and sends only the
		/// notification field.
		/// </summary>
		protected override bool OnRequest()
		{
			bool rslt;
			int i;
			string str;
			string str1 = null;

			if (base.OnRequest() == false)
			{
				rslt = false;
			}
			else if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_nNotification != 0 && m_nNotification != 1)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_nNotification == 1 && m_lstAddress == null)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_nNotification == 1 && m_lstAddress.Count == 0)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else
			{
				m_RequestParam.InterfaceUri =
					"/service/velrinix/auto_delete/mail";
				m_RequestParam.RequestMethod = RequestMethod.POST;
				m_RequestParam.ResponseDataType = null;
				m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
				m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
				if (CInterface.Protocol == '1')
				{
					if (string.IsNullOrEmpty(m_strTerminalAuthId) == false)
					{
						m_RequestParam.AddRequestHeader(
							"X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
					}
				}

				// Validation has already limited the value, so this is always "0" or "1".
				str1 = System.Convert.ToString(m_nNotification);
				m_RequestParam.AddRequestBody("notification", null, str1, true);

				// Addresses are sent whenever the list holds any, even with Notification 0; null
				// or empty entries are skipped.
				if (m_lstAddress != null)
				{
					for (i = 0; i < m_lstAddress.Count; i++)
					{
						str = m_lstAddress[i];
						if (string.IsNullOrEmpty(str) == false)
						{
							m_RequestParam.AddRequestBody("address[]", null, str, true);
						}
					}
				}

				rslt = true;
			}

			return rslt;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			bool rslt;

			if (base.OnRequestResultRetrieved(rr) == false)
			{
				rslt = false;
			}
			else
			{
				rslt = true;
			}

			return rslt;
		}
	}
}
