/*
 * Holds one dependent of an employee for the interface data: name parts in plain and kana form,
 * the MyNumber value, a birthday string, one MyNumber document and two lists of further documents.
 * Each property reads or writes its own private field directly, with no checks or conversion. No
 * constructor is declared, so every field starts null until a caller sets it.
 */
using System.Collections.Generic;

namespace Bratadex.Http.VELRINIX
{
	/// <summary>
	/// インタフェース データ: マイナンバー対象従業員の扶養者の管理情報を表すオブジェクトです。
	/// </summary>
	public class CInterfaceDataMyNumberEmployeeFamily
	{
		//	属性

		private string												m_strFamilyId;				// ファミリーID
		private string												m_strLastName;				// 姓
		private string												m_strFirstName;				// 名
		private string												m_strLastNameKana;			// 姓(カナ)
		private string												m_strFirstNameKana;			// 名(カナ)
		private string												m_strMyNumber;				// マイナンバー
		/// <summary>
		/// Kept as a string; no date format is parsed or checked here.
		/// </summary>
		private string												m_strBirthday;				// 生年月日
		private CInterfaceDataMyNumberEmployeeFile					m_MyNumberFile;				// マイナンバー本人確認書類
		/// <summary>
		/// This class never creates either list, so both stay null until assigned, and readers must
		/// test for null before iterating.
		/// </summary>
		private List<CInterfaceDataMyNumberEmployeeFile>			m_lstIdentityFile;			// 身元確認書類
		private List<CInterfaceDataMyNumberEmployeeFile>			m_lstRelationFile;			// 続柄申請書一覧

		//	プロパティ

		/// <summary>
		/// ファミリーIDを取得・設定します。
		/// </summary>
		public string FamilyId
		{
			get { return this.m_strFamilyId; }
			set { this.m_strFamilyId = value; }
		}

		/// <summary>
		/// 姓を取得・設定します。
		/// </summary>
		public string LastName
		{
			get { return this.m_strLastName; }
			set { this.m_strLastName = value; }
		}

		/// <summary>
		/// 名を取得・設定します。
		/// </summary>
		public string FirstName
		{
			get { return this.m_strFirstName; }
			set { this.m_strFirstName = value; }
		}

		/// <summary>
		/// 姓(カナ)を取得・設定します。
		/// </summary>
		public string LastNameKana
		{
			get { return this.m_strLastNameKana; }
			set { this.m_strLastNameKana = value; }
		}

		/// <summary>
		/// 名(カナ)を取得・設定します。
		/// </summary>
		public string FirstNameKana
		{
			get { return this.m_strFirstNameKana; }
			set { this.m_strFirstNameKana = value; }
		}

		/// <summary>
		/// マイナンバーを取得・設定します。
		/// </summary>
		public string MyNumber
		{
			get { return this.m_strMyNumber; }
			set { this.m_strMyNumber = value; }
		}

		/// <summary>
		/// 生年月日を取得・設定します。
		/// </summary>
		public string Birthday
		{
			get { return this.m_strBirthday; }
			set { this.m_strBirthday = value; }
		}

		/// <summary>
		/// マイナンバー本人確認書類を取得・設定します。
		/// </summary>
		public CInterfaceDataMyNumberEmployeeFile MyNumberFile
		{
			// The file object carries its bytes as a List<byte> plus a name, an ID and an int
			// storage place, none of which is checked here.
			get { return this.m_MyNumberFile; }
			set { this.m_MyNumberFile = value; }
		}

		/// <summary>
		/// 身元確認書類リストを取得・設定します。
		/// </summary>
		public List<CInterfaceDataMyNumberEmployeeFile> IdentityFileList
		{
			get { return this.m_lstIdentityFile; }
			// Stores the caller's list reference itself, so later changes to that list show
			// through this property.
			set { this.m_lstIdentityFile = value; }
		}

		/// <summary>
		/// 続柄申請書リストを取得・設定します。
		/// </summary>
		public List<CInterfaceDataMyNumberEmployeeFile> RelationFileList
		{
			get { return this.m_lstRelationFile; }
			set { this.m_lstRelationFile = value; }
		}
	}
}
