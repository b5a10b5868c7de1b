/*
 * Builds the HTTP requests for a group of MyNumber service calls: listing and setting auth
 * assignments, listing collection requests, reading one request's details, and creating and
 * editing a request. Each class derives from CInterface and takes its inputs through plain
 * properties. Its OnRequest first calls base.OnRequest, then validates the inputs, then fills the
 * inherited m_RequestParam with URI, HTTP method, response type, query or form body, and headers.
 * Invalid input sets m_RequestResult.RequestStatus to InvalidArgment and returns false before any
 * request parameter is written. Every class sends the session id header, and adds the terminal
 * auth header only when CInterface.Protocol is '1' and a terminal id is set.
 */
using System;
using System.Collections.Generic;
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    #region 一覧画面
    /// <summary>
    /// Builds a GET for the MyNumber auth list, paged by Limit and Offset and ordered by OrderBy.
    /// The response is deserialized as CMyNumberAuthListRoot.
    /// </summary>
    public class CInterfaceMyNumberGetAuthList : CInterface
    {
        #region メンバ変数
        /// <summary>
        /// Only Desc changes the request; any other value leaves order_by out of the query.
        /// </summary>
        private OrderBy m_enumOrderBy;
        /// <summary>
        /// Page size. 100 is treated as the default, so OnRequest adds a limit query only for other
        /// values.
        /// </summary>
        private int m_nLimit;
        /// <summary>
        /// Number of entries to skip. Zero is omitted from the query.
        /// </summary>
        private int m_nOffset;
        private string m_strSessionId;
        /// <summary>
        /// Sent only when CInterface.Protocol is '1'; otherwise ignored even when set.
        /// </summary>
        private string m_strTerminalAuthId;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// These defaults match exactly the values OnRequest leaves out, so a fresh instance with
        /// only SessionId set sends no query parameters at all.
        /// </summary>
        public CInterfaceMyNumberGetAuthList()
            : base() 
        {
            m_enumOrderBy = OrderBy.Asc;
            m_nLimit = 100;
            m_nOffset = 0;
            m_strSessionId = null;
            m_strTerminalAuthId = null;
        }
        #endregion

        #region プロパティ
        public OrderBy OrderBy
        {
            get { return m_enumOrderBy; }
            set { m_enumOrderBy = value; }
        }

        public int Limit
        {
            get { return m_nLimit; }
            set { m_nLimit = value; }
        }

        public int Offset
        {
            get { return m_nOffset; }
            set { m_nOffset = value; }
        }

        public string SessionId
        {
            get { return m_strSessionId; }
            set { m_strSessionId = value; }
        }

        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// Returns false without touching m_RequestParam when the base rejects the call or
        /// SessionId is null or empty.
        /// </summary>
        protected override bool OnRequest()
        {
            if (!base.OnRequest()) return false;
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // リクエストパラメータを生成
            this.m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/mynumber_auth/list";
            this.m_RequestParam.RequestMethod = RequestMethod.GET;
            this.m_RequestParam.ResponseDataType = typeof(CMyNumberAuthListRoot);

            // Asc, the constructor default, adds nothing. Only Desc produces order_by=desc.
            string strOrderBy = null;
            if (m_enumOrderBy == VELRINIX.OrderBy.Desc)
            {
                strOrderBy = "desc";
                this.m_RequestParam.AddQuery("order_by", strOrderBy);
            }

            string strLimit = null;
            // Example: Limit 50 adds limit=50. Limit 100 adds nothing. Limit 0 or a negative value
            // is still sent as written, because only 100 is skipped.
            if (m_nLimit != 100)
            {
                strLimit = Convert.ToString(m_nLimit);
                this.m_RequestParam.AddQuery("limit", strLimit);
            }

            string strOffset = null;
            // Example: Offset 200 adds offset=200. Offset 0 adds nothing.
            if (m_nOffset != 0)
            {
                strOffset = Convert.ToString(m_nOffset);
                this.m_RequestParam.AddQuery("offset", strOffset);
            }

            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            // The terminal header needs both conditions. If Protocol is anything other than '1', a
            // set TerminalAuthId is silently dropped.
            if (CInterface.Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

            return true;
        }

        /// <summary>
        /// Adds nothing to the base result handling. The outcome is whatever
        /// base.OnRequestResultRetrieved reports.
        /// </summary>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            if (!base.OnRequestResultRetrieved(rr)) return false;
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Posts a batch of per-account auth settings as a form body. Callers fill the batch with
    /// RegisterAuthSetting or by assigning AuthSettingDictionary before the request is issued.
    /// </summary>
    public class CInterfaceMyNumberSetAuth : CInterface
    {
        #region メンバ変数
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        /// <summary>
        /// Maps an account id to the wire value "release" or "allocation". Being a dictionary, it
        /// holds at most one setting per account.
        /// </summary>
        private Dictionary<string, string> m_dicAuthSetting;
        #endregion

        #region コンストラクタ
        public CInterfaceMyNumberSetAuth()
            : base()
        {
            m_strSessionId = null;
            m_strTerminalAuthId = null;
            m_dicAuthSetting = new Dictionary<string, string>();
        }
        #endregion

        #region プロパティ
        public string SessionId
        {
            get { return m_strSessionId; }
            set { m_strSessionId = value; }
        }

        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }

        /// <summary>
        /// Assigning this replaces the whole map. OnRequest sends every entry the map holds at that
        /// time, including values that did not come through RegisterAuthSetting.
        /// </summary>
        public Dictionary<string, string> AuthSettingDictionary
        {
            get { return m_dicAuthSetting; }
            set { m_dicAuthSetting = value; }
        }
        #endregion

        /// <summary>
        /// Empties the current map so the same instance can be reused for a new batch.
        /// </summary>
        public void ClearAuthSetting()
        {
            m_dicAuthSetting.Clear();
        }

        /// <summary>
        /// Records or overwrites one account's setting. Calling it twice for the same account keeps
        /// only the last value.
        /// </summary>
        public void RegisterAuthSetting(string strAccountId, MyNumberAuthSetting enumAuthSetting)
        {
            string strAuthSetting = null;

            // A null or empty account id is ignored and nothing is recorded.
            if (string.IsNullOrEmpty(strAccountId))
                return;
            // Release maps to "release". Every other MyNumberAuthSetting value maps to
            // "allocation".
            if (enumAuthSetting == MyNumberAuthSetting.Release)
                strAuthSetting = "release";
            else
                strAuthSetting = "allocation";

            // Updates an existing key instead of calling Add, because Add would throw on a
            // duplicate account id.
            if (m_dicAuthSetting.ContainsKey(strAccountId))
                m_dicAuthSetting[strAccountId] = strAuthSetting;
            else
                m_dicAuthSetting.Add(strAccountId, strAuthSetting);
        }

        #region オーバーライドメソッド
        /// <summary>
        /// No response type is set, so no response body is deserialized for this call. An empty
        /// settings map still yields a request and returns true, just with no body entries.
        /// </summary>
        protected override bool OnRequest()
        {
            if (!base.OnRequest()) return false;
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // リクエストパラメータを生成
            this.m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/mynumber_auth";
            this.m_RequestParam.RequestMethod = RequestMethod.POST;
            this.m_RequestParam.ResponseDataType = null;

            // The body is form-encoded, so this content type must match what the AddRequestBody
            // calls below produce.
            this.m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            if (CInterface.Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

            string strAccountId = null;
            string strAuthSetting = null;
            // Entries are sent in the dictionary's enumeration order, one body field per account.
            foreach (KeyValuePair<string, string> oKVP in m_dicAuthSetting)
            {
                strAccountId = oKVP.Key;
                strAuthSetting = oKVP.Value;
                // Unlike the other body fields in this document, the account id goes in the second
                // argument rather than null, and the setting goes in the value slot.
                m_RequestParam.AddRequestBody("mynumber_auth[]", strAccountId, strAuthSetting, true);
            }

            return true;
        }

        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            if (!base.OnRequestResultRetrieved(rr)) return false;
            return true;
        }
        #endregion
    }
    #endregion

    #region 収集状況画面
    /// <summary>
    /// Builds a GET for the list of collection requests, with ordering, sort key, paging and an
    /// optional title filter. On success, the parsed result is written to debug output.
    /// </summary>
    public class CInterfaceMyNumberGetRequestList : CInterface
    {
        #region メンバ変数
        private OrderBy m_enumOrderBy;
        /// <summary>
        /// Only two sort states reach the wire: RequestEnd sends nothing, and any other value sends
        /// create_date.
        /// </summary>
        private SortBy m_enumSortBy;
        private int m_nLimit;
        private int m_nOffset;
        /// <summary>
        /// Optional. It is sent as a title query only when non-empty.
        /// </summary>
        private string m_strTitle;
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        #endregion

        #region コンストラクタ
        public CInterfaceMyNumberGetRequestList()
            : base()
        {
            // Newest-first by request end is the default, so an untouched instance sends
            // order_by=desc and no sort_by.
            m_enumOrderBy = OrderBy.Desc;
            m_enumSortBy = SortBy.RequestEnd;
            m_nLimit = 100;
            m_nOffset = 0;
            m_strTitle = null;
            m_strSessionId = null;
            m_strTerminalAuthId = null;
        }
        #endregion

        #region プロパティ
        public OrderBy OrderBy
        {
            get { return m_enumOrderBy; }
            set { m_enumOrderBy = value; }
        }

        public SortBy SortBy
        {
            get { return m_enumSortBy; }
            set { m_enumSortBy = value; }
        }

        public int Limit
        {
            get { return m_nLimit; }
            set { m_nLimit = value; }
        }

        public int Offset
        {
            get { return m_nOffset; }
            set { m_nOffset = value; }
        }

        public string Title
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }

        public string SessionId
        {
            get { return m_strSessionId; }
            set { m_strSessionId = value; }
        }

        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// Same validation pattern as the auth list: the base check first, then a non-empty
        /// SessionId.
        /// </summary>
        protected override bool OnRequest()
        {
            if (!base.OnRequest()) return false;
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // リクエストパラメータを生成
            this.m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/request/list";
            this.m_RequestParam.RequestMethod = RequestMethod.GET;
            this.m_RequestParam.ResponseDataType = typeof(CMyNumberRequestListRoot);

            string strOrderBy = null;
            // Unlike the auth list, order_by is sent on every call. Asc sends "asc" and any other
            // value sends "desc".
            if (m_enumOrderBy == VELRINIX.OrderBy.Asc)
            {
                strOrderBy = "asc";
                this.m_RequestParam.AddQuery("order_by", strOrderBy);
            }
            else
            {
                strOrderBy = "desc";
                this.m_RequestParam.AddQuery("order_by", strOrderBy);
            }

            string strSortBy = null;
            // Example: SortBy.RequestEnd adds nothing. Any other SortBy value, whatever it is,
            // adds sort_by=create_date.
            if (m_enumSortBy != VELRINIX.SortBy.RequestEnd)
            {
                strSortBy = "create_date";
                this.m_RequestParam.AddQuery("sort_by", strSortBy);
            }

            string strLimit = null;
            if (m_nLimit != 100)
            {
                strLimit = Convert.ToString(m_nLimit);
                this.m_RequestParam.AddQuery("limit", strLimit);
            }

            string strOffset = null;
            if (m_nOffset != 0)
            {
                strOffset = Convert.ToString(m_nOffset);
                this.m_RequestParam.AddQuery("offset", strOffset);
            }

            // A null or empty title means no title filter.
            if (!string.IsNullOrEmpty(m_strTitle))
                m_RequestParam.AddQuery("title", m_strTitle);

            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            if (CInterface.Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

            return true;
        }

        /// <summary>
        /// Returns false when the base rejects the result or the status is not Success. Otherwise
        /// it only logs and returns true.
        /// </summary>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            if (!base.OnRequestResultRetrieved(rr)) return false;
            if (rr.RequestStatus != RequestStatus.Success) return false;

            int nStatusCode = rr.ResponseStatusCode;
            // When the body was deserialized, it logs the CMyNumberRequestListRoot's ToString.
            // When XmlData is null, it logs the raw XmlString instead.
            if (rr.XmlData != null)
            {
                CMyNumberRequestListRoot oRoot = rr.XmlData as CMyNumberRequestListRoot;
                System.Diagnostics.Debug.WriteLine(string.Format("マイナンバー収集状況一覧取得:\n{0}\n", oRoot.ToString()));
            }
            else
                System.Diagnostics.Debug.WriteLine(rr.XmlString);

            return true;
        }
        #endregion
    }
    #endregion

    #region 収集状況詳細画面
    /// <summary>
    /// Builds a GET for one collection request, identified by RequestId in the path. Sorting,
    /// paging and status-number filters are sent as query parameters, and the parsed result is
    /// written to debug output.
    /// </summary>
    public class CInterfaceMyNumberGetRequest : CInterface
    {
        #region メンバ変数
        /// <summary>
        /// Not set by the constructor, so it stays null until assigned, and OnRequest rejects the
        /// call until then.
        /// </summary>
        private string m_strRequestId;
        private OrderBy m_enumOrderBy;
        private SortBy m_enumSortBy;
        private int m_nLimit;
        private int m_nOffset;
        /// <summary>
        /// Each number from 0 to 4 is sent as a filters[] entry. Values outside that range are
        /// dropped.
        /// </summary>
        private List<int> m_lstFilters;
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// With SortBy starting at RequestEnd, which the switch in OnRequest does not handle, a
        /// fresh instance sends no sort_by.
        /// </summary>
        public CInterfaceMyNumberGetRequest()
            : base()
        {
            m_enumOrderBy = OrderBy.Desc;
            m_enumSortBy = SortBy.RequestEnd;
            m_nLimit = 100;
            m_nOffset = 0;
            m_lstFilters = new List<int>();
            m_strSessionId = null;
            m_strTerminalAuthId = null;
        }
        #endregion

        #region プロパティ
        public string RequestId
        {
            get { return m_strRequestId; }
            set { m_strRequestId = value; }
        }

        public OrderBy OrderBy
        {
            get { return m_enumOrderBy; }
            set { m_enumOrderBy = value; }
        }

        public SortBy SortBy
        {
            get { return m_enumSortBy; }
            set { m_enumSortBy = value; }
        }

        public int Limit
        {
            get { return m_nLimit; }
            set { m_nLimit = value; }
        }

        public int Offset
        {
            get { return m_nOffset; }
            set { m_nOffset = value; }
        }

        public List<int> Filters
        {
            get { return m_lstFilters; }
            set { m_lstFilters = value; }
        }

        public string SessionId
        {
            get { return m_strSessionId; }
            set { m_strSessionId = value; }
        }

        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }
        #endregion

        #region オーバーライドメソッド
        protected override bool OnRequest()
        {
            if (!base.OnRequest()) return false;
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // RequestId becomes the last path segment of the URI, so an empty value is rejected
            // rather than producing a path without an id.
            if (string.IsNullOrEmpty(m_strRequestId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // リクエストパラメータを生成
            this.m_RequestParam.InterfaceUri = string.Format("/service/velrinix/mynumber/request/{0}", m_strRequestId);
            this.m_RequestParam.RequestMethod = RequestMethod.GET;
            this.m_RequestParam.ResponseDataType = typeof(CMyNumberRequestRoot);

            string strOrderBy = null;
            // Desc, the default, sends nothing. Any other value sends order_by=asc.
            if (m_enumOrderBy != VELRINIX.OrderBy.Desc)
            {
                strOrderBy = "asc";
                this.m_RequestParam.AddQuery("order_by", strOrderBy);
            }

            // Example: ControlNumber sends sort_by=control_number. ControlType skips the block
            // entirely, while RequestEnd or any unlisted value enters it but matches no case and
            // leaves strSortBy null.
            if (m_enumSortBy != VELRINIX.SortBy.ControlType)
            {
                string strSortBy = null;
                switch (m_enumSortBy)
                {
                    case VELRINIX.SortBy.ControlNumber:
                        strSortBy = "control_number";
                        break;
                    case VELRINIX.SortBy.Department:
                        strSortBy = "department";
                        break;
                    case VELRINIX.SortBy.FirstNameKana:
                        strSortBy = "first_name_kana";
                        break;
                    case VELRINIX.SortBy.LastNameKana:
                        strSortBy = "last_name_kana";
                        break;
                }

                // This guard keeps the unmatched values from adding an empty sort_by.
                if (!string.IsNullOrEmpty(strSortBy))
                    this.m_RequestParam.AddQuery("sort_by", strSortBy);
            }

            string strLimit = null;
            if (m_nLimit != 100)
            {
                strLimit = Convert.ToString(m_nLimit);
                this.m_RequestParam.AddQuery("limit", strLimit);
            }

            string strOffset = null;
            if (m_nOffset != 0)
            {
                strOffset = Convert.ToString(m_nOffset);
                this.m_RequestParam.AddQuery("offset", strOffset);
            }
            // Duplicates are kept. Example: filters {0, 3, 7, -1, 3} produce filters[]=0,
            // filters[]=3, filters[]=3.
            int nFilters = m_lstFilters.Count;
            for (int i = 0; i < nFilters; ++i)
            {
                int nNum = m_lstFilters[i];
                // The bounds are inclusive, so both 0 and 4 are sent.
                if (0 > nNum || nNum > 4)
                    continue;

                string strNumber = Convert.ToString(nNum);
                m_RequestParam.AddQuery("filters[]", strNumber);
            }

            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            if (CInterface.Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

            return true;
        }

        /// <summary>
        /// Same flow as the list reader. The result must pass the base check and carry Success
        /// status before it is logged as CMyNumberRequestRoot or as raw XML.
        /// </summary>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            if (!base.OnRequestResultRetrieved(rr)) return false;
            if (rr.RequestStatus != RequestStatus.Success) return false;

            int nStatusCode = rr.ResponseStatusCode;
            if (rr.XmlData != null)
            {
                CMyNumberRequestRoot oRoot = rr.XmlData as CMyNumberRequestRoot;
                System.Diagnostics.Debug.WriteLine(string.Format("2.138.\tマイナンバー収集状況詳細取得:\n{0}\n", oRoot.ToString()));
            }
            else
                System.Diagnostics.Debug.WriteLine(rr.XmlString);

            return true;
        }
        #endregion
    }
    #endregion

    #region マイナンバー収集依頼作成画面
    /// <summary>
    /// Validates and posts a new collection request as a form body: title, purpose, employee ids,
    /// start and end, and an optional comment. The response is deserialized as
    /// CMyNumberRequestCreationRoot.
    /// </summary>
    public class CInterfaceMyNumberCreateRequest : CInterface
    {
        #region メンバ変数
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private string m_strTitle;
        private string m_strPurpose;
        /// <summary>
        /// Each id becomes its own employee_id[] body field. The list must hold at least one entry.
        /// </summary>
        private List<string> m_lstEmployeeId;
        /// <summary>
        /// Must parse with DateTime.TryParse, but the original string, not the parsed value, is
        /// what gets sent.
        /// </summary>
        private string m_strRequestStart;
        private string m_strRequestEnd;
        private string m_strComment;
        #endregion

        #region コンストラクタ
        public CInterfaceMyNumberCreateRequest()
            : base()
        {
            m_strSessionId = null;
            m_strTerminalAuthId = null;
            m_strTitle = null;
            m_strPurpose = null;
            m_lstEmployeeId = new List<string>();
            m_strRequestStart = null;
            m_strRequestEnd = null;
            m_strComment = null;
        }
        #endregion

        #region プロパティ
        public string SessionId
        {
            get { return m_strSessionId; }
            set { m_strSessionId = value; }
        }

        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }

        public string Title
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }

        public string Purpose
        {
            get { return m_strPurpose; }
            set { m_strPurpose = value; }
        }

        public List<string> EmployeeId
        {
            get { return m_lstEmployeeId; }
            set { m_lstEmployeeId = value; }
        }

        public string RequestStart
        {
            get { return m_strRequestStart; }
            set { m_strRequestStart = value; }
        }

        public string RequestEnd
        {
            get { return m_strRequestEnd; }
            set { m_strRequestEnd = value; }
        }

        public string Comment
        {
            get { return m_strComment; }
            set { m_strComment = value; }
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// Checks run in a fixed order, and the first failing check returns false with
        /// InvalidArgment. Only after all checks pass are the URI, headers and body written.
        /// </summary>
        protected override bool OnRequest()
        {
            if (!base.OnRequest()) return false;

            if (string.IsNullOrEmpty(m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            if (string.IsNullOrEmpty(m_strTitle))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // The limit is inclusive: a 50-character title passes and 51 characters fails. Length
            // counts UTF-16 code units.
            if (m_strTitle.Length > 50)
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            if (string.IsNullOrEmpty(m_strPurpose))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // A purpose of up to 1000 characters passes, and 1001 fails.
            if (m_strPurpose.Length > 1000)
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // An empty list is rejected. The ids themselves are not checked, so null or empty
            // entries are still sent.
            if (m_lstEmployeeId.Count == 0)
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            if (string.IsNullOrEmpty(m_strRequestStart))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // dtRequest only receives the TryParse result for validation. Both dates reuse it and
            // the value is discarded afterwards.
            System.DateTime dtRequest = new DateTime();
            if (!System.DateTime.TryParse(m_strRequestStart, out dtRequest))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            if (string.IsNullOrEmpty(m_strRequestEnd))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            if (!System.DateTime.TryParse(m_strRequestEnd, out dtRequest))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // The comment is optional. Null or empty skips the length check, and anything over 200
            // characters fails.
            if (!string.IsNullOrEmpty(m_strComment))
            {
                if (m_strComment.Length > 200)
                {
                    this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                    return false;
                }
            }

            // リクエストパラメータを生成
            this.m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/request";
            this.m_RequestParam.RequestMethod = RequestMethod.POST;
            this.m_RequestParam.ResponseDataType = typeof(CMyNumberRequestCreationRoot);

            this.m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            if (CInterface.Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

            // The second argument is null for these plain fields. Only the auth-setting batch
            // fills it.
            m_RequestParam.AddRequestBody("title", null, m_strTitle, true);
            m_RequestParam.AddRequestBody("purpose", null, m_strPurpose, true);

            // Employee ids are added in list order as repeated employee_id[] fields.
            int nEmployeeId = m_lstEmployeeId.Count;
            for (int i = 0; i < nEmployeeId; ++i)
            {
                string strEmp_Id = m_lstEmployeeId[i];
                m_RequestParam.AddRequestBody("employee_id[]", null, strEmp_Id, true);
            }
            
            // The start and end strings are sent exactly as the caller gave them, since validation
            // did not rewrite them.
            m_RequestParam.AddRequestBody("request_start", null, m_strRequestStart, true);
            m_RequestParam.AddRequestBody("request_end", null, m_strRequestEnd, true);
            // An omitted comment produces no comment field at all, rather than an empty one.
            if (!string.IsNullOrEmpty(m_strComment))
                m_RequestParam.AddRequestBody("comment", null, m_strComment, true);

            return true;
        }

        /// <summary>
        /// Adds nothing beyond the base result check, so the deserialized creation result is left
        /// for the caller to read.
        /// </summary>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            if (!base.OnRequestResultRetrieved(rr)) return false;
            return true;
        }
        #endregion
    }
    #endregion

    #region マイナンバー収集依頼編集画面
    /// <summary>
    /// Sends a PUT that replaces a request's employees, period and comment, with RequestId in the
    /// path. It applies the same checks as creation, minus title and purpose, and the response is
    /// deserialized as CMyNumberRequestEditRoot.
    /// </summary>
    public class CInterfaceMyNumberEditRequest : CInterface
    {
        #region メンバ変数
        private string m_strRequestId;
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private List<string> m_lstEmployeeId;
        private string m_strRequestStart;
        private string m_strRequestEnd;
        /// <summary>
        /// Optional. It is sent only when non-empty, and it is limited to 200 characters.
        /// </summary>
        private string m_strComment;
        #endregion

        #region コンストラクタ
        public CInterfaceMyNumberEditRequest()
            : base()
        {
            m_strRequestId = null;
            m_strSessionId = null;
            m_strTerminalAuthId = null;
            m_lstEmployeeId = new List<string>();
            m_strRequestStart = null;
            m_strRequestEnd = null;
            m_strComment = null;
        }
        #endregion

        #region プロパティ
        public string RequestId
        {
            get { return m_strRequestId; }
            set { m_strRequestId = value; }
        }

        public string SessionId
        {
            get { return m_strSessionId; }
            set { m_strSessionId = value; }
        }

        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }

        public List<string> EmployeeId
        {
            get { return m_lstEmployeeId; }
            set { m_lstEmployeeId = value; }
        }

        public string RequestStart
        {
            get { return m_strRequestStart; }
            set { m_strRequestStart = value; }
        }

        public string RequestEnd
        {
            get { return m_strRequestEnd; }
            set { m_strRequestEnd = value; }
        }

        public string Comment
        {
            get { return m_strComment; }
            set { m_strComment = value; }
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// Unlike creation, the request id is checked first, before the session id. Both failures
        /// report the same InvalidArgment status.
        /// </summary>
        protected override bool OnRequest()
        {
            if (!base.OnRequest()) return false;

            if (string.IsNullOrEmpty(m_strRequestId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            if (string.IsNullOrEmpty(m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // At least one employee id is required, exactly as on creation.
            if (m_lstEmployeeId.Count == 0)
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            if (string.IsNullOrEmpty(m_strRequestStart))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // Both dates must parse, but only the original strings go into the body.
            System.DateTime dtRequest = new DateTime();
            if (!System.DateTime.TryParse(m_strRequestStart, out dtRequest))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            if (string.IsNullOrEmpty(m_strRequestEnd))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            if (!System.DateTime.TryParse(m_strRequestEnd, out dtRequest))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            if (!string.IsNullOrEmpty(m_strComment))
            {
                if (m_strComment.Length > 200)
                {
                    this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                    return false;
                }
            }

            // リクエストパラメータを生成
            this.m_RequestParam.InterfaceUri = string.Format("/service/velrinix/mynumber/request/{0}", m_strRequestId);
            // PUT against the same per-request path that CInterfaceMyNumberGetRequest reads with
            // GET.
            this.m_RequestParam.RequestMethod = RequestMethod.PUT;
            this.m_RequestParam.ResponseDataType = typeof(CMyNumberRequestEditRoot);

            this.m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            if (CInterface.Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

            // Every id in the list is sent, in order. Title and purpose are not part of this body.
            int nEmployeeId = m_lstEmployeeId.Count;
            for (int i = 0; i < nEmployeeId; ++i)
            {
                string strEmp_Id = m_lstEmployeeId[i];
                m_RequestParam.AddRequestBody("employee_id[]", null, strEmp_Id, true);
            }

            m_RequestParam.AddRequestBody("request_start", null, m_strRequestStart, true);
            m_RequestParam.AddRequestBody("request_end", null, m_strRequestEnd, true);
            if (!string.IsNullOrEmpty(m_strComment))
                m_RequestParam.AddRequestBody("comment", null, m_strComment, true);

            return true;
        }

        /// <summary>
        /// Returns the base result unchanged.
        /// </summary>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            if (!base.OnRequestResultRetrieved(rr)) return false;
            return true;
        }
        #endregion
    }
    #endregion
}
