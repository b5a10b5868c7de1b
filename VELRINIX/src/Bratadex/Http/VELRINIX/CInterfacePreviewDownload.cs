/*
 * Builds a GET request for a page of previews of one file and expects a CPreviewDownloadRoot
 * response. FileId goes into the URI path, limit and offset go into the query string, and the
 * request also names a result-count response header. A missing SessionId or FileId sets
 * InvalidArgment on m_RequestResult and stops before anything is added.
 */
namespace Bratadex.Http.VELRINIX
{
	public class CInterfacePreviewDownload : CInterface
	{
		private string m_strFileId;
		private int m_nLimit;
		private int m_nOffset;
		private string m_strSessionId;
		private string m_strTerminalAuthId;

		public CInterfacePreviewDownload()
		{
			m_strFileId = null;
			// By default each request asks for 2 items starting at offset 0; neither Limit nor
			// Offset is validated before sending.
			m_nLimit = 2;
			m_nOffset = 0;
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

		public int Limit
		{
			get
			{
				int rslt = m_nLimit;
				return rslt;
			}
			set
			{
				m_nLimit = value;
			}
		}

		public int Offset
		{
			get
			{
				int rslt = m_nOffset;
				return rslt;
			}
			set
			{
				m_nOffset = value;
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
			string str1 = null;
			string str2 = null;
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
				// FileId is inserted into the path as given, e.g. "abc" yields
				// /service/velrinix/preview/abc/download.
				m_RequestParam.InterfaceUri =
					string.Format("/service/velrinix/preview/{0}/download", m_strFileId);
				m_RequestParam.RequestMethod = RequestMethod.GET;
				m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CPreviewDownloadRoot);

				str1 = System.Convert.ToString(m_nLimit);
				m_RequestParam.AddQuery("limit", str1);

				str2 = System.Convert.ToString(m_nOffset);
				m_RequestParam.AddQuery("offset", str2);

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

				// Registers X-VELRINIX-Result-Count as a response header key; this is the only
				// request among these that does so.
				m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-Count");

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
