/*
 * Two GET requests to the storage service that share one shape: one reads the notice list into
 * CNoticeListRoot, the other the used and contracted capacity into CCapacityRoot. Each holds a
 * session id and an optional terminal authentication id. OnRequest first lets the base check run,
 * then refuses an empty session id, then sets the address, method, reply type and headers. Neither
 * request sends a body or overrides the result handling.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      お知らせ一覧取得(GET)
        /service/velrinix/notice/list

    ******************************************************/

    public class CInterfaceGetNoticeList : CInterface
    {
        /// <summary>
        /// Required: OnRequest fails with InvalidArgment while this is null or empty.
        /// </summary>
        private string m_strSessionId;
        /// <summary>
        /// Optional; it is sent only when Protocol is '1'.
        /// </summary>
        private string m_strTerminalAuthId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceGetNoticeList()
            : base()
        {
            m_strSessionId = null;
            m_strTerminalAuthId = null;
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
            // Because of the else-if, the session check runs only after the base check has passed.
            // Either failure returns false before any request parameter is set.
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
            m_RequestParam.InterfaceUri = "/service/velrinix/notice/list";
            m_RequestParam.RequestMethod = RequestMethod.GET;
            m_RequestParam.ResponseDataType = typeof(CNoticeListRoot);

            // 要求ヘッダ追加
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            // With Protocol '2' or an empty id the header is left out, so the same object works
            // under either setting.
            if (Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }
            return true;
        }
    }

    /******************************************************

      容量取得(GET)  使用容量と契約容量
        /service/velrinix/capacity

    ******************************************************/

    public class CInterfaceGetCapacity : CInterface
    {
        /// <summary>
        /// Required in the same way as in the notice list request.
        /// </summary>
        private string m_strSessionId;
        private string m_strTerminalAuthId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceGetCapacity()
            : base()
        {
            m_strSessionId = null;
            m_strTerminalAuthId = null;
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
            if (!base.OnRequest())
            {
                return false;
            }
            else if (string.IsNullOrEmpty(m_strSessionId))
            {
                // InvalidArgment marks the failure as a missing argument rather than a failure
                // reported by the base check.
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // 要求情報作成
            m_RequestParam.InterfaceUri = "/service/velrinix/capacity";
            m_RequestParam.RequestMethod = RequestMethod.GET;
            // The reply is read into CCapacityRoot, which holds the used and the contracted
            // capacity.
            m_RequestParam.ResponseDataType = typeof(CCapacityRoot);

            // 要求ヘッダ追加
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            if (Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }
            return true;
        }
    }
}
