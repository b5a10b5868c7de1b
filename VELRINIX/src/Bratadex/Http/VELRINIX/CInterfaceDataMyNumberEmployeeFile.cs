using System.Collections.Generic;

namespace Bratadex.Http.VELRINIX
{
	/// <summary>
	/// インタフェース データ: マイナンバー対象従業員のファイル情報を表すオブジェクトです。
	/// </summary>
	public class CInterfaceDataMyNumberEmployeeFile
	{
		//	属性

		private string						m_strFileName;			// ファイル名
		/// <summary>
		/// File data is held as a List&lt;byte&gt; rather than an array. It stays null until it is
		/// assigned.
		/// </summary>
		private List<byte>					m_lstFileData;			// ファイルデータのバイト配列
		private string						m_strFileId;			// ファイルID
		/// <summary>
		/// The meaning of SaveSpace values is not defined in this class. The default is 0.
		/// </summary>
		private int							m_nSaveSpace;			// 保管場所


		//	プロパティ

		/// <summary>
		/// ファイル名を取得・設定します。
		/// </summary>
		public string FileName
		{
			get { return this.m_strFileName; }
			set { this.m_strFileName = value; }
		}

		/// <summary>
		/// ファイルデータのバイト列を取得・設定します。
		/// </summary>
		public List<byte> FileData
		{
			get { return this.m_lstFileData; }
			set { this.m_lstFileData = value; }
		}

		/// <summary>
		/// ファイルIDを取得・設定します。
		/// </summary>
		public string FileId
		{
			get { return this.m_strFileId; }
			set { this.m_strFileId = value; }
		}

		/// <summary>
		/// 保管場所を取得・設定します。
		/// </summary>
		public int SaveSpace
		{
			get { return this.m_nSaveSpace; }
			set { this.m_nSaveSpace = value; }
		}
	}
}
