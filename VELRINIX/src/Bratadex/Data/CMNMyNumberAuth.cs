/*
 * Carries one account's identifiers, contact details and login flag as plain properties. The
 * backing fields are protected, so a derived class can read or set them without going through the
 * properties.
 */
using System.Windows.Forms;

namespace Bratadex.Data
{
	#region クラス定義：CMNMyNumberAuth
	/// <summary>
	/// MNMyNumberAuth
	/// </summary>
	public class CMNMyNumberAuth
	{
		#region メンバ変数

        protected string m_strAccountId;
        protected string m_strLoginId;
        protected string m_strEmail;
        protected string m_strNickname;
        /// <summary>
        /// Starts at 0 after construction. The MyNumberAuth summary names only the value 2, so 0
        /// and any other value are not described here.
        /// </summary>
        protected int m_iMyNumberAuth;
		#endregion

		#region コンストラクタ/デストラクタ
		/// <summary>
		/// コンストラクタ	
		/// </summary>
		public CMNMyNumberAuth()
		{
		}
		#endregion

		#region プロパティ
        /// <summary>アカウントID</summary>
        public string AccountId
		{
            get { return m_strAccountId; }
            set { m_strAccountId = value; }
		}

        /// <summary>ログインID</summary>
        public string LoginId
		{
            get { return m_strLoginId; }
            set { m_strLoginId = value; }
		}

        /// <summary>メールアドレス</summary>
        public string Email
        {
            get { return m_strEmail; }
            set { m_strEmail = value; }
        }

        /// <summary>ニックネーム</summary>
        public string Nickname
        {
            get { return m_strNickname; }
            set { m_strNickname = value; }
        }

        /// <summary>2:ログイン可能</summary>
        public int MyNumberAuth
        {
            get { return m_iMyNumberAuth; }
            set { m_iMyNumberAuth = value; }
        }
		#endregion
	}
	#endregion
}
