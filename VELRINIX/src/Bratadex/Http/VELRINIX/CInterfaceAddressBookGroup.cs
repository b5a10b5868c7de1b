using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	#region CAddressBookGroup Interface

	/**
	 * @class CInterfaceAddressBookGroup
	 * @brief Interface for add new group to Address Book.
	 */
	public class CInterfaceAddressBookGroup : CInterface
	{
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		/// <summary>
		/// Sent as the group_name form field. It must not be null or empty.
		/// </summary>
		private string m_strGroupName;

		/**
		* @fn CInterfaceAddressBookGroup()
		* @brief Constructor.
		*/
		public CInterfaceAddressBookGroup ()
			: base()
		{
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			m_strGroupName = null;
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
		* @property GroupName
		* @brief The group name for Address Book.
		*/
		public string GroupName {
			get { return m_strGroupName; }
			set { m_strGroupName = value; }
		}

		/**
		* @fn OnRequest()
		* @brief To prepare request for add new group to Address Book on server.
		* @returns true if succeeded, false otherwise.
		*/
		protected override bool OnRequest ()
		{
			bool bSuccess;

			// Fails with InvalidArgment when SessionId or GroupName is empty.
			if(!base.OnRequest()) {
				bSuccess = false;
			} else if(string.IsNullOrEmpty(m_strSessionId)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else if(string.IsNullOrEmpty(m_strGroupName)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else {
				m_RequestParam.InterfaceUri = "/service/velrinix/adrgroup";
				m_RequestParam.RequestMethod = RequestMethod.POST;
				// The response is parsed into CAddressBookGroupRoot.
				m_RequestParam.ResponseDataType = typeof(CAddressBookGroupRoot);

				// The body is form-encoded, which matches the AddRequestBody call below.
				m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
				m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
				// The terminal header is added only when Protocol is '1' and an ID is set.
				if('1' == CInterface.Protocol && !string.IsNullOrEmpty(m_strTerminalAuthId))
					m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
				// No Query
				m_RequestParam.AddRequestBody("group_name", null, m_strGroupName, true);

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
	#endregion /* class CInterfaceAddressBookGroup */
}
