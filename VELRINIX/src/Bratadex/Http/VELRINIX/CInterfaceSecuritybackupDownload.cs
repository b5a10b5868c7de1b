/*
 * Downloads a security backup file from /service/velrinix/securitybackup/{file_id}/download. When
 * FilePath is set, the file is written to disk in parts; otherwise the body is collected in
 * memory. SyncRequest runs the retry loop and drives OnRequest, CHttp.Request and
 * OnRequestResultRetrieved in that order for each part. OnRequest adds the offset and part-size
 * headers from the open file stream. A non-200 reply other than 408 deletes the written file and
 * stops retrying.
 */
using System;

namespace Bratadex.Http.VELRINIX
{
    /******************************************************

	  セキュリティバックアップファイル情報取得(GET)
		/service/velrinix/securitybackup/{file_id}/download

	******************************************************/

	public class CInterfaceSecuritybackupDownload : CInterface
    {
		/// <summary>
		/// A non-empty path selects the file mode of SyncRequest. Null or empty selects the
		/// in-memory byte list.
		/// </summary>
		private string m_strFilePath;
		/// <summary>
		/// Total size used to work out how many parts to request. It must be above 0 whenever
		/// FilePath is set.
		/// </summary>
		private long m_nFileSize;
		private	string      m_strFileId;
		private	string      m_strTargetDate;
		private	ImageSize   m_enumImageSize;
		private	string      m_strSessionId;
		private	string      m_strTerminalAuthId;


		public	CInterfaceSecuritybackupDownload(){
		m_strFilePath = null;
		m_nFileSize = 0;
		m_strFileId			= null;
		m_strTargetDate		= null;
		// Large has no case in OnRequest's switch, so by default no image_size parameter is sent.
		m_enumImageSize		= ImageSize.Large;
		m_strSessionId		= null;
		m_strTerminalAuthId	= null;
	}

		public	string      FilePath    {get{return this.m_strFilePath;}    set{this.m_strFilePath = value;}}
		public	long        FileSize    {get{return this.m_nFileSize;}      set{this.m_nFileSize = value;}}
		public	string      FileId	    {get{return this.m_strFileId;}      set{this.m_strFileId = value;}}
		public	string      TargetDate  {get{return this.m_strTargetDate;}  set{this.m_strTargetDate = value;}}
		public	ImageSize   ImageSize   { get { return this.m_enumImageSize; } set { this.m_enumImageSize = value; } }
		public	string      SessionId	{get{return this.m_strSessionId;}   set{this.m_strSessionId	= value;}}
		public	string      TerminalAuthId  {get{return this.m_strTerminalAuthId;}  set{this.m_strTerminalAuthId	= value;}}



		/// <summary>
		/// Replaces the base request flow with a loop of up to m_nRetryRequest attempts. If that
		/// count is 0 or less, the body never runs and the current m_RequestResult is returned.
		/// </summary>
		public override CRequestResult SyncRequest()
        {
			for(int i=0; i<this.m_nRetryRequest; i++){

				// Each attempt starts with a fresh result object so no status from a previous
				// attempt carries over.
				this.m_RequestResult = new CRequestResult();

                if (!string.IsNullOrEmpty(this.m_strFilePath)){
                    // FileMode.Create truncates any existing file, so each attempt rewrites the
                    // download from byte 0.
                    this.m_RequestParam.ResponseBodyFileStream = new System.IO.FileStream(this.m_strFilePath, System.IO.FileMode.Create);
                    this.m_RequestParam.ResponseBodyFileStream.Position = 0;

                    // The size check comes after the file is opened. The stream is closed before
                    // InvalidArgment is returned, and no retry follows.
                    if (this.m_nFileSize <= 0){
                        this.m_RequestParam.ResponseBodyFileStream.Close();
                        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                        return this.m_RequestResult;
                    }

                    // The part count rounds up. For example, with a FileSize of 2500 and a
                    // FileSizePerRequest of 1000, 2500 / 1000 gives 2, the remainder 500 adds one,
                    // and nLoop is 3.
                    var nLoop = (int)(this.m_nFileSize / this.m_RequestParam.FileSizePerRequest);
                    if (this.m_nFileSize % this.m_RequestParam.FileSizePerRequest != 0) nLoop++;

                    // Stops at the first part whose transport status is not Success or whose HTTP
                    // status is not 200. That result is then judged by the retry logic below.
                    for (int j = 0; j < nLoop; j++){
                    	// A failed OnRequest closes the stream and returns at once.
                    	if(!this.OnRequest()){ this.m_RequestParam.ResponseBodyFileStream.Close(); return this.m_RequestResult; }
                        this.m_RequestResult = CHttp.Request(this.m_RequestParam);
                        this.OnRequestResultRetrieved(this.m_RequestResult);
                        if(this.m_RequestResult.RequestStatus != RequestStatus.Success || this.m_RequestResult.ResponseStatusCode != 200) break;
                    }

                    // The stream is closed after the part loop, whether it finished or broke
                    // early.
                    this.m_RequestParam.ResponseBodyFileStream.Close();
                }else{
				    // In-memory mode sends one request with no part headers, because
				    // ResponseBodyFileStream is not set.
				    this.m_RequestParam.ResponseBodyByteList = new System.Collections.Generic.List<byte>();
				    if(!this.OnRequest()) return this.m_RequestResult;
                    this.m_RequestResult = CHttp.Request(this.m_RequestParam);
                    this.OnRequestResultRetrieved(this.m_RequestResult);
                }

				// A 200 ends the loop. Any other HTTP status except 408 deletes the file and ends
				// it too. A 408 or a failed transport status falls through to the wait and retry.
				if(this.m_RequestResult.RequestStatus == RequestStatus.Success){
					if(this.m_RequestResult.ResponseStatusCode == 200  ){
						break;
					}

					if(this.m_RequestResult.ResponseStatusCode != 408 ){
						if (!string.IsNullOrEmpty(this.m_strFilePath)){
							System.IO.File.Delete(this.m_strFilePath);
						}
						break;
					}
				}

				// The wait applies after every failed attempt, including the last one before the
				// loop ends.
				System.Threading.Thread.Sleep(this.m_nRetryWait);
			}

			return this.m_RequestResult;
		}

