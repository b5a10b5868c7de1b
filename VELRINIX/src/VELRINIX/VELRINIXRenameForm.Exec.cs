/*
 * Checks the name typed into the rename dialog. An accepted name is stored, the execute flag is
 * set and the form closes without being shown again. The return value is a message code, where 0
 * also covers the cases in which nothing was done.
 */
using System;
using System.Text.RegularExpressions;

namespace VELRINIX
{
	public partial class VELRINIXRenameForm : VELRINIXExForm
	{
		//*********************************************
		// メソッド：入力された名前を検査し、正しければ
		//           実行フラグを立てて画面を閉じる
		// 
		// パラメータ：なし
		// 戻り値　　：0:正常（または変更なし）
		//             1012:使用不可文字 1013:先頭が（.） 1014:255文字超過
		//*********************************************
		private int exec()
		{
			string sFileName = this.txtFileName.Text;

			// 未入力・空白のみ・変更なしは何もしない（変更ボタンも非活性）
			if (sFileName.Length < 1 || Regex.IsMatch(sFileName, "^ +$") || 0 == string.Compare(m_sFileName, sFileName)) {
				return 0;
			}
			if (sFileName.Length > 255) {
				return 1014;
			}
			if (Regex.IsMatch(sFileName, @"^[.]")) {
				return 1013;
			}
			if (Regex.IsMatch(sFileName, @"[\\/:*?""<>|]")) {
				return 1012;
			}

			this.m_sFileName = sFileName;
			this.m_bExecFlg = true;

			// フォームを表示しない
			closeSelf(false);
			return 0;
		}
	}
}
