using System;

namespace VELRINIX
{
    /// <summary>
    /// 同期フォルダメンバー: one member; Checked is its selection in a grid, IsAddMember marks a member
    /// added on this screen.
    /// </summary>
    public class CSyncFolderMember
    {
        public string AccountId;
        public string LoginId;
        public string Email;
        public bool Checked;
        public bool IsAddMember;

        public CSyncFolderMember()
        {
        }

        public CSyncFolderMember(string strAccountId, string strLoginId, string strEmail)
        {
            AccountId = strAccountId;
            LoginId = strLoginId;
            Email = strEmail;
        }
    }
}
