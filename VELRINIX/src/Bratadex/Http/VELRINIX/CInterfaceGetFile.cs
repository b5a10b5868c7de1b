/*
 * Fetches the data of one file by id. OnRequest checks that a session id and a file id are set,
 * then sets up m_RequestParam for a GET on the file path, with the session headers and CFileRoot
 * as the response type. A missing id sets InvalidArgment and returns false without building the
 * request.
 */
using Bratadex.Http.ResponseData;
namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceGetFile : CInterface
	{
		private string m_strFileId;
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		public CInterfaceGetFile()
		{
			this.m_strFileId = null;
			this.m_strSessionId = null;
			this.m_strTerminalAuthId = null;
		}
		public string FileId
		{
			get
			{
				return this.m_strFileId;
			}
			set
			{
				this.m_strFileId = value;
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
					// The id goes into the path, so an empty one would give a path with no file
					// segment; it is rejected here instead.
					if (string.IsNullOrEmpty(this.m_strFileId))
					{
						this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
						result = false;
					}
					else
					{
						this.m_RequestParam.InterfaceUri = string.Format("/service/velrinix/file/{0}", this.m_strFileId);
						this.m_RequestParam.RequestMethod = RequestMethod.GET;
						this.m_RequestParam.ResponseDataType = typeof(CFileRoot);
						this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
						// The terminal auth header is added only under protocol '1', and only when
						// an id is set.
						if (CInterface.Protocol == '1')
						{
							if (!string.IsNullOrEmpty(this.m_strTerminalAuthId))
							{
								this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", this.m_strTerminalAuthId);
							}
						}
						result = true;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Passes the base result through with no further checks.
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
