/*
 * Describes one stored file: its id, name, path, save time and thumbnail URL, plus its own
 * deletion settings, which are whether it is auto-deleted, whether a counting start date is set,
 * that date, a display deletion date and a retention period with its unit. Dates and times are
 * kept as strings exactly as assigned, with no parsing or checking. The thumbnail image stays null
 * until a caller assigns one.
 */
using System.Drawing;
using System.Web;

namespace Bratadex.Data {
	public class CAutoDeleteFile {

		#region 変数
		protected string m_strFileId;				// ファイルID
		protected string m_strFileName;				// ファイル名
		protected string m_strFilePath;				// ファイルパス
		protected string m_strSaveTime;				// 保存日時
		protected string m_strThumbUrl;				// サムネイルファイルURL

		protected Image m_imgThumbnail;				// イメージを取得する前の初期値は null のままとします。

		protected string m_strStorageFolder;		// 保存先表示パス
		protected int m_nAutoDelete;				// 自動削除する 0:自動削除しない 1:自動削除する
		protected int m_nCountStartDateSet;			// 起算日が設定されているか 0:未設定 1:設定済み
		protected string m_strCountStartDate;		// 起算日
		protected string m_strAutoDeleteDate;		// 自動削除予定日(表示用)
		/// <summary>
		/// Unit code for RetentionPeriod; it starts at -1 rather than 0, so an unassigned unit
		/// differs from a unit set to 0.
		/// </summary>
		protected int m_nRetentionPeriodUnit;
		protected int m_nRetentionPeriod;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// Strings start empty and both flags at 0, so a new entry has auto deletion off and no
		/// start date set, matching the codes in the field comments.
		/// </summary>
		public CAutoDeleteFile() {
			m_strFileId = "";
			m_strFileName = "";
			m_strFilePath = "";
			m_strSaveTime = "";
			m_strThumbUrl = "";

			m_imgThumbnail = null;

			m_strStorageFolder = "";
			m_nAutoDelete = 0;
			m_nCountStartDateSet = 0;
			m_strCountStartDate = "";
			m_strAutoDeleteDate = "";
			m_nRetentionPeriodUnit = -1;
			m_nRetentionPeriod = 0;
		}
		#endregion

		#region プロパティ
		public string FileId {
			get {
				return m_strFileId;
			}
			set {
				m_strFileId = value;
			}
		}
		public string FileName {
			get {
				return m_strFileName;
			}
			set {
				m_strFileName = value;
			}
		}
		public string FilePath {
			get {
				return m_strFilePath;
			}
			set {
				m_strFilePath = value;
			}
		}
		public string SaveTime {
			get {
				return m_strSaveTime;
			}
			set {
				m_strSaveTime = value;
			}
		}
		public string ThumbUrl {
			get {
				return m_strThumbUrl;
			}
			set {
				m_strThumbUrl = value;
			}
		}
		/// <summary>
		/// The getter and setter pass the image reference through unchanged; this class never
		/// disposes it, so it stays with whoever assigned it.
		/// </summary>
		public Image Thumbnail {
			get {
				return m_imgThumbnail;
			}
			set {
				m_imgThumbnail = value;
			}
		}
		public string StorageFolder {
			get {
				return m_strStorageFolder;
			}
			set {
				m_strStorageFolder = value;
			}
		}
		/// <summary>
		/// AutoDelete and CountStartDateSet hold 0 or 1 per the field comments, but the setters
		/// accept any int without checking.
		/// </summary>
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
		public string AutoDeleteDate {
			get {
				return m_strAutoDeleteDate;
			}
			set {
				m_strAutoDeleteDate = value;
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
		#endregion
	}
}
