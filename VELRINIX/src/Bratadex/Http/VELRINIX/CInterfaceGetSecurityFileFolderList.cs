/*
 * Lists the folder contents of the security backup with a GET and reads the reply as
 * CSecurityFileFolderListRoot. Without a parent id it uses the folder/list path; with one it uses
 * the per-folder path. Unlike the other list requests here, it leaves parameters that hold their
 * constructor defaults out of the query. It also registers two count headers to be read from the
 * response.
 */
using System;

using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;



namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      セキュリティバックアップフォルダ情報一覧取得(GET)
        /service/velrinix/securitybackup/folder/list
        /service/velrinix/securitybackup/folder/{parent_file_id}/list

    ******************************************************/

    public class CInterfaceGetSecurityFileFolderList : CInterface
    {
        /// <summary>
        /// Only null selects the top-level path. Any other value, including an empty string, is
        /// inserted into the per-folder path.
        /// </summary>
        private string m_strParentFileId;
	    private	string                  m_strSessionId;
	    private	string                  m_strTerminalAuthId;
	    private	OrderBy                 m_enumOrderBy;
	    private	SortBy                  m_enumSortBy;
	    private	int                     m_nLimit;
	    private	int                     m_nOffset;
	    private	Kind                    m_enumKind;
	    private	string                  m_strFromDatetime;
	    private	string                  m_strToDatetime;



	    /// <summary>
	    /// These defaults (Asc, Name, 100, 0, Kind.All) matter: OnRequest skips order_by, limit,
	    /// offset and kind when they still hold these values.
	    /// </summary>
	    public	CInterfaceGetSecurityFileFolderList()
        {
            this.m_strParentFileId = null;
	        this.m_strSessionId = null;
	        this.m_strTerminalAuthId = null;
	        this.m_enumOrderBy = OrderBy.Asc;
	        this.m_enumSortBy = SortBy.Name;
	        this.m_nLimit = 100;
	        this.m_nOffset = 0;
	        this.m_enumKind = Kind.All;
	        this.m_strFromDatetime = null;
	        this.m_strToDatetime = null;
	    }



        public string ParentFileId
        {
            get { return this.m_strParentFileId; }
            set { this.m_strParentFileId = value; }
        }

        public	string                  SessionId
        {
            get{return this.m_strSessionId;}
            set{this.m_strSessionId = value;}
        }
        public	string                  TerminalAuthId
        {
            get { return this.m_strTerminalAuthId; }
            set { this.m_strTerminalAuthId = value; }
        }

        public	OrderBy                 OrderBy
        {
            get{return this.m_enumOrderBy;}
            set{this.m_enumOrderBy = value;}
        }

        public	SortBy                  SortBy
        {
            get{return this.m_enumSortBy;}
            set{this.m_enumSortBy = value;}
        }

        public	int                     Limit   {get{return this.m_nLimit;}     set{this.m_nLimit = value;}}
        public	int                     Offset  {get{return this.m_nOffset;}    set{this.m_nOffset = value;}}

        public	Kind                    Kind
        {
            get{return this.m_enumKind;}
            set{this.m_enumKind = value;}
        }

        public	string                  FromDatetime
        {
            get{return this.m_strFromDatetime;}
            set{this.m_strFromDatetime = value;}
        }

        public	string                  ToDatetime
        {
            get{return this.m_strToDatetime;}
            set{this.m_strToDatetime = value;}
        }



	    protected override bool OnRequest()
        {
            if (!base.OnRequest()) return false;

            // The session id is the only required input, and a null or empty value stops the
            // request with InvalidArgment.
            if(string.IsNullOrEmpty(this.m_strSessionId)){
				this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

            {
                string strInterfaceUri = null;
                // For example, ParentFileId "f1" gives
                // "/service/velrinix/securitybackup/folder/f1/list".
                if (this.m_strParentFileId == null) strInterfaceUri = "/service/velrinix/securitybackup/folder/list";
                else strInterfaceUri = string.Format("/service/velrinix/securitybackup/folder/{0}/list", this.m_strParentFileId);
                this.m_RequestParam.InterfaceUri = strInterfaceUri;
            }
			this.m_RequestParam.RequestMethod		= RequestMethod.GET;
			this.m_RequestParam.ResponseDataType	= typeof(CSecurityFileFolderListRoot);

            // order_by is added only for Desc, so ascending order is requested by leaving the
            // parameter out.
            if (this.m_enumOrderBy == OrderBy.Desc) {
				var strOrderBy	= "desc";
				this.m_RequestParam.AddQuery("order_by",strOrderBy);
			}
            {
                string strSortBy = null;
                // SavedTime maps to "save_time", not "saved_time". Any SortBy value not listed
                // leaves sort_by out.
                switch (this.m_enumSortBy)
                {
                    case SortBy.Extension: strSortBy = "extension"; break;
                    case SortBy.ModifiedTime: strSortBy = "modified_time"; break;
                    case SortBy.Name: strSortBy = "name"; break;
                    case SortBy.SavedTime: strSortBy = "save_time"; break;
                }
                if (strSortBy != null) this.m_RequestParam.AddQuery("sort_by", strSortBy);
            }
			// limit is sent only when it differs from 100. For example, 50 is sent as "50", but
			// 100 adds nothing.
			if(this.m_nLimit !=100) {
				var strLimit = Convert.ToString(m_nLimit);
				this.m_RequestParam.AddQuery("limit",strLimit);
			}
			// offset is likewise sent only when it is not 0.
			if(this.m_nOffset !=0){
				var strOffset = Convert.ToString(m_nOffset);
				this.m_RequestParam.AddQuery("offset",strOffset);
			}
            {
                string strKind = null;
                // Kind.All, or any value not listed, leaves kind out. File, Folder and Photo map
                // to their lowercase names.
                switch (this.m_enumKind)
                {
                    case Kind.File: strKind = "file"; break;
                    case Kind.Folder: strKind = "folder"; break;
                    case Kind.Photo: strKind = "photo"; break;
                }
                if (strKind != null) this.m_RequestParam.AddQuery("kind", strKind);
            }
			// The date-time strings are passed unchanged, with no format or ordering check between
			// them.
			if(!string.IsNullOrEmpty(this.m_strFromDatetime))this.m_RequestParam.AddQuery("from_date_time",this.m_strFromDatetime);
			if(!string.IsNullOrEmpty(this.m_strToDatetime))this.m_RequestParam.AddQuery("to_date_time",this.m_strToDatetime);

            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
			// The terminal auth header follows the same rule as the other requests: protocol
			// (char)0x31 and a non-empty id.
			if(CInterface.Protocol == (char)0x31 && !string.IsNullOrEmpty(this.m_strTerminalAuthId)){this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id",this.m_strTerminalAuthId);}

            // Registers both count headers so their values are captured from the response
            // alongside the body.
            this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-Count");
            this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-All-Count");
		    return true;
        }

	    protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
	        if(!base.OnRequestResultRetrieved(rr)) return false;

            return true;
        }
    }
}
