/*
 * Pairs a user name with an email address and a check flag used for display; all three are plain
 * fields with no validation, starting as empty strings and false.
 */
using System.Web;

namespace Bratadex.Data {
	public class CAutoDeleteNotification {

		#region 変数
		protected string m_strUserName;				// ユーザ名
		protected string m_strEmail;				// メールアドレス
		protected bool m_bChecked;					// 表示用
		#endregion

		#region コンストラクタ
		public CAutoDeleteNotification() {
			m_strUserName = "";
			m_strEmail = "";
			m_bChecked = false;
		}
		#endregion

		#region プロパティ
		public string UserName {
			get {
				return m_strUserName;
			}
			set {
				m_strUserName = value;
			}
		}
		public string Email {
			get {
				return m_strEmail;
			}
			set {
				m_strEmail = value;
			}
		}
		public bool Checked {
			get {
				return m_bChecked;
			}
			set {
				m_bChecked = value;
			}
		}
		#endregion
	}
}
