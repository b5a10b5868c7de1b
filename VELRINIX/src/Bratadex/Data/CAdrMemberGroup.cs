/*
 * Links one address id to a list of group ids.
 */
using System.Collections.Generic;

namespace Bratadex.Data {
	public class CAdrMemberGroup {

		//--- 変数
		protected string m_strAdrId;
		protected List<string> m_lstGroupId;

		//--- コンストラクタ
		public CAdrMemberGroup() {
			this.m_strAdrId = "";
			this.m_lstGroupId = new List<string>();
		}

		//--- プロパティ
		public string AdrId {
			get {
				return this.m_strAdrId;
			}
			set {
				this.m_strAdrId = value;
			}
		}
		/// <summary>
		/// The getter hands out the live list, so callers can change it in place; the setter
		/// accepts any list, null included.
		/// </summary>
		public List<string> GroupIdList {
			get {
				return this.m_lstGroupId;
			}
			set {
				this.m_lstGroupId = value;
			}
		}

	}
}
