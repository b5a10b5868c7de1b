using System;
using System.Collections.Generic;
using System.IO;

namespace Bratadex.Http.VELRINIX
{
	#region CInterfaceDataMyNumberEmployeeCsvUser

	/**
	 * @class CInterfaceDataMyNumberEmployeeCsvUser
	 * @brief The user for filter output csv file.
	 */
	public class CInterfaceDataMyNumberEmployeeCsvUser
	{
		private string m_strId;
		/// <summary>
		/// IdType is not set by the constructor, so it stays 0 until assigned.
		/// </summary>
		private int m_nIdType;

		/**
		* @fn CInterfaceDataMyNumberEmployeeCsvUser()
		* @brief Constructor.
		*/
		public CInterfaceDataMyNumberEmployeeCsvUser ()
		{
		}

		/**
		* @property Id
		* @brief The ID value.
		*/
		public string Id {
			get { return m_strId; }
			set { m_strId = value; }
		}
		/**
		* @property IdType
		* @brief The ID type. 1:Login ID, 2:Member ID
		*/
		public int IdType {
			get { return m_nIdType; }
			set { m_nIdType = value; }
		}

		/**
		* @fn ToString()
		* @brief A string representation of user.
		* :format: "<id>,<idType>" 
		* @return A string representation of user.
		*/
		public override string ToString ()
		{
			string strValue = null;
			// For example, Id "A1" with IdType 2 gives "A1,2". A null Id gives ",2".
			strValue = string.Format("{0},{1}", m_strId, m_nIdType);

			return strValue;
		}
	};
	#endregion /* class CInterfaceDataMyNumberEmployeeCsvUser */

	#region CMyNumberEmployeeCsvDownload Interface

	/**
	 * @class CInterfaceMyNumberEmployeeCsvDownload
	 * @brief Interface for download csv file wrote identity confirmation document from branch.
	 */
	public class CInterfaceMyNumberEmployeeCsvDownload : CInterface
	{
		private string m_strFilePath;
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private int m_nOutputType;
		private int m_nTitleOutput;
		/// <summary>
		/// Optional filters. A null list sends no field of that kind.
		/// </summary>
		private List<string> m_lstDataId;
		private List<CInterfaceDataMyNumberEmployeeCsvUser> m_lstUser;

		/**
		* @fn CInterfaceMyNumberEmployeeCsvDownload()
		* @brief Constructor.
		*/
		public CInterfaceMyNumberEmployeeCsvDownload ()
			: base()
		{
			m_strFilePath = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			// Defaults: output_type 0, no title_output field, and no data_id or user filters.
			m_nOutputType = 0;
			m_nTitleOutput = 0;
			m_lstDataId = null;
			m_lstUser = null;
		}

