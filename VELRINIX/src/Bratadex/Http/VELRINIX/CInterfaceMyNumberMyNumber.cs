using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	#region CMyNumberMyNumber Interface

	/**
	 * @class CInterfaceMyNumberMyNumber
	 * @brief Interface for search individual information from My Number List.
	 */
	public class CInterfaceMyNumberMyNumber : CInterface
	{
		private string m_strId;
		private int m_nIdType;
		private string m_strSessionId;
		private string m_strTerminalAuthId;

		/**
		* @fn CInterfaceMyNumberMyNumber()
		* @brief Constructor.
		*/
		public CInterfaceMyNumberMyNumber ()
			: base()
		{
			m_strId = null;
			// Defaults to 1 (login ID). With this default, no id_type query is sent.
			m_nIdType = 1;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		/**
		* @property Id
		* @brief The ID.
		*/
		public string Id {
			get { return m_strId; }
			set { m_strId = value; }
		}
		/**
		* @property IdType
		* @brief The type of a value set of ID.
		* 1: login ID
		* 2: member ID
		*/
		public int IdType {
			get { return m_nIdType; }
			set { m_nIdType = value; }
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
		* @brief To prepare request for search a individual person's information from My Number Samza server.
		* @returns true if succeeded, false otherwise.
		*/
		protected override bool OnRequest ()
		{
			bool bSuccess;
			string strValue = null;

			// Fails with InvalidArgment when SessionId or Id is empty, or when IdType is neither 1
			// nor 2.
			if(!base.OnRequest()) {
				bSuccess = false;
			} else if(string.IsNullOrEmpty(m_strSessionId)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else if(string.IsNullOrEmpty(m_strId)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else if(m_nIdType != 1 && m_nIdType != 2) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else {
				// The ID becomes the last path segment as given. For example, "abc" gives
				// "/service/velrinix/mynumber/abc".
				m_RequestParam.InterfaceUri = string.Format("/service/velrinix/mynumber/{0}", m_strId);
				m_RequestParam.RequestMethod = RequestMethod.GET;
				// The response is parsed into CMyNumberMyNumberRoot.
				m_RequestParam.ResponseDataType = typeof(CMyNumberMyNumberRoot);

				if(m_nIdType != 1) { // because, 1 is a default of this interface
					strValue = Convert.ToString(m_nIdType);
					m_RequestParam.AddQuery("id_type", strValue);
				}
				m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
				if('1' == CInterface.Protocol && !string.IsNullOrEmpty(m_strTerminalAuthId))
					m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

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
	#endregion /* class CInterfaceMyNumberMyNumber */
}
