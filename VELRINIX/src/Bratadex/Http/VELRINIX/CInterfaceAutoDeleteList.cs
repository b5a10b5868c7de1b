using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// The auto-delete list the native layer asked for on the list screen: the folders (type 0:
    /// counted from each file's save date, 1: from a date set on the folder) or files (2: counted
    /// from the save date, 3: from a set date) due for deletion within a year, or with FileId the
    /// files of one such folder. The reply has the shape of the auto-delete detail.
    /// </summary>
    public class CInterfaceAutoDeleteList : CInterface
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private char m_cAutoDeleteType;
        private string m_strFileId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceAutoDeleteList()
            : base()
        {
            m_strSessionId = null;
            m_strTerminalAuthId = null;
            m_cAutoDeleteType = '\0';
            m_strFileId = null;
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
        /// 自動削除種別
        /// </summary>
        public char AutoDeleteType
        {
            set { m_cAutoDeleteType = value; }
            get { return m_cAutoDeleteType; }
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
            m_RequestParam.InterfaceUri = "/service/velrinix/auto_delete/list";
            m_RequestParam.RequestMethod = RequestMethod.GET;
            m_RequestParam.ResponseDataType = typeof(CAutoDeleteDetailRoot);

            // 要求ヘッダ追加
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            if (Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }

            // クエリ追加
            m_RequestParam.AddQuery("auto_delete_type", m_cAutoDeleteType.ToString());
            if (!string.IsNullOrEmpty(m_strFileId))
            {
                m_RequestParam.AddQuery("file_id", m_strFileId);
            }
            return true;
        }
    }
}
