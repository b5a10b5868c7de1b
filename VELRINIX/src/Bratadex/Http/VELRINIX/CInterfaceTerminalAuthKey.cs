/*
 * Request that registers a terminal auth key. The caller sets AuthKey, TerminalName and optionally
 * SessionId. OnRequest then posts the key and the terminal name as form fields to
 * /service/velrinix/terminal/auth. It names CTerminalAuthRoot as the response data type, so the
 * reply is read as that type. Unlike the tag request, no session is required.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      端末認証キー登録(POST)  キーを送り、端末認証IDを受け取る
        /service/velrinix/terminal/auth

    ******************************************************/

    public class CInterfaceTerminalAuthKey : CInterface
    {
        /// <summary>
        /// Optional; when it is null or empty, the session header is left out.
        /// </summary>
        private string m_strSessionId;
        private string m_strAuthKey;
        /// <summary>
        /// Not validated; it is passed on whatever its value.
        /// </summary>
        private string m_strTerminalName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceTerminalAuthKey()
            : base()
        {
            m_strSessionId = null;
            m_strAuthKey = null;
            m_strTerminalName = null;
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
        /// 端末認証キー
        /// </summary>
        public string AuthKey
        {
            set { m_strAuthKey = value; }
            get { return m_strAuthKey; }
        }

        /// <summary>
        /// 端末名
        /// </summary>
        public string TerminalName
        {
            set { m_strTerminalName = value; }
            get { return m_strTerminalName; }
        }

        /// <summary>
        /// 要求処理
        /// </summary>
        protected override bool OnRequest()
        {
            // A base failure is returned as it is, before AuthKey is checked.
            if (!base.OnRequest())
            {
                return false;
            }
            else if (string.IsNullOrEmpty(m_strAuthKey))
            {
                // Only a missing or empty AuthKey is rejected here; TerminalName may be null or
                // empty.
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // 要求情報作成
            m_RequestParam.InterfaceUri = "/service/velrinix/terminal/auth";
            m_RequestParam.RequestMethod = RequestMethod.POST;
            // The reply is read as CTerminalAuthRoot.
            m_RequestParam.ResponseDataType = typeof(CTerminalAuthRoot);

            // 要求ヘッダ追加
            m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            if (!string.IsNullOrEmpty(m_strSessionId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            }

            // 要求パラメータ追加
            m_RequestParam.AddRequestBody("auth_key", null, m_strAuthKey, true);
            // Unlike auth_key, the terminal name is passed with no check.
            m_RequestParam.AddRequestBody("terminal_name", null, m_strTerminalName, true);
            return true;
        }
    }
}
