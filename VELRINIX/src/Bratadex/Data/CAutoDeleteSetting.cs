/*
 * Carries an auto-deletion setting for one item: the kind of id it targets from the Afx.AutoDel
 * item type, a status code, the notification wish, the auto-delete flag, the counting start date
 * and a retention period with its unit, plus a list of per-file entries. The fields it shares with
 * CAutoDeleteFile start from the same defaults as there, including a retention unit of -1 and
 * flags of 0.
 */
using System.Collections.Generic;

using AfxAutoDel = Afx.AutoDel;

namespace Bratadex.Data {
	public class CAutoDeleteSetting {

		#region 変数
		protected AfxAutoDel.ItemType m_eItemType;	// アイテムタイプ CabinetID指定 FolderID指定 FileID指定
		protected int m_nErrorCode;					// ステータスコード 0:OK 999:DBエラー etc.

		protected bool m_bNotification;				// 自動削除通知希望 true or false
		protected int m_nAutoDelete;				// 自動削除する 0:自動削除しない 1:自動削除する
		protected int m_nCountStartDateSet;			// 起算日が設定されているか 0:未設定 1:設定済み
		protected string m_strCountStartDate;		// 起算日
		protected int m_nRetentionPeriodUnit;
		protected int m_nRetentionPeriod;

		protected List<CAutoDeleteFile> m_lstFiles;	// 各ファイル情報のリスト
		#endregion

		#region コンストラクタ
		public CAutoDeleteSetting() {
			// ItemType starts as None, so a fresh setting names no target until one is assigned.
			m_eItemType = AfxAutoDel.ItemType.None;
			m_nErrorCode = 0;

			m_bNotification = false;
			m_nAutoDelete = 0;
			m_nCountStartDateSet = 0;
			m_strCountStartDate = "";
			// Same -1 start as in CAutoDeleteFile, so an unassigned unit is told apart from a unit
			// of 0.
			m_nRetentionPeriodUnit = -1;
			m_nRetentionPeriod = 0;

			m_lstFiles = new List<CAutoDeleteFile>();
		}
		#endregion

		#region プロパティ
		public AfxAutoDel.ItemType ItemType {
			get {
				return m_eItemType;
			}
			set {
				m_eItemType = value;
			}
		}
		public int ErrorCode {
			get {
				return m_nErrorCode;
			}
			set {
				m_nErrorCode = value;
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
		public int AutoDelete {
			get {
				return m_nAutoDelete;
			}
			set {
				m_nAutoDelete = value;
			}
		}
		public int CountStartDateSet {
			get {
				return m_nCountStartDateSet;
			}
			set {
				m_nCountStartDateSet = value;
			}
		}
		public string CountStartDate {
			get {
				return m_strCountStartDate;
			}
			set {
				m_strCountStartDate = value;
			}
		}
		public int RetentionPeriodUnit {
			get {
				return m_nRetentionPeriodUnit;
			}
			set {
				m_nRetentionPeriodUnit = value;
			}
		}
		public int RetentionPeriod {
			get {
				return m_nRetentionPeriod;
			}
			set {
				m_nRetentionPeriod = value;
			}
		}
		/// <summary>
		/// Files returns the live list, and the setter accepts any list, null included; the
		/// constructor's empty list keeps a fresh object from returning null.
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
