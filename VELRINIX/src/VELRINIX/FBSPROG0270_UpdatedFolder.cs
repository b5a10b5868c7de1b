/*
 * Holds one file ID string in a serializable object; the ID stays null until a caller sets it.
 */
using System;

namespace VELRINIX
{
    [Serializable]
	public class FBSPROG0270_UpdatedFolder
	{
		// 各機能プロパティ
		private string m_strFileId; // 書庫ファイルID

		public FBSPROG0270_UpdatedFolder()
		{
			// FileId reads null until set, so callers must check for it.
			m_strFileId = null;
		}

		/// <summary>
		/// 書庫ファイルIDプロパティ
		/// </summary>
		public string FileId {
			get {
				return m_strFileId;
			}
			set {
				m_strFileId = value;
			}
		}
	}
}
