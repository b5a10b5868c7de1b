/*
 * Builds a POST request that creates a sync folder and expects a CSyncCreateFolderRoot response.
 * OnRequest requires SessionId and FolderName, limits LimitCapacity to 0 or 1, and when it is 1
 * requires a non-negative UsedCapacity. It then writes the folder name, capacity flag, optional
 * used capacity, account ids and message as form fields into m_RequestParam. A failed check marks
 * m_RequestResult as InvalidArgment and returns false.
 */
using System.Collections.Generic;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceSyncCreateFolder : CInterface
	{
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private string m_strFolderName;
		/// <summary>
		/// Acts as a 0/1 switch: with 1, UsedCapacity is validated and sent; with 0 it is neither
		/// checked nor sent.
		/// </summary>
		private int m_nLimitCapacity;
		/// <summary>
		/// Held as a decimal, so fractional values such as 0.5 pass the non-negative check.
		/// </summary>
		private decimal m_nUsedCapacity;
		/// <summary>
		/// Starts empty and is never required to hold ids; an empty or null list simply sends no
		/// account_id[] fields.
		/// </summary>
		private List<string> m_lstAccountId;
		private string m_strMessage;

		public CInterfaceSyncCreateFolder()
		{
			m_strFolderName = null;
			m_nLimitCapacity = 0;
			m_nUsedCapacity = 0;
			m_lstAccountId = new List<string>();
			m_strMessage = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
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

		public string FolderName
		{
			get
			{
				string rslt = m_strFolderName;
				return rslt;
			}
			set
			{
				m_strFolderName = value;
			}
		}

		public int LimitCapacity
		{
			get
			{
				int rslt = m_nLimitCapacity;
				return rslt;
			}
			set
			{
				m_nLimitCapacity = value;
			}
		}

		public decimal UsedCapacity
		{
			get
			{
				decimal rslt = m_nUsedCapacity;
				return rslt;
			}
			set
			{
				m_nUsedCapacity = value;
			}
		}

		public List<string> AccountId
		{
			get
			{
				List<string> rslt = m_lstAccountId;
				return rslt;
			}
			set
			{
				m_lstAccountId = value;
			}
		}

		public string Message
		{
			get
			{
				string rslt = m_strMessage;
				return rslt;
			}
			set
			{
				m_strMessage = value;
			}
		}

		protected override bool OnRequest()
		{
			bool rslt;
			int i;
			string str1;
			string str2 = null;
			string str3 = null;

			if (base.OnRequest() == false)
			{
				rslt = false;
			}
			else if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (string.IsNullOrEmpty(m_strFolderName))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_nLimitCapacity != 0 && m_nLimitCapacity != 1)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_nLimitCapacity == 1 && m_nUsedCapacity < 0)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else
			{
				m_RequestParam.InterfaceUri = "/service/velrinix/sync";
				m_RequestParam.RequestMethod = RequestMethod.POST;
				m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CSyncCreateFolderRoot);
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

				m_RequestParam.AddRequestBody("folder_name", null, m_strFolderName, true);

				str3 = System.Convert.ToString(m_nLimitCapacity);
				m_RequestParam.AddRequestBody("limit_capacity", null, str3, true);

				if (m_nLimitCapacity == 1)
				{
					// Convert.ToString(decimal) formats with the current culture, so 1.5 can
					// become "1,5" where the decimal separator is a comma.
					str2 = System.Convert.ToString(m_nUsedCapacity);
					m_RequestParam.AddRequestBody("used_capacity", null, str2, true);
				}

				if (m_lstAccountId != null)
				{
					// Null or empty account ids are skipped one by one, and each remaining id
					// becomes its own account_id[] field in list order.
					for (i = 0; i < m_lstAccountId.Count; i++)
					{
						str1 = m_lstAccountId[i];
						if (string.IsNullOrEmpty(str1) == false)
						{
							m_RequestParam.AddRequestBody("account_id[]", null, str1, true);
						}
					}
				}

				// Unlike the other optional fields, the message is added without an emptiness
				// check, so m_strMessage goes to AddRequestBody even when null or empty.
				m_RequestParam.AddRequestBody("message", null, m_strMessage, true);

				rslt = true;
			}

			return rslt;
		}

		/// <summary>
		/// Returns whatever the base check returns; this class adds no response handling of its
		/// own.
		/// </summary>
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
