using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Bratadex.Http.VELRINIX
{
	#region CInterfaceMyNumberDownload Interface

	/**
	 * @class CInterfaceMyNumberDownload
	 * @brief Interface for download a file received from a member to MyNumber Samza, which to be client of this interface.
	 */
	public class CInterfaceMyNumberDownload : CInterface
	{
		private string m_strFilePath;
		private string m_strFileId;
		private string m_strSessionId;
		private string m_strTerminalAuthId;

		/**
		* @fn CInterfaceMyNumberDownload()
		* @brief Constructor.
		*/
		public CInterfaceMyNumberDownload () : base()
		{
			m_strFilePath = null;
			m_strFileId = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		/**
		* @property FilePath
		* @brief The path that file will be saved in.
		*/
		public string FilePath {
			get { return m_strFilePath; }
			set { m_strFilePath = value; }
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
			// Each pass builds a new result and reopens the target. If m_nRetryRequest is zero or
			// less, the loop never runs and the existing m_RequestResult is returned.
			for(int nRetryCount = 0; nRetryCount < m_nRetryRequest; nRetryCount++) {
				m_RequestResult = new CRequestResult();

				if(!string.IsNullOrEmpty(m_strFilePath)) {
					// FileMode.Create truncates an existing file at this path, so every retry
					// writes into an empty file.
					m_RequestParam.ResponseBodyFileStream = new FileStream(
						m_strFilePath, FileMode.Create
					);
					m_RequestParam.ResponseBodyFileStream.Position = 0;
				} else {
					// With no path, the body is collected in memory instead of on disk.
					m_RequestParam.ResponseBodyByteList = new List<Byte>();
				}

				// The file stream is closed here because the loop leaves before the close that
				// follows the request.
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

				// A transport failure or a 408 sends the loop round again after m_nRetryWait. Any
				// other HTTP status ends it.
				if((m_RequestResult.RequestStatus == RequestStatus.Success)
					&& (m_RequestResult.ResponseStatusCode != 408))
				{
					// For a status other than 200 the written body is not the requested file, so
					// it is deleted.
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
		* @brief To prepare request for file download from MyNumber server.
		* @returns true if succeeded, false otherwise.
		*/
		protected override bool OnRequest ()
		{
			bool bSuccess;

			if(!base.OnRequest()) {
				bSuccess = false;
			} else if(string.IsNullOrEmpty(m_strSessionId)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				bSuccess = false;
			} else {
				m_RequestParam.InterfaceUri = string.Format("/service/velrinix/mynumber/{0}/download",
					m_strFileId);
				m_RequestParam.RequestMethod = RequestMethod.GET;
				m_RequestParam.ResponseDataType = null;
				m_RequestParam.ResponseBodyMode = ResponseBodyMode.BinaryData;

				m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
				if('1' == CInterface.Protocol && !string.IsNullOrEmpty(m_strTerminalAuthId))
					m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

				// These response headers are requested so they can be written to debug output on a
				// 200.
				m_RequestParam.AddResponseHeaderKey("content-type");
				m_RequestParam.AddResponseHeaderKey("X-VELRINIX-File-Size");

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
				if(200 == rr.ResponseStatusCode) {
					System.Diagnostics.Debug.WriteLine("content-type: {0}",
						rr.ResponseHeader["content-type"]);
					System.Diagnostics.Debug.WriteLine("X-VELRINIX-File-Size: {0}",
						rr.ResponseHeader["X-VELRINIX-File-Size"]);
				}

				bSuccess = true;
			}

			return bSuccess;
		}
	};
	#endregion /* class CInterfaceMyNumberDownload */
}
