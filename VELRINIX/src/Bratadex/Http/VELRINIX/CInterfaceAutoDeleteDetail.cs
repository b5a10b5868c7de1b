/*
 * Builds a POST request that sends a list of file ids to the auto-delete detail endpoint and
 * expects a CAutoDeleteDetailRoot response. The caller sets SessionId, FileIdList and optionally
 * TerminalAuthId. OnRequest then either writes the URI, method, headers and form fields into the
 * inherited m_RequestParam, or sets InvalidArgment on m_RequestResult and returns false.
 */
using System.Collections.Generic;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceAutoDeleteDetail : CInterface
	{
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		/// <summary>
		/// Starts as an empty list, so a caller that never adds an id fails the Count check in
		/// OnRequest; assigning null fails the null check instead.
		/// </summary>
		private List<string> m_lstFileId;

		public CInterfaceAutoDeleteDetail()
		{
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			m_lstFileId = new List<string>();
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

		public List<string> FileIdList
		{
			get
			{
				List<string> rslt = m_lstFileId;
				return rslt;
			}
			set
			{
				m_lstFileId = value;
			}
		}

		/// <summary>
		/// Checks run in order and the first failure ends the chain. Each argument failure sets
		/// InvalidArgment, while a false from base.OnRequest is returned without setting any status
		/// here.
		/// </summary>
		protected override bool OnRequest()
		{
			bool rslt;
			int i;
			string str;

			if (base.OnRequest() == false)
			{
				rslt = false;
			}
			else if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_lstFileId == null)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_lstFileId.Count == 0)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else
			{
				m_RequestParam.InterfaceUri =
					"/service/velrinix/auto_delete/file/";
				m_RequestParam.RequestMethod = RequestMethod.POST;
				m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CAutoDeleteDetailRoot);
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

				if (m_lstFileId != null)
				{
					for (i = 0; i < m_lstFileId.Count; i++)
					{
						str = m_lstFileId[i];
						// Null or empty entries are skipped rather than rejected, so a list of "",
						// "a" sends one file_id[] field, and a list holding only empty entries
						// passes validation yet sends none.
						if (string.IsNullOrEmpty(str) == false)
						{
							m_RequestParam.AddRequestBody("file_id[]", null, str, true);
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
