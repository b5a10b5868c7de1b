/*
 * Downloads one file from the service by id, either into memory or into a local file in fixed-size
 * parts, and retries on timeouts and failed requests. SyncRequest drives the attempts and the
 * parts. For each part it calls OnRequest to fill the shared m_RequestParam with the path, queries
 * and headers, sends it with CHttpClient.RequestSync, and passes the result to
 * OnRequestResultRetrieved. The file stream is held on m_RequestParam between these calls, and
 * OnRequest reads its Position to build the offset header, so the stream must be set before
 * OnRequest runs.
 */
using Bratadex.Http.ResponseData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceDownloadFile : CInterface
	{
		/// <summary>
		/// When null or empty, the body is collected into a byte list instead of a file.
		/// </summary>
		private string m_strFilePath;
		private string m_strTrueFilePath;
		private string m_strDirectoryPath;
		/// <summary>
		/// Expected total size; it only decides how many part requests SyncRequest makes.
		/// </summary>
		private long m_nFileSize;
		private string m_strFileId;
		/// <summary>
		/// Zero means no generation_number query is sent.
		/// </summary>
		private int m_nGenerationNumber;
		/// <summary>
		/// Large is the default and sends no image_size query; see OnRequest.
		/// </summary>
		private ImageSize m_enumImageSize;
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		public CInterfaceDownloadFile()
		{
			this.m_strFilePath = null;
			this.m_nFileSize = 0L;
			this.m_strFileId = null;
			this.m_nGenerationNumber = 0;
			this.m_enumImageSize = ImageSize.Large;
			this.m_strSessionId = null;
			this.m_strTerminalAuthId = null;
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
		public string TrueFilePath
		{
			get
			{
				return this.m_strTrueFilePath;
			}
			set
			{
				this.m_strTrueFilePath = value;
			}
		}
		public string DirectoryPath
		{
			get
			{
				return this.m_strDirectoryPath;
			}
			set
			{
				this.m_strDirectoryPath = value;
			}
		}
		public long FileSize
		{
			get
			{
				return this.m_nFileSize;
			}
			set
			{
				this.m_nFileSize = value;
			}
		}
		public string FileId
		{
			get
			{
				return this.m_strFileId;
			}
			set
			{
				this.m_strFileId = value;
			}
		}
		public int GenerationNumber
		{
			get
			{
				return this.m_nGenerationNumber;
			}
			set
			{
				this.m_nGenerationNumber = value;
			}
		}
		public ImageSize ImageSize
		{
			get
			{
				return this.m_enumImageSize;
			}
			set
			{
				this.m_enumImageSize = value;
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
		/// <summary>
		/// Each attempt replaces m_RequestResult, and the last one is returned. With
		/// m_nRetryRequest at zero, no attempt runs and the existing m_RequestResult is returned.
		/// </summary>
		public override CRequestResult SyncRequest()
		{
			CRequestResult result;
			int num;
			int i;
			for (int j = 0; j < this.m_nRetryRequest; j++)
			{
				this.m_RequestResult = new CRequestResult();
				if (string.IsNullOrEmpty(this.m_strFilePath))
				{
					// A fresh list is made for each attempt, so nothing collected in an earlier
					// attempt is handed to the next request.
					this.m_RequestParam.ResponseBodyByteList = new List<byte>();
					if (!this.OnRequest())
					{
						result = this.m_RequestResult;
						return result;
					}
					this.m_RequestResult = CHttpClient.RequestSync(this.m_RequestParam);
					this.OnRequestResultRetrieved(this.m_RequestResult);
				}
				else
				{
					// FileMode.Create truncates any existing file, and Position is set to zero, so
					// every retry starts the download over from offset zero.
					this.m_RequestParam.ResponseBodyFileStream = new FileStream(this.m_strFilePath, FileMode.Create);
					this.m_RequestParam.ResponseBodyFileStream.Position = 0L;
					// The part count is the ceiling of FileSize over FileSizePerRequest. For
					// example, 2500 bytes at 1000 per part gives 2, plus 1 for the 500-byte
					// remainder, so 3 requests.
					num = (int)(this.m_nFileSize / this.m_RequestParam.FileSizePerRequest);
					if (this.m_nFileSize % this.m_RequestParam.FileSizePerRequest != 0L)
					{
						num++;
					}
					// A FileSize of zero still gets one request.
					if (num == 0)
					{
						num = 1;
					}
					// A part that fails ends the loop, and its result is the one checked below.
					try
					{
						for (i = 0; i < num; i++)
						{
							// If OnRequest fails, for example with no session id, the whole call
							// ends at once; the finally below still closes the stream.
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
						}
					}
					finally
					{
						// The stream is closed on every path out of the part loop, including the
						// early return, so the file handle is released before a retry reopens the
						// file.
						this.m_RequestParam.ResponseBodyFileStream.Close();
					}
				}
				// Success with 200 ends the retries. Success with 408 falls through to wait and
				// retry. Success with any other code deletes the partly written file and stops. A
				// non-Success status waits and retries.
				if (this.m_RequestResult.RequestStatus == RequestStatus.Success)
				{
					if (this.m_RequestResult.ResponseStatusCode != 200)
					{
						if (this.m_RequestResult.ResponseStatusCode != 408)
						{
							if (!string.IsNullOrEmpty(this.m_strFilePath))
							{
								File.Delete(this.m_strFilePath);
							}
							break;
						}
					}
					else
					{
						break;
					}
				}
				// Reached after a 408 response or a failed request; m_nRetryWait goes to
				// Thread.Sleep, so it is in milliseconds.
				System.Threading.Thread.Sleep(this.m_nRetryWait);
			}
			result = this.m_RequestResult;
			return result;
		}
		/// <summary>
		/// Fills m_RequestParam for one download request. Returns false, which makes SyncRequest
		/// return, when the base check fails or the session id is empty.
		/// </summary>
		protected override bool OnRequest()
		{
			string text = null;
			bool result;
			if (!base.OnRequest())
			{
				result = false;
			}
			else
			{
				if (string.IsNullOrEmpty(this.m_strSessionId))
				{
					this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					result = false;
				}
				else
				{
					this.m_RequestParam.InterfaceUri = string.Format("/service/velrinix/file/{0}/download", this.m_strFileId);
					this.m_RequestParam.RequestMethod = RequestMethod.GET;
					this.m_RequestParam.ResponseDataType = null;
					this.m_RequestParam.ResponseBodyMode = ResponseBodyMode.BinaryData;
					if (this.m_nGenerationNumber != 0)
					{
						text = Convert.ToString(this.m_nGenerationNumber);
						this.m_RequestParam.AddQuery("generation_number", text);
					}
					text = null;
					// Small, Medium, Thumb and Preview map to their query words. Large and any
					// other value leave text null, so no image_size query is sent.
					ImageSize imageSize = this.m_enumImageSize;
					if (imageSize != ImageSize.Small)
					{
						if (imageSize != ImageSize.Medium)
						{
							if (imageSize != ImageSize.Large)
							{
								if (imageSize != ImageSize.Thumb)
								{
									if (imageSize == ImageSize.Preview)
									{
										text = "preview";
									}
								}
								else
								{
									text = "thumb";
								}
							}
						}
						else
						{
							text = "medium";
						}
					}
					else
					{
						text = "small";
					}
					if (text != null)
					{
						this.m_RequestParam.AddQuery("image_size", text);
					}
					this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
					// The terminal auth header is sent only under protocol '1', and only when an
					// id is set.
					if (CInterface.Protocol == '1')
					{
						if (!string.IsNullOrEmpty(this.m_strTerminalAuthId))
						{
							this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", this.m_strTerminalAuthId);
						}
					}
					// In file mode only, the offset sent is the stream's current Position (zero
					// for the first part) and the part size is FileSizePerRequest.
					if (this.m_RequestParam.ResponseBodyFileStream != null)
					{
						string text2 = Convert.ToString(this.m_RequestParam.ResponseBodyFileStream.Position);
						this.m_RequestParam.AddRequestHeader("X-VELRINIX-File-Offset", text2);
						string text3 = Convert.ToString(this.m_RequestParam.FileSizePerRequest);
						this.m_RequestParam.AddRequestHeader("X-VELRINIX-Filepart-Size", text3);
					}
					// These response headers are captured so OnRequestResultRetrieved can read
					// them.
					this.m_RequestParam.AddResponseHeaderKey("content-type");
					this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-File-Size");
					result = true;
				}
			}
			return result;
		}
		/// <summary>
		/// Returns false for a base failure or a non-Success status. SyncRequest ignores this
		/// return value and decides from the result itself.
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
				if (rr.RequestStatus != RequestStatus.Success)
				{
					result = false;
				}
				else
				{
					// Only on 200 are the captured headers written to the debug output; nothing
					// else is stored.
					if (rr.ResponseStatusCode == 200)
					{
						object[] array = new object[]
						{
							rr.ResponseHeader["content-type"]
						};
						System.Diagnostics.Debug.WriteLine("content-type: {0}", array);
						object[] array2 = new object[]
						{
							rr.ResponseHeader["X-VELRINIX-File-Size"]
						};
						System.Diagnostics.Debug.WriteLine("X-VELRINIX-File-Size: {0}", array2);
					}
					result = true;
				}
			}
			return result;
		}
	}
}
