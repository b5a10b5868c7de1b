/*
 * Holds a private copy of the parent folder's file data and validates a new folder name before
 * closing the form with the exec flag set.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace VELRINIX
{
	public partial class VELRINIXCreateFolderForm : VELRINIXExForm
	{
		// --------------------------------------
		/// <summary>
		/// 親ファイル情報を設定（画面が複製を保持し、releaseResourcesで解放する）
		/// </summary>
		/// <param name="p_cParentFileData">親ファイル定義クラス</param>
		/// <return>無</return>
		// --------------------------------------
		public unsafe void setParentFileData( FileData* p_cParentFileData )
		{
			if( m_p_cParentFileData != null )
			{
				// The previous copy is freed first, so repeated calls hold only one clone and a
				// null argument just clears it.
				Module1.deleteFileData( m_p_cParentFileData, 1u );
				m_p_cParentFileData = null;
			}
			if( p_cParentFileData != null )
			{
				m_p_cParentFileData = Module1.cloneFileData( p_cParentFileData );
			}
		}

		// --------------------------------------
		/// <summary>
		/// 入力されたフォルダ名を検査し、正しければ実行フラグを立てて画面を閉じる
		/// </summary>
		/// <returns>0:正常（または未入力） 1012:使用不可文字 1013:先頭が（.） 1014:255文字超過</returns>
		// --------------------------------------
		private int exec()
		{
			string sFileName = this.txtFileName.Text;

			// 未入力・空白のみは作成しない（作成ボタンも非活性）
			if( sFileName.Length < 1 || Regex.IsMatch( sFileName, "^ +$" ) )
			{
				// Blank input returns 0 without setting the flag or closing, the same code as
				// success.
				return 0;
			}
			// The checks run in this order, so a 300-character name starting with a dot returns
			// 1014, not 1013.
			if( sFileName.Length > 255 )
			{
				return 1014;
			}
			if( Regex.IsMatch( sFileName, @"^[.]" ) )
			{
				return 1013;
			}
			if( Regex.IsMatch( sFileName, @"[\\/:*?""<>|]" ) )
			{
				return 1012;
			}

			// フラグ設定
			m_bExecFlg = true;

			// 画面を閉じる
			this.closeSelf( false );
			return 0;
		}
	}
}
