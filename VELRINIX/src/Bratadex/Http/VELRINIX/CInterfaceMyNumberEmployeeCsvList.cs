using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	#region CMyNumberEmployeeCsvList Interface

	/**
	 * @class CInterfaceMyNumberEmployeeCsvList
	 * @brief Interface for get list of csv file from a branch that sending to MyNumber system for identity confirmation document.
	 */
	public class CInterfaceMyNumberEmployeeCsvList : CInterface
	{
		/// <summary>
		/// Only session data is needed. The request has no query or body.
		/// </summary>
		private string m_strSessionId;
		private string m_strTerminalAuthId;

		/**
		* @fn CInterfaceMyNumberEmployeeCsvList()
		* @brief Constructor.
		*/
		public CInterfaceMyNumberEmployeeCsvList ()
			: base()
		{
			m_strSessionId = null;
			m_strTerminalAuthId = null;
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
		* @brief To prepare request for get a csv file list wrote identity confirmation documents.
		* @returns true if succeeded, false otherwise.
		*/
		protected override bool OnRequest ()
		{
			bool bSuccess;

			// Fails with InvalidArgment when SessionId is empty. Otherwise it is a plain GET.
			if(!base.OnRequest()) {
				bSuccess = false;
			} else if(string.IsNullOrEmpty(m_strSessionId)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else {
				m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/employee/csv/list";
				m_RequestParam.RequestMethod = RequestMethod.GET;
				// The response is parsed into CMyNumberEmployeeCsvListRoot.
				m_RequestParam.ResponseDataType = typeof(CMyNumberEmployeeCsvListRoot);

				m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
				// The terminal header is added only when Protocol is '1' and an ID is set.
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
	#endregion /* class CInterfaceMyNumberEmployeeCsvList */
}
