/*
 * Builds a GET request for the auto-delete CSV update endpoint, passing a result limit and a CSV
 * request ID as query parameters. Callers set the properties, then OnRequest checks only the
 * session ID and stores InvalidArgment in the shared result if it is missing. Otherwise it fills
 * the inherited request parameters. The response is mapped to CAutoDeleteCsvUpdateRoot, with no
 * extra handling after retrieval.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceAutoDeleteCsvUpdate : CInterface
    {
        private int m_nLimit;
        private string m_strRequestId;
        private string m_strSessionId;
        private string m_strTerminalAuthId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceAutoDeleteCsvUpdate()
            : base()
        {
            // Defaults to 100 and is always sent as limit, even if never changed.
            m_nLimit = 100;
            m_strRequestId = null;
            m_strSessionId = null;
            m_strTerminalAuthId = null;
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
        /// CSV読込リクエストID
        /// </summary>
        public string RequestId
        {
            set { m_strRequestId = value; }
            get { return m_strRequestId; }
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
            // Only the session ID is validated here. Limit and RequestId are passed through
            // without any range or presence checks.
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
            m_RequestParam.InterfaceUri = "/service/velrinix/auto_delete/csv/update";
            m_RequestParam.RequestMethod = RequestMethod.GET;
            m_RequestParam.ResponseDataType = typeof(CAutoDeleteCsvUpdateRoot);

            // クエリ追加
            string strLimit = Convert.ToString(m_nLimit);
            // Example: the default Limit of 100 is sent as limit=100. Zero or negative values are
            // sent unchanged.
            m_RequestParam.AddQuery("limit", strLimit);
            // request_id is added even when RequestId is null or empty. What happens to such a
            // value is left to AddQuery.
            m_RequestParam.AddQuery("request_id", m_strRequestId);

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
