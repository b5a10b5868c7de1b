/*
 * Holds one address-book member as a plain record: an address id and its index, a user name, an
 * email address, an item index and count, and a check flag, each stored as given.
 */
namespace Bratadex.Data {
	public class CAdrMember {

		#region 変数
		protected string m_strAdrId;
		protected int m_nAdrIdIndex;

		protected string m_strUserName;
		protected string m_strEmail;

		protected int m_nItemIndex;
		protected int m_nItemCount;

		protected bool m_bChecked;

		#endregion

		#region コンストラクタ
		/// <summary>
		/// Every string starts empty and every number at zero, so a fresh member has no null
		/// fields; nothing here ties ItemIndex to ItemCount or AdrIdIndex to AdrId, so keeping them
		/// consistent is up to the caller.
		/// </summary>
		public CAdrMember() {
			m_strAdrId = "";
			m_nAdrIdIndex = 0;

			m_strUserName = "";
			m_strEmail = "";

			m_nItemIndex = 0;
			m_nItemCount = 0;

			m_bChecked = false;
		}
		#endregion

		#region プロパティ
		public string AdrId {
			get {
				return this.m_strAdrId;
			}
			set {
				this.m_strAdrId = value;
			}
		}
		public int AdrIdIndex {
			get {
				return this.m_nAdrIdIndex;
			}
			set {
				this.m_nAdrIdIndex = value;
			}
		}
		public string UserName {
			get {
				return this.m_strUserName;
			}
			set {
				this.m_strUserName = value;
			}
		}
		public string Email {
			get {
				return this.m_strEmail;
			}
			set {
				this.m_strEmail = value;
			}
		}
		public int ItemIndex {
			get {
				return this.m_nItemIndex;
			}
			set {
				this.m_nItemIndex = value;
			}
		}
		public int ItemCount {
			get {
				return this.m_nItemCount;
			}
			set {
				this.m_nItemCount = value;
			}
		}
		public bool Checked {
			get {
				return this.m_bChecked;
			}
			set {
				this.m_bChecked = value;
			}
		}

		#endregion
	}
}
