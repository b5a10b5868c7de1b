/*
 * Drives a confirmation screen for importing a CSV file of employee and personal numbers. Show1
 * stores the session, the terminal ID, the file path, the line count and the return screen, then
 * shows the confirmation panel. Pressing execute first checks that the file can be opened. It then
 * sends the path through the shared HTTP import object as an asynchronous request and shows a
 * processing screen. The result event either fills the error panel with up to 20 messages built by
 * ComposeImportErrorMessage, or hides this screen and opens FBSPROP0222 with the same session
 * values.
 */
namespace VELRINIX
{
	using Bratadex;
	using Bratadex.EventArgs;

using System;
using System.Collections.Generic;
using System.Threading;
	using System.Drawing;
	using System.Windows.Forms;
using System.IO;


	public partial class FBSPROP0221 : VELRINIXExForm
	{
		/// <summary>
		/// The two white panels are alternatives: ShowErrorList keeps one of pnlWhiteBack1
		/// (confirmation) and pnlWhiteBack2 (error list) visible and moves both buttons under
		/// whichever is shown.
		/// </summary>
		private Panel pnlWhiteBack2;
		/// <summary>
		/// Read-only multiline box that the result handler fills with one message line per server
		/// error, capped at 20 lines.
		/// </summary>
		private TextBox txtErrorList;
		private Label lblErrorListTitle;
		private Label lblCountValue2;
		private Label lblCount2;
		private Label lblAttention2;
		private PictureBox picAttention2;
		private Label lblSubTitle2;
		private Label lblTitle2;
		private Panel pnlWhiteBack1;
		private Label lblCountValue1;
		private Label lblCount1;
		private Label lblAttention1;
		private PictureBox picAttention1;
		private Label lblSubTitle1;
		private Label lblTitle1;

		/// <summary>
		/// CSVファイルフルパス
		/// </summary>
		private string m_strCsvFilePath;

		/// <summary>
		/// CSVファイル行数
		/// </summary>
		private int m_nCsvLines;

		/// <summary>
		/// 戻り先画面
		/// </summary>
		private VELRINIXExForm m_frmBackTo;

		/// <summary>
		/// セッションID
		/// </summary>
		private string m_strSessionId = null;

		/// <summary>
		/// 端末認証ID
		/// </summary>
		private string m_strTerminalAuthId = null;

		/// <summary>
		/// Http通信個人番号・社員番号CSV一括取り込みクラス
		/// </summary>
		private Bratadex.Http.VELRINIX.CInterfaceMyNumberEmployeeCsvImport m_MyNumberEmployeeCsvImport = null;

		/// <summary>
		/// ShowErrorList(true) disables this button, so the same file cannot be resent from the
		/// error panel; Show1 enables it again through ShowErrorList(false).
		/// </summary>
		private FBSPROP0050_ImageButton btnExecute;
		private FBSPROP0050_ImageButton btnBack;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// 対象CSVファイルのパスおよび行数を受け取り、自画面を表示する
		/// </summary>
		/// <param name="strCsvFilePath">CSVファイルのパス</param>
		/// <param name="nCsvLines">CSV行数</param>
		/// <returns>表示した場合：true　パラメータ不正：false</returns>
		public Boolean Show1(string strSessionId, string strTerminalAuthId, string strCsvFilePath, int nCsvLines, VELRINIXExForm frmBackTo)
		{
			// パラメータチェック
			if (string.IsNullOrEmpty(strSessionId) == true) 
			{
				// An empty or null session ID rejects the call before any field is written, so the
				// screen is not shown and keeps whatever state an earlier Show1 left.
				return false;
			}

			// 戻り先画面
			if(frmBackTo != null)
				m_frmBackTo = frmBackTo;
			// パラメータを取得する
			m_strSessionId = strSessionId;
			// A null frmBackTo leaves the earlier return screen in place, but these values are
			// overwritten on every call, even when the terminal ID or path is null.
			m_strTerminalAuthId = strTerminalAuthId;
			m_strCsvFilePath = strCsvFilePath;
			m_nCsvLines = nCsvLines;
			// ラベルに行数を表示する
			string strCaption = Convert.ToString(m_nCsvLines);
			// Both panels get the same count, so the number stays visible whichever panel
			// ShowErrorList picks; for example, 150 lines puts "150" in both labels.
			lblCountValue1.Text = strCaption;
			lblCountValue2.Text = strCaption;

			// Resets to the confirmation panel and enables execute, so a screen reused after
			// showing errors starts from the confirmation state.
			ShowErrorList(false);

			// 位置を調整する
			if (frmBackTo != null && !frmBackTo.IsDisposed)
			{
				// Copying the return screen's position makes this screen open in the same place;
				// setLocation is given that same point right after Location is set.
				this.Location = frmBackTo.Location;
				this.setLocation(this.Location);
			}

			// 自画面を表示する
			this.Show();
			// Clearing ActiveControl after activation leaves no control focused when the screen
			// opens.
			this.Activate();
			this.ActiveControl = null;

			return true;
		}

