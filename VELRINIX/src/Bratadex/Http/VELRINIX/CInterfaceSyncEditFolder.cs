/*
 * Builds a form-encoded PUT that updates a sync folder identified in the path by its file ID. It
 * sends the folder name, a capacity-limit flag, an optional used capacity, account IDs and an
 * optional message. OnRequest validates the required strings and the flag's allowed values,
 * storing InvalidArgment in the shared request result on the first failure, and then fills the
 * inherited request parameters. The used capacity is sent only when the flag is 1, and each
 * non-empty account ID becomes its own repeated account_id[] field. The response is mapped to
 * CSyncEditFolderRoot.
 */
using System;
using System.Collections.Generic;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceSyncEditFolder : CInterface
    {
        private string m_strFileId;
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private string m_strFolderName;
        /// <summary>
        /// Must be 0 or 1. A value of 1 also makes UsedCapacity checked and sent.
        /// </summary>
        private int m_nLimitCapacity;
        /// <summary>
        /// A decimal, checked and sent only when LimitCapacity is 1.
        /// </summary>
        private decimal m_nUsedCapacity;
        /// <summary>
        /// Starts as an empty list. The setter accepts null, which OnRequest treats the same as
        /// having no accounts.
        /// </summary>
        private List<string> m_lstAccountId;
        private string m_strMessage;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceSyncEditFolder()
            : base()
        {
            m_strFileId = null;
            m_strFolderName = null;
            m_nLimitCapacity = 0;
            m_nUsedCapacity = 0;
            m_lstAccountId = new List<string>();
            m_strMessage = null;
            m_strSessionId = null;
            m_strTerminalAuthId = null;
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
        /// フォルダ名
        /// </summary>
        public string FolderName
        {
            set { m_strFolderName = value; }
            get { return m_strFolderName; }
        }

        /// <summary>
        /// 容量制限
        /// </summary>
        public int LimitCapacity
        {
            set { m_nLimitCapacity = value; }
            get { return m_nLimitCapacity; }
        }

        /// <summary>
        /// 利用容量
        /// </summary>
        public decimal UsedCapacity
        {
            set { m_nUsedCapacity = value; }
            get { return m_nUsedCapacity; }
        }

        /// <summary>
        /// アカウントID配列
        /// </summary>
        public List<string> AccountId
        {
            set { m_lstAccountId = value; }
            get { return m_lstAccountId; }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public string Message
        {
            set { m_strMessage = value; }
            get { return m_strMessage; }
        }

        /// <summary>
        /// 要求処理
        /// </summary>
        protected override bool OnRequest()
        {
            // Base validation first. On failure, no local check runs and the request parameters
            // stay untouched.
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
            else if (string.IsNullOrEmpty(m_strFolderName))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            else if (m_nLimitCapacity != 0 &&
                     m_nLimitCapacity != 1)
            {
                // Example: LimitCapacity 2 fails here, while 0 and 1 pass.
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            else if (m_nLimitCapacity == 1 &&
                     m_nUsedCapacity < 0)
            {
                // With the flag on, a negative capacity fails and zero is accepted. With the flag
                // off, UsedCapacity is ignored whatever its value.
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // 要求情報作成
            m_RequestParam.InterfaceUri = String.Format("/service/velrinix/sync/{0}", m_strFileId);
            // The file ID goes in the path, for example /service/velrinix/sync/abc. The folder
            // detail request uses the same path with GET.
            m_RequestParam.RequestMethod = RequestMethod.PUT;
            m_RequestParam.ResponseDataType = typeof(CSyncEditFolderRoot);

            // 要求ヘッダ追加
            m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            if (Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }

            // 要求パラメータ追加
            m_RequestParam.AddRequestBody("folder_name", null, m_strFolderName, true);
            string str = Convert.ToString(m_nLimitCapacity);
            // limit_capacity is always sent, as "0" or "1".
            m_RequestParam.AddRequestBody("limit_capacity", null, str, true);
            if (m_nLimitCapacity == 1)
            {
                // Example: LimitCapacity 1 with UsedCapacity 2048 adds used_capacity=2048. With
                // LimitCapacity 0 this field is left out.
                string strUsedCapacity = Convert.ToString(m_nUsedCapacity);
                m_RequestParam.AddRequestBody("used_capacity", null, strUsedCapacity, true);
            }
            // A null account list is skipped rather than being indexed.
            if (m_lstAccountId != null)
            {
                // Entries are added in list order, and null or empty ones are skipped, so ["a",
                // "", "b"] yields two account_id[] fields.
                int nLength = m_lstAccountId.Count;
                for (int i = 0; i < nLength; i++)
                {
                    string strAccId = m_lstAccountId[i];
                    if (!string.IsNullOrEmpty(strAccId))
                    {
                        m_RequestParam.AddRequestBody("account_id[]", null, strAccId, true);
                    }
                }
            }
            if (!string.IsNullOrEmpty(m_strMessage))
            {
                // message is optional and is left out when empty.
                m_RequestParam.AddRequestBody("message", null, m_strMessage, true);
            }
            return true;
        }

        /// <summary>
        /// 要求結果取得処理
        /// </summary>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            if (!base.OnRequestResultRetrieved(rr))
            {
                return false;
            }

            return true;
        }
    }
}
