/*
 * Sends a form-encoded POST to the sync delete endpoint with one file ID in the body. OnRequest
 * checks the file ID and then the session ID, recording InvalidArgment in the shared request
 * result if either is null or empty. Otherwise it fills the inherited request parameters. The
 * response type is CSyncDeleteFolderRoot, and retrieval adds nothing to the base handling.
 */
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceSyncDeleteFolder : CInterface
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private string m_strFileId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceSyncDeleteFolder()
            : base()
        {
            m_strFileId = null;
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
        /// ファイルID
        /// </summary>
        public string FileId
        {
            set { m_strFileId = value; }
            get { return m_strFileId; }
        }

        /// <summary>
        /// 要求処理
        /// </summary>
        protected override bool OnRequest()
        {
            // The base check comes first, and if it fails its status is kept rather than replaced
            // with InvalidArgment.
            if (!base.OnRequest())
            {
                return false;
            }
            else if (string.IsNullOrEmpty(m_strFileId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            else if (string.IsNullOrEmpty(m_strSessionId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // 要求情報作成
            m_RequestParam.InterfaceUri = "/service/velrinix/sync/delete";
            // The ID goes in the body, not the path, so the URI is the same for every folder.
            m_RequestParam.RequestMethod = RequestMethod.POST;
            m_RequestParam.ResponseDataType = typeof(CSyncDeleteFolderRoot);

            // 要求ヘッダ追加
            m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            // The terminal auth header is added only when Protocol is '1' and an ID is present.
            if (Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }

            // 要求パラメータ追加
            m_RequestParam.AddRequestBody("file_id", null, m_strFileId, true);
            return true;
        }

        /// <summary>
        /// 要求結果取得処理
        /// </summary>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            // Pass-through of the base result. There is no response-specific handling.
            if (!base.OnRequestResultRetrieved(rr))
            {
                return false;
            }

            return true;
        }
    }
}
