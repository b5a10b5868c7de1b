/*
 * Builds a form-encoded POST to the auto-delete CSV endpoint for one file ID, after checking that
 * the required inputs are present. Callers set the properties first. OnRequest then validates them
 * and records InvalidArgment in the shared request result if anything is missing. Otherwise it
 * fills the inherited request parameters with the path, headers and body fields.
 * OnRequestResultRetrieved adds nothing beyond the base handling.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceAutoDeleteCsv : CInterface
    {
        private string m_strFileId;
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        /// <summary>
        /// Sent as save_file_name. When it is 0, a request ID becomes mandatory (see OnRequest).
        /// </summary>
        private int m_nSaveFileName;
        private string m_strRequestId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceAutoDeleteCsv()
            : base()
        {
            m_strFileId = null;
            m_strSessionId = null;
            m_strTerminalAuthId = null;
            m_nSaveFileName = 0;
            m_strRequestId = null;
        }

        /// <summary>
        /// VELRINIX-ID
        /// </summary>
        public string FileId
        {
            set { m_strFileId = value; }
            get { return m_strFileId; }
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
        /// ファイル保存方式
        /// </summary>
        public int SaveFileName
        {
            set { m_nSaveFileName = value; }
            get { return m_nSaveFileName; }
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
        /// 要求処理
        /// </summary>
        protected override bool OnRequest()
        {
            // The base check runs first. If it fails, none of the local checks run and the request
            // parameters are left untouched.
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
            else if (m_nSaveFileName == 0 && string.IsNullOrEmpty(m_strRequestId))
            {
                // Example: SaveFileName 0 with RequestId null fails here. SaveFileName 1 with
                // RequestId null passes and simply leaves request_id out of the body.
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // 要求情報作成
            m_RequestParam.InterfaceUri = String.Format("/service/velrinix/auto_delete/csv/{0}", m_strFileId);
            // The file ID is placed in the path itself, so FileId "abc" gives
            // /service/velrinix/auto_delete/csv/abc.
            m_RequestParam.RequestMethod = RequestMethod.POST;
            m_RequestParam.ResponseDataType = typeof(CAutoDeleteCsvRoot);

            // 要求ヘッダ追加
            m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            // The terminal auth header is added only when Protocol is '1' and an ID is set.
            // Otherwise it is left out, and its absence never fails validation.
            if (Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }

            // 要求パラメータ追加
            string strSaveFileName = Convert.ToString(m_nSaveFileName);
            // save_file_name is always sent, including the default 0, and is formatted by
            // Convert.ToString, so 2 becomes "2".
            m_RequestParam.AddRequestBody("save_file_name", null, strSaveFileName, true);
            if (!string.IsNullOrEmpty(m_strRequestId))
            {
                // request_id is optional in the body, and an empty string counts as absent.
                m_RequestParam.AddRequestBody("request_id", null, m_strRequestId, true);
            }
            return true;
        }

        /// <summary>
        /// 要求結果取得処理
        /// </summary>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            // Adds no checks of its own, so the result is whatever the base handling returns.
            if (!base.OnRequestResultRetrieved(rr))
            {
                return false;
            }

            return true;
        }
    }
}
