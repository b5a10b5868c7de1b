using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	#region CMyNumberGetPreviewImage Interface

	/**
	 * @class CInterfaceMyNumberGetPreviewImage
	 * @brief Interface for get identity confirmation document.
	 */
	public class CInterfaceMyNumberGetPreviewImage : CInterface
	{
		private string m_strFileId;
		private int m_nLimit;
		private int m_nOffset;
		private string m_strSessionId;
		private string m_strTerminalAuthId;

		/**
		* @fn CInterfaceMyNumberGetPreviewImage()
		* @brief Constructor.
		*/
		public CInterfaceMyNumberGetPreviewImage ()
			: base ()
		{
			m_strFileId = null;
			// Defaults to the first two images (limit 2, offset 0). Limit and Offset are passed on
			// without range checks.
			m_nLimit = 2;
			m_nOffset = 0;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		/**
		* @property FileId
		* @brief A file ID.
		*/
		public string FileId {
			get { return m_strFileId; }
			set { m_strFileId = value; }
		}
		/**
		* @property Limit
		* @brief The limit of preview image list.
		*/
		public int Limit {
			get { return m_nLimit; }
			set { m_nLimit = value; }
		}
		/**
		* @property Offset
		* @brief The offset of preview image list.
		*/
		public int Offset {
			get { return m_nOffset; }
			set { m_nOffset = value; }
		}
		/**
		* @property SessionId
		* @brief A session ID.
		*/
		public string SessionId {
			get { return m_strSessionId; }
			set { m_strSessionId = value; }
		}
		/**
		* @property TerminalAuthId
		* @brief A terminal auth ID.
		*/
		public string TerminalAuthId {
			get { return m_strTerminalAuthId; }
			set { m_strTerminalAuthId = value; }
		}

		/**
		* @fn OnRequest()
		* @brief To prepare request for preview all image receive from a client.
		* @returns true if succeeded, false otherwise.
		*/
		protected override bool OnRequest ()
		{
			bool bSuccess;
			string strLimit = null;
			string strOffset = null;

			// Fails with InvalidArgment when SessionId or FileId is empty.
			if(!base.OnRequest()) {
				bSuccess = false;
			} else if(string.IsNullOrEmpty(m_strSessionId)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else if(string.IsNullOrEmpty(m_strFileId)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else {
				m_RequestParam.InterfaceUri = string.Format("/service/velrinix/mynumber/preview/{0}/download",
					m_strFileId);
				m_RequestParam.RequestMethod = RequestMethod.GET;
				// Unlike the file downloads, this response is parsed into
				// CMyNumberPreviewImageRoot.
				m_RequestParam.ResponseDataType = typeof(CMyNumberPreviewImageRoot);

				// Both values are sent as query parameters. For example, Limit 2 and Offset 4 give
				// limit=2 and offset=4.
				strLimit = Convert.ToString(m_nLimit);
				m_RequestParam.AddQuery("limit", strLimit);
				strOffset = Convert.ToString(m_nOffset);
				m_RequestParam.AddQuery("offset", strOffset);
				m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
				if('1' == CInterface.Protocol && !string.IsNullOrEmpty(m_strTerminalAuthId))
					m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

				// The result count header is kept from the response for the caller.
				m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-Count");

				bSuccess = true;
			}

			return bSuccess;
		}

		/**
		* @fn OnRequestResultRetrieved
		* @brief To process result after receive the response from servers.
		* @param rr Request result object.
		* @returns true if succeeded, false otherwise.
		*/
		protected override bool OnRequestResultRetrieved (CRequestResult rr)
		{
			bool bSuccess;

			if(!base.OnRequestResultRetrieved(rr))
				bSuccess = false;
			else {
				bSuccess = true;
			}

			return bSuccess;
		}
	};
	#endregion /* class CInterfaceMyNumberGetPreviewImage */
}
