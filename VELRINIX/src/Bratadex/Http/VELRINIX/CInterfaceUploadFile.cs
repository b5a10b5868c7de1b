/*
 * Uploads a local file into a folder on the service, sending it in parts of FileSizePerRequest
 * bytes, and retries the whole upload on timeouts and failed requests. SyncRequest checks the
 * inputs and opens the file onto the shared m_RequestParam. For each part it calls OnRequest to
 * set the path and headers, sends the request with CHttpClient.RequestSync, and passes the result
 * to OnRequestResultRetrieved. OnRequest reads the stream's Length and Position, so the stream
 * must be open before it runs.
 */
using Bratadex.Http.ResponseData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceUploadFile : CInterface
	{
		private string m_strFilePath;
		private string m_strParentFileId;
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		/// <summary>
		/// Starts as an empty list; tags are attached to the request only when it holds at least
		/// one.
		/// </summary>
		private List<string> m_lstTag;
		public CInterfaceUploadFile()
		{
			this.m_strFilePath = null;
			this.m_strParentFileId = null;
			this.m_strSessionId = null;
			this.m_strTerminalAuthId = null;
			this.m_lstTag = new List<string>();
		}
		public string FilePath
		{
			get
			{
				return this.m_strFilePath;
			}
			set
			{
				this.m_strFilePath = value;
			}
		}
		public string ParentFileId
		{
			get
			{
				return this.m_strParentFileId;
			}
			set
			{
				this.m_strParentFileId = value;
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
		public List<string> Tag
		{
			get
			{
				return this.m_lstTag;
			}
			set
			{
				this.m_lstTag = value;
			}
		}
		/// <summary>
		/// The inputs are checked on every attempt. A missing parent folder id, an empty path or a
		/// file that does not exist sets InvalidArgment and returns at once without sending
		/// anything.
		/// </summary>
		public override CRequestResult SyncRequest()
		{
			CRequestResult result;
			for (int i = 0; i < this.m_nRetryRequest; i++)
			{
				this.m_RequestResult = new CRequestResult();
				if (string.IsNullOrEmpty(this.m_strParentFileId))
				{
					this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					result = this.m_RequestResult;
					return result;
				}
				if (string.IsNullOrEmpty(this.m_strFilePath))
				{
					this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					result = this.m_RequestResult;
					return result;
				}
				if (!File.Exists(this.m_strFilePath))
				{
					this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					result = this.m_RequestResult;
					return result;
				}
				this.m_RequestParam.RequestBodyFilePath = this.m_strFilePath;
				// Opened read-only with FileShare.Read, and Position is reset to zero, so every
				// retry resends from the start.
				this.m_RequestParam.RequestBodyFileStream = new FileStream(this.m_strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
				this.m_RequestParam.RequestBodyFileStream.Position = 0L;
				long length = this.m_RequestParam.RequestBodyFileStream.Length;
				// The part count is the ceiling of length over FileSizePerRequest: 2500 bytes at
				// 1000 per part gives 2, plus 1 for the remainder, so 3. An empty file gives 0, so
				// no request is sent and the fresh result made at the start of the attempt is what
				// gets checked below.
				int num = (int)(length / this.m_RequestParam.FileSizePerRequest);
				if (length % this.m_RequestParam.FileSizePerRequest != 0L)
				{
					num++;
				}
				int j = 0;
				// A failed part stops the remaining parts, and its result is the one checked below.
				while (j < num)
				{
					if (!this.OnRequest())
					{
						result = this.m_RequestResult;
						return result;
					}
					this.m_RequestResult = CHttpClient.RequestSync(this.m_RequestParam);
					this.OnRequestResultRetrieved(this.m_RequestResult);
					if (this.m_RequestResult.RequestStatus != RequestStatus.Success || this.m_RequestResult.ResponseStatusCode != 200)
					{
						break;
					}
					j++;
				}
				this.m_RequestParam.RequestBodyFileStream.Close();
				// 200 ends the retries, and so does any other code on a successful request. Only
				// 408 or a non-Success status leads to the wait and another attempt.
				if (this.m_RequestResult.RequestStatus == RequestStatus.Success)
				{
					if (this.m_RequestResult.ResponseStatusCode == 200)
					{
						break;
					}
					if (this.m_RequestResult.ResponseStatusCode != 408)
					{
						break;
					}
				}
				System.Threading.Thread.Sleep(this.m_nRetryWait);
			}
			result = this.m_RequestResult;
			return result;
		}
		/// <summary>
		/// Returns false only when the base check fails.
		/// </summary>
		protected override bool OnRequest()
		{
			bool result;
			if (!base.OnRequest())
			{
				result = false;
			}
			else
			{
				this.m_RequestParam.InterfaceUri = string.Format("/service/velrinix/folder/{0}/upload", this.m_strParentFileId);
				this.m_RequestParam.RequestMethod = RequestMethod.POST;
				this.m_RequestParam.RequestBodyMode = RequestBodyMode.UploadFile;
				this.m_RequestParam.ResponseDataType = typeof(CUploadFile);
				long length = this.m_RequestParam.RequestBodyFileStream.Length;
				long position = this.m_RequestParam.RequestBodyFileStream.Position;
				this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
				if (CInterface.Protocol == '1')
				{
					if (!string.IsNullOrEmpty(this.m_strTerminalAuthId))
					{
						this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", this.m_strTerminalAuthId);
					}
				}
				// The body is declared as multipart form data with this fixed boundary string.
				this.m_RequestParam.AddRequestHeader("content-type", string.Format("multipart/form-data; boundary={0}", "----------ThIs_Is_tHe_bouNdaRY"));
				// The total file size goes with every part.
				this.m_RequestParam.AddRequestHeader("X-VELRINIX-File-Size", Convert.ToString(length));
				// The offset header is added only when the file is longer than one part. For
				// example, 2500 bytes at 1000 per part gets offsets, while 800 bytes, or exactly
				// 1000, does not.
				if (length > this.m_RequestParam.FileSizePerRequest)
				{
					this.m_RequestParam.AddRequestHeader("X-VELRINIX-File-Offset", Convert.ToString(position));
				}
				if (this.m_lstTag.Count > 0)
				{
					this.m_RequestParam.Tag = this.m_lstTag;
				}
				// The completion header is captured from each part's response.
				this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-File-Size-Completion");
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Adds no checks beyond the base call.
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