		/// <summary>
		/// エラーパネルの表示/非表示
		/// </summary>
		/// <param name="bShow">表示する：true　表示しない：false</param>
		public void ShowErrorList(Boolean bShow)
		{
			// The button tops follow the bottom of the visible panel plus 2 pixels. The
			// confirmation panel spans y 200 to 380, which puts the buttons at 382. The error
			// panel spans y 30 to 530, which puts them at 532, the designer position.
			if(bShow)
			{
				pnlWhiteBack1.Visible = false;
				pnlWhiteBack2.Visible = true;

				// 処理ボタンを無効にする
				btnExecute.Enabled = false;

				// 閉じるボタン位置調整
				this.btnBack.Top = pnlWhiteBack2.Bottom + 2;
				this.btnExecute.Top = this.btnBack.Top;
			}
			else
			{
				pnlWhiteBack1.Visible = true;
				pnlWhiteBack2.Visible = false;

				// 処理ボタンを有効にする
				btnExecute.Enabled = true;

				// 閉じるボタン位置調整
				this.btnBack.Top = pnlWhiteBack1.Bottom + 2;
				this.btnExecute.Top = this.btnBack.Top;
			}

		}

		/// <summary>
		/// CSV取込処理(非同期)のエラー情報からエラーメッセージを作成する
		/// </summary>
		public string ComposeImportErrorMessage(Bratadex.Http.ResponseData.CMyNumberEmployeeCsvImportError xmlError)
		{
			// Builds one display line for a single server error. The column number in ErrorKind
			// and the status in ErrorStatus pick a message code. The parameter list is filled with
			// the field label first, then any limit or allowed-character text, and the CSV line
			// number last, and the pair is handed to Module1.ahek.
			List<string> lstParam = null;
			Bratadex.VELRINIXMessageCode eMessageCode = Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;

			string strErrorLine = null;
			string strErrorLineTitle = null;
			string strMsg = null;
			int nControlKind = 0;
			int nErrorStatus = 0;
			string strFamilyNum = null;

			strFamilyNum = null;
			strMsg = null;
			eMessageCode = Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
			lstParam = new List<String>();

			// The line number is kept as text because every message code chosen here takes it as
			// its last parameter.
			strErrorLine = Convert.ToString(xmlError.ErrorLine);			// 対象行番号
			strErrorLineTitle = null;

			// エラーメッセージを作成する
			nControlKind = Convert.ToInt32(xmlError.ControlKind);			// 制御値
			nErrorStatus = Convert.ToInt32(xmlError.ErrorStatus);			// エラー種別

			// 家族番号
			strFamilyNum = "n";
			if (string.IsNullOrEmpty(xmlError.FamilyNum) == false) 
			{
				strFamilyNum = xmlError.FamilyNum;
			}

			// An empty ErrorKind means the error is not tied to a CSV column. Only control value 1
			// with error status 14 yields a message here; every other pair leaves the code at
			// VELRINIX_NO_ERROR and the parameter list empty.
			if (string.IsNullOrEmpty(xmlError.ErrorKind))
			{
				// エラー種別(14)かつ制御値(1)の場合のみとする
				if (nControlKind == 1 && nErrorStatus == 14)
				{
					eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP214;
					lstParam.Add(strErrorLine);
				}
			}
			else
			{
				// ErrorKind is parsed only when it is non-empty. A non-numeric value makes
				// Convert.ToInt32 throw FormatException, which leaves this method and the result
				// handler's loop. Columns outside 0 to 12 match no case and leave the code at
				// VELRINIX_NO_ERROR.
				int nErrorKind = Convert.ToInt32(xmlError.ErrorKind);			// 入力項目列番号
				switch(nErrorKind)
				{
					// 0:区分
					case 0:			// 区分
						// For column 0, only statuses 0, 1, 2 and 9 produce a code; statuses 3 to
						// 8 leave an empty list.
						switch(nErrorStatus)
						{
							case 0:	// 必須エラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP201;
								lstParam.Add("区分");
								lstParam.Add(strErrorLine);
								break;
							case 1:	// 書式エラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP209;
								lstParam.Add(strErrorLine);
								break;
							case 2:	// 使用文字エラー
							case 9:	// 改行コードエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP202;
								lstParam.Add("区分");
								lstParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
								lstParam.Add(strErrorLine);
								break;
							case 3:	// 長さエラー
								break;
							case 4:	// CDマスタ存在
								break;
							case 5:	// 同一CSV重複チェック(削除)
								break;
							case 6:	// 同一区分データ重複
								break;
							case 7:	// DB存在チェック(削除)
								break;
							case 8:	// データベースエラー
								break;
						}
						break;
					// 1:社員・管理番号
					case 1:
						switch(nErrorStatus)
						{
							case 0:	// 必須エラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP201;
								lstParam.Add("社員・管理番号");
								lstParam.Add(strErrorLine);
								break;
							case 1:	// 書式エラー
								break;
							case 2:	// 使用文字エラー
							case 9:	// 改行コードエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP202;
								lstParam.Add("社員・管理番号");
								lstParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
								lstParam.Add(strErrorLine);
								break;
							case 3:	// 長さエラー
								// Length errors pass the column's maximum as text: 50 here and for
								// the name and department columns, 12 for the personal number, 256
								// for mail and 200 for address.
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP203;
								lstParam.Add("社員・管理番号");
								lstParam.Add("50");
								lstParam.Add(strErrorLine);
								break;
							case 4:
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP210;
								lstParam.Add(strErrorLine);
								break;
							case 5:
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP211;
								lstParam.Add(strErrorLine);
								break;
							case 6:
							case 7:
							case 8:
								break;
						}
						break;
					// 2:氏名(姓)
					case 2:
						switch(nErrorStatus)
						{
							case 0:	// 必須エラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP201;
								// ControlKind 0 names the employee's own column, and any other
								// value uses the family label. For example, ErrorKind "2" with
								// status 0, ControlKind 1 and FamilyNum "3" gives MEPCP201 with
								// 家族情報[3]の氏名(姓) and the line number.
								if (nControlKind == 0)
								{
									lstParam.Add("氏名(姓)");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の氏名(姓)");
								}
								lstParam.Add(strErrorLine);
								break;
							case 1:	// 書式エラー
								break;
							case 2:	// 使用文字エラー
							case 9:	// 改行コードエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP202;
								if (nControlKind == 0)
								{
									lstParam.Add("氏名(姓)");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の氏名(姓)");
								}
								lstParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
								lstParam.Add(strErrorLine);
								break;
							case 3:	// 長さエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP203;
								if (nControlKind == 0)
								{
									lstParam.Add("氏名(姓)");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の氏名(姓)");
								}
								lstParam.Add("50");
								lstParam.Add(strErrorLine);
								break;
							case 4:	// CDマスタ存在
							case 5:	// 同一CSV重複チェック(削除)
							case 6:	// 同一区分データ重複
							case 7:	// DB存在チェック(削除)
							case 8:	// データベースエラー
								break;
						}
						break;
					// 3:氏名(名)
					case 3:
						switch(nErrorStatus)
						{
							case 0:	// 必須エラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP201;
								if (nControlKind == 0)
								{
									lstParam.Add("氏名(名)");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の氏名(名)");
								}
								lstParam.Add(strErrorLine);
								break;
							case 1:	// 書式エラー
								break;
							case 2:	// 使用文字エラー
							case 9:	// 改行コードエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP202;
								if (nControlKind == 0)
								{
									lstParam.Add("氏名(名)");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の氏名(名)");
								}
								lstParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
								lstParam.Add(strErrorLine);
								break;
							case 3:	// 長さエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP203;
								if (nControlKind == 0)
								{
									lstParam.Add("氏名(名)");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の氏名(名)");
								}
								lstParam.Add("50");
								lstParam.Add(strErrorLine);
								break;
							case 4:	// CDマスタ存在
							case 5:	// 同一CSV重複チェック(削除)
							case 6:	// 同一区分データ重複
							case 7:	// DB存在チェック(削除)
							case 8:	// データベースエラー
								break;
						}
						break;
					// 4:氏名カナ(姓)
					case 4:
						switch(nErrorStatus)
						{
							case 0:	// 必須エラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP201;
								if (nControlKind == 0)
								{
									lstParam.Add("氏名カナ(姓)");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の氏名カナ(姓)");
								}
								lstParam.Add(strErrorLine);
								break;
							case 1:	// 書式エラー
							case 2:	// 使用文字エラー
								break;
							case 3:	// 長さエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP203;
								if (nControlKind == 0)
								{
									lstParam.Add("氏名カナ(姓)");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の氏名カナ(姓)");
								}
								lstParam.Add("50");
								lstParam.Add(strErrorLine);
								break;
							case 4:	// CDマスタ存在
							case 5:	// 同一CSV重複チェック(削除)
								break;
							// In both kana columns, status 9 is grouped with status 6 under
							// MEPCP206 rather than with status 2 under MEPCP202, and status 2
							// produces no message.
							case 6:	// 同一区分データ重複
							case 9:	// 改行コードエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP206;
								if (nControlKind == 0)
								{
									lstParam.Add("氏名カナ(姓)");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の氏名カナ(姓)");
								}
								lstParam.Add(strErrorLine);
								break;
							case 7:	// DB存在チェック(削除)
							case 8:	// データベースエラー
								break;
						}
						break;
					// 5:氏名カナ(名)
					case 5:
						switch(nErrorStatus)
						{
							case 0:	// 必須エラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP201;
								if (nControlKind == 0)
								{
									lstParam.Add("氏名カナ(名)");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の氏名カナ(名)");
								}
								lstParam.Add(strErrorLine);
								break;
							case 1:	// 書式エラー
							case 2:	// 使用文字エラー
								break;
							case 3:	// 長さエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP203;
								if (nControlKind == 0)
								{
									lstParam.Add("氏名カナ(名)");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の氏名カナ(名)");
								}
								lstParam.Add("50");
								lstParam.Add(strErrorLine);
								break;
							case 4:	// CDマスタ存在
							case 5:	// 同一CSV重複チェック(削除)
								break;
							case 6:	// 同一区分データ重複
							case 9:	// 改行コードエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP206;
								if (nControlKind == 0)
								{
									lstParam.Add("氏名カナ(名)");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の氏名カナ(名)");
								}
								lstParam.Add(strErrorLine);
								break;
							case 7:	// DB存在チェック(削除)
							case 8:	// データベースエラー
								break;
						}
						break;
					// 6:個人番号
					case 6:
						// The personal number column has no case for statuses 0 or 1, so those
						// give no message. Status 7 gives MEPCP205 and status 8 gives MEPCP213,
						// both with the field label and the line.
						switch(nErrorStatus)
						{
							case 2:	// 使用文字エラー
							case 9:	// 改行コードエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP202;
								if (nControlKind == 0)
								{
									lstParam.Add("個人番号");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の個人番号");
								}
								lstParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
								lstParam.Add(strErrorLine);
								break;
							case 3:	// 長さエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP204;
								if (nControlKind == 0)
								{
									lstParam.Add("個人番号");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の個人番号");
								}
								lstParam.Add("12");
								lstParam.Add(strErrorLine);
								break;
							case 4:	// CDマスタ存在
							case 5:	// 同一CSV重複チェック(削除)
							case 6:	// 同一区分データ重複
								break;
							case 7:
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP205;
								if (nControlKind == 0)
								{
									lstParam.Add("個人番号");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の個人番号");
								}
								lstParam.Add(strErrorLine);
								break;
							case 8:
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP213;
								if (nControlKind == 0)
								{
									lstParam.Add("個人番号");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の個人番号");
								}
								lstParam.Add(strErrorLine);
								break;
						}
						break;
					// 7:メールアドレス
					case 7:
						switch(nErrorStatus)
						{
							case 0:	// 必須エラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP201;
								lstParam.Add("メールアドレス");
								lstParam.Add(strErrorLine);
								break;
							case 1:	// 書式エラー
								break;
							case 2:	// 使用文字エラー
							case 9:	// 改行コードエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP202;
								lstParam.Add("メールアドレス");
								lstParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
								lstParam.Add(strErrorLine);
								break;
							case 3:	// 長さエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP203;
								lstParam.Add("メールアドレス");
								lstParam.Add("256");
								lstParam.Add(strErrorLine);
								break;
							case 4:	// CDマスタ存在
							case 5:	// 同一CSV重複チェック(削除)
							case 6:	// 同一区分データ重複
							case 7:	// DB存在チェック(削除)
							case 8:	// データベースエラー
								break;
							// Statuses 10 and 14 share MEPCP207 with no limit parameter, while 11
							// to 13 give nothing.
							case 10:	// メールドメイン禁止文字あり
							case 14:	// ローカルに+が含まれている
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP207;
								lstParam.Add("メールアドレス");
								lstParam.Add(strErrorLine);
								break;
							case 11:	// ドメインに.が含まれていない
								break;
							case 12:
								break;
							case 13:
								break;

						}
						break;
					// 8:住所
					case 8:
						// Address has no family variant: the label is 住所 whatever ControlKind
						// holds, as with columns 0, 1, 7 and 10.
						switch(nErrorStatus)
						{
							case 2:	// 使用文字エラー
							case 9:	// 改行コードエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP202;
								lstParam.Add("住所");
								lstParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
								lstParam.Add(strErrorLine);
								break;
							case 3:	// 長さエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP203;
								lstParam.Add("住所");
								lstParam.Add("200");
								lstParam.Add(strErrorLine);
								break;
						}
						break;
					// 9:生年月日
					case 9:
						switch(nErrorStatus)
						{
							case 2:	// 使用文字エラー
							case 9:	// 改行コードエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP202;
								if (nControlKind == 0)
								{
									lstParam.Add("生年月日");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の生年月日");
								}
								lstParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
								lstParam.Add(strErrorLine);
								break;
							// Status 11 on the birth date gives MEPCP208; statuses 0, 1 and 3 have
							// no case in this column.
							case 11:	// 書式エラー(未来日の日付が入力されている場合)
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP208;
								if (nControlKind == 0)
								{
									lstParam.Add("生年月日");
								}
								else
								{
									lstParam.Add("家族情報[" + strFamilyNum + "]の生年月日");
								}
								lstParam.Add(strErrorLine);
								break;
						}
						break;
					// 10:部署
					case 10:
						switch(nErrorStatus)
						{
							case 2:	// 使用文字エラー
							case 9:	// 改行コードエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP202;
								lstParam.Add("部署");
								lstParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
								lstParam.Add(strErrorLine);
								break;
							case 3:	// 長さエラー
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP203;
								lstParam.Add("部署");
								lstParam.Add("50");
								lstParam.Add(strErrorLine);
								break;
							case 4:
							case 5:
							case 6:
							case 7:
							case 8:
								break;
							case 10:
							case 11:
							case 12:
							case 13:
								break;
							// Statuses 14 and 15 give MEPCP212 with only the line number as
							// parameter.
							case 14:
							case 15:
								eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP212;
								lstParam.Add(strErrorLine);
								break;
						}
						break;
					// 11:CSVファイルの形式
					case 11:
						// Column 11 reports the file format only for status 13, using MEPCP213,
						// the same code as personal number status 8.
						if(nErrorStatus == 13)
						{
							eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP213;
							lstParam.Add("CSVファイルの形式");
							lstParam.Add(strErrorLine);
						}
						break;
					// 12:その他エラー
					case 12:
						// Column 12 with status 15 gives the same MEPCP214 and single line
						// parameter as the empty-ErrorKind case with control value 1 and status
						// 14.
						if(nErrorStatus == 15)
						{
							eMessageCode = Bratadex.VELRINIXMessageCode.MEPCP214;
							lstParam.Add(strErrorLine);
						}
						break;
				}
			}

			// When no case matched, VELRINIX_NO_ERROR and the empty list are passed here
			// unchanged.
			strMsg = Module1.ahek(eMessageCode, lstParam);

			return strMsg;
		}





