using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	#region CMyNumberEmployee Interface

	/**
	 * @class CInterfaceMyNumberEmployee
	 * @brief Interface for identity authentication of an individual in My Number List.
	 */
	public class CInterfaceMyNumberEmployee : CInterface
	{
		/// <summary>
		/// Tells the server which identity request the decision applies to. It forms the first path
		/// segment.
		/// </summary>
		private string m_strRequestId;
		private string m_strEmployeeId;
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private int m_nAuthentication;
		private string m_strRemandComment;

		/**
		* @fn CInterfaceMyNumberEmployee()
		* @brief Constructor.
		*/
		public CInterfaceMyNumberEmployee ()
			: base ()
		{
			m_strRequestId = null;
			m_strEmployeeId = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			// Defaults to 1 (accepted). A caller that only sets the IDs therefore sends an
			// approval. Setting 0 also requires RemandComment.
			m_nAuthentication = 1;
			m_strRemandComment = null;
		}

		/**
		* @property EmployeeId
		* @brief A employee ID of My Number List.
		*/
		public string EmployeeId {
			get { return m_strEmployeeId; }
			set { m_strEmployeeId = value; }
		}

		/**
		* @property RequestId
		* @brief A request ID of My Number document.
		*/
		public string RequestId {
			get { return m_strRequestId; }
			set { m_strRequestId = value; }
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
		* @property Authentication
		* @brief Authentication status.
		* 0: rejected
		* 1: accepted
		*/
		public int Authentication {
			get { return m_nAuthentication; }
			set { m_nAuthentication = value; }
		}
		/**
		* @property RemandComment
		* @brief rejected reason.
		*/
		public string RemandComment {
			get { return m_strRemandComment; }
			set { m_strRemandComment = value; }
		}

		/**
		* @fn OnRequest()
		* @brief To prepare request for myNumber Identity authentication for one user sent from branch.
		* @returns true if succeeded, false otherwise.
		*/
		protected override bool OnRequest ()
		{
			// Fails with InvalidArgment when RequestId, EmployeeId or SessionId is empty. It also
			// fails on a rejection (0) that has no remand comment.
			bool bSuccess;
			string strValue = null;

			if(!base.OnRequest()) {
				bSuccess = false;
			} else if(string.IsNullOrEmpty(m_strRequestId)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else if(string.IsNullOrEmpty(m_strEmployeeId)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else if(string.IsNullOrEmpty(m_strSessionId)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else if((m_nAuthentication == 0) && string.IsNullOrEmpty(m_strRemandComment)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else {
				// Both IDs are placed in the path as given. For example, request "R1" and employee
				// "E9" give "/service/velrinix/mynumber/employee/R1/E9".
				m_RequestParam.InterfaceUri = string.Format("/service/velrinix/mynumber/employee/{0}/{1}",
					m_strRequestId, m_strEmployeeId);
				m_RequestParam.RequestMethod = RequestMethod.POST;
				// No response type is set, so no body is parsed. The outcome is read from the
				// result status only.
				m_RequestParam.ResponseDataType = null;

				m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
				m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
				// This header is added only when Protocol is '1' and a terminal auth ID is set.
				// Otherwise it is left out without error.
				if('1' == CInterface.Protocol && !string.IsNullOrEmpty(m_strTerminalAuthId))
					m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
				strValue = Convert.ToString(m_nAuthentication);
				m_RequestParam.AddRequestBody("authentication", null, strValue, true);
				// The comment is sent whenever it is set, on an approval as well as a rejection.
				if(!string.IsNullOrEmpty(m_strRemandComment))
					m_RequestParam.AddRequestBody("remand_comment", null, m_strRemandComment, true);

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
	#endregion /* class CInterfaceMyNumberEmployee */

}
