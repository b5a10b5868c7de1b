/*
 * A form panel for one person's own details: management number, department, name and its kana
 * reading, personal number, e-mail with confirmation, address and birth date, plus file boxes for
 * a number-check file, up to five identity files and a list of related files. The caller passes
 * session IDs with SetConnectSettings, loads a CEmployee with SetEdit, checks input with
 * ValidRequired, ValidLength and ValidFormat, and copies the fields back with GetEdit. Child-box
 * events are re-raised through this control's own events. Height is recomputed from the lowest of
 * the add button and the related-file box whenever the number box, the related-file box or the
 * identity-file column changes, and Layout is raised afterwards. m_lstIdentityFile holds the
 * identity boxes in top-to-bottom order, with the designer box always at index 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX {

	// "本人情報"入力用コントロール [シリーズ: 内定者情報登録]
	public class FBSPROP0070_SelfInfo : UserControl {
		// 「本人情報」文字列
		private Label lblTitle;
		// 水平線（薄）
		private PictureBox picLine1;
		// 「区分」文字列
		private Label lblControlType;
		// 区分文字列值
		private Label lblControlTypeValue;
		// 「社員・管理番号」文字列
		private Label lblControlNumber;
		// 「社員・管理番号」テキストボックス背景（白）
		private PictureBox picControlNumber;
		// 社員・管理番号入力用テキストボックス
		private TextBox txtControlNumber;
		// 「（半角英数50文字以内）」文字列
		private Label lblControlNumberComment;
		// 「部署」文字列
		private Label lblDepartment;
		// 部署入力用テキストボックス
		private TextBox txtDepartment;
		// 「（50文字以内）」文字列
		private Label lblDepartmentComment;
		// 「氏名」文字列
		private Label lblFullName;
		// 「氏名」テキストボックス背景（白）
		private PictureBox picFullName;
		// 氏名(姓) 入力用テキストボックス
		private BratadexPlaceholderTextBox txtLastName;
		// 氏名(名) 入力用テキストボックス
		private BratadexPlaceholderTextBox txtFirstName;
		// 「（50文字以内）」文字列
		private Label lblFullNameComment;
		// 「氏名カナ」文字列
		private Label lblFullNameKana;
		// 「氏名カナ」テキストボックス背景（白）
		private PictureBox picFullNameKana;
		// 氏名カナ(姓) 入力用テキストボックス
		private BratadexPlaceholderTextBox txtLastNameKana;
		// 氏名カナ(名) 入力用テキストボックス
		private BratadexPlaceholderTextBox txtFirstNameKana;
		// 「（50文字以内）」文字列
		private Label lblFullNameKanaComment;
		// 「個人番号」文字列
		private Label lblMyNumber;
		// 個人番号用Box
		private FBSPROP0070_MyNumberBox mnbMyNumber;
		// 「メールアドレス」文字列
		private Label lblEmail;
		// 「メールアドレス」テキストボックス背景（白）
		private PictureBox picEmail;
		// メールアドレス入力用テキストボックス
		private TextBox txtEmail;
		// メールアドレス確認用テキストボックス
		private Bratadex.Ctrl.CBlockPasteTextBox txtEmail2;
		// 「確認のため、再度入力してください。」文字列
		private Label lblEmailComment;
		// 「住所」文字列
		private Label lblAddress;
		// 住所入力用テキストボックス
		private TextBox txtAddress;
		// 「（200文字以内）」文字列
		private Label lblAddressComment;
		// 「※住民票に登録している住所を入力してください。」文字列
		private Label lblAddressComment2;
		// 「生年月日」文字列
		private Label lblBirthday;
		// 生年月日 入力用コンボボックス
		private FBSPROP0070_DateComboBox dcbBirthday;
		// 水平線（濃）
		private PictureBox picLine2;
		// 「関連ファイル／フォルダ」文字列
		private Label lblRelationFile;
		// 関連ファイル／フォルダ Boxリスト
		private FBSPROP0070_RelationFileBox rfbRelationFile;
		// 「個人番号確認用ファイル」文字列
		private Label lblMyNumberFile;
		// 個人番号確認ファイル用ファイルBox
		private FBSPROP0070_FileImageBox fibMyNumberFile;
		// 「身元確認用ファイル」文字列
		private Label lblIdentityFile;
		// 身元確認用ファイル用ファイルBox #1
		private FBSPROP0070_FileImageBox fibIdentityFile;
		// 身元確認用ファイル追加ボタン
		private FBSPROP0050_ImageButton btnAddIdentityFile;
		// レイアウト変更イベント
		public event EventHandler Layout;
		// 入力値変更イベント
		public event EventHandler EditChanged;
		// 確認用メールアドレスのペーストキー押下イベント
		public event EventHandler EmailConfirmationPasteKeyPressed;
		// メッセージ発生イベント
		public event Bratadex.Message.VELRINIXMessageHandler VELRINIXMessage;
		// ファイル・リンククリックイベント
		public event Bratadex.Delegate.VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;
		// ファイルプレビューイベント
		public event Bratadex.Delegate.PreviewFileHandler PreviewFile;
		// スクロールロックイベント
		public event EventHandler ScrollLock;
		// スクロールアンロックイベント
		public event EventHandler ScrollUnlock;
		// 身元確認用ファイル用ファイルBoxリスト
		private List<FBSPROP0070_FileImageBox> m_lstIdentityFile;
		// セッションID
		private string m_strSessionId;
		// 端末認証ID
		private string m_strTerminalAuthId;
		// 必須のコンポーネント デザイナ変数です。
		private System.ComponentModel.Container components;

		// レイアウト変更イベント発生処理
		protected void raise_Layout(object value0, EventArgs e) {
			// The event is copied to a local first, so the null check and the call use the same
			// delegate even if a handler is removed in between.
			EventHandler handler = this.Layout;
			if (handler != null) {
				handler(value0, e);
			}
		}

		// 入力値変更イベント発生処理
		protected void raise_EditChanged(object value0, EventArgs e) {
			// Same pattern as raise_Layout; every edit in any child box ends up here through
			// Controls_OnChanged.
			EventHandler handler = this.EditChanged;
			if (handler != null) {
				handler(value0, e);
			}
		}

		// 確認用メールアドレスのペーストキー押下イベント発生処理
		protected void raise_EmailConfirmationPasteKeyPressed(object value0, EventArgs e) {
			// Raised when a paste key is pressed in the confirmation e-mail box.
			EventHandler handler = this.EmailConfirmationPasteKeyPressed;
			if (handler != null) {
				handler(value0, e);
			}
		}

		// メッセージ発生イベント発生処理
		protected void raise_VELRINIXMessage(object value0, Bratadex.Message.CFBSMessageEventArgs e) {
			// Child boxes pass their own sender through here, so handlers see the box that
			// produced the message, not this control.
			Bratadex.Message.VELRINIXMessageHandler handler = this.VELRINIXMessage;
			if (handler != null) {
				handler(value0, e);
			}
		}

		// ファイル・リンククリックイベント発生処理
		protected void raise_VELRINIXFileLinkClicked(object value0, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e) {
			// Called only from the related-file box handler, with that box as sender.
			Bratadex.Delegate.VELRINIXFileLinkClickedHandler handler = this.VELRINIXFileLinkClicked;
			if (handler != null) {
				handler(value0, e);
			}
		}

		// ファイルプレビューイベント発生処理
		protected void raise_PreviewFile(object value0, Bratadex.EventArgs.CPreviewFileEventArgs e) {
			// Shared by the number-check box and all identity boxes, including ones added later by
			// AddIdentityFile.
			Bratadex.Delegate.PreviewFileHandler handler = this.PreviewFile;
			if (handler != null) {
				handler(value0, e);
			}
		}

		// スクロールロックイベント発生処理
		protected void raise_ScrollLock(object value0, EventArgs e) {
			// Forwarded from the related-file box with its sender unchanged.
			EventHandler handler = this.ScrollLock;
			if (handler != null) {
				handler(value0, e);
			}
		}

		// スクロールアンロックイベント発生処理
		protected void raise_ScrollUnlock(object value0, EventArgs e) {
			// Counterpart of raise_ScrollLock, also forwarded from the related-file box.
			EventHandler handler = this.ScrollUnlock;
			if (handler != null) {
				handler(value0, e);
			}
		}

		// 身元確認用ファイル追加ボタン.クリックイベント
		private void btnAddIdentityFile_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e) {
			// 身元確認用ファイルBoxの追加
			AddIdentityFile(null);
		}

		// 個人番号Boxのレイアウト変更イベント
		private void mnbMyNumber_OnLayout(object sender, EventArgs e) {
			// メールアドレス テキストボックスのY座標調整
			this.txtEmail.Top = this.mnbMyNumber.Bottom;
			// Labels and background boxes are centered on their text box with integer division;
			// for example, a 19 px box and a 12 px label give (19 - 12) / 2 = 3 px down.
			this.lblEmail.Top = this.txtEmail.Top + (this.txtEmail.Height - this.lblEmail.Height) / 2;
			// The white background image is centered the same way: a 19 px text box and a 16 px
			// image give (19 - 16) / 2 = 1, so a box at 278 puts the image at 279.
			this.picEmail.Top = this.txtEmail.Top + (this.txtEmail.Height - this.picEmail.Height) / 2;
			// Each row below the number box follows the one above with an 8 px gap, so when the
			// number box grows, everything under it moves down.
			this.txtEmail2.Top = this.txtEmail.Bottom + 8;
			// The hint label goes 8 px under the confirmation box.
			this.lblEmailComment.Top = this.txtEmail2.Bottom + 8;
			// 住所 テキストボックスのY座標調整
			this.txtAddress.Top = this.lblEmailComment.Bottom + 8;
			// With a 19 px box and a 12 px label, the label sits 3 px lower; 354 gives 357.
			this.lblAddress.Top = this.txtAddress.Top + (this.txtAddress.Height - this.lblAddress.Height) / 2;
			// The length hint is not centered on its own; it copies the label's top.
			this.lblAddressComment.Top = this.lblAddress.Top;
			// The resident-record note goes 8 px under the address box.
			this.lblAddressComment2.Top = this.txtAddress.Bottom + 8;
			// 生年月日 コンボボックスのY座標調整
			this.dcbBirthday.Top = this.lblAddressComment2.Bottom + 8;
			// The date combo is 21 px high, so a 12 px label sits (21 - 12) / 2 = 4 px lower; 412
			// gives 416.
			this.lblBirthday.Top = this.dcbBirthday.Top + (this.dcbBirthday.Height - this.lblBirthday.Height) / 2;
			// 罫線（濃）のY座標調整
			this.picLine2.Top = this.dcbBirthday.Bottom + 8;
			// 関連ファイル／フォルダ Labelのれいアウト設定
			this.lblRelationFile.Top = this.picLine2.Bottom + 8;
			// 関連ファイル／フォルダ Boxのレイアウト設定
			this.rfbRelationFile.Top = this.picLine2.Bottom;
			// コンポーネントの高さを決める
			int iMaxHeight = Math.Max(this.btnAddIdentityFile.Bottom, this.rfbRelationFile.Bottom);
			// Height is recomputed after the move, and Layout tells the parent to re-place the
			// panel.
			this.Height = iMaxHeight;
			// The sender is this control, not the number box, so the parent sees one source for
			// every layout change.
			raise_Layout(this, new EventArgs());
		}

		// 個人番号Boxのメッセージ変更イベント
		private void mnbMyNumber_OnVELRINIXMessage(object sender, Bratadex.Message.CFBSMessageEventArgs e) {
			// Messages from the number box pass through with the number box as sender.
			this.raise_VELRINIXMessage(sender, e);
		}

		// 関連ファイル／フォルダ Boxのレイアウト変更イベント
		private void rfbRelationFile_OnLayout(object sender, EventArgs e) {
			// コンポーネントの高さを決める
			int iMaxHeight = Math.Max(this.btnAddIdentityFile.Bottom, this.rfbRelationFile.Bottom);
			// The height is whichever column ends lower; with the designer layout the add button
			// ends at 373 + 24 = 397 and the related-file box at 453 + 54 = 507, so the height
			// becomes 507.
			this.Height = iMaxHeight;
			// Unlike the number-box handler, no rows are moved here; only the height changes.
			raise_Layout(this, new EventArgs());
		}

		// 関連ファイル／フォルダ Boxのファイル・リンククリックイベント
		private void rfbRelationFile_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e) {
			// File-link clicks in the related-file box are re-raised with the box as sender.
			this.raise_VELRINIXFileLinkClicked(sender, e);
		}

		// 関連ファイル／フォルダ Boxのスクロールロックイベント発生
		private void rfbRelationFile_OnScrollLock(object sender, EventArgs e) {
			// Forwarded so the parent can react while the related-file box needs scrolling held.
			this.raise_ScrollLock(sender, e);
		}

		// 関連ファイル／フォルダ Boxのスクロールアンロックイベント発生
		private void rfbRelationFile_OnScrollUnlock(object sender, EventArgs e) {
			// Ends the hold begun by ScrollLock.
			this.raise_ScrollUnlock(sender, e);
		}

		// 各ボックスの編集中イベント
		private void Controls_OnChanged(object sender, EventArgs e) {
			// The original sender is dropped; listeners only learn that something in this control
			// changed.
			this.raise_EditChanged(this, new EventArgs());
		}

		// 確認用メールアドレスのペーストキーが押下された場合
		private void txtEmail2_OnPasteKeyPressed(object sender, EventArgs e) {
			// The caller decides what to do about the paste; this control only reports it.
			this.raise_EmailConfirmationPasteKeyPressed(this, new EventArgs());
		}

		// 個人番号確認用ファイルBoxのメッセージ変更イベント
		private void fibMyNumberFile_OnVELRINIXMessage(object sender, Bratadex.Message.CFBSMessageEventArgs e) {
			this.raise_VELRINIXMessage(sender, e);
		}

		// 身元確認用ファイルBoxのメッセージ変更イベント
		private void fibIdentityFile_OnVELRINIXMessage(object sender, Bratadex.Message.CFBSMessageEventArgs e) {
			this.raise_VELRINIXMessage(sender, e);
		}

		// 個人番号確認用ファイルBoxのファイルプレビューイベント
		private void fibMyNumberFile_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e) {
			this.raise_PreviewFile(sender, e);
		}

		// 身元確認用ファイルBoxのファイルプレビューイベント
		private void fibIdentityFile_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e) {
			this.raise_PreviewFile(sender, e);
		}

		// セッションIDと端末認証IDの設定
		// ------------------------------------------------------------------
		// <引数>
		// strSessionId      : セッションID
		// strTerminalAuthId : 端末認証ID
		// <返り値>
		// True              : 正常終了
		// False             : 異常終了
		// ------------------------------------------------------------------
		public bool SetConnectSettings(String strSessionId, String strTerminalAuthId) {
			// retValue turns true only after every child box has received the IDs.
			bool retValue = false;

			// A null or empty session ID is rejected and nothing is stored; the terminal ID is
			// stored even when it is null.
			if (String.IsNullOrEmpty(strSessionId)) {
				// 引数エラー
				return false;
			}

			// The IDs are kept so boxes created later by AddIdentityFile can copy them.
			this.m_strSessionId = strSessionId;
			this.m_strTerminalAuthId = strTerminalAuthId;
			// The number box, number-check file box and related-file box each get their own copy
			// of both IDs.
			this.mnbMyNumber.SessionId = this.m_strSessionId;
			this.mnbMyNumber.TerminalAuthId = this.m_strTerminalAuthId;
			this.fibMyNumberFile.SessionId = this.m_strSessionId;
			this.fibMyNumberFile.TerminalAuthId = this.m_strTerminalAuthId;
			this.rfbRelationFile.SessionId = this.m_strSessionId;
			this.rfbRelationFile.TerminalAuthId = this.m_strTerminalAuthId;
			// Boxes added before this call get the new IDs; boxes added later copy the stored
			// fields in AddIdentityFile.
			if (this.m_lstIdentityFile != null) {
				int count = this.m_lstIdentityFile.Count;
				for (int i = 0; i < count; i++) {
					FBSPROP0070_FileImageBox fileBox = this.m_lstIdentityFile[i];
					fileBox.SessionId = this.m_strSessionId;
					fileBox.TerminalAuthId = this.m_strTerminalAuthId;
				}
			}
			retValue = true;

			return retValue;
		}

		// 本人情報情報の設定
		// ------------------------------------------------------------------
		// <引数>
		// Employee: 社員情報
		// <返り値>
		// True           : 正常終了
		// False          : 異常終了
		// ------------------------------------------------------------------
		public bool SetEdit(Bratadex.Data.CEmployee Employee) {
			// Each failure below returns false at once, so later fields keep the previous record's
			// values.
			bool retValue = false;

			// A null record changes nothing on the form.
			if (Employee == null) {
				// 引数エラー
				return false;
			}

			// "区分"コントロールのレイアウト設定
			LayoutDisp(Employee.ControlType);
			// "区分"文字列
			string labelCtlType;
			// Any value other than 0 is shown as "個人事業主", which GetEdit maps back to 1.
			if (Employee.ControlType == 0) {
				labelCtlType = "従業員";
			} else {
				labelCtlType = "個人事業主";
			}
			// This label text is what GetEdit and the ControlType property read back, so it
			// carries the type as well as showing it.
			this.lblControlTypeValue.Text = labelCtlType;
			// "社員・管理番号"文字列
			this.txtControlNumber.Text = Employee.ControlNumber;
			// "部署"文字列
			this.txtDepartment.Text = Employee.Department;
			// "氏名"文字列
			this.txtLastName.Text = Employee.LastName;
			// Name parts are copied as given; no trimming happens until ValidLength runs.
			this.txtFirstName.Text = Employee.FirstName;
			// "氏名カナ"文字列
			this.txtLastNameKana.Text = Employee.LastNameKana;
			// Kana parts are only checked against the Katakana pattern later, in ValidFormat.
			this.txtFirstNameKana.Text = Employee.FirstNameKana;
			// "個人番号"文字列
			this.mnbMyNumber.MyNumber = Employee.MyNumber;
			// "メールアドレス"文字列
			this.txtEmail.Text = Employee.Email;
			// The confirmation box gets the same stored address, so a loaded record passes the
			// match check in ValidFormat without retyping.
			this.txtEmail2.Text = Employee.Email;
			// "住所"文字列
			this.txtAddress.Text = Employee.Address;
			// "生年月日"コンボボックス
			this.dcbBirthday.SetDateString(Employee.Birthday);

			// 「個人番号」設定
			mnbMyNumber.IdType = 1;
			// The employee ID is held by the number box, and GetEdit reads it back from there into
			// EmployeeId.
			mnbMyNumber.Id = Employee.EmployeeId;

			// 個人番号確認用ファイル
			fibMyNumberFile.Initialize();
			// This one variable is reused for the number-check file and then for each identity
			// file.
			Bratadex.Data.CEmployeeFile pDT_EMPLOYEE_FILE = null;
			// With no number-check file the box stays in the empty state Initialize just gave it.
			if (Employee.MyNumberFile != null) {
				pDT_EMPLOYEE_FILE = Employee.MyNumberFile;
				// If SetSource fails, the identity and related-file boxes still hold the previous
				// record.
				bool bRet = fibMyNumberFile.SetSource(pDT_EMPLOYEE_FILE);
				if (bRet == false) {
					// 異常終了
					return false;
				}
			}
			// 身元確認用ファイル
			fibIdentityFile.Initialize();
			// Boxes added for an earlier record are taken off, and the add button goes back under the first box.
			while (m_lstIdentityFile.Count > 1) {
				// Boxes are taken from the end until only index 0, the designer box, remains.
				FBSPROP0070_FileImageBox oldFileBox = m_lstIdentityFile[m_lstIdentityFile.Count - 1];
				m_lstIdentityFile.RemoveAt(m_lstIdentityFile.Count - 1);
				// Each removed box is taken off the form before it is disposed.
				this.Controls.Remove(oldFileBox);
				oldFileBox.Dispose();
				// The button ends directly under the first box; with the designer box at 227 and
				// 138 px high that is 365.
				this.btnAddIdentityFile.Top = fibIdentityFile.Bottom;
				// With one box left the count is below the limit of 5, so adding is allowed again.
				this.btnAddIdentityFile.Enabled = true;
			}
			// A null list leaves just the emptied designer box.
			if (Employee.IdentityFileList != null) {
				int count = Employee.IdentityFileList.Count;
				for (int i = 0; i < count; i++) {
					// Files are placed in list order, so index 0 always fills the designer box.
					pDT_EMPLOYEE_FILE = Employee.IdentityFileList[i];
					// The first identity file goes into the designer box; each later one gets a
					// new box from AddIdentityFile, which disables the add button at 5 boxes.
					if (i == 0) {
						// The designer box was already reset by Initialize above, so it takes the
						// first file directly.
						bool bRet = fibIdentityFile.SetSource(pDT_EMPLOYEE_FILE);
						if (bRet == false) {
							// 異常終了
							return false;
						}
					} else {
						// 身元確認用ファイル追加
						bool bRet = AddIdentityFile(pDT_EMPLOYEE_FILE);
						// A failure here leaves the boxes added so far on the form.
						if (bRet == false) {
							// 異常終了
							return false;
						}
					}
				}
			}

			// 「関連ファイル／フォルダ」設定
			// Files listed for an earlier record are taken off first.
			this.rfbRelationFile.RemoveAllFiles();
			// A null list leaves the related-file box empty after RemoveAllFiles.
			if (Employee.RelationFileList != null) {
				int count = Employee.RelationFileList.Count;
				for (int i = 0; i < count; i++) {
					// Entries are added in list order; the first failing AddFile stops the load
					// with the rest not added.
					Bratadex.Data.CEmployeeRelationFile pDT_EMPLOYEE_RELATION_FILE = Employee.RelationFileList[i];
					// 関連ファイル／フォルダ設定
					if (this.rfbRelationFile.AddFile(pDT_EMPLOYEE_RELATION_FILE) == false) {
						// 異常終了
						return false;
					}
				}
			}
			// Reached only when every file box accepted its source.
			retValue = true;

			return retValue;
		}

		// 本人情報情報の取得
		// ------------------------------------------------------------------
		// <引数>
		// Employee: 社員情報
		// <返り値>
		// True           : 正常終了
		// False          : 異常終了
		// ------------------------------------------------------------------
		public bool GetEdit(Bratadex.Data.CEmployee Employee) {
			// Fields are written directly into the caller's object, so a false return can leave it
			// partly updated.
			bool retValue = false;

			if (Employee == null) {
				// 引数エラー
				return false;
			}
			// The ID comes from the number box, where SetEdit placed it.
			Employee.EmployeeId = mnbMyNumber.Id;
			// The type is read back from the label text set in SetEdit, so the text "従業員" is the
			// only thing that maps to 0; any other text, including the designer's "区分", maps to 1.
			if (lblControlTypeValue.Text.CompareTo("従業員") == 0) {
				// Label text "従業員" gives 0.
				Employee.ControlType = 0;
			} else {
				// Every other label text gives 1.
				Employee.ControlType = 1;
			}
			// Text is taken as shown; ValidLength is the step that trims it.
			Employee.ControlNumber = txtControlNumber.Text;
			Employee.Department = txtDepartment.Text;
			Employee.LastName = this.txtLastName.Text;
			// Empty strings are copied as they are; ValidRequired is the check that rejects them.
			Employee.FirstName = this.txtFirstName.Text;
			Employee.LastNameKana = this.txtLastNameKana.Text;
			Employee.FirstNameKana = this.txtFirstNameKana.Text;
			// Both the typed new number and the stored number are copied, along with the dirty
			// flag, so the caller can tell whether the number was changed.
			Employee.NewMyNumber = mnbMyNumber.NewMyNumber;
			Employee.MyNumber = mnbMyNumber.MyNumber;
			// IsDirty is read at the moment GetEdit runs, after both number values.
			Employee.MyNumberDirty = mnbMyNumber.IsDirty();
			// Only the first e-mail box is saved; the confirmation box is used only for the match
			// check.
			Employee.Email = txtEmail.Text;
			Employee.Address = txtAddress.Text;
			// The birth date is whatever string the date combo builds.
			Employee.Birthday = dcbBirthday.GetDateString();

			// 個人番号確認用ファイル
			if (fibMyNumberFile.ValidData()) {
				// A new object is created only when the box holds valid data; otherwise
				// Employee.MyNumberFile is left as it was.
				Employee.MyNumberFile = new Bratadex.Data.CEmployeeFile();
				Employee.MyNumberFile.FileId = fibMyNumberFile.FileId;
				Employee.MyNumberFile.FilePath = fibMyNumberFile.FilePath;
				Employee.MyNumberFile.SourceLocation = fibMyNumberFile.SourceLocation;
				Employee.MyNumberFile.LocalFileData = fibMyNumberFile.LocalFileData;
				Employee.MyNumberFile.PreviewSupportFile = fibMyNumberFile.PreviewSupport;
				// The box's Dirty flag is passed on so the caller can tell a changed file from an
				// unchanged one.
				Employee.MyNumberFile.Dirty = fibMyNumberFile.Dirty;
			}
			// 身元確認用ファイル
			if (m_lstIdentityFile != null) {
				// Boxes are read in list order, which is top to bottom on screen, so file order is
				// kept.
				int count = m_lstIdentityFile.Count;
				for (int i = 0; i < count; i++) {
					FBSPROP0070_FileImageBox fileBox = m_lstIdentityFile[i];
					// Boxes that fail ValidData are skipped, so empty boxes leave no entry.
					if (fileBox.ValidData()) {
						// The list is created only when at least one box holds valid data, so a
						// record with no identity files keeps a null list.
						if (Employee.IdentityFileList == null) {
							Employee.IdentityFileList = new List<Bratadex.Data.CEmployeeFile>();
						}
						Bratadex.Data.CEmployeeFile pDT_EMPLOYEE_FILE = new Bratadex.Data.CEmployeeFile();
						pDT_EMPLOYEE_FILE.FileId = fileBox.FileId;
						pDT_EMPLOYEE_FILE.FilePath = fileBox.FilePath;
						pDT_EMPLOYEE_FILE.SourceLocation = fileBox.SourceLocation;
						pDT_EMPLOYEE_FILE.LocalFileData = fileBox.LocalFileData;
						pDT_EMPLOYEE_FILE.PreviewSupportFile = fileBox.PreviewSupport;
						pDT_EMPLOYEE_FILE.Dirty = fileBox.Dirty;
						// Files are added to any list already present on Employee, not to a fresh
						// one.
						Employee.IdentityFileList.Add(pDT_EMPLOYEE_FILE);
					}
				}
			}
			// 関連ファイル／フォルダ
			if (rfbRelationFile.RelationFileList != null) {
				// A null list from the box leaves Employee.RelationFileList untouched.
				int nCount = rfbRelationFile.RelationFileList.Count;
				// The list is replaced only when the box holds at least one entry; with zero
				// entries Employee.RelationFileList keeps whatever it had before.
				if (nCount > 0) {
					// The related-file box fills this new list through its own GetEdit.
					Employee.RelationFileList = new List<Bratadex.Data.CEmployeeRelationFile>();
					// On failure Employee already holds the new list, filled only as far as the
					// box got.
					if (rfbRelationFile.GetEdit(Employee.RelationFileList) == false) {
						// 異常終了
						return false;
					}
				}
			}
			// Reached only after all three file groups were copied.
			retValue = true;

			return retValue;
		}

		// コントロール全てを表示
		public void Expand() {
			// コンポーネントの高さを決める
			int iMaxHeight = Math.Max(this.btnAddIdentityFile.Bottom, this.rfbRelationFile.Bottom);
			// Same rule as the layout handlers: the lower of the left column's button and the
			// related-file box sets the height.
			this.Height = iMaxHeight;
			// Lets the parent re-place this control after the height change.
			raise_Layout(this, new EventArgs());
		}

		// 身元確認用ファイルBoxの追加
		// ------------------------------------------------------------------
		// <引数>
		// IdentityFile: ファイル情報
		// <返り値>
		// True    : 正常終了
		// False   : 異常終了
		// ------------------------------------------------------------------
		public bool AddIdentityFile(Bratadex.Data.CEmployeeFile IdentityFile) {
			// The caller is the add button (with null) or SetEdit (with a file), which depend on
			// this list already holding the designer box.
			FBSPROP0070_FileImageBox newFileBox = null;
			// The list always holds at least fibIdentityFile, added in the constructor, so count
			// is at least 1 and count - 1 is a valid index for the last box.
			int count = m_lstIdentityFile.Count;
			// 最後に追加された身元確認用ファイルBoxを取得する
			FBSPROP0070_FileImageBox pLatestFile = m_lstIdentityFile[((count - 1))];
			// 新規・身元確認用ファイルBox作成
			newFileBox = new FBSPROP0070_FileImageBox();
			// 作成した新規コントロールをBoxリストに追加
			this.Controls.Add(newFileBox);
			// The new box is added to the form's controls and to the list before its properties
			// are set, so count below already includes it.
			m_lstIdentityFile.Add(newFileBox);
			// For the first added box this gives 2: the designer box plus the new one.
			count = m_lstIdentityFile.Count;
			// 身元確認用ファイルBoxプロパティ
			newFileBox.Mode = FileImageBoxMode.Edit;
			newFileBox.Type = FileImageBoxType.IdentityFile;
			// These are the IDs stored by SetConnectSettings; before that call they are null.
			newFileBox.SessionId = this.m_strSessionId;
			newFileBox.TerminalAuthId = this.m_strTerminalAuthId;
			// The new box lines up with the designer box's left edge.
			newFileBox.Left = this.fibIdentityFile.Left;
			// Each new box is stacked directly under the previous last box, so the boxes form one
			// column with no gap.
			newFileBox.Top = pLatestFile.Bottom;
			// 身元確認用ファイルBoxイベント - 編集中
			newFileBox.FileChanged += Controls_OnChanged;
			// 身元確認用ファイルBoxイベント - メッセージ発生
			newFileBox.VELRINIXMessage += fibIdentityFile_OnVELRINIXMessage;
			// 身元確認用ファイルBoxイベント - ファイルプレビュー
			newFileBox.PreviewFile += fibIdentityFile_OnPreviewFile;
			// 身元確認用ファイル初期化
			newFileBox.Initialize();

			// 情報を設定
			if ((IdentityFile != null)) {
				// On failure the new box stays in the list and on the form, and the button, height
				// and Layout event are not updated.
				if (!newFileBox.SetSource(IdentityFile)) {
					// 異常終了
					return false;
				}
			}
			// "身元確認用ファイルの追加"ボタンのY座標を調整
			this.btnAddIdentityFile.Top = newFileBox.Bottom;

			// "ファイル追加ボタン"の有効・無効を設定
			bool bEnable;
			// The add button is disabled once the list holds 5 boxes, the designer box included;
			// for example, the 4th added box gives 5 and disables it.
			if ((count >= 5)) {
				// At 5 boxes, for example after the fourth added one, the button is disabled.
				bEnable = false;
			} else {
				// Below 5 the button stays usable.
				bEnable = true;
			}
			// The button's top was already moved under the new box, so it stays visible even when
			// disabled.
			this.btnAddIdentityFile.Enabled = bEnable;

			// コンポーネントの高さを決める
			int iMaxHeight = Math.Max(this.btnAddIdentityFile.Bottom, this.rfbRelationFile.Bottom);
			// The grown left column may now end below the related-file box, which raises the
			// height.
			this.Height = iMaxHeight;
			raise_Layout(this, new EventArgs());
			// The button is re-enabled only by SetEdit's removal loop; nothing here counts boxes
			// down.
			return true;
		}

		// 入力チェック(必須項目)
		// ------------------------------------------------------------------
		// <返り値>
		// True    : 正常終了
		// False   : 異常終了
		// ------------------------------------------------------------------
		public bool ValidRequired() {
			// 必須チェック
			// 社員・管理番号
			if (String.IsNullOrEmpty(this.txtControlNumber.Text)) {
				// The first empty required field returns false without saying which one;
				// department, personal number, address and birth date are not checked here.
				return false;
			}
			// 氏名（姓）
			if (String.IsNullOrEmpty(this.txtLastName.Text)) {
				return false;
			}
			// 氏名（名）
			if (String.IsNullOrEmpty(this.txtFirstName.Text)) {
				return false;
			}
			// 氏名カナ（姓）
			if (String.IsNullOrEmpty(this.txtLastNameKana.Text)) {
				return false;
			}
			// 氏名カナ（名）
			if (String.IsNullOrEmpty(this.txtFirstNameKana.Text)) {
				return false;
			}
			// メールアドレス
			if (String.IsNullOrEmpty(this.txtEmail.Text)) {
				return false;
			}
			// 確認用メールアドレス
			if (String.IsNullOrEmpty(this.txtEmail2.Text)) {
				// Only presence is checked; the match with the first box is left to ValidFormat.
				return false;
			}
			// チェックOK
			return true;
		}

		// コントロールのレイアウト設定
		// ------------------------------------------------------------------
		// <引数>
		// nControlType : 区分
		// ------------------------------------------------------------------
		public void LayoutDisp(int nControlType) {
			// The two layouts differ by 28 px from the name row down, which is the space the
			// hidden department row takes.
			if (nControlType == 0) {
				// 従業員
				// "部署"コントロールを表示
				this.lblDepartment.Visible = true;
				// The department row is shown again, so the name rows below must move back down.
				this.txtDepartment.Visible = true;
				this.lblDepartmentComment.Visible = true;
				// 氏名
				this.lblFullName.Top = 132;
				// The background image is 1 px below its 19 px text box and the label 3 px below,
				// matching the centering in mnbMyNumber_OnLayout: 129 gives 130 and 132.
				this.picFullName.Top = 130;
				this.txtLastName.Top = 129;
				this.txtFirstName.Top = 129;
				this.lblFullNameComment.Top = 133;
				// 氏名カナ
				this.lblFullNameKana.Top = 160;
				this.picFullNameKana.Top = 158;
				this.txtLastNameKana.Top = 157;
				this.txtFirstNameKana.Top = 157;
				this.lblFullNameKanaComment.Top = 161;
				// 個人番号
				this.lblMyNumber.Top = 191;
				// The number box sits 6 px above its label here; mnbMyNumber_OnLayout then moves
				// the rows below it when the box changes height.
				this.mnbMyNumber.Top = 185;
				// メールアドレス
				this.lblEmail.Top = 281;
				// E-mail rows follow the 84 px number box: 185 + 84 = 269, and the box is placed a
				// further 9 px below at 278.
				this.picEmail.Top = 279;
				this.txtEmail.Top = 278;
				this.txtEmail2.Top = 306;
				this.lblEmailComment.Top = 334;
				// 住所
				this.lblAddress.Top = 357;
				// The address label at 357 is centered on the box at 354, as in
				// mnbMyNumber_OnLayout.
				this.txtAddress.Top = 354;
				this.lblAddressComment.Top = 358;
				this.lblAddressComment2.Top = 382;
				// 生年月日
				this.lblBirthday.Top = 416;
				// These fixed tops hold until the number box raises its own layout change and
				// mnbMyNumber_OnLayout recomputes them.
				this.dcbBirthday.Top = 412;
			} else {
				// 個人事業主
				// "部署"コントロールを非表示
				this.lblDepartment.Visible = false;
				// With the department row hidden, every row from the name down moves 28 px up.
				this.txtDepartment.Visible = false;
				this.lblDepartmentComment.Visible = false;
				// 氏名
				this.lblFullName.Top = 104;
				// For example the name label goes from 132 to 104.
				this.picFullName.Top = 102;
				this.txtLastName.Top = 101;
				this.txtFirstName.Top = 101;
				this.lblFullNameComment.Top = 105;
				// 氏名カナ
				this.lblFullNameKana.Top = 132;
				this.picFullNameKana.Top = 130;
				this.txtLastNameKana.Top = 129;
				this.txtFirstNameKana.Top = 129;
				this.lblFullNameKanaComment.Top = 133;
				// 個人番号
				this.lblMyNumber.Top = 163;
				// The number box moves from 185 to 157.
				this.mnbMyNumber.Top = 157;
				// メールアドレス
				this.lblEmail.Top = 253;
				this.picEmail.Top = 251;
				this.txtEmail.Top = 250;
				this.txtEmail2.Top = 278;
				this.lblEmailComment.Top = 306;
				// 住所
				this.lblAddress.Top = 329;
				this.txtAddress.Top = 326;
				this.lblAddressComment.Top = 330;
				this.lblAddressComment2.Top = 354;
				// 生年月日
				this.lblBirthday.Top = 388;
				// The birth date combo moves from 412 to 384.
				this.dcbBirthday.Top = 384;
			}
		}

		// 入力チェック(文字数)
		// ------------------------------------------------------------------
		// <引数>
		// lstMessageParam : メッセージ置換文字列のリスト
		// <返り値>
		// SUCCESS : 正常終了
		// Other   : エラーコード
		// ------------------------------------------------------------------
		public Bratadex.VELRINIXMessageCode ValidLength(ref List<string> lstMessageParam) {
			// ValidLength trims only half-width spaces from both ends and writes the result back
			// into each box, so each trimmed text raises TextChanged and EditChanged.
			string strInput = null;
			// nLen starts at 50 for the text fields and is then set to 12, 200 and 256 in order,
			// so moving a check changes which limit it uses.
			int nLen = 50;
			// 前後の空白を除去
			strInput = this.txtControlNumber.Text.Trim(' ');
			// Trim(' ') removes only the ASCII space; a full-width space at either end stays and
			// counts toward the length.
			this.txtControlNumber.Text = strInput;
			strInput = this.txtDepartment.Text.Trim(' ');
			this.txtDepartment.Text = strInput;
			strInput = this.txtLastName.Text.Trim(' ');
			this.txtLastName.Text = strInput;
			strInput = this.txtFirstName.Text.Trim(' ');
			this.txtFirstName.Text = strInput;
			strInput = this.txtLastNameKana.Text.Trim(' ');
			this.txtLastNameKana.Text = strInput;
			strInput = this.txtFirstNameKana.Text.Trim(' ');
			this.txtFirstNameKana.Text = strInput;
			strInput = this.txtAddress.Text.Trim(' ');
			this.txtAddress.Text = strInput;
			strInput = this.txtEmail.Text.Trim(' ');
			this.txtEmail.Text = strInput;
			// Both e-mail boxes are trimmed the same way so that ValidFormat compares like with
			// like.
			strInput = this.txtEmail2.Text.Trim(' ');
			this.txtEmail2.Text = strInput;
			// 社員・管理番号
			if (this.txtControlNumber.Text.Length > nLen) {
				// On failure the field name and then the limit are appended, and only the first
				// failing field is reported.
				lstMessageParam.Add("社員・管理番号");
				// The limit is sent as text, for example "50".
				lstMessageParam.Add(Convert.ToString(nLen));
				return Bratadex.VELRINIXMessageCode.MEPCP102;
			}
			// 部署
			if (this.txtDepartment.Text.Length > nLen) {
				// Department is checked even when the row is hidden for the self-employed layout.
				lstMessageParam.Add("部署");
				lstMessageParam.Add(Convert.ToString(nLen));
				return Bratadex.VELRINIXMessageCode.MEPCP102;
			}
			// 氏名（姓）
			if (this.txtLastName.Text.Length > nLen) {
				lstMessageParam.Add("氏名（姓）");
				lstMessageParam.Add(Convert.ToString(nLen));
				return Bratadex.VELRINIXMessageCode.MEPCP102;
			}
			// 氏名（名）
			if (this.txtFirstName.Text.Length > nLen) {
				lstMessageParam.Add("氏名（名）");
				lstMessageParam.Add(Convert.ToString(nLen));
				return Bratadex.VELRINIXMessageCode.MEPCP102;
			}
			// 氏名カナ（姓）
			if (this.txtLastNameKana.Text.Length > nLen) {
				lstMessageParam.Add("氏名カナ（姓）");
				lstMessageParam.Add(Convert.ToString(nLen));
				return Bratadex.VELRINIXMessageCode.MEPCP102;
			}
			// 氏名カナ（名）
			if (this.txtFirstNameKana.Text.Length > nLen) {
				lstMessageParam.Add("氏名カナ（名）");
				lstMessageParam.Add(Convert.ToString(nLen));
				return Bratadex.VELRINIXMessageCode.MEPCP102;
			}
			// 個人番号
			if (mnbMyNumber.IsDirty()) {
				// The number is checked only when the box reports a change.
				if (String.IsNullOrEmpty(mnbMyNumber.NewMyNumber) == false) {
					// An empty new number skips the check; otherwise it must have exactly 12
					// characters, not at most 12, and fails with MEPCP103.
					nLen = 12;
					if (mnbMyNumber.NewMyNumber.Length != nLen) {
						lstMessageParam.Add("個人番号");
						lstMessageParam.Add(Convert.ToString(nLen));
						return Bratadex.VELRINIXMessageCode.MEPCP103;
					}
				}
			}
			// 住所
			nLen = 200;
			// Address allows up to 200 characters, as its hint label says.
			if (this.txtAddress.Text.Length > nLen) {
				lstMessageParam.Add("住所");
				lstMessageParam.Add(Convert.ToString(nLen));
				return Bratadex.VELRINIXMessageCode.MEPCP102;
			}
			// メールアドレス
			nLen = 256;
			// Both e-mail boxes share the 256-character limit.
			if (this.txtEmail.Text.Length > nLen) {
				lstMessageParam.Add("メールアドレス");
				lstMessageParam.Add(Convert.ToString(nLen));
				return Bratadex.VELRINIXMessageCode.MEPCP102;
			}
			// 確認用メールアドレス
			if (this.txtEmail2.Text.Length > nLen) {
				// The confirmation box is reported under the same field name as the first box.
				lstMessageParam.Add("メールアドレス");
				lstMessageParam.Add(Convert.ToString(nLen));
				return Bratadex.VELRINIXMessageCode.MEPCP102;
			}
			// Reached only when every field is within its limit.
			return Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
		}

		// 入力チェック(書式)
		// ------------------------------------------------------------------
		// <引数>
		// lstMessageParam : メッセージ置換文字列のリスト
		// <返り値>
		// SUCCESS : 正常終了
		// Other   : エラーコード
		// ------------------------------------------------------------------
		public Bratadex.VELRINIXMessageCode ValidFormat(ref List<string> lstMessageParam) {
			// カンマとダブルクォートチェック
			// 社員・管理番号
			string strTagert1 = this.txtControlNumber.Text;
			// The characters '"' and ',' are rejected wherever they appear in these fields.
			string strPattern1 = "[,\"]+";
			// The pattern matches anywhere in the text, so "A,B" fails while "AB" passes.
			System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(strPattern1);
			if (r.IsMatch(strTagert1)) {
				lstMessageParam.Add("社員・管理番号");
				// For this code a second parameter names the two rejected characters.
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return Bratadex.VELRINIXMessageCode.MEPCP101;
			}
			// 部署
			string strTagert2 = this.txtDepartment.Text;
			// Same check for department.
			string strPattern2 = "[,\"]+";
			r = new System.Text.RegularExpressions.Regex(strPattern2);
			if (r.IsMatch(strTagert2)) {
				lstMessageParam.Add("部署");
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return Bratadex.VELRINIXMessageCode.MEPCP101;
			}
			// 氏名（姓）
			string strTagert3 = this.txtLastName.Text;
			// Same check for the family name.
			string strPattern3 = "[,\"]+";
			r = new System.Text.RegularExpressions.Regex(strPattern3);
			if (r.IsMatch(strTagert3)) {
				lstMessageParam.Add("氏名（姓）");
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return Bratadex.VELRINIXMessageCode.MEPCP101;
			}
			// 氏名（名）
			string strTagert4 = this.txtFirstName.Text;
			// Same check for the given name.
			string strPattern4 = "[,\"]+";
			r = new System.Text.RegularExpressions.Regex(strPattern4);
			if (r.IsMatch(strTagert4)) {
				lstMessageParam.Add("氏名（名）");
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return Bratadex.VELRINIXMessageCode.MEPCP101;
			}
			// 書式チェック
			// 氏名カナ（姓）
			string strTagert5 = this.txtLastNameKana.Text;
			// The reading must be non-empty and made only of Katakana-block characters, small
			// katakana extensions (U+31F0–U+31FF) or sound marks (U+3099–U+309C); half-width
			// spaces inside the text fail.
			string strPattern5 = @"^[\p{IsKatakana}\u31F0-\u31FF\u3099-\u309C]+$";
			// For example "ヤマダ" passes, while "やまだ", half-width katakana, an empty box and a
			// full-width space all fail because they fall outside these ranges.
			r = new System.Text.RegularExpressions.Regex(strPattern5);
			if (r.IsMatch(strTagert5) == false) {
				lstMessageParam.Add("氏名カナ（姓）");
				// Only the field name is added for this code, unlike the comma check.
				return Bratadex.VELRINIXMessageCode.MEPCP105;
			}
			// 氏名カナ（名）
			string strTagert6 = this.txtFirstNameKana.Text;
			// Same pattern applied to the given-name reading.
			string strPattern6 = @"^[\p{IsKatakana}\u31F0-\u31FF\u3099-\u309C]+$";
			r = new System.Text.RegularExpressions.Regex(strPattern6);
			if (r.IsMatch(strTagert6) == false) {
				lstMessageParam.Add("氏名カナ（名）");
				return Bratadex.VELRINIXMessageCode.MEPCP105;
			}
			// 個人番号チェック
			if (mnbMyNumber.IsDirty()) {
				if (String.IsNullOrEmpty(mnbMyNumber.NewMyNumber) == false) {
					string strTagert7 = mnbMyNumber.NewMyNumber;
					// Digits are checked first so that a number with other characters gets
					// MEPCP104 before the Module1.IsValidMyNumber check.
					string strPattern7 = "^[0-9]+$";
					// [0-9] matches only ASCII digits, so full-width digits fail here; for example
					// "12345678901a" gives MEPCP104.
					r = new System.Text.RegularExpressions.Regex(strPattern7);
					if (r.IsMatch(strTagert7) == false) {
						lstMessageParam.Add("個人番号");
						// The length check in ValidLength is separate and runs only if the caller
						// calls it.
						return Bratadex.VELRINIXMessageCode.MEPCP104;
					}
					// マイナンバー形式チェック
					if (Module1.IsValidMyNumber(mnbMyNumber.NewMyNumber) == false) {
						// Reached only when the number is all digits but Module1.IsValidMyNumber
						// rejects it.
						lstMessageParam.Add("個人番号");
						return Bratadex.VELRINIXMessageCode.MEPCP113;
					}
				}
			}
			// カンマとダブルクォートチェック
			// メールアドレス
			string strTagert8 = this.txtEmail.Text;
			// Commas and quotes are rejected before the address-format check runs.
			string strPattern8 = "[,\"]+";
			r = new System.Text.RegularExpressions.Regex(strPattern8);
			if (r.IsMatch(strTagert8)) {
				lstMessageParam.Add("メールアドレス");
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return Bratadex.VELRINIXMessageCode.MEPCP101;
			}
			// The check uses the first box only; the confirmation box is compared next.
			string strMail = this.txtEmail.Text;
			// メールアドレス形式チェック
			if (Module1.IsValidMailAddress(strMail, true) == false) {
				// Format errors report the field name only.
				lstMessageParam.Add("メールアドレス");
				return Bratadex.VELRINIXMessageCode.MEPCP106;
			}
			// メールアドレスの確認
			if (String.Compare(this.txtEmail.Text, this.txtEmail2.Text) != 0) {
				lstMessageParam.Add("メールアドレス");
				return Bratadex.VELRINIXMessageCode.MEPCP107;
			}
			// カンマとダブルクォートチェック
			// 住所
			string strTagert9 = this.txtAddress.Text;
			// Address gets the comma and quote check only; it has no format check.
			string strPattern9 = "[,\"]+";
			r = new System.Text.RegularExpressions.Regex(strPattern9);
			if (r.IsMatch(strTagert9)) {
				lstMessageParam.Add("住所");
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return Bratadex.VELRINIXMessageCode.MEPCP101;
			}
			// 生年月日
			if (this.dcbBirthday.SelectionIncomplete()) {
				// Incomplete selection, an unparsable date and a future date all share MEPCP109.
				lstMessageParam.Add("生年月日");
				return Bratadex.VELRINIXMessageCode.MEPCP109;
			}
			// An empty date string skips the remaining birth-date checks, so a blank birth date
			// passes.
			string strDateTime = this.dcbBirthday.GetDateString();
			if (String.IsNullOrEmpty(strDateTime) == false) {
				// 日付フォーマットチェック
				DateTime pDateTime = new DateTime();
				// DateTime.TryParse reads the string using the current culture.
				if (DateTime.TryParse(strDateTime, out pDateTime) == false) {
					lstMessageParam.Add("生年月日");
					return Bratadex.VELRINIXMessageCode.MEPCP109;
				}
				// システム日付と比較
				DateTime pSystemDate = DateTime.Now;
				// A birth date later than the current local time is rejected; today's date passes.
				if (pSystemDate.CompareTo(pDateTime) < 0) {
					//生年月日がシステム日付より大きいエラー
					lstMessageParam.Add("生年月日");
					// The parsed date has no time part, so it is midnight and any day up to today
					// passes.
					return Bratadex.VELRINIXMessageCode.MEPCP109;
				}
			}
			// Reached only after every format check passed.
			return Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
		}

		// 区分
		public string ControlType {
			get {
				// Returns the label text, not the 0 or 1 that GetEdit writes to the record.
				string ret = this.lblControlTypeValue.Text;
				return ret;
			}
		}

		// 社員・管理番号
		public string ControlNumber {
			get {
				// Gives the box text as it is now, trimmed only if ValidLength has run.
				string ret = this.txtControlNumber.Text;
				return ret;
			}
		}

		// 部署
		public string Department {
			get {
				string ret = this.txtDepartment.Text;
				return ret;
			}
		}

		// 氏名（姓）
		public string LastName {
			get {
				string ret = this.txtLastName.Text;
				return ret;
			}
		}

		// 氏名（名
		public string FirstName {
			get {
				string ret = this.txtFirstName.Text;
				return ret;
			}
		}

		// 氏名カナ（姓）
		public string LastNameKana {
			get {
				string ret = this.txtLastNameKana.Text;
				return ret;
			}
		}

		// 氏名カナ（名
		public string FirstNameKana {
			get {
				string ret = this.txtFirstNameKana.Text;
				return ret;
			}
		}

		// 個人番号
		public string MyNumber {
			get {
				// This is the stored number; the number being typed is read through NewMyNumber.
				string ret = this.mnbMyNumber.MyNumber;
				return ret;
			}
			set {
				// Setting the stored number also runs Initialize on the number box; the
				// NewMyNumber setter does not.
				this.mnbMyNumber.MyNumber = value;
				// 個人番号アイコン初期化
				this.mnbMyNumber.Initialize();
			}
		}

		// 個人番号（入力テキスト）
		public string NewMyNumber {
			get {
				// Returns the typed number, which ValidLength and ValidFormat check only when the
				// box is dirty.
				string ret = this.mnbMyNumber.NewMyNumber;
				return ret;
			}
			set {
				// Only the typed value changes; the box is not re-initialized.
				this.mnbMyNumber.NewMyNumber = value;
			}
		}

		// メールアドレス
		public string Email {
			get {
				// Reads the first e-mail box only.
				string ret = this.txtEmail.Text;
				return ret;
			}
		}

		// メールアドレス（確認用）
		public string EmailConfirmation {
			get {
				// Reads the confirmation box, which cannot be filled by keyboard paste shortcuts.
				string ret = this.txtEmail2.Text;
				return ret;
			}
		}

		// 住所
		public string Address {
			get {
				string ret = this.txtAddress.Text;
				return ret;
			}
		}

		// 生年月日
		public string Birthday {
			get {
				// Built on each read from the date combo's current selection.
				string ret = this.dcbBirthday.GetDateString();
				return ret;
			}
		}

		// コンストラクタ
		public FBSPROP0070_SelfInfo() {
			// 描画スタイル設定
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// These styles are set before InitializeComponent gives the control a Transparent
			// BackColor.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			// 身元確認用ファイルBoxリスト生成
			this.m_lstIdentityFile = new List<FBSPROP0070_FileImageBox>();

			// この呼び出しは Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// 入力値の編集中イベント
			this.txtControlNumber.TextChanged += Controls_OnChanged;
			// Handlers are attached after InitializeComponent, so values the designer sets do not
			// raise EditChanged.
			this.txtDepartment.TextChanged += Controls_OnChanged;
			this.txtLastName.TextChanged += Controls_OnChanged;
			this.txtFirstName.TextChanged += Controls_OnChanged;
			this.txtLastNameKana.TextChanged += Controls_OnChanged;
			this.txtFirstNameKana.TextChanged += Controls_OnChanged;
			// The number box reports changes through ValueChanged rather than TextChanged.
			this.mnbMyNumber.ValueChanged += Controls_OnChanged;
			this.mnbMyNumber.VELRINIXMessage += mnbMyNumber_OnVELRINIXMessage;
			this.txtEmail.TextChanged += Controls_OnChanged;
			// The confirmation box counts as an edit like the first e-mail box.
			this.txtEmail2.TextChanged += Controls_OnChanged;
			// メールアドレス確認用テキストボックスイベント - ペースト禁止
			this.txtEmail2.OnPasteKeyPressed += txtEmail2_OnPasteKeyPressed;
			// Trimming in ValidLength also raises this handler.
			this.txtAddress.TextChanged += Controls_OnChanged;
			// A change in the date selection counts as an edit.
			this.dcbBirthday.SelectionChanged += Controls_OnChanged;
			this.fibMyNumberFile.FileChanged += Controls_OnChanged;
			// Only the designer identity box is wired here; AddIdentityFile wires each box it
			// creates.
			this.fibIdentityFile.FileChanged += Controls_OnChanged;

			// 確認用ファイルBoxイベント - メッセージ発生
			this.fibMyNumberFile.VELRINIXMessage += fibMyNumberFile_OnVELRINIXMessage;
			// Messages from both file boxes reach the same outgoing event.
			this.fibIdentityFile.VELRINIXMessage += fibIdentityFile_OnVELRINIXMessage;
			// 確認用ファイルBoxイベント - ファイルプレビュー
			this.fibMyNumberFile.PreviewFile += fibMyNumberFile_OnPreviewFile;
			// Previews from both file boxes reach the same outgoing event.
			this.fibIdentityFile.PreviewFile += fibIdentityFile_OnPreviewFile;
			// 身元確認用ファイルの追加ボタンイベント
			this.btnAddIdentityFile.Command += btnAddIdentityFile_OnCommand;
			// 各Boxのレイアウト変更イベント
			this.mnbMyNumber.Layout += mnbMyNumber_OnLayout;
			// The related-file box's layout change only recomputes height; the number box's change
			// also moves the rows below it.
			this.rfbRelationFile.Layout += rfbRelationFile_OnLayout;
			// File-link clicks are forwarded unchanged.
			this.rfbRelationFile.VELRINIXFileLinkClicked += rfbRelationFile_OnVELRINIXFileLinkClicked;
			this.rfbRelationFile.ScrollLock += rfbRelationFile_OnScrollLock;
			// After these scroll events are wired, the designer box is put at index 0 of
			// m_lstIdentityFile, which AddIdentityFile and SetEdit rely on.
			this.rfbRelationFile.ScrollUnlock += rfbRelationFile_OnScrollUnlock;
			// 個人番号Boxの初期化
			mnbMyNumber.Initialize();
			// 身元確認用ファイルBoxリストに追加
			this.m_lstIdentityFile.Add(fibIdentityFile);
			// 関連ファイル／フォルダ Boxのレイアウト設定(編集可能)
			this.rfbRelationFile.SetEditable(true);
		}
		// Dispose
		// ------------------------------------------------------------------
		// オーバーライド : Windows コンポーネント　デザイナで生成
		//                  されたコードを使用してください。
		// ------------------------------------------------------------------
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing) {
			// Child components are disposed only on an explicit Dispose, not from the finalizer
			// path.
			if (disposing) {
				try {
					if ((this.components != null)) {
						((IDisposable)(this.components)).Dispose();
					}
				}
				finally {
					// base.Dispose runs in finally, so it still runs if disposing components
					// throws.
					base.Dispose(true);
				}
			} else {
				// On the finalizer path only the base class cleans up.
				base.Dispose(false);
			}
		}
		// デザイナ サポートに必要なメソッドです。
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0070_SelfInfo));
			this.lblTitle = new System.Windows.Forms.Label();
			this.picLine1 = new System.Windows.Forms.PictureBox();
			this.lblControlType = new System.Windows.Forms.Label();
			this.lblControlTypeValue = new System.Windows.Forms.Label();
			this.lblControlNumber = new System.Windows.Forms.Label();
			this.picControlNumber = new System.Windows.Forms.PictureBox();
			this.txtControlNumber = new System.Windows.Forms.TextBox();
			this.lblControlNumberComment = new System.Windows.Forms.Label();
			this.lblDepartment = new System.Windows.Forms.Label();
			this.txtDepartment = new System.Windows.Forms.TextBox();
			this.lblDepartmentComment = new System.Windows.Forms.Label();
			this.lblFullName = new System.Windows.Forms.Label();
			this.picFullName = new System.Windows.Forms.PictureBox();
			this.txtLastName = new BratadexPlaceholderTextBox();
			this.txtFirstName = new BratadexPlaceholderTextBox();
			this.lblFullNameComment = new System.Windows.Forms.Label();
			this.lblFullNameKana = new System.Windows.Forms.Label();
			this.picFullNameKana = new System.Windows.Forms.PictureBox();
			this.txtLastNameKana = new BratadexPlaceholderTextBox();
			this.txtFirstNameKana = new BratadexPlaceholderTextBox();
			this.lblFullNameKanaComment = new System.Windows.Forms.Label();
			this.lblMyNumber = new System.Windows.Forms.Label();
			this.mnbMyNumber = new FBSPROP0070_MyNumberBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.picEmail = new System.Windows.Forms.PictureBox();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.txtEmail2 = new Bratadex.Ctrl.CBlockPasteTextBox();
			this.lblEmailComment = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.lblAddressComment = new System.Windows.Forms.Label();
			this.lblAddressComment2 = new System.Windows.Forms.Label();
			this.lblBirthday = new System.Windows.Forms.Label();
			this.dcbBirthday = new FBSPROP0070_DateComboBox();
			this.picLine2 = new System.Windows.Forms.PictureBox();
			this.lblRelationFile = new System.Windows.Forms.Label();
			this.rfbRelationFile = new FBSPROP0070_RelationFileBox();
			this.lblMyNumberFile = new System.Windows.Forms.Label();
			this.fibMyNumberFile = new FBSPROP0070_FileImageBox();
			this.lblIdentityFile = new System.Windows.Forms.Label();
			this.fibIdentityFile = new FBSPROP0070_FileImageBox();
			this.btnAddIdentityFile = new FBSPROP0050_ImageButton();
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picControlNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFullName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
			this.SuspendLayout();
			//
			//lblTitle
			//
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(57, 12);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "本人情報";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//picLine1
			//
			this.picLine1.BackColor = System.Drawing.Color.Transparent;
			this.picLine1.Image = (System.Drawing.Image)(resources.GetObject("picLine1.Image"));
			this.picLine1.Location = new System.Drawing.Point(10, 36);
			this.picLine1.Name = "picLine1";
			this.picLine1.Size = new System.Drawing.Size(750, 2);
			this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine1.TabIndex = 257;
			this.picLine1.TabStop = false;
			//
			//lblControlType
			//
			this.lblControlType.AutoSize = true;
			this.lblControlType.BackColor = System.Drawing.Color.Transparent;
			this.lblControlType.Location = new System.Drawing.Point(257, 52);
			this.lblControlType.Name = "lblControlType";
			this.lblControlType.Size = new System.Drawing.Size(29, 12);
			this.lblControlType.TabIndex = 1;
			this.lblControlType.Text = "区分";
			this.lblControlType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblControlTypeValue
			//
			this.lblControlTypeValue.AutoSize = true;
			this.lblControlTypeValue.BackColor = System.Drawing.Color.Transparent;
			this.lblControlTypeValue.Location = new System.Drawing.Point(380, 52);
			this.lblControlTypeValue.Name = "lblControlTypeValue";
			this.lblControlTypeValue.Size = new System.Drawing.Size(29, 12);
			this.lblControlTypeValue.TabIndex = 2;
			this.lblControlTypeValue.Text = "区分";
			this.lblControlTypeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblControlNumber
			//
			this.lblControlNumber.AutoSize = true;
			this.lblControlNumber.BackColor = System.Drawing.Color.Transparent;
			this.lblControlNumber.Location = new System.Drawing.Point(257, 76);
			this.lblControlNumber.Name = "lblControlNumber";
			this.lblControlNumber.Size = new System.Drawing.Size(83, 12);
			this.lblControlNumber.TabIndex = 3;
			this.lblControlNumber.Text = "社員・管理番号";
			this.lblControlNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//picControlNumber
			//
			this.picControlNumber.BackColor = System.Drawing.Color.White;
			this.picControlNumber.Image = (System.Drawing.Image)(resources.GetObject("picControlNumber.Image"));
			this.picControlNumber.Location = new System.Drawing.Point(343, 74);
			this.picControlNumber.Name = "picControlNumber";
			this.picControlNumber.Size = new System.Drawing.Size(31, 16);
			this.picControlNumber.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picControlNumber.TabIndex = 260;
			this.picControlNumber.TabStop = false;
			//
			//txtControlNumber
			//
			this.txtControlNumber.Location = new System.Drawing.Point(380, 73);
			this.txtControlNumber.Name = "txtControlNumber";
			this.txtControlNumber.Size = new System.Drawing.Size(300, 19);
			this.txtControlNumber.TabIndex = 4;
			//
			//lblControlNumberComment
			//
			this.lblControlNumberComment.AutoSize = true;
			this.lblControlNumberComment.BackColor = System.Drawing.Color.Transparent;
			this.lblControlNumberComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblControlNumberComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblControlNumberComment.Location = new System.Drawing.Point(681, 77);
			this.lblControlNumberComment.Name = "lblControlNumberComment";
			this.lblControlNumberComment.Size = new System.Drawing.Size(61, 11);
			this.lblControlNumberComment.TabIndex = 5;
			this.lblControlNumberComment.Text = "50文字以内";
			this.lblControlNumberComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblDepartment
			//
			this.lblDepartment.AutoSize = true;
			this.lblDepartment.BackColor = System.Drawing.Color.Transparent;
			this.lblDepartment.Location = new System.Drawing.Point(257, 104);
			this.lblDepartment.Name = "lblDepartment";
			this.lblDepartment.Size = new System.Drawing.Size(29, 12);
			this.lblDepartment.TabIndex = 6;
			this.lblDepartment.Text = "部署";
			this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//txtDepartment
			//
			this.txtDepartment.Location = new System.Drawing.Point(380, 101);
			this.txtDepartment.Name = "txtDepartment";
			this.txtDepartment.Size = new System.Drawing.Size(300, 19);
			this.txtDepartment.TabIndex = 7;
			//
			//lblDepartmentComment
			//
			this.lblDepartmentComment.AutoSize = true;
			this.lblDepartmentComment.BackColor = System.Drawing.Color.Transparent;
			this.lblDepartmentComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblDepartmentComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblDepartmentComment.Location = new System.Drawing.Point(681, 105);
			this.lblDepartmentComment.Name = "lblDepartmentComment";
			this.lblDepartmentComment.Size = new System.Drawing.Size(61, 11);
			this.lblDepartmentComment.TabIndex = 8;
			this.lblDepartmentComment.Text = "50文字以内";
			this.lblDepartmentComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblFullName
			//
			this.lblFullName.AutoSize = true;
			this.lblFullName.BackColor = System.Drawing.Color.Transparent;
			this.lblFullName.Location = new System.Drawing.Point(257, 132);
			this.lblFullName.Name = "lblFullName";
			this.lblFullName.Size = new System.Drawing.Size(29, 12);
			this.lblFullName.TabIndex = 9;
			this.lblFullName.Text = "氏名";
			this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//picFullName
			//
			this.picFullName.BackColor = System.Drawing.Color.White;
			this.picFullName.Image = (System.Drawing.Image)(resources.GetObject("picFullName.Image"));
			this.picFullName.Location = new System.Drawing.Point(296, 130);
			this.picFullName.Name = "picFullName";
			this.picFullName.Size = new System.Drawing.Size(31, 16);
			this.picFullName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFullName.TabIndex = 270;
			this.picFullName.TabStop = false;
			//
			//txtLastName
			//
			this.txtLastName.Location = new System.Drawing.Point(380, 129);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(140, 19);
			this.txtLastName.TabIndex = 10;
			this.txtLastName.WatermarkText = "姓";
			//
			//txtFirstName
			//
			this.txtFirstName.Location = new System.Drawing.Point(538, 129);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(140, 19);
			this.txtFirstName.TabIndex = 11;
			this.txtFirstName.WatermarkText = "名";
			//
			//lblFullNameComment
			//
			this.lblFullNameComment.AutoSize = true;
			this.lblFullNameComment.BackColor = System.Drawing.Color.Transparent;
			this.lblFullNameComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFullNameComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblFullNameComment.Location = new System.Drawing.Point(681, 133);
			this.lblFullNameComment.Name = "lblFullNameComment";
			this.lblFullNameComment.Size = new System.Drawing.Size(61, 11);
			this.lblFullNameComment.TabIndex = 12;
			this.lblFullNameComment.Text = "50文字以内";
			this.lblFullNameComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblFullNameKana
			//
			this.lblFullNameKana.AutoSize = true;
			this.lblFullNameKana.BackColor = System.Drawing.Color.Transparent;
			this.lblFullNameKana.Location = new System.Drawing.Point(257, 160);
			this.lblFullNameKana.Name = "lblFullNameKana";
			this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
			this.lblFullNameKana.TabIndex = 13;
			this.lblFullNameKana.Text = "氏名カナ";
			this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//picFullNameKana
			//
			this.picFullNameKana.BackColor = System.Drawing.Color.White;
			this.picFullNameKana.Image = (System.Drawing.Image)(resources.GetObject("picFullNameKana.Image"));
			this.picFullNameKana.Location = new System.Drawing.Point(312, 158);
			this.picFullNameKana.Name = "picFullNameKana";
			this.picFullNameKana.Size = new System.Drawing.Size(31, 16);
			this.picFullNameKana.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFullNameKana.TabIndex = 275;
			this.picFullNameKana.TabStop = false;
			//
			//txtLastNameKana
			//
			this.txtLastNameKana.Location = new System.Drawing.Point(380, 157);
			this.txtLastNameKana.Name = "txtLastNameKana";
			this.txtLastNameKana.Size = new System.Drawing.Size(140, 19);
			this.txtLastNameKana.TabIndex = 14;
			this.txtLastNameKana.WatermarkText = "セイ";
			//
			//txtFirstNameKana
			//
			this.txtFirstNameKana.Location = new System.Drawing.Point(538, 157);
			this.txtFirstNameKana.Name = "txtFirstNameKana";
			this.txtFirstNameKana.Size = new System.Drawing.Size(140, 19);
			this.txtFirstNameKana.TabIndex = 15;
			this.txtFirstNameKana.WatermarkText = "メイ";
			//
			//lblFullNameKanaComment
			//
			this.lblFullNameKanaComment.AutoSize = true;
			this.lblFullNameKanaComment.BackColor = System.Drawing.Color.Transparent;
			this.lblFullNameKanaComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFullNameKanaComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblFullNameKanaComment.Location = new System.Drawing.Point(681, 161);
			this.lblFullNameKanaComment.Name = "lblFullNameKanaComment";
			this.lblFullNameKanaComment.Size = new System.Drawing.Size(61, 11);
			this.lblFullNameKanaComment.TabIndex = 16;
			this.lblFullNameKanaComment.Text = "50文字以内";
			this.lblFullNameKanaComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblMyNumber
			//
			this.lblMyNumber.AutoSize = true;
			this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
			this.lblMyNumber.Location = new System.Drawing.Point(257, 191);
			this.lblMyNumber.Name = "lblMyNumber";
			this.lblMyNumber.Size = new System.Drawing.Size(53, 12);
			this.lblMyNumber.TabIndex = 17;
			this.lblMyNumber.Text = "個人番号";
			this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//mnbMyNumber
			//
			this.mnbMyNumber.Id = null;
			this.mnbMyNumber.IdType = 0;
			this.mnbMyNumber.Location = new System.Drawing.Point(376, 185);
			this.mnbMyNumber.MyNumber = null;
			this.mnbMyNumber.Name = "mnbMyNumber";
			this.mnbMyNumber.NewMyNumber = "";
			this.mnbMyNumber.SessionId = null;
			this.mnbMyNumber.Size = new System.Drawing.Size(367, 84);
			this.mnbMyNumber.TabIndex = 18;
			this.mnbMyNumber.TerminalAuthId = null;
			//
			//lblEmail
			//
			this.lblEmail.AutoSize = true;
			this.lblEmail.BackColor = System.Drawing.Color.Transparent;
			this.lblEmail.Location = new System.Drawing.Point(257, 281);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(69, 12);
			this.lblEmail.TabIndex = 19;
			this.lblEmail.Text = "メールアドレス";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//picEmail
			//
			this.picEmail.BackColor = System.Drawing.Color.White;
			this.picEmail.Image = (System.Drawing.Image)(resources.GetObject("picEmail.Image"));
			this.picEmail.Location = new System.Drawing.Point(330, 279);
			this.picEmail.Name = "picEmail";
			this.picEmail.Size = new System.Drawing.Size(31, 16);
			this.picEmail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picEmail.TabIndex = 278;
			this.picEmail.TabStop = false;
			//
			//txtEmail
			//
			this.txtEmail.Location = new System.Drawing.Point(380, 278);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(300, 19);
			this.txtEmail.TabIndex = 20;
			//
			//txtEmail2
			//
			this.txtEmail2.Location = new System.Drawing.Point(380, 306);
			this.txtEmail2.Name = "txtEmail2";
			this.txtEmail2.ShortcutsEnabled = false;
			this.txtEmail2.Size = new System.Drawing.Size(300, 19);
			this.txtEmail2.TabIndex = 21;
			//
			//lblEmailComment
			//
			this.lblEmailComment.AutoSize = true;
			this.lblEmailComment.BackColor = System.Drawing.Color.Transparent;
			this.lblEmailComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblEmailComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblEmailComment.Location = new System.Drawing.Point(380, 334);
			this.lblEmailComment.Name = "lblEmailComment";
			this.lblEmailComment.Size = new System.Drawing.Size(173, 12);
			this.lblEmailComment.TabIndex = 22;
			this.lblEmailComment.Text = "確認のため、再度入力してください。";
			this.lblEmailComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblAddress
			//
			this.lblAddress.AutoSize = true;
			this.lblAddress.BackColor = System.Drawing.Color.Transparent;
			this.lblAddress.Location = new System.Drawing.Point(257, 357);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(29, 12);
			this.lblAddress.TabIndex = 23;
			this.lblAddress.Text = "住所";
			this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//txtAddress
			//
			this.txtAddress.Location = new System.Drawing.Point(380, 354);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(300, 19);
			this.txtAddress.TabIndex = 24;
			//
			//lblAddressComment
			//
			this.lblAddressComment.AutoSize = true;
			this.lblAddressComment.BackColor = System.Drawing.Color.Transparent;
			this.lblAddressComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAddressComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblAddressComment.Location = new System.Drawing.Point(681, 358);
			this.lblAddressComment.Name = "lblAddressComment";
			this.lblAddressComment.Size = new System.Drawing.Size(67, 11);
			this.lblAddressComment.TabIndex = 25;
			this.lblAddressComment.Text = "200文字以内";
			this.lblAddressComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblAddressComment2
			//
			this.lblAddressComment2.AutoSize = true;
			this.lblAddressComment2.BackColor = System.Drawing.Color.Transparent;
			this.lblAddressComment2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAddressComment2.ForeColor = System.Drawing.Color.Red;
			this.lblAddressComment2.Location = new System.Drawing.Point(380, 382);
			this.lblAddressComment2.Name = "lblAddressComment2";
			this.lblAddressComment2.Size = new System.Drawing.Size(239, 12);
			this.lblAddressComment2.TabIndex = 26;
			this.lblAddressComment2.Text = "※住民票に登録している住所を入力してください。";
			this.lblAddressComment2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblBirthday
			//
			this.lblBirthday.AutoSize = true;
			this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
			this.lblBirthday.Location = new System.Drawing.Point(257, 416);
			this.lblBirthday.Name = "lblBirthday";
			this.lblBirthday.Size = new System.Drawing.Size(53, 12);
			this.lblBirthday.TabIndex = 27;
			this.lblBirthday.Text = "生年月日";
			this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//dcbBirthday
			//
			this.dcbBirthday.BackColor = System.Drawing.Color.Transparent;
			this.dcbBirthday.Location = new System.Drawing.Point(387, 412);
			this.dcbBirthday.Name = "dcbBirthday";
			this.dcbBirthday.Size = new System.Drawing.Size(238, 21);
			this.dcbBirthday.TabIndex = 28;
			//
			//picLine2
			//
			this.picLine2.BackColor = System.Drawing.Color.Transparent;
			this.picLine2.Image = (System.Drawing.Image)(resources.GetObject("picLine2.Image"));
			this.picLine2.Location = new System.Drawing.Point(255, 442);
			this.picLine2.Name = "picLine2";
			this.picLine2.Size = new System.Drawing.Size(505, 2);
			this.picLine2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine2.TabIndex = 289;
			this.picLine2.TabStop = false;
			//
			//lblRelationFile
			//
			this.lblRelationFile.AutoSize = true;
			this.lblRelationFile.BackColor = System.Drawing.Color.Transparent;
			this.lblRelationFile.Location = new System.Drawing.Point(257, 454);
			this.lblRelationFile.Name = "lblRelationFile";
			this.lblRelationFile.Size = new System.Drawing.Size(110, 12);
			this.lblRelationFile.TabIndex = 29;
			this.lblRelationFile.Text = "関連ファイル／フォルダ";
			this.lblRelationFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//rfbRelationFile
			//
			this.rfbRelationFile.Location = new System.Drawing.Point(321, 453);
			this.rfbRelationFile.Name = "rfbRelationFile";
			this.rfbRelationFile.SessionId = null;
			this.rfbRelationFile.Size = new System.Drawing.Size(439, 54);
			this.rfbRelationFile.TabIndex = 30;
			this.rfbRelationFile.TerminalAuthId = null;
			//
			//lblMyNumberFile
			//
			this.lblMyNumberFile.AutoSize = true;
			this.lblMyNumberFile.BackColor = System.Drawing.Color.Transparent;
			this.lblMyNumberFile.Location = new System.Drawing.Point(28, 59);
			this.lblMyNumberFile.Name = "lblMyNumberFile";
			this.lblMyNumberFile.Size = new System.Drawing.Size(123, 12);
			this.lblMyNumberFile.TabIndex = 31;
			this.lblMyNumberFile.Text = "個人番号確認用ファイル";
			this.lblMyNumberFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//fibMyNumberFile
			//
			this.fibMyNumberFile.BackColor = System.Drawing.Color.Transparent;
			this.fibMyNumberFile.Dirty = false;
			this.fibMyNumberFile.DispType = DispType.Show;
			this.fibMyNumberFile.DispVisible = false;
			this.fibMyNumberFile.ExpandVisible = false;
			this.fibMyNumberFile.FileId = null;
			this.fibMyNumberFile.FilePath = null;
			this.fibMyNumberFile.LocalFileData = null;
			this.fibMyNumberFile.Location = new System.Drawing.Point(5, 69);
			this.fibMyNumberFile.Mode = FileImageBoxMode.Edit;
			this.fibMyNumberFile.Name = "fibMyNumberFile";
			this.fibMyNumberFile.PreviewSupport = false;
			this.fibMyNumberFile.SessionId = null;
			this.fibMyNumberFile.Size = new System.Drawing.Size(225, 138);
			this.fibMyNumberFile.SourceLocation = SourceLocation.Default;
			this.fibMyNumberFile.TabIndex = 32;
			this.fibMyNumberFile.TerminalAuthId = null;
			this.fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
			this.fibMyNumberFile.XVisible = false;
			//
			//lblIdentityFile
			//
			this.lblIdentityFile.AutoSize = true;
			this.lblIdentityFile.BackColor = System.Drawing.Color.Transparent;
			this.lblIdentityFile.Location = new System.Drawing.Point(28, 217);
			this.lblIdentityFile.Name = "lblIdentityFile";
			this.lblIdentityFile.Size = new System.Drawing.Size(99, 12);
			this.lblIdentityFile.TabIndex = 33;
			this.lblIdentityFile.Text = "身元確認用ファイル";
			this.lblIdentityFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//fibIdentityFile
			//
			this.fibIdentityFile.BackColor = System.Drawing.Color.Transparent;
			this.fibIdentityFile.Dirty = false;
			this.fibIdentityFile.DispType = DispType.Show;
			this.fibIdentityFile.DispVisible = false;
			this.fibIdentityFile.ExpandVisible = false;
			this.fibIdentityFile.FileId = null;
			this.fibIdentityFile.FilePath = null;
			this.fibIdentityFile.LocalFileData = null;
			this.fibIdentityFile.Location = new System.Drawing.Point(5, 227);
			this.fibIdentityFile.Mode = FileImageBoxMode.Edit;
			this.fibIdentityFile.Name = "fibIdentityFile";
			this.fibIdentityFile.PreviewSupport = false;
			this.fibIdentityFile.SessionId = null;
			this.fibIdentityFile.Size = new System.Drawing.Size(225, 138);
			this.fibIdentityFile.SourceLocation = SourceLocation.Default;
			this.fibIdentityFile.TabIndex = 34;
			this.fibIdentityFile.TerminalAuthId = null;
			this.fibIdentityFile.Type = FileImageBoxType.IdentityFile;
			this.fibIdentityFile.XVisible = false;
			//
			//btnAddIdentityFile
			//
			this.btnAddIdentityFile.BackColor = System.Drawing.Color.Transparent;
			this.btnAddIdentityFile.Image = (System.Drawing.Image)(resources.GetObject("btnAddIdentityFile.Image"));
			this.btnAddIdentityFile.ImageHover = (System.Drawing.Image)(resources.GetObject("btnAddIdentityFile.ImageHover"));
			this.btnAddIdentityFile.ImageNormal = (System.Drawing.Image)(resources.GetObject("btnAddIdentityFile.ImageNormal"));
			this.btnAddIdentityFile.Location = new System.Drawing.Point(83, 373);
			this.btnAddIdentityFile.Margin = new System.Windows.Forms.Padding(0);
			this.btnAddIdentityFile.Name = "btnAddIdentityFile";
			this.btnAddIdentityFile.Size = new System.Drawing.Size(138, 24);
			this.btnAddIdentityFile.TabIndex = 35;
			//
			//FBSPROP0070_SelfInfo
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.dcbBirthday);
			this.Controls.Add(this.mnbMyNumber);
			this.Controls.Add(this.lblControlTypeValue);
			this.Controls.Add(this.btnAddIdentityFile);
			this.Controls.Add(this.lblRelationFile);
			this.Controls.Add(this.picLine2);
			this.Controls.Add(this.lblIdentityFile);
			this.Controls.Add(this.lblMyNumberFile);
			this.Controls.Add(this.lblAddressComment);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.lblBirthday);
			this.Controls.Add(this.lblAddressComment2);
			this.Controls.Add(this.lblEmailComment);
			this.Controls.Add(this.txtEmail2);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.picEmail);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.lblMyNumber);
			this.Controls.Add(this.picFullNameKana);
			this.Controls.Add(this.lblFullNameKanaComment);
			this.Controls.Add(this.txtFirstNameKana);
			this.Controls.Add(this.txtLastNameKana);
			this.Controls.Add(this.lblFullNameKana);
			this.Controls.Add(this.picFullName);
			this.Controls.Add(this.lblFullNameComment);
			this.Controls.Add(this.txtFirstName);
			this.Controls.Add(this.txtLastName);
			this.Controls.Add(this.lblFullName);
			this.Controls.Add(this.lblDepartmentComment);
			this.Controls.Add(this.txtDepartment);
			this.Controls.Add(this.lblDepartment);
			this.Controls.Add(this.lblControlNumberComment);
			this.Controls.Add(this.txtControlNumber);
			this.Controls.Add(this.picControlNumber);
			this.Controls.Add(this.lblControlNumber);
			this.Controls.Add(this.lblControlType);
			this.Controls.Add(this.picLine1);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.rfbRelationFile);
			this.Controls.Add(this.fibMyNumberFile);
			this.Controls.Add(this.fibIdentityFile);
			this.Name = "FBSPROP0070_SelfInfo";
			this.Size = new System.Drawing.Size(770, 519);
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picControlNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFullName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
