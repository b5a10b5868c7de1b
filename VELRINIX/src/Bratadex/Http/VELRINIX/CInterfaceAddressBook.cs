/*
 * Builds the GET request that lists address book entries from /service/velrinix/adr and reads the
 * reply as CAddressBookRoot. Callers set ordering, sorting, paging, the filter, an optional group
 * and the session ids through the properties. OnRequest then turns these settings into query
 * parameters and headers on m_RequestParam. A missing session id stops the request with
 * InvalidArgment. The terminal auth header is sent only for one protocol value.
 */
using System;

using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;



namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      アドレス帳情報取得(GET)
        /service/velrinix/adr

    ******************************************************/

    public class CInterfaceAddressBook : CInterface
    {
        /// <summary>
        /// Every setting is held in a private field with a plain get/set property, and OnRequest
        /// reads them only when the request is built.
        /// </summary>
        private OrderBy m_enumOrderBy;
        private SortBy m_enumSortBy;
        private AddressBookFilter m_enumFilter;
	    private	int             m_nLimit;
	    private	int             m_nOffset;
	    private	string          m_strGroupId;
        private string m_strSessionId;
        private string m_strTerminalAuthId;


	    /// <summary>
	    /// Defaults are ascending order by user name, 100 items from offset 0, the Default filter
	    /// and no group. The session and terminal ids stay null until the caller sets them.
	    /// </summary>
	    public	CInterfaceAddressBook()
        {
            this.m_enumOrderBy = OrderBy.Asc;
            this.m_enumSortBy = SortBy.UserName;
		    m_nLimit			= 100;
		    m_nOffset			= 0;
            this.m_enumFilter = AddressBookFilter.Default;

		    m_strGroupId		= null;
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

        public AddressBookFilter Filter
        {
            get{return this.m_enumFilter;}
            set{this.m_enumFilter = value;}
        }

        public	string          GroupId
        {
            get{return this.m_strGroupId;}
            set{this.m_strGroupId = value;}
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



	    /// <summary>
	    /// base.OnRequest runs first so its own checks can stop the request before any field here
	    /// is read. Each failure path sets RequestStatus and returns false.
	    /// </summary>
	    protected override bool OnRequest()
        {
    	    if(!base.OnRequest()) return false;

            // A null or empty session id is rejected because it is the value sent in the session
            // header below.
            if (string.IsNullOrEmpty(this.m_strSessionId)){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            this.m_RequestParam.InterfaceUri		= "/service/velrinix/adr";
	        this.m_RequestParam.RequestMethod		= RequestMethod.GET;
	        this.m_RequestParam.ResponseDataType	= typeof(CAddressBookRoot);

            {
                // order_by is always sent. Asc gives "asc", and every other OrderBy value gives
                // "desc".
                string strOredrBy = null;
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
                // sort_by is sent only for SortBy.UserName. Any other SortBy value leaves the
                // parameter out of the query.
                if (this.m_enumSortBy == SortBy.UserName){
                    strSortBy = "user_name";
                    this.m_RequestParam.AddQuery("sort_by", strSortBy);
                }
            }
            {
                // limit and offset are always sent as decimal strings, even at their defaults,
                // with no range check. For example, Limit 100 and Offset -1 give "100" and "-1".
                string strLimit = Convert.ToString(this.m_nLimit);
		        this.m_RequestParam.AddQuery("limit",strLimit);
            }
            {
                string strOffset = Convert.ToString(this.m_nOffset);
		        this.m_RequestParam.AddQuery("offset",strOffset);
            }
            {
                string strFilter = null;
                // Each named filter maps to its lowercase name, for example Ka to "ka". Default,
                // or any value not listed, leaves strFilter null, and the filter parameter is then
                // omitted.
                switch (this.m_enumFilter)
                {
                    case AddressBookFilter.A: strFilter = "a"; break;
                    case AddressBookFilter.Ka: strFilter = "ka"; break;
                    case AddressBookFilter.Sa: strFilter = "sa"; break;
                    case AddressBookFilter.Ta: strFilter = "ta"; break;
                    case AddressBookFilter.Na: strFilter = "na"; break;
                    case AddressBookFilter.Ha: strFilter = "ha"; break;
                    case AddressBookFilter.Ma: strFilter = "ma"; break;
                    case AddressBookFilter.Ya: strFilter = "ya"; break;
                    case AddressBookFilter.Ra: strFilter = "ra"; break;
                    case AddressBookFilter.Wa: strFilter = "wa"; break;
                    case AddressBookFilter.Other: strFilter = "other"; break;
                }
		        if(!string.IsNullOrEmpty(strFilter)) this.m_RequestParam.AddQuery("filter",strFilter);
            }

	        // group is added only for a non-empty GroupId, so null and "" both mean no group
	        // restriction.
	        if(!string.IsNullOrEmpty(this.m_strGroupId))this.m_RequestParam.AddQuery("group",this.m_strGroupId);

            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
	        // The terminal auth header is added only when the shared CInterface.Protocol equals
	        // (char)0x31 and an id is set. Otherwise it is left out without any error.
	        if(CInterface.Protocol == (char)0x31 && !string.IsNullOrEmpty(this.m_strTerminalAuthId)){this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id",this.m_strTerminalAuthId);}
            return true;
        }

	    /// <summary>
	    /// Adds no handling of its own, so the result is accepted whenever the base check passes.
	    /// </summary>
	    protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
	        if(!base.OnRequestResultRetrieved(rr)) return false;

            return true;
        }
    }
}
