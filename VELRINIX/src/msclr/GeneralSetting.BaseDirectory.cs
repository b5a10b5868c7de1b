/*
 * Gives the program's data folder as the base for terminal settings, and creates the account's
 * subfolder under it when asked and an account id is set.
 */
using System.IO;

internal partial class GeneralSetting
{
	/// <summary>
	/// 端末設定ファイルを置く基準フォルダ(プログラムのデータフォルダ)を返します。
	/// </summary>
	/// <param name="iDirType">未使用</param>
	/// <param name="iFileType">未使用</param>
	/// <param name="bCreate">true のとき、アカウントフォルダがなければ作成する</param>
	private string GetBaseDirectory(int iDirType, int iFileType, bool bCreate)
	{
		string baseDirectory = VELRINIX.Module1.DataFolder;
		if (bCreate && null != m_accountId)
		{
			Directory.CreateDirectory(Path.Combine(baseDirectory, m_accountId));
		}
		// The data folder itself is returned, not the account subfolder.
		return baseDirectory;
	}
}
