using System;

namespace VELRINIX
{
    /// <summary>
    /// 同期フォルダメンバー: one member; Checked is its selection in a grid, IsAddMember marks a member
    /// added on this screen.
    /// </summary>
    public class CSyncFolderMember
    {
        private string m_strAccountId;
        private string m_strLoginId;
        private string m_strEmail;
        private bool m_bChecked;
        private bool m_bIsAddMember;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSyncFolderMember()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSyncFolderMember(string strAccountId, string strLoginId, string strEmail)
        {
            m_strAccountId = strAccountId;
            m_strLoginId = strLoginId;
            m_strEmail = strEmail;
        }

        /// <summary>
        /// アカウントID
        /// </summary>
        public string AccountId
        {
            set { m_strAccountId = value; }
            get { return m_strAccountId; }
        }

        /// <summary>
        /// ログインID
        /// </summary>
        public string LoginId
        {
            set { m_strLoginId = value; }
            get { return m_strLoginId; }
        }

        /// <summary>
        /// メールアドレス
        /// </summary>
        public string Email
        {
            set { m_strEmail = value; }
            get { return m_strEmail; }
        }

        /// <summary>
        /// 選択状態
        /// </summary>
        public bool Checked
        {
            set { m_bChecked = value; }
            get { return m_bChecked; }
        }

        /// <summary>
        /// この画面で追加したメンバー
        /// </summary>
        public bool IsAddMember
        {
            set { m_bIsAddMember = value; }
            get { return m_bIsAddMember; }
        }
    }
}
