/*
 * Sends a form-encoded POST to the sync ID check endpoint, carrying a login ID and an e-mail
 * address. OnRequest requires the session ID, login ID and e-mail in that order. It stops at the
 * first one that is null or empty and records InvalidArgment in the shared request result. When
 * all are present it fills the inherited request parameters with the path, headers and the two
 * body fields, and the response is mapped to CSyncCheckIdRoot.
 */
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceSyncCheckId : CInterface
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private string m_strLoginId;
        private string m_strEmail;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceSyncCheckId()
            : base()
        {
            // Every field starts null, so each required value must be assigned before a request,
            // or validation fails.
            m_strLoginId = null;
            m_strEmail = null;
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
        /// ログインID
        /// </summary>
        public string LoginId
        {
            set { m_strLoginId = value; }
            get { return m_strLoginId; }
        }

        /// <summary>
        /// E-Mailアドレス
        /// </summary>
        public string Email
        {
            set { m_strEmail = value; }
            get { return m_strEmail; }
        }

        /// <summary>
        /// 要求処理
        /// </summary>
        protected override bool OnRequest()
        {
            // Base validation runs first, and a false result there skips all local checks.
            if (!base.OnRequest())
            {
                return false;
            }
            else if (string.IsNullOrEmpty(m_strSessionId))
            {
                // An empty string fails the same way as null, since IsNullOrEmpty is used for
                // every required field.
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            else if (string.IsNullOrEmpty(m_strLoginId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            else if (string.IsNullOrEmpty(m_strEmail))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // 要求情報作成
            m_RequestParam.InterfaceUri = "/service/velrinix/sync/id/check";
            m_RequestParam.RequestMethod = RequestMethod.POST;
            m_RequestParam.ResponseDataType = typeof(CSyncCheckIdRoot);

            // 要求ヘッダ追加
            m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            // The content-type header matches the form fields added below, and the session header
            // carries the value checked above.
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            // The terminal auth ID is optional. It is sent only under Protocol '1' and when set,
            // and its absence never causes a validation error.
            if (Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }

            // 要求パラメータ追加
            m_RequestParam.AddRequestBody("login_id", null, m_strLoginId, true);
            // Both fields go into the body in this order. Neither is checked beyond being
            // non-empty.
            m_RequestParam.AddRequestBody("email", null, m_strEmail, true);
            return true;
        }

        /// <summary>
        /// 要求結果取得処理
        /// </summary>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            // No response-specific handling is done here. The base result is passed straight
            // through.
            if (!base.OnRequestResultRetrieved(rr))
            {
                return false;
            }

            return true;
        }
    }
}
