/*
 * Prepares a POST that sends an email address to the email endpoint under the current session,
 * with the reply mapped to CPutEmail. SessionId and Email must both be set. OnRequest validates
 * them, sets the headers and adds the address as the single form field email.
 * OnRequestResultRetrieved accepts the result only when the base class does and RequestStatus is
 * Success.
 */
using System;
using System.Windows.Forms;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// FBS同一アドレス確認APIを呼び出す
    /// </summary>
    public class CInterfacePutEmail : CInterface
    {
        #region メンバ変数

        /// <summary>
        /// セッションID
        /// </summary>
        private string m_strSessionId;

        /// <summary>
        /// 端末認証
        /// </summary>
        private string	m_strTerminalAuthId;

        /// <summary>
        /// メールアドレス
        /// </summary>
        private string m_strEmail;

        #endregion
        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ	
        /// </summary>
        public CInterfacePutEmail()
            : base()
        {
            // All fields start null, so a new instance fails OnRequest until SessionId and Email
            // are set.
            this.m_strSessionId = null;
            this.m_strTerminalAuthId = null;
            this.m_strEmail = null;
        }
        #endregion
        #region プロパティ

        /// <summary>
        /// セッションID
        /// </summary>
        public string SessionId
        {
            get { return m_strSessionId; }
            set { m_strSessionId = value; }
        }

        /// <summary>
        /// 端末認証
        /// </summary>
        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }

        /// <summary>
        /// メールアドレス
        /// </summary>
        public string Email
        {
            get { return m_strEmail; }
            set { m_strEmail = value; }
        }

        #endregion
        #region メソッド

        /// <summary>
        /// 要求直前処理（共通部分、および各DBのインターフェースで個別に実装）
        /// ※注意：返り値がFalseの場合、「要求時エラー」が発生し、例外が生じます
        ///  
        /// ・要求設定に必要なプロパティは、あらかじめ設定しておいてください
        ///  (登録可能プロパティは、CRequestParamクラスのプロパティです)
        /// ・要求に対する応答結果は、OnRequestResultRetrievedメソッドにて受け取れます
        /// </summary>
        /// <returns>要求可能ならTrue</returns>
        protected override bool OnRequest()
        {
            // 基底クラスのOnRequest()
            if (!base.OnRequest())
            {
                return false;
            }


            // Session id is checked first, then the email. A null or empty value in either sets
            // InvalidArgment and returns false before any parameter is written.
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // The address is checked only for presence; its format is not validated here.
            if (string.IsNullOrEmpty(m_strEmail))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }


            this.m_RequestParam.InterfaceUri = "/service/velrinix/email";
            this.m_RequestParam.RequestMethod = RequestMethod.POST;
            this.m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CPutEmail);
            this.m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            // The terminal-auth header is sent only under Protocol '1' with a non-empty id.
            if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(m_strTerminalAuthId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }
            // The email travels in the form-encoded body as the email field, not in a header.
            this.m_RequestParam.AddRequestBody("email", null, m_strEmail, true);
            return true;
        }

        /// <summary>
        /// 要求応答結果の受取り（共通部分、および各DBのインターフェースで個別に実装）
        /// </summary>
        /// <param name="rr">要求結果クラス</param>
        /// <returns>応答処理が成功すればTrue</returns>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {

            if (!base.OnRequestResultRetrieved(rr))
            {
                return false;
            }

            // Non-Success statuses are rejected even when the base class accepted the result.
            if (rr.RequestStatus != RequestStatus.Success)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