		/**
		* @property FilePath
		* @brief The path that csv file will be saved in.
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
		* @property OutputType
		* @brief The output data type.
		* 0:export all data, 1:export data in specified list
		*/
		public int OutputType {
			get { return m_nOutputType; }
			set { m_nOutputType = value; }
		}
		/**
		* @property TitleOutput
		* @brief Whether output title data or not.
		* 0:without title data, 1: with title data 
		*/
		public int TitleOutput {
			get { return m_nTitleOutput; }
			set { m_nTitleOutput = value; }
		}
		/**
		* @property DataId
		* @brief DataId list.
		*/
		public List<string> DataId {
			get { return m_lstDataId; }
			set { m_lstDataId = value; }
		}
		/**
		* @property User
		* @brief Csv user list.
		*/
		public List<CInterfaceDataMyNumberEmployeeCsvUser> User {
			get { return m_lstUser; }
			set { m_lstUser = value; }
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

				// FileMode.Create truncates an existing file, so each retry starts from an empty
				// file. With no path, the body is kept in memory.
				if(!string.IsNullOrEmpty(m_strFilePath)) {
					m_RequestParam.ResponseBodyFileStream = new FileStream(
						m_strFilePath, FileMode.Create
					);
					m_RequestParam.ResponseBodyFileStream.Position = 0;
				} else {
					m_RequestParam.ResponseBodyByteList = new List<Byte>();
				}

				// The stream is closed here because the loop leaves before the close that follows
				// the request.
				if(!OnRequest()) {
					if(m_RequestParam.ResponseBodyFileStream != null)
						m_RequestParam.ResponseBodyFileStream.Close();
					break;
				}

				m_RequestResult = CHttpManager.Instance.ExecRequest(m_RequestParam);
				OnRequestResultRetrieved(m_RequestResult);

				// The stream is closed before the outcome check so File.Delete below can remove
				// the file.
				if(m_RequestParam.ResponseBodyFileStream != null)
					m_RequestParam.ResponseBodyFileStream.Close();

				// A transport failure or a 408 retries after m_nRetryWait. Any other status ends
				// the loop, and for a status other than 200 the written file is deleted.
				if((m_RequestResult.RequestStatus == RequestStatus.Success)
					&& (m_RequestResult.ResponseStatusCode != 408))
				{
					if(m_RequestResult.ResponseStatusCode != 200) {
						if(!string.IsNullOrEmpty(m_strFilePath))
							File.Delete(m_strFilePath);
					}
					break;
				}

				System.Threading.Thread.Sleep(m_nRetryWait);
			}

			return m_RequestResult;
		}

		/**
		* @fn OnRequest()
		* @brief To prepare for download a csv file wrote identity confirmation documents.
		* @returns true if succeeded, false otherwise.
		*/
		protected override bool OnRequest ()
		{
			int i;
			bool bSuccess;
			string strValue = null;
			string strDataIdList = null;
			CInterfaceDataMyNumberEmployeeCsvUser user = null;
			string strUser = null;

			// Fails with InvalidArgment only when SessionId is empty. Every other field is
			// optional.
			if(!base.OnRequest()) {
				bSuccess = false;
			} else if(string.IsNullOrEmpty(m_strSessionId)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else {
				m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/employee/csv/download";
				m_RequestParam.RequestMethod = RequestMethod.POST;
				m_RequestParam.ResponseDataType = null;
				m_RequestParam.ResponseBodyMode = ResponseBodyMode.BinaryData;

				m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
				m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
				if('1' == CInterface.Protocol && !string.IsNullOrEmpty(m_strTerminalAuthId))
					m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

				strValue = Convert.ToString(m_nOutputType);
				m_RequestParam.AddRequestBody("output_type", null, strValue, true);
				// title_output is sent only when it is nonzero. With the default 0 the field is
				// omitted.
				if(m_nTitleOutput != 0) {
					strValue = Convert.ToString(m_nTitleOutput);
					m_RequestParam.AddRequestBody("title_output", null, strValue, true);
				}

				if(m_lstDataId != null) {
					// The IDs are joined into one field. For example, "3" and "7" become "3,7". An
					// empty list joins to "" and is not sent.
					strDataIdList = string.Join(",", m_lstDataId.ToArray());
					if(!string.IsNullOrEmpty(strDataIdList))
						m_RequestParam.AddRequestBody("data_id", null, strDataIdList, true);
				}

				// Each user becomes its own "user[]" field in list order. Null entries are
				// skipped.
				if(m_lstUser != null) {
					int nCount;
					nCount = m_lstUser.Count;
					for(i = 0; i < nCount; i++) {
						if(null != (user = m_lstUser[i])) {
							strUser = user.ToString();
							if(!string.IsNullOrEmpty(strUser))
								m_RequestParam.AddRequestBody("user[]", null, strUser, true);
						}
					}
				}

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
			else if(rr.RequestStatus != RequestStatus.Success)
				bSuccess = false;
			else {
				bSuccess = true;
			}

			return bSuccess;
		}
	};
	#endregion /* class CInterfaceMyNumberEmployeeCsvDownload */
}
