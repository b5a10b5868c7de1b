/*
 * Builds the POST request that copies a file or folder on the storage service into another folder.
 * Callers set FileId, SessionId and ToFolderId, and optionally ExistsFlg and TerminalAuthId.
 * OnRequest then checks these and fills m_RequestParam, and OnRequestResultRetrieved only defers
 * to the base. Operation supplies the last segment of the address, so CInterfaceMoveFile overrides
 * it and reuses the same checks, headers and form body.
 */
using System;
using System.Collections.Generic;

using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;



namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      ファイル・フォルダコピー(POST)
        /service/velrinix/file/{file_id}/copy

    ******************************************************/

    public class CInterfaceCopyFile : CInterface
    {
	    private	string          m_strFileId;
	    private	string          m_strSessionId;
	    private	string          m_strTerminalAuthId;

        /// <summary>
        /// The destination folder's id, sent as the to_folder_id form field; OnRequest requires it.
        /// </summary>
        private string m_strToFolderId;
        private int m_nExistsFlg;


	    /// <summary>
	    /// Every field starts as null or 0, so OnRequest refuses the request until FileId,
	    /// SessionId and ToFolderId are set.
	    /// </summary>
	    public	CInterfaceCopyFile()
        {
		    m_strFileId			= null;
            m_strToFolderId = null;
            m_nExistsFlg = 0;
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

        public string ToFolderId
        {
            get { return this.m_strToFolderId; }
            set { this.m_strToFolderId = value; }
        }

        /// <summary>A name that already exists in the folder: 0 refuses, 1 overwrites, 2 keeps both under a new name.</summary>
        public int ExistsFlg
        {
            get { return this.m_nExistsFlg; }
            set { this.m_nExistsFlg = value; }
        }



        /// <summary>The last part of the request's address: copy here, move in CInterfaceMoveFile.</summary>
        protected virtual string Operation
        {
            get { return "copy"; }
        }

	    /// <summary>
	    /// Fails with InvalidArgment when FileId or SessionId is missing, or ToFolderId is empty; no request
	    /// parameters are set in that case.
	    /// </summary>
	    protected override bool OnRequest()
        {
    	    // If the base check fails, this returns false before any of this class's checks, and
    	    // the status stays as the base set it.
    	    if(!base.OnRequest()) return false;

            if(string.IsNullOrEmpty(this.m_strFileId)){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            if (string.IsNullOrEmpty(this.m_strSessionId)){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            // ExistsFlg needs no check here, since an int always has a value.
            if (string.IsNullOrEmpty(this.m_strToFolderId)){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            // Example: FileId "abc" with Operation "copy" gives /service/velrinix/file/abc/copy,
            // and with "move" gives /service/velrinix/file/abc/move.
            this.m_RequestParam.InterfaceUri		= string.Format("/service/velrinix/file/{0}/{1}", this.m_strFileId, this.Operation);
	        this.m_RequestParam.RequestMethod		= RequestMethod.POST;
	        this.m_RequestParam.ResponseDataType	= typeof(CCreateFolder);

            this.m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
	        // (char)0x31 is the character '1', the same test the other requests write as Protocol
	        // == '1'. The terminal header is added only under that setting and only when an id is
	        // set; otherwise it is left out.
	        if(CInterface.Protocol == (char)0x31 && !string.IsNullOrEmpty(this.m_strTerminalAuthId)){this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id",this.m_strTerminalAuthId);}

            this.m_RequestParam.AddRequestBody("to_folder_id", null, this.m_strToFolderId);
            // Convert.ToString writes the flag in decimal, so ExistsFlg 2 is sent as exists_flg=2.
            this.m_RequestParam.AddRequestBody("exists_flg", null, Convert.ToString(this.m_nExistsFlg));
            return true;
        }

	    protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
	        if(!base.OnRequestResultRetrieved(rr)) return false;

            return true;
        }
    }
}
