/*
 * Fetches one level of a remote file and folder listing and keeps the parsed response for later
 * reads. The caller sets SessionId and TerminalAuthId first, then calls Expand with a parent id
 * and a kind. After Expand returns true, GetFolderList and GetFileList read the stored response.
 * The stored response changes only on a successful Expand, so after a failed call the getters
 * still return the previous listing.
 */
namespace Bratadex.VELRINIX
{
	using System;
	using System.Collections.Generic;
	using Bratadex.Http;
	using Bratadex.Http.ResponseData;

	public class CFBSFileSystem
	{
		private String m_strSessionId = null;
		private String m_strTerminalAuthId = null;
		/// <summary>
		/// Null until the first successful Expand, and also null if that response's XmlData is not
		/// a CFileFolderListRoot.
		/// </summary>
		private CFileFolderListRoot m_xmlResponse = null;

		public CFBSFileSystem()
		{
		}

		public List<CFileFolderListFolder> GetFolderList()
		{
			List<CFileFolderListFolder> lstFilFolderListFolder = null;
			// Each null level returns null, so a caller cannot tell "not expanded" apart from "no
			// folders section".
			if (m_xmlResponse == null)
			{
				return null;
			}
			if (m_xmlResponse.Folders == null)
			{
				return null;
			}
			lstFilFolderListFolder = m_xmlResponse.Folders.Folder;
			return lstFilFolderListFolder;
		}

		public List<CFileFolderListFile> GetFileList()
		{
			List<CFileFolderListFile> lstFileFolderListFile = null;
			if (m_xmlResponse == null)
			{
				return null;
			}
			if (m_xmlResponse.Files == null)
			{
				return null;
			}
			lstFileFolderListFile = m_xmlResponse.Files.File;
			return lstFileFolderListFile;
		}

		public Boolean Expand(String strParentFileId, Bratadex.Http.VELRINIX.Kind enumKind)
		{
			CRequestResult objRequestResult = null;
			// Only the session id is required; a null TerminalAuthId is passed on to the request
			// unchanged.
			if (String.IsNullOrEmpty(m_strSessionId))
			{
				return false;
			}

			Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList interfaceGetFileFolderList = new Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList();
			interfaceGetFileFolderList.ParentFileId = strParentFileId;
			interfaceGetFileFolderList.SessionId = m_strSessionId;
			interfaceGetFileFolderList.TerminalAuthId = m_strTerminalAuthId;
			interfaceGetFileFolderList.Kind = enumKind;
			interfaceGetFileFolderList.SyncStopDisable = 1;
			interfaceGetFileFolderList.SyncWithdrawalDisable = 1;
			interfaceGetFileFolderList.SyncPlanfreeDisable = 1;

			objRequestResult = interfaceGetFileFolderList.SyncRequest();
			// The call succeeds only if the transport succeeded, the HTTP status is exactly 200
			// and XML data was parsed; any other 2xx status is treated as a failure.
			if (objRequestResult.RequestStatus != RequestStatus.Success)
			{
				return false;
			}
			if (objRequestResult.ResponseStatusCode != 200)
			{
				return false;
			}
			if (objRequestResult.XmlData == null)
			{
				return false;
			}

			// The as cast gives null for any other response type, yet the method still returns
			// true, after which both getters return null.
			m_xmlResponse = objRequestResult.XmlData as CFileFolderListRoot;

			return true;
		}

		public String SessionId
		{
			set { m_strSessionId = value; }
			get { return m_strSessionId; }
		}
		public String TerminalAuthId
		{
			set { m_strTerminalAuthId = value; }
			get { return m_strTerminalAuthId; }
		}
		public CFileFolderListRoot Response
		{
			get { return m_xmlResponse; }
		}
	}
}
