/*
 * Prepares a POST to the agreement endpoint under the current session. Only SessionId is required.
 * OnRequest sets the endpoint, the form content type and the session headers but adds no body
 * fields. OnRequestResultRetrieved accepts the result only if the base class does and
 * RequestStatus is Success.
 */
using System;
using System.Windows.Forms;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// 利用規約への同意
    /// </summary>
    public class CInterfacePutAgreement : CInterface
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

        #endregion
        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ	
        /// </summary>
        public CInterfacePutAgreement()
            : base()
        {
            // Both fields start null. TerminalAuthId may stay null, but SessionId must be set
            // before the request or OnRequest rejects it.
            this.m_strSessionId = null;
            this.m_strTerminalAuthId = null;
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
                // A base refusal is passed straight through, with no status set here.
                return false;
            }


            // A null or empty session id sets InvalidArgment and returns false before any request
            // parameter is filled.
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }


            this.m_RequestParam.InterfaceUri = "/service/velrinix/agreement";
            this.m_RequestParam.RequestMethod = RequestMethod.POST;
            this.m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CPutAgreement);
            // The request declares a form-encoded body, yet no fields are added, so only the
            // headers carry data.
            this.m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            // The terminal-auth header goes out only when Protocol is '1' and an id is set.
            if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(m_strTerminalAuthId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }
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

            // A result the base class accepts is still rejected here unless RequestStatus is
            // Success.
            if (rr.RequestStatus != RequestStatus.Success)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
