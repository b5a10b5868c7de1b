/*
 * Builds a GET request for sync update notifications with a single mark_read query flag. OnRequest
 * requires a session ID and a MarkRead of 0 or 1, storing InvalidArgment in the shared request
 * result otherwise. It then fills the inherited request parameters, and the response is mapped to
 * CSyncNotifyRoot.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceSyncNotify : CInterface
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private int m_nMarkRead;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceSyncNotify()
            : base()
        {
            m_strSessionId = null;
            m_strTerminalAuthId = null;
            // Defaults to 1, so mark_read=1 is sent unless changed.
            m_nMarkRead = 1;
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
        /// 未読通知参照切替
        /// </summary>
        public int MarkRead
        {
            set { m_nMarkRead = value; }
            get { return m_nMarkRead; }
        }

        /// <summary>
        /// 要求処理
        /// </summary>
        protected override bool OnRequest()
        {
            // Base validation first. On failure, the session and flag checks do not run.
            if (!base.OnRequest())
            {
                return false;
            }
            else if (string.IsNullOrEmpty(m_strSessionId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            else if (m_nMarkRead != 0 && m_nMarkRead != 1)
            {
                // Example: MarkRead 2 or -1 fails here, so only 0 and 1 reach the query.
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // 要求情報作成
            m_RequestParam.InterfaceUri = "/service/velrinix/sync/update";
            m_RequestParam.RequestMethod = RequestMethod.GET;
            m_RequestParam.ResponseDataType = typeof(CSyncNotifyRoot);

            // クエリ追加
            string strMarkRead = Convert.ToString(m_nMarkRead);
            // Always sent, as "0" or "1".
            m_RequestParam.AddQuery("mark_read", strMarkRead);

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
