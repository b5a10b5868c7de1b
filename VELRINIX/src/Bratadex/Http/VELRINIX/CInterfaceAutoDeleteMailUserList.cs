/*
 * Builds a paged GET request for the auto-delete mail user list and expects a
 * CAutoDeleteMailUserListRoot response. Ordering, sort key, limit and offset go into the query
 * string, and the session id goes into a header. Only SessionId is validated, so Limit and Offset
 * are sent as whatever integers the caller set, and no form body or content-type is added.
 */
namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceAutoDeleteMailUserList : CInterface
	{
		private OrderBy m_enumOrderBy;
		private SortBy m_enumSortBy;
		private int m_nLimit;
		private int m_nOffset;
		private string m_strSessionId;
		private string m_strTerminalAuthId;

		/// <summary>
		/// The defaults request order_by=asc, sort_by=user_name, limit=5 and offset=0.
		/// </summary>
		public CInterfaceAutoDeleteMailUserList()
		{
			m_enumOrderBy = Bratadex.Http.VELRINIX.OrderBy.Asc;
			m_enumSortBy = Bratadex.Http.VELRINIX.SortBy.UserName;
			m_nLimit = 5;
			m_nOffset = 0;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		public OrderBy OrderBy
		{
			get
			{
				OrderBy rslt = m_enumOrderBy;
				return rslt;
			}
			set
			{
				m_enumOrderBy = value;
			}
		}

		public SortBy SortBy
		{
			get
			{
				SortBy rslt = m_enumSortBy;
				return rslt;
			}
			set
			{
				m_enumSortBy = value;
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
			bool rslt;
			string str1;
			string str2 = null;
			string str3 = null;
			string str4 = null;
			string str5 = null;

			if (base.OnRequest() == false)
			{
				rslt = false;
			}
			else if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else
			{
				m_RequestParam.InterfaceUri =
					"/service/velrinix/auto_delete/mail/user/list";
				m_RequestParam.RequestMethod = RequestMethod.GET;
				m_RequestParam.ResponseDataType =
					typeof(Bratadex.Http.ResponseData.CAutoDeleteMailUserListRoot);

				// Any OrderBy value other than Asc maps to "desc".
				if (m_enumOrderBy == Bratadex.Http.VELRINIX.OrderBy.Asc)
				{
					str2 = "asc";
					m_RequestParam.AddQuery("order_by", str2);
				}
				else
				{
					str3 = "desc";
					m_RequestParam.AddQuery("order_by", str3);
				}

				// Only SortBy.UserName produces a sort_by query; any other value leaves the
				// parameter out of the request entirely.
				if (m_enumSortBy == Bratadex.Http.VELRINIX.SortBy.UserName)
				{
					str4 = "user_name";
					m_RequestParam.AddQuery("sort_by", str4);
				}

				// Limit and Offset are formatted as plain integers, e.g. Limit 20 gives limit=20,
				// with no range check applied.
				str1 = System.Convert.ToString(m_nLimit);
				m_RequestParam.AddQuery("limit", str1);

				str5 = System.Convert.ToString(m_nOffset);
				m_RequestParam.AddQuery("offset", str5);

				m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
				// The terminal auth header depends on the shared static CInterface.Protocol, so it
				// is added only while that is '1' and a non-empty TerminalAuthId has been set.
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
