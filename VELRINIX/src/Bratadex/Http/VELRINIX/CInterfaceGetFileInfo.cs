/*
 * Prepares the GET request that fetches one file's metadata by id. Callers set SessionId and
 * FileId, and optionally TerminalAuthId, before the request runs. OnRequest checks them and fills
 * m_RequestParam, naming CFileInfoRoot as the type the response body maps to.
 * OnRequestResultRetrieved hands the result to the base class and adds nothing.
 */
using System;
using System.Windows.Forms;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// ファイルメタ情報取得インターフェース
    /// </summary>
    public class CInterfaceGetFileInfo : CInterface
    {
        #region メンバ変数

        /// <summary>
        /// ファイルID
        /// </summary>
        private string	m_strFileId;

        /// <summary>
        /// セッションID
        /// </summary>
        private string	m_strSessionId;

        /// <summary>
        /// 端末認証
        /// </summary>
        private string	m_strTerminalAuthId;

        #endregion
        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ	
        /// </summary>
        public CInterfaceGetFileInfo()
            : base()
        {
            // All three start null, so a request made without setting SessionId or FileId fails
            // validation in OnRequest.
            this.m_strFileId = null;
            this.m_strSessionId = null;
            this.m_strTerminalAuthId = null;
        }
        #endregion
        #region プロパティ

        /// <summary>
        /// ファイルID
        /// </summary>
        public string FileId
        {
            get { return m_strFileId; }
            set { m_strFileId = value; }
        }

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
                // A base failure is passed on unchanged; this override sets no status of its own
                // in that case.
                return false;
            }


            // The session id is checked before the file id. Either one null or empty sets
            // InvalidArgment and stops before any request parameter is written.
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            if (string.IsNullOrEmpty(m_strFileId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }


            // The file id goes into the path as given. For example, an id of abc gives
            // /service/velrinix/file/info/abc.
            this.m_RequestParam.InterfaceUri = string.Format("/service/velrinix/file/info/{0}", m_strFileId);
            this.m_RequestParam.RequestMethod = RequestMethod.GET;
            this.m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CFileInfoRoot);
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            // The terminal-auth header is added only when the shared Protocol setting is the
            // character '1' and an id was supplied. Otherwise the request carries the session
            // header alone.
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

            // Nothing is checked here beyond the base class's own handling, so whatever the base
            // accepts is accepted.
            if (!base.OnRequestResultRetrieved(rr))
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
