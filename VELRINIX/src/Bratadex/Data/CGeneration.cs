namespace Bratadex.Data {
	/// <summary>
	/// One generation of a file as the file request lists it: the date it was saved, its number
	/// and its size, handed to the generation download screen.
	/// </summary>
	public class CGeneration {

		#region 変数
		protected string m_strTargetDate;			// 保存日時
		protected int m_nGenerationNumber;			// 世代番号
		protected int m_nFileSize;					// ファイルサイズ
		#endregion

		#region コンストラクタ
		public CGeneration() {
			m_strTargetDate = "";
			m_nGenerationNumber = -1;
			m_nFileSize = 0;
		}
		#endregion

		#region プロパティ
		public string TargetDate {
			get { return m_strTargetDate; }
			set { m_strTargetDate = value; }
		}

		public int GenerationNumber {
			get { return m_nGenerationNumber; }
			set { m_nGenerationNumber = value; }
		}

		public int FileSize {
			get { return m_nFileSize; }
			set { m_nFileSize = value; }
		}
		#endregion
	}
}
