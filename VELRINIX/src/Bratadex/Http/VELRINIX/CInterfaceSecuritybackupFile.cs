/*
 * Builds a GET request for one security-backup file, identified by FileId in the URI path, and
 * expects a CSecuritybackupFileRoot response. OnRequest requires both SessionId and FileId. It
 * sends no query or body, only the session header and, while CInterface.Protocol is '1', the
 * terminal auth header.
 */
namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceSecuritybackupFile : CInterface
	{
		private string m_strFileId;
		private string m_strSessionId;
		private string m_strTerminalAuthId;

		public CInterfaceSecuritybackupFile()
		{
			m_strFileId = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		public string FileId
		{
			get
			{
				string rslt = m_strFileId;
				return rslt;
			}
			set
			{
				m_strFileId = value;
			}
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

		protected override bool OnRequest()
		{
			bool rslt;

			if (base.OnRequest() == false)
			{
				rslt = false;
			}
			else if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (string.IsNullOrEmpty(m_strFileId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else
			{
				// For FileId "abc" the URI becomes /service/velrinix/securitybackup/file/abc.
				m_RequestParam.InterfaceUri =
					string.Format("/service/velrinix/securitybackup/file/{0}", m_strFileId);
				m_RequestParam.RequestMethod = RequestMethod.GET;
				m_RequestParam.ResponseDataType =
					typeof(Bratadex.Http.ResponseData.CSecuritybackupFileRoot);
				m_RequestParam.AddRequestHeader(
					"X-VELRINIX-Session-id", m_strSessionId);
				if (CInterface.Protocol == '1')
				{
					if (string.IsNullOrEmpty(m_strTerminalAuthId) == false)
					{
						m_RequestParam.AddRequestHeader(
							"X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
					}
				}

				rslt = true;
			}

			return rslt;
		}

		/// <summary>
		/// Adds no handling of its own and returns the base result unchanged.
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
