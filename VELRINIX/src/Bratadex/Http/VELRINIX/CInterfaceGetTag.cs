/*
 * Requests the tag list for a session, with optional order and sort query parameters, and reads
 * the response as a CTagRoot. OnRequest needs a non-empty session id, or else it sets
 * InvalidArgment and returns false. Otherwise it fills m_RequestParam with the path, queries and
 * headers and asks for the result count header.
 */
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceGetTag : CInterface
	{
		private OrderBy m_enumOrderBy;
		private SortBy m_enumSortBy;
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		public CInterfaceGetTag()
		{
			this.m_strSessionId = null;
			this.m_strTerminalAuthId = null;
			this.m_enumOrderBy = OrderBy.Asc;
			this.m_enumSortBy = SortBy.Name;
		}
		public OrderBy OrderBy
		{
			get
			{
				return this.m_enumOrderBy;
			}
			set
			{
				this.m_enumOrderBy = value;
			}
		}
		public SortBy SortBy
		{
			get
			{
				return this.m_enumSortBy;
			}
			set
			{
				this.m_enumSortBy = value;
			}
		}
		public string SessionId
		{
			get
			{
				return this.m_strSessionId;
			}
			set
			{
				this.m_strSessionId = value;
			}
		}
		public string TerminalAuthId
		{
			get
			{
				return this.m_strTerminalAuthId;
			}
			set
			{
				this.m_strTerminalAuthId = value;
			}
		}
		protected override bool OnRequest()
		{
			string text = null;
			bool result;
			if (!base.OnRequest())
			{
				result = false;
			}
			else
			{
				if (string.IsNullOrEmpty(this.m_strSessionId))
				{
					this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					result = false;
				}
				else
				{
					this.m_RequestParam.InterfaceUri = "/service/velrinix/tag";
					this.m_RequestParam.RequestMethod = RequestMethod.GET;
					this.m_RequestParam.ResponseDataType = typeof(CTagRoot);
					text = null;
					// order_by is added as "asc" for any value other than Desc; Desc adds no
					// order_by query at all.
					OrderBy orderBy = this.m_enumOrderBy;
					if (orderBy != OrderBy.Desc)
					{
						text = "asc";
						this.m_RequestParam.AddQuery("order_by", text);
					}
					text = null;
					SortBy sortBy = this.m_enumSortBy;
					// Name maps to name and UseTime to use_time. Any other SortBy, such as
					// Extension, sends no sort_by.
					if (sortBy != SortBy.Name)
					{
						if (sortBy == SortBy.UseTime)
						{
							text = "use_time";
						}
					}
					else
					{
						text = "name";
					}
					if (text != null)
					{
						this.m_RequestParam.AddQuery("sort_by", text);
					}
					this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
					// The terminal auth header is added only under protocol '1', and only when an
					// id is set.
					if (CInterface.Protocol == '1')
					{
						if (!string.IsNullOrEmpty(this.m_strTerminalAuthId))
						{
							this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", this.m_strTerminalAuthId);
						}
					}
					// The result count header is captured from the response for the caller to
					// read.
					this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-Count");
					result = true;
				}
			}
			return result;
		}
		/// <summary>
		/// Adds no checks beyond the base call.
		/// </summary>
		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			bool result;
			if (!base.OnRequestResultRetrieved(rr))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
	}
}
