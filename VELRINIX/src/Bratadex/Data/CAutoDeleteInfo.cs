/*
 * Groups two auto-deletion limits, a setting-status code and a notification flag with a list of
 * CAutoDeleteFile entries.
 */
using System.Collections.Generic;

namespace Bratadex.Data {
	public class CAutoDeleteInfo {

		#region 変数
		protected int m_nAutoDeleteYearsLimit;		// 年限
		protected int m_nAutoDeleteDaysLimit;		// 制限日数
		protected int m_nAutoDeleteSettingStatus;	// 自動削除対応状況 0:非対応 1:旧形式(CabinetID.xml) 2:新形式(適用済 - 001.xml) 3:新形式(未対応 - 001.xml)
		protected bool m_bNotification;				// 自動削除通知

		protected List<CAutoDeleteFile> m_lstFiles;	// ファイルリスト
		#endregion

		#region コンストラクタ
		/// <summary>
		/// Limits and status start at 0, which the status field comment gives as not supported, and
		/// the file list starts empty rather than null.
		/// </summary>
		public CAutoDeleteInfo() {
			m_nAutoDeleteYearsLimit = 0;
			m_nAutoDeleteDaysLimit = 0;
			m_nAutoDeleteSettingStatus = 0;
			m_bNotification = false;

			m_lstFiles = new List<CAutoDeleteFile>();
		}
		#endregion

		#region プロパティ
		public int AutoDeleteYearsLimit {
			get {
				return m_nAutoDeleteYearsLimit;
			}
			set {
				m_nAutoDeleteYearsLimit = value;
			}
		}
		public int AutoDeleteDaysLimit {
			get {
				return m_nAutoDeleteDaysLimit;
			}
			set {
				m_nAutoDeleteDaysLimit = value;
			}
		}
		public int AutoDeleteSettingStatus {
			get {
				return m_nAutoDeleteSettingStatus;
			}
			set {
				m_nAutoDeleteSettingStatus = value;
			}
		}
		public bool Notification {
			get {
				return m_bNotification;
			}
			set {
				m_bNotification = value;
			}
		}
		/// <summary>
		/// Files returns the list itself, so additions by callers change this object; the setter
		/// can swap in another list or null.
		/// </summary>
		public List<CAutoDeleteFile> Files {
			get {
				return m_lstFiles;
			}
			set {
				m_lstFiles = value;
			}
		}
		#endregion
	}
}
