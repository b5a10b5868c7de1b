using System;
using System.IO;

namespace Bratadex.Http.VELRINIX
{
	#region CInterfaceMyNumberEmployeeCsvImport Interface

	/**
	 * @class CInterfaceMyNumberEmployeeCsvImport
	 * @brief Interface for import all identity confirmation documents wrote in Csv file that a branch send to MyNumber system.
	 */
	public class CInterfaceMyNumberEmployeeCsvImport : CInterface
	{
		private string m_strFilePath;
		private string m_strSessionId;
		private string m_strTerminalAuthId;

		/**
		* @fn CInterfaceMyNumberEmployeeCsvImport()
		* @brief Constructor.
		*/
		public CInterfaceMyNumberEmployeeCsvImport ()
			: base()
		{
			m_strFilePath = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		/**
		* @property FilePath
		* @brief The path to csv file that to be uploaded.
		*/
		public string FilePath {
			get { return m_strFilePath; }
			set { m_strFilePath = value; }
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
		* @fn SyncRequest()
		* @brief Override version of CInterface.SyncRequest()
		* A method to execute a request in synchronous.
		* After it is finished, returns the request result object.
		* Also, will be retry when server returns http status code 408 back. 
		* @returns CRequestResult object.
		*/
		public override CRequestResult SyncRequest ()
		{
			for(int nRetryCount = 0; nRetryCount < m_nRetryRequest; nRetryCount++) {
				m_RequestResult = new CRequestResult();

				// The path is checked before any stream is opened. An empty or missing file ends
				// the call with InvalidArgment and nothing is sent.
				if(string.IsNullOrEmpty(m_strFilePath)) {
					m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					break;
				} else if(!File.Exists(m_strFilePath)) {
					m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					break;
				}

				m_RequestParam.RequestBodyFilePath = m_strFilePath;
				try {
					// FileShare.ReadWrite allows the CSV to be opened while another process still
					// has it open for writing.
					m_RequestParam.RequestBodyFileStream = new FileStream(
						m_strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				} catch(Exception e) {
					m_RequestResult.CatchedException = e;
					m_RequestResult.RequestStatus = RequestStatus.ExtraException;
					break;
				}
				m_RequestParam.RequestBodyFileStream.Position = 0;

				if(!OnRequest()) {
					break;
				}

				m_RequestResult = CHttpManager.Instance.ExecRequest(m_RequestParam);

				OnRequestResultRetrieved(m_RequestResult);

				m_RequestParam.RequestBodyFileStream.Close();

				// A transport failure or a 408 sends the loop round again after m_nRetryWait,
				// reopening the file from the start. Any other status ends it.
				if((m_RequestResult.RequestStatus == RequestStatus.Success)
					&& (m_RequestResult.ResponseStatusCode != 408))
				{
					break;
				}

				System.Threading.Thread.Sleep(m_nRetryWait);
			}

			return m_RequestResult;
		}

		/**
		* @fn OnRequest()
		* @brief To prepare request for import all identity confirmation documents wrote in Csv file that a branch sent to MyNumber system..
		* @returns true if succeeded, false otherwise.
		*/
		protected override bool OnRequest ()
		{
			bool bSuccess;

			if(!base.OnRequest()) {
				bSuccess = false;
			} else {
				// SessionId is sent as set. This method does not reject an empty value.
				m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/employee/csv/import";
				m_RequestParam.RequestMethod = RequestMethod.POST;
				m_RequestParam.RequestBodyMode = RequestBodyMode.UploadFile;
				m_RequestParam.ResponseDataType = typeof(ResponseData.CMyNumberEmployeeCsvImportRoot);

				m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
				if('1' == CInterface.Protocol && !string.IsNullOrEmpty(m_strTerminalAuthId))
					m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

				// The multipart boundary is a fixed literal rather than generated per request.
				m_RequestParam.AddRequestHeader("content-type",
					string.Format("multipart/form-data; boundary={0}", "----------ThIs_Is_tHe_bouNdaRY")
				);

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

	}; //class CInterfaceMyNumberEmployeeCsvImport
	#endregion /* class CInterfaceMyNumberEmployeeCsvImport */
}
