/*
 * Builds the PUT request that gives a file or folder on the storage service a new name. Callers
 * set FileId, SessionId and FileName, plus TerminalAuthId when needed. OnRequest checks them,
 * addresses the item by its id and sends the new name as the only form field. Reply handling is
 * left to the base.
 */
using System;
using System.Collections.Generic;

using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;



namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      ファイル・フォルダ名変更(PUT)
        /service/velrinix/file/{file_id}

    ******************************************************/

    public class CInterfaceRenameFile : CInterface
    {
	    private	string          m_strFileId;
	    private	string          m_strSessionId;
	    private	string          m_strTerminalAuthId;

        /// <summary>
        /// The new name, sent as file_name. It is checked only for null or empty, not for its
        /// content.
        /// </summary>
        private string m_strFileName;


	    public	CInterfaceRenameFile()
        {
		    m_strFileId			= null;
            m_strFileName = null;
		    m_strSessionId		= null;
		    m_strTerminalAuthId	= null;
	    }



        public	string          FileId
        {
            get{return this.m_strFileId;}
            set{this.m_strFileId = value;}
        }

        public	string          SessionId
        {
            get{return this.m_strSessionId;}
            set{this.m_strSessionId = value;}
        }
        public	string          TerminalAuthId
        {
            get { return this.m_strTerminalAuthId; }
            set { this.m_strTerminalAuthId = value; }
        }

        public string FileName
        {
            get { return this.m_strFileName; }
            set { this.m_strFileName = value; }
        }



	    /// <summary>
	    /// Fails with InvalidArgment when FileId or SessionId is missing, or FileName is empty; no request
	    /// parameters are set in that case.
	    /// </summary>
	    protected override bool OnRequest()
        {
    	    // If the base check fails, this returns false before the argument checks, and the
    	    // status stays as the base set it.
    	    if(!base.OnRequest()) return false;

            if(string.IsNullOrEmpty(this.m_strFileId)){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            if (string.IsNullOrEmpty(this.m_strSessionId)){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            if (string.IsNullOrEmpty(this.m_strFileName)){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            // This is the same address the delete request uses; the PUT method makes it a rename.
            // Example: FileId "abc" with FileName "report.txt" sends PUT
            // /service/velrinix/file/abc with file_name=report.txt.
            this.m_RequestParam.InterfaceUri		= string.Format("/service/velrinix/file/{0}", this.m_strFileId);
	        this.m_RequestParam.RequestMethod		= RequestMethod.PUT;
	        this.m_RequestParam.ResponseDataType	= typeof(CCreateFolder);

            this.m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
	        // (char)0x31 is '1'; the terminal header is sent only under that Protocol and only
	        // when an id is set.
	        if(CInterface.Protocol == (char)0x31 && !string.IsNullOrEmpty(this.m_strTerminalAuthId)){this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id",this.m_strTerminalAuthId);}

            this.m_RequestParam.AddRequestBody("file_name", null, this.m_strFileName);
            return true;
        }

	    protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
	        // Only the base decides success; no field of the CCreateFolder reply is read here.
	        if(!base.OnRequestResultRetrieved(rr)) return false;

            return true;
        }
    }
}
