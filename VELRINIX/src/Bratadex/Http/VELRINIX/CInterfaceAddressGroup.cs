/*
 * Builds the GET request that lists address groups from /service/velrinix/adrgroup and reads the
 * reply as CAddressGroupRoot. Ordering, sorting and paging are set through properties and turned
 * into query parameters by OnRequest. The session id is required and is sent as a header. The
 * terminal auth header depends on the shared protocol value.
 */
using System;

using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;



namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      アドレスグループ情報取得(GET)
        /service/velrinix/adrgroup

    ******************************************************/

    public class CInterfaceAddressGroup : CInterface
    {
        /// <summary>
        /// Same pattern as the address book request: private fields behind plain properties, read
        /// only when OnRequest runs.
        /// </summary>
        private OrderBy m_enumOrderBy;
        private SortBy m_enumSortBy;
	    private	int             m_nLimit;
	    private	int             m_nOffset;
        private string m_strSessionId;
        private string m_strTerminalAuthId;


	    /// <summary>
	    /// Defaults are ascending order by name, 100 items from offset 0, and no session or
	    /// terminal id.
	    /// </summary>
	    public	CInterfaceAddressGroup()
        {
            this.m_enumOrderBy = OrderBy.Asc;
            this.m_enumSortBy = SortBy.Name;
		    m_nLimit			= 100;
		    m_nOffset			= 0;

            this.m_strSessionId = null;
            this.m_strTerminalAuthId = null;
	    }



        public OrderBy OrderBy
        {
            get { return this.m_enumOrderBy; }
            set { this.m_enumOrderBy = value; }
        }

        public SortBy SortBy
        {
            get { return this.m_enumSortBy; }
            set { this.m_enumSortBy = value; }
        }
        public	int             Limit
        {
            get{return this.m_nLimit;}
            set{this.m_nLimit = value;}
        }

        public	int             Offset
        {
            get{return this.m_nOffset;}
            set{this.m_nOffset = value;}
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



	    protected override bool OnRequest()
        {
    	    if(!base.OnRequest()) return false;

            // A null or empty session id stops the request with InvalidArgment before any
            // parameter is added.
            if (string.IsNullOrEmpty(this.m_strSessionId)){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            this.m_RequestParam.InterfaceUri		= "/service/velrinix/adrgroup";
	        this.m_RequestParam.RequestMethod		= RequestMethod.GET;
	        this.m_RequestParam.ResponseDataType	= typeof(CAddressGroupRoot);

            {
                string strOredrBy = null;
                // order_by is always sent. Asc gives "asc", and any other value gives "desc".
                if (this.m_enumOrderBy == OrderBy.Asc){
                    strOredrBy = "asc";
                    this.m_RequestParam.AddQuery("order_by", strOredrBy);
                }else{
                    strOredrBy = "desc";
                    this.m_RequestParam.AddQuery("order_by", strOredrBy);
                }
            }
            {
                string strSortBy = null;
                // Only CreatedTime and Name map to a value here. Any other SortBy value leaves
                // strSortBy null, so sort_by is omitted.
                switch (this.m_enumSortBy)
                {
                    case SortBy.CreatedTime: strSortBy = "created_time"; break;
                    case SortBy.Name: strSortBy = "name"; break;
                }
		        if(!string.IsNullOrEmpty(strSortBy)) this.m_RequestParam.AddQuery("sort_by",strSortBy);
            }
            {
                // limit and offset are always sent, even at their defaults of 100 and 0, with no
                // range check.
                string strLimit = Convert.ToString(this.m_nLimit);
		        this.m_RequestParam.AddQuery("limit",strLimit);
            }
            {
                string strOffset = Convert.ToString(this.m_nOffset);
		        this.m_RequestParam.AddQuery("offset",strOffset);
            }

	        // The session header carries the id already checked above.
	        this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
	        // The terminal auth header is sent only when CInterface.Protocol equals (char)0x31 and
	        // TerminalAuthId is non-empty.
	        if(CInterface.Protocol == (char)0x31 && !string.IsNullOrEmpty(this.m_strTerminalAuthId)){this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id",this.m_strTerminalAuthId);}
            return true;
        }

	    /// <summary>
	    /// No extra handling: the base check decides the outcome.
	    /// </summary>
	    protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
	        if(!base.OnRequestResultRetrieved(rr)) return false;

            return true;
        }
    }
}
