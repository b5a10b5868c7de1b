using System;
using System.Collections.Generic;
using Bratadex.Http.ResponseData;

namespace VELRINIX
{
    /// <summary>
    /// 同期フォルダ情報: the folder, its author (LoginId, Email, AccountId) and its other members,
    /// as the input, confirmation and detail screens show and send it.
    /// </summary>
    public class CSyncFolderInfo
    {
        private string m_strFileId;
        private string m_strAccountId;
        private string m_strLoginId;
        private string m_strEmail;
        private string m_strFolderName;
        private int m_nLimitCapacity;
        private decimal m_dUsedCapacity;
        private string m_strMessage;
        private string m_strCreateDate;
        private List<CSyncFolderMember> m_lstMembers = new List<CSyncFolderMember>();

        /// <summary>
        /// ファイルID
        /// </summary>
        public string FileId
        {
            set { m_strFileId = value; }
            get { return m_strFileId; }
        }

        /// <summary>
        /// 作成者のアカウントID
        /// </summary>
        public string AccountId
        {
            set { m_strAccountId = value; }
            get { return m_strAccountId; }
        }

        /// <summary>
        /// 作成者のログインID
        /// </summary>
        public string LoginId
        {
            set { m_strLoginId = value; }
            get { return m_strLoginId; }
        }

        /// <summary>
        /// 作成者のメールアドレス
        /// </summary>
        public string Email
        {
            set { m_strEmail = value; }
            get { return m_strEmail; }
        }

        /// <summary>
        /// 同期フォルダ名
        /// </summary>
        public string FolderName
        {
            set { m_strFolderName = value; }
            get { return m_strFolderName; }
        }

        /// <summary>
        /// 容量上限制限（1：設定する）
        /// </summary>
        public int LimitCapacity
        {
            set { m_nLimitCapacity = value; }
            get { return m_nLimitCapacity; }
        }

        /// <summary>
        /// 容量上限
        /// </summary>
        public decimal UsedCapacity
        {
            set { m_dUsedCapacity = value; }
            get { return m_dUsedCapacity; }
        }

        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message
        {
            set { m_strMessage = value; }
            get { return m_strMessage; }
        }

        /// <summary>
        /// 作成日時
        /// </summary>
        public string CreateDate
        {
            set { m_strCreateDate = value; }
            get { return m_strCreateDate; }
        }

        /// <summary>
        /// メンバー（作成者を除く）
        /// </summary>
        public List<CSyncFolderMember> Members
        {
            get { return m_lstMembers; }
        }

        /// <summary>
        /// The folder as the detail reply gives it.
        /// </summary>
        public static CSyncFolderInfo FromDetail(CSyncGetFolderDetailFile cFile)
        {
            CSyncFolderInfo cInfo = new CSyncFolderInfo();
            decimal dUsed = 0;

            cInfo.FileId = cFile.FileId;
            cInfo.AccountId = cFile.AccountId;
            cInfo.LoginId = cFile.LoginId;
            cInfo.Email = cFile.Email;
            cInfo.FolderName = cFile.FolderName;
            cInfo.LimitCapacity = (cFile.LimitCapacity == "1") ? 1 : 0;
            decimal.TryParse(cFile.UsedCapacity, out dUsed);
            cInfo.UsedCapacity = dUsed;
            cInfo.Message = cFile.Message;
            cInfo.CreateDate = cFile.CreateDate;
            if (cFile.Members != null && cFile.Members.Member != null)
            {
                foreach (CSyncGetFolderDetailMember cMember in cFile.Members.Member)
                {
                    cInfo.Members.Add(new CSyncFolderMember(cMember.AccountId, cMember.LoginId, cMember.Email));
                }
            }
            return cInfo;
        }

        /// <summary>
        /// The account ids of the members, as the create and edit requests send them.
        /// </summary>
        public List<string> MemberAccountIds()
        {
            List<string> lstId = new List<string>();
            foreach (CSyncFolderMember cMember in Members)
            {
                lstId.Add(cMember.AccountId);
            }
            return lstId;
        }
    }
}