		/// <summary>
		/// Called once per part in file mode. The part headers are read from the stream at that
		/// moment.
		/// </summary>
		protected override bool OnRequest()
        {
    	    if(!base.OnRequest()) return false;

            if(string.IsNullOrEmpty(this.m_strFileId)){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            if (string.IsNullOrEmpty(this.m_strSessionId)){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            this.m_RequestParam.InterfaceUri		= string.Format("/service/velrinix/securitybackup/{0}/download", this.m_strFileId);
	        this.m_RequestParam.RequestMethod		= RequestMethod.GET;
	        // No response type is named because the body is kept as raw bytes, set by BinaryData
	        // just below.
	        this.m_RequestParam.ResponseDataType	= null;
            this.m_RequestParam.ResponseBodyMode    = ResponseBodyMode.BinaryData;

	        // target_date is optional and sent unchanged when non-empty.
	        if(!string.IsNullOrEmpty(this.m_strTargetDate)) this.m_RequestParam.AddQuery("target_date",this.m_strTargetDate);
            {
                string strImageSize = null;
                // Only Small, Medium, Thumb and Preview are sent. Large, the default, is expressed
                // by leaving image_size out.
                switch (this.m_enumImageSize)
                {
                    case ImageSize.Small: strImageSize = "small"; break;
                    case ImageSize.Medium: strImageSize = "medium"; break;
                    case ImageSize.Thumb: strImageSize = "thumb"; break;
                    case ImageSize.Preview: strImageSize = "preview"; break;
                }
                if (strImageSize != null) this.m_RequestParam.AddQuery("image_size", strImageSize);
            }

            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
	        if(CInterface.Protocol == (char)0x31 && !string.IsNullOrEmpty(this.m_strTerminalAuthId)){this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id",this.m_strTerminalAuthId);}

            // The part headers are added only in file mode. The offset is the stream's current
            // Position, which starts at 0 and advances only as bytes are written, and the part
            // size is FileSizePerRequest.
            if (this.m_RequestParam.ResponseBodyFileStream != null) {
                var strFileOffset = System.Convert.ToString(this.m_RequestParam.ResponseBodyFileStream.Position);
	            this.m_RequestParam.AddRequestHeader("X-VELRINIX-File-Offset", strFileOffset);

                var strFilepartSize = System.Convert.ToString(this.m_RequestParam.FileSizePerRequest);
	            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Filepart-Size", strFilepartSize);
            }

            // Registers these response headers so their values can be read in
            // OnRequestResultRetrieved.
            this.m_RequestParam.AddResponseHeaderKey("content-type");
            this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-File-Size");
            return true;
        }

	    /// <summary>
	    /// Returns false for a transport failure and logs the two registered headers on a 200.
	    /// SyncRequest does not use this return value; it checks the result fields itself.
	    /// </summary>
	    protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
	        if(!base.OnRequestResultRetrieved(rr)) return false;
            if(rr.RequestStatus != RequestStatus.Success) return false;
            if(rr.ResponseStatusCode == 200){
                System.Diagnostics.Debug.WriteLine("content-type: {0}", rr.ResponseHeader["content-type"]);
                System.Diagnostics.Debug.WriteLine("X-VELRINIX-File-Size: {0}", rr.ResponseHeader["X-VELRINIX-File-Size"]);
            }
            return true;
        }
    }	
}
