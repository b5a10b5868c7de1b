/*
 * Builds a GET request for the sync history list, with sort order, sort field and paging passed as
 * query parameters. OnRequest requires only the session ID and records InvalidArgment in the
 * shared request result if it is missing. It then maps the OrderBy and SortBy enums to query
 * strings and adds limit and offset only when they differ from their defaults. The response is
 * mapped to CSyncGetHistoryListRoot.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceSyncGetHistoryList : CInterface
    {
        /// <summary>
        /// Defaults to Desc, and any value other than Asc or Desc is sent as desc.
        /// </summary>
        private OrderBy m_enumOrderBy;
        /// <summary>
        /// Defaults to UpdateDate, and unrecognised values fall back to update_date.
        /// </summary>
        private SortBy m_enumSortBy;
        private int m_nLimit;
        private int m_nOffset;
        private string m_strSessionId;
        private string m_strTerminalAuthId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceSyncGetHistoryList()
            : base()
        {
            m_enumOrderBy = OrderBy.Desc;
            m_enumSortBy = SortBy.UpdateDate;
            // 99 serves as the unset marker: a limit of exactly 99 is never sent as a query.
            m_nLimit = 99;
            // An offset of 0 is likewise left out of the query.
            m_nOffset = 0;
            m_strSessionId = null;
            m_strTerminalAuthId = null;
        }

        /// <summary>
        /// 表示順序
        /// </summary>
        public OrderBy OrderBy
        {
            set { m_enumOrderBy = value; }
            get { return m_enumOrderBy; }
        }

        /// <summary>
        /// ソート項目
        /// </summary>
        public SortBy SortBy
        {
            set { m_enumSortBy = value; }
            get { return m_enumSortBy; }
        }

        /// <summary>
        /// 取得件数
        /// </summary>
        public int Limit
        {
            set { m_nLimit = value; }
            get { return m_nLimit; }
        }

        /// <summary>
        /// 取得開始位置
        /// </summary>
        public int Offset
        {
            set { m_nOffset = value; }
            get { return m_nOffset; }
        }

        /// <summary>
        /// セッションID
        /// </summary>
        public string SessionId
        {
            set { m_strSessionId = value; }
            get { return m_strSessionId; }
        }

        /// <summary>
        /// 端末認証ID
        /// </summary>
        public string TerminalAuthId
        {
            set { m_strTerminalAuthId = value; }
            get { return m_strTerminalAuthId; }
        }

        /// <summary>
        /// 要求処理
        /// </summary>
        protected override bool OnRequest()
        {
            // These start as null and are all overwritten before use.
            string strOrder = null;
            string strSort = null;
            string strLimit = null;
            string strOffset = null;

            // Base validation first. If it fails, no query or header is added.
            if (!base.OnRequest())
            {
                return false;
            }
            else if (string.IsNullOrEmpty(m_strSessionId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // 要求情報作成
            m_RequestParam.InterfaceUri = "/service/velrinix/sync/history/list";
            m_RequestParam.RequestMethod = RequestMethod.GET;
            m_RequestParam.ResponseDataType = typeof(CSyncGetHistoryListRoot);

            // クエリ追加
            strOrder = null;
            switch (m_enumOrderBy)
            {
                case OrderBy.Asc:
                    strOrder = "asc";
                    break;
                case OrderBy.Desc:
                    strOrder = "desc";
                    break;
                // Covers enum values cast from integers that are not declared members.
                default:
                    strOrder = "desc";
                    break;
            }
            // order_by is always sent, even when it is the default.
            m_RequestParam.AddQuery("order_by", strOrder);
            strSort = null;
            // strSort is worked out and added to the query.
            switch (m_enumSortBy)
            {
                case SortBy.LoginId:
                    strSort = "login_id";
                    break;
                case SortBy.UpdateDate:
                    strSort = "update_date";
                    break;
                default:
                    strSort = "update_date";
                    break;
            }
            // sort_by is always sent as well.
            m_RequestParam.AddQuery("sort_by", strSort);
            // Example: Limit 50 adds limit=50, while Limit 99 adds nothing, so a request for
            // exactly 99 rows cannot be expressed as a query value.
            if (m_nLimit != 99)
            {
                strLimit = Convert.ToString(m_nLimit);
                m_RequestParam.AddQuery("limit", strLimit);
            }
            // Example: Offset 20 adds offset=20, while Offset 0 adds nothing. Negative values are
            // sent unchanged.
            if (m_nOffset != 0)
            {
                strOffset = Convert.ToString(m_nOffset);
                m_RequestParam.AddQuery("offset", strOffset);
            }

            // 要求ヘッダ追加
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            // The terminal auth header is added only when Protocol is '1' and an ID is set.
            if (Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }
            return true;
        }

        /// <summary>
        /// 要求結果取得処理
        /// </summary>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            if (!base.OnRequestResultRetrieved(rr))
            {
                return false;
            }

            return true;
        }
    }
}