		private void Form_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 「取込」ボタン押下時のイベントハンドラ
		/// </summary>
		private void btnExecute_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			FileNotFoundException ex1 = null;
			IOException ex = null;
			FileStream fs = null;
			Exception ex2 = null;

			// CSVファイルハンドル取得を試行する
			try
			{
				// Opens the file for reading while allowing others to read and write it, then
				// closes it at once. The handle serves only as a probe, so that a missing, locked
				// or unreadable file is reported before any request is sent.
				fs = new FileStream(m_strCsvFilePath,System.IO.FileMode.Open,System.IO.FileAccess.Read,FileShare.ReadWrite);
				fs.Close();
			}
			catch(FileNotFoundException ex3)
			{
				// ファイルが存在しない
				ex1 = ex3;
				// FileNotFoundException must be caught before IOException, its base class, because
				// C# does not allow the reverse order. Other IOException kinds, such as a missing
				// directory or a path that is too long, reach the next handler and show MEPCZ203
				// instead.
				ex2 = ex1;
				Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ217, null);
				return;
			}
			catch(IOException ex3)
			{
				// ファイルに対する排他制御用ファイルロック
				ex = ex3;
				ex2 = ex;
				Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ203, null);
				return;
			}
			catch(UnauthorizedAccessException ex3)
			{
				// ファイルを読み込めない
				ex2 = ex3;
				Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ217, null);
				return;
			}
			catch(ArgumentException ex3)
			{
				// ファイルパスが不正
				ex2 = ex3;
				// A null path raises ArgumentNullException, which this handler catches as an
				// ArgumentException, and an empty path lands here too; each returns without
				// sending a request. Exceptions of other types propagate out of the handler.
				Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ217, null);
				return;
			}

			// 個人番号・社員番号一括取込CSVファイルのインポート処理を開始する。
			m_MyNumberEmployeeCsvImport.SessionId = m_strSessionId;
			m_MyNumberEmployeeCsvImport.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberEmployeeCsvImport.FilePath = m_strCsvFilePath;
			// The import object is created once in the constructor, so its three properties are
			// reassigned before each request. The result arrives through the handler subscribed
			// there.
			m_MyNumberEmployeeCsvImport.AsyncRequest();

			// 処理中処理
			dispProcessingScreen("処理中", true);
		}

		/// <summary>
		/// 「戻」ボタン押下時のイベントハンドラ
		/// </summary>
		private void btnBack_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			// This screen is hidden even when there is no usable return screen, and in that case
			// the handler shows no other screen.
			this.Hide();
			if (m_frmBackTo != null && !m_frmBackTo.IsDisposed)
			{
				// 表示位置を調整する
				m_frmBackTo.setLocation(this.Location);
				m_frmBackTo.Location = this.Location;
				m_frmBackTo.Show();
				m_frmBackTo.Activate();
			}
		}

		#region "プロパティ"
		public string SessionId
		{
			get
			{
				return m_strSessionId;
			}
			// Unlike Show1, this setter accepts a null or empty session ID.
			set
			{
				m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				return m_strTerminalAuthId;
			}
			set
			{
				m_strTerminalAuthId = value;
			}
		}

		/// <summary>
		/// 戻り先画面
		/// </summary>
		/// <returns>戻り先画面</returns>
		public VELRINIXExForm BackTo
		{
			get
			{
				return m_frmBackTo;
			}
			// Setting null here clears the return screen, which Show1 cannot do because it ignores
			// a null argument.
			set
			{
				m_frmBackTo = value;
			}
		}
		#endregion

		public FBSPROP0221()
		{
			bool isSuccess = false;

			try
			{
				// Http通信クラスのインスタンス化
				this.m_MyNumberEmployeeCsvImport = new Bratadex.Http.VELRINIX.CInterfaceMyNumberEmployeeCsvImport();

				// Visual Studio 用
				InitializeComponent();

				//
				// 初期化イベントの追加
				//
				Load += new EventHandler(this.Form_Load);

				/// OnCommandイベントハンドラ(Button)
				btnExecute.Command += new Bratadex.Delegate.ButtonCommandHandler(btnExecute_OnCommand);
				btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);

				/// イベントハンドラ(終了通知)
				m_MyNumberEmployeeCsvImport.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberEmployeeCsvImport_OnAsyncRequestResultRetrieved);

				isSuccess = true;
			}
			finally
			{
				if (!isSuccess)
				{
					// If any step throws, the partly built form is disposed before the exception
					// leaves the constructor; isSuccess becomes true only after the last
					// subscription.
					base.Dispose(true);
				}
			}
		}





		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		private void DisposeComponents()
		{
			if (components != null)
			{
				IDisposable disposable = components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// Both panels carry the same title and count labels. pnlWhiteBack2 is 500 pixels tall
		/// against 180 so that it can hold the error box, and both buttons start at y 532, just
		/// below it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0221));
			this.pnlWhiteBack1 = new System.Windows.Forms.Panel();
			this.lblTitle1 = new System.Windows.Forms.Label();
			this.lblSubTitle1 = new System.Windows.Forms.Label();
			this.picAttention1 = new System.Windows.Forms.PictureBox();
			this.lblAttention1 = new System.Windows.Forms.Label();
			this.lblCount1 = new System.Windows.Forms.Label();
			this.lblCountValue1 = new System.Windows.Forms.Label();
			this.pnlWhiteBack2 = new System.Windows.Forms.Panel();
			this.lblTitle2 = new System.Windows.Forms.Label();
			this.lblSubTitle2 = new System.Windows.Forms.Label();
			this.picAttention2 = new System.Windows.Forms.PictureBox();
			this.lblAttention2 = new System.Windows.Forms.Label();
			this.lblErrorListTitle = new System.Windows.Forms.Label();
			this.txtErrorList = new System.Windows.Forms.TextBox();
			this.lblCount2 = new System.Windows.Forms.Label();
			this.lblCountValue2 = new System.Windows.Forms.Label();
			this.btnBack = new VELRINIX.FBSPROP0050_ImageButton();
			this.btnExecute = new VELRINIX.FBSPROP0050_ImageButton();
			this.pnlWhiteBack1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention1)).BeginInit();
			this.pnlWhiteBack2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention2)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlWhiteBack1
			// 
			this.pnlWhiteBack1.BackColor = System.Drawing.Color.Transparent;
			this.pnlWhiteBack1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlWhiteBack1.BackgroundImage")));
			this.pnlWhiteBack1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnlWhiteBack1.Controls.Add(this.lblTitle1);
			this.pnlWhiteBack1.Controls.Add(this.lblSubTitle1);
			this.pnlWhiteBack1.Controls.Add(this.picAttention1);
			this.pnlWhiteBack1.Controls.Add(this.lblAttention1);
			this.pnlWhiteBack1.Controls.Add(this.lblCount1);
			this.pnlWhiteBack1.Controls.Add(this.lblCountValue1);
			this.pnlWhiteBack1.Location = new System.Drawing.Point(64, 200);
			this.pnlWhiteBack1.Name = "pnlWhiteBack1";
			this.pnlWhiteBack1.Size = new System.Drawing.Size(816, 180);
			this.pnlWhiteBack1.TabIndex = 0;
			// 
			// lblTitle1
			// 
			this.lblTitle1.AutoSize = true;
			this.lblTitle1.BackColor = System.Drawing.Color.White;
			this.lblTitle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle1.Location = new System.Drawing.Point(10, 14);
			this.lblTitle1.Name = "lblTitle1";
			this.lblTitle1.Size = new System.Drawing.Size(238, 12);
			this.lblTitle1.TabIndex = 0;
			this.lblTitle1.Text = "従業員・個人事業主情報　新規登録　確認";
			this.lblTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSubTitle1
			// 
			this.lblSubTitle1.AutoSize = true;
			this.lblSubTitle1.BackColor = System.Drawing.Color.White;
			this.lblSubTitle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSubTitle1.Location = new System.Drawing.Point(21, 37);
			this.lblSubTitle1.Name = "lblSubTitle1";
			this.lblSubTitle1.Size = new System.Drawing.Size(200, 12);
			this.lblSubTitle1.TabIndex = 1;
			this.lblSubTitle1.Text = "従業員・個人事業主情報を登録します。";
			this.lblSubTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picAttention1
			// 
			this.picAttention1.BackColor = System.Drawing.Color.White;
			this.picAttention1.Image = ((System.Drawing.Image)(resources.GetObject("picAttention1.Image")));
			this.picAttention1.Location = new System.Drawing.Point(21, 69);
			this.picAttention1.Name = "picAttention1";
			this.picAttention1.Size = new System.Drawing.Size(32, 32);
			this.picAttention1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention1.TabIndex = 115;
			this.picAttention1.TabStop = false;
			// 
			// lblAttention1
			// 
			this.lblAttention1.AutoSize = true;
			this.lblAttention1.BackColor = System.Drawing.Color.White;
			this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention1.ForeColor = System.Drawing.Color.Red;
			this.lblAttention1.Location = new System.Drawing.Point(61, 79);
			this.lblAttention1.Name = "lblAttention1";
			this.lblAttention1.Size = new System.Drawing.Size(159, 12);
			this.lblAttention1.TabIndex = 2;
			this.lblAttention1.Text = "処理を実行してよろしいですか？";
			this.lblAttention1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCount1
			// 
			this.lblCount1.AutoSize = true;
			this.lblCount1.BackColor = System.Drawing.Color.White;
			this.lblCount1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCount1.Location = new System.Drawing.Point(48, 135);
			this.lblCount1.Name = "lblCount1";
			this.lblCount1.Size = new System.Drawing.Size(41, 12);
			this.lblCount1.TabIndex = 3;
			this.lblCount1.Text = "登録数";
			this.lblCount1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCountValue1
			// 
			this.lblCountValue1.AutoSize = true;
			this.lblCountValue1.BackColor = System.Drawing.Color.White;
			this.lblCountValue1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCountValue1.Location = new System.Drawing.Point(117, 135);
			this.lblCountValue1.Name = "lblCountValue1";
			this.lblCountValue1.Size = new System.Drawing.Size(65, 12);
			this.lblCountValue1.TabIndex = 4;
			this.lblCountValue1.Text = "登録数数値";
			this.lblCountValue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlWhiteBack2
			// 
			this.pnlWhiteBack2.BackColor = System.Drawing.Color.Transparent;
			this.pnlWhiteBack2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlWhiteBack2.BackgroundImage")));
			this.pnlWhiteBack2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnlWhiteBack2.Controls.Add(this.lblTitle2);
			this.pnlWhiteBack2.Controls.Add(this.lblSubTitle2);
			this.pnlWhiteBack2.Controls.Add(this.picAttention2);
			this.pnlWhiteBack2.Controls.Add(this.lblAttention2);
			this.pnlWhiteBack2.Controls.Add(this.lblErrorListTitle);
			this.pnlWhiteBack2.Controls.Add(this.txtErrorList);
			this.pnlWhiteBack2.Controls.Add(this.lblCount2);
			this.pnlWhiteBack2.Controls.Add(this.lblCountValue2);
			this.pnlWhiteBack2.Location = new System.Drawing.Point(64, 30);
			this.pnlWhiteBack2.Name = "pnlWhiteBack2";
			this.pnlWhiteBack2.Size = new System.Drawing.Size(816, 500);
			this.pnlWhiteBack2.TabIndex = 1;
			// 
			// lblTitle2
			// 
			this.lblTitle2.AutoSize = true;
			this.lblTitle2.BackColor = System.Drawing.Color.White;
			this.lblTitle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle2.Location = new System.Drawing.Point(10, 14);
			this.lblTitle2.Name = "lblTitle2";
			this.lblTitle2.Size = new System.Drawing.Size(238, 12);
			this.lblTitle2.TabIndex = 0;
			this.lblTitle2.Text = "従業員・個人事業主情報　新規登録　確認";
			this.lblTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSubTitle2
			// 
			this.lblSubTitle2.AutoSize = true;
			this.lblSubTitle2.BackColor = System.Drawing.Color.White;
			this.lblSubTitle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSubTitle2.Location = new System.Drawing.Point(21, 363);
			this.lblSubTitle2.Name = "lblSubTitle2";
			this.lblSubTitle2.Size = new System.Drawing.Size(200, 12);
			this.lblSubTitle2.TabIndex = 3;
			this.lblSubTitle2.Text = "従業員・個人事業主情報を登録します。";
			this.lblSubTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picAttention2
			// 
			this.picAttention2.BackColor = System.Drawing.Color.White;
			this.picAttention2.Image = ((System.Drawing.Image)(resources.GetObject("picAttention2.Image")));
			this.picAttention2.Location = new System.Drawing.Point(21, 387);
			this.picAttention2.Name = "picAttention2";
			this.picAttention2.Size = new System.Drawing.Size(32, 32);
			this.picAttention2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention2.TabIndex = 121;
			this.picAttention2.TabStop = false;
			// 
			// lblAttention2
			// 
			this.lblAttention2.AutoSize = true;
			this.lblAttention2.BackColor = System.Drawing.Color.White;
			this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention2.ForeColor = System.Drawing.Color.Red;
			this.lblAttention2.Location = new System.Drawing.Point(61, 397);
			this.lblAttention2.Name = "lblAttention2";
			this.lblAttention2.Size = new System.Drawing.Size(159, 12);
			this.lblAttention2.TabIndex = 4;
			this.lblAttention2.Text = "処理を実行してよろしいですか？";
			this.lblAttention2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblErrorListTitle
			// 
			this.lblErrorListTitle.AutoSize = true;
			this.lblErrorListTitle.BackColor = System.Drawing.Color.White;
			this.lblErrorListTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblErrorListTitle.ForeColor = System.Drawing.Color.Red;
			this.lblErrorListTitle.Location = new System.Drawing.Point(21, 37);
			this.lblErrorListTitle.Name = "lblErrorListTitle";
			this.lblErrorListTitle.Size = new System.Drawing.Size(209, 12);
			this.lblErrorListTitle.TabIndex = 1;
			this.lblErrorListTitle.Text = "※上位20件までのエラーを表示しています。";
			this.lblErrorListTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtErrorList
			// 
			this.txtErrorList.BackColor = System.Drawing.Color.White;
			this.txtErrorList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtErrorList.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtErrorList.ForeColor = System.Drawing.Color.Red;
			this.txtErrorList.Location = new System.Drawing.Point(32, 67);
			this.txtErrorList.Multiline = true;
			this.txtErrorList.Name = "txtErrorList";
			this.txtErrorList.ReadOnly = true;
			this.txtErrorList.Size = new System.Drawing.Size(710, 262);
			this.txtErrorList.TabIndex = 2;
			this.txtErrorList.TabStop = false;
			// 
			// lblCount2
			// 
			this.lblCount2.AutoSize = true;
			this.lblCount2.BackColor = System.Drawing.Color.White;
			this.lblCount2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCount2.Location = new System.Drawing.Point(48, 453);
			this.lblCount2.Name = "lblCount2";
			this.lblCount2.Size = new System.Drawing.Size(41, 12);
			this.lblCount2.TabIndex = 5;
			this.lblCount2.Text = "登録数";
			this.lblCount2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCountValue2
			// 
			this.lblCountValue2.AutoSize = true;
			this.lblCountValue2.BackColor = System.Drawing.Color.White;
			this.lblCountValue2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCountValue2.Location = new System.Drawing.Point(117, 453);
			this.lblCountValue2.Name = "lblCountValue2";
			this.lblCountValue2.Size = new System.Drawing.Size(65, 12);
			this.lblCountValue2.TabIndex = 6;
			this.lblCountValue2.Text = "登録数数値";
			this.lblCountValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnBack
			// 
			this.btnBack.BackColor = System.Drawing.Color.Transparent;
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageHover")));
			this.btnBack.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageNormal")));
			this.btnBack.Location = new System.Drawing.Point(60, 532);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 2;
			// 
			// btnExecute
			// 
			this.btnExecute.BackColor = System.Drawing.Color.Transparent;
			this.btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Image")));
			this.btnExecute.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnExecute.ImageHover")));
			this.btnExecute.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnExecute.ImageNormal")));
			this.btnExecute.Location = new System.Drawing.Point(744, 532);
			this.btnExecute.Margin = new System.Windows.Forms.Padding(0);
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.Size = new System.Drawing.Size(138, 43);
			this.btnExecute.TabIndex = 3;
			// 
			// FBSPROP0221
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.btnExecute);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.pnlWhiteBack1);
			this.Controls.Add(this.pnlWhiteBack2);
			this.Name = "FBSPROP0221";
			this.ShowIcon = true;
			this.pnlWhiteBack1.ResumeLayout(false);
			this.pnlWhiteBack1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention1)).EndInit();
			this.pnlWhiteBack2.ResumeLayout(false);
			this.pnlWhiteBack2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention2)).EndInit();
			this.ResumeLayout(false);

		}


		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(Boolean disposing)
		{
			// With disposing true, the component container is released first and then the base
			// form, and the finally runs the base dispose even if DisposeComponents throws. The
			// finalizer path passes false and skips managed cleanup.
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}

		}




		/// <summary>
		/// CSV取込の結果: a file with errors shows the first 20 of them in place of the confirmation
		/// and nothing is imported; otherwise the done screen (FBSPROP0222) follows.
		/// </summary>
		private void MyNumberEmployeeCsvImport_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
		{
			Bratadex.Http.ResponseData.CMyNumberEmployeeCsvImportRoot xmlRoot = null;
			System.Text.StringBuilder sbError = new System.Text.StringBuilder();
			int nShown = 0;

			// The processing screen is removed before the result is examined, so it goes away on
			// success, on errors and on failure alike.
			hideProcessingScreen();
			if (e.RequestResult.RequestStatus == Bratadex.Http.RequestStatus.Success)
			{
				// The XML payload is read only for a successful request; for any other status
				// xmlRoot stays null and the error-list branch is skipped.
				xmlRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberEmployeeCsvImportRoot;
			}
			if (xmlRoot != null && xmlRoot.Errors != null && xmlRoot.Errors.Error != null && xmlRoot.Errors.Error.Count > 0)
			{
				foreach (Bratadex.Http.ResponseData.CMyNumberEmployeeCsvImportError xmlError in xmlRoot.Errors.Error)
				{
					// nShown is compared before it is incremented, so entries 0 to 19 are appended
					// and the 21st stops the loop: 35 errors yield 20 lines.
					if (nShown++ >= 20) break;
					sbError.AppendLine(ComposeImportErrorMessage(xmlError));
				}
				txtErrorList.Text = sbError.ToString();
				// The note about showing only the top 20 errors appears only when the count
				// exceeds 20; with exactly 20 errors it stays hidden.
				lblErrorListTitle.Visible = (xmlRoot.Errors.Count > 20);
				ShowErrorList(true);
				// Returning here keeps this screen open with execute disabled, and no completion
				// screen is opened.
				return;
			}
			// Reached only when no error entries came back. A result that IsSuccess rejects ends
			// here with this screen still shown and the processing screen already hidden.
			if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0221.cs", "MyNumberEmployeeCsvImport_OnAsyncRequestResultRetrieved"))
			{
				return;
			}
			this.Hide();
			FBSPROP0222 frmDone = new FBSPROP0222();
			// This screen is only hidden, not disposed, and is passed along with the session
			// values and the stored line count.
			frmDone.Show1(m_strSessionId, m_strTerminalAuthId, m_nCsvLines, this);
		}
	}
}
