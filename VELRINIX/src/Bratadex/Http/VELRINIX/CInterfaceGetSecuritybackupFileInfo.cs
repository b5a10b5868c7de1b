/*
 * Prepares the GET request that fetches one security-backup file's metadata by id. It follows the
 * same pattern as the plain file-info request, but uses a different path and maps the response to
 * CSecuritybackupFileInfoRoot. SessionId and FileId must be set before the request runs, while
 * TerminalAuthId is optional. OnRequestResultRetrieved defers entirely to the base class.
 */
using System;
using System.Windows.Forms;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// ファイルメタ情報取得インターフェース
    /// </summary>
    public class CInterfaceGetSecuritybackupFileInfo : CInterface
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
        public CInterfaceGetSecuritybackupFileInfo()
            : base()
        {
            // Fields start null, so OnRequest rejects a new instance until SessionId and FileId
            // are assigned.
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
                // When the base hook refuses, that refusal is returned as is, without setting a
                // status here.
                return false;
            }


            // Session id first, then file id. A null or empty value in either sets InvalidArgment
            // and returns false before m_RequestParam is touched.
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


            // The id is appended to the path unchanged. For example, id 42 gives
            // /service/velrinix/securitybackup/file/info/42.
            this.m_RequestParam.InterfaceUri = string.Format("/service/velrinix/securitybackup/file/info/{0}", m_strFileId);
            this.m_RequestParam.RequestMethod = RequestMethod.GET;
            this.m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CSecuritybackupFileInfoRoot);
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            // The extra header is sent only when Protocol equals '1' and TerminalAuthId is
            // non-empty; both conditions must hold.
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

            // No further checks are made after the base call; a result the base accepts is
            // returned as success.
            if (!base.OnRequestResultRetrieved(rr))
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
