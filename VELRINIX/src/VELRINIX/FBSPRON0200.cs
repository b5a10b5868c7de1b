/*
 * Keeps the settings for advance email notices sent before automatic deletion: an on/off choice
 * and a list of up to five notification addresses held in m_lstNotification. When the form is
 * first shown it puts up a processing screen and requests the current user list, and the reply
 * comes back through the result handler wired in the constructor. AddMember merges addresses
 * passed in from outside, and the grid, the Delete button and the button-state handler all read or
 * change that same list. Pressing Set sends the on/off flag and the whole list in one asynchronous
 * request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms.Design;
using Bratadex.Http.VELRINIX;

using Bratadex;
using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.Delegate;
using Bratadex.Http.Thread;
namespace VELRINIX
{
	/// <summary>
	/// 自動削除事前メール通知の設定画面クラス。
	/// </summary>
	public partial class FBSPRON0200 : VELRINIXExForm
	{
		#region コンポーネント デザイナ生成のコード
		/// <summary>
		/// Stores the calling form, centers this form over it when the caller is still alive, then
		/// shows this form without blocking and brings it to the front. The result is always true.
		/// </summary>
		public bool Show1(VELRINIXExForm frmBackTo)
		{
			// A null argument keeps whatever form was stored before.
			if (frmBackTo != null) {
				this.m_frmBackTo = frmBackTo;
			}
			// フォーム位置を更新
			if (frmBackTo != null && !frmBackTo.IsDisposed) {
				Point m_base;
				m_base= frmBackTo.Location;
				Size m_setPoint;
				m_setPoint= frmBackTo.Size;
				Size m_baseSize;
				m_baseSize= this.Size;

				// 呼び出し元画面の位置
				Point m_selfPoint;
				m_selfPoint= frmBackTo.Location;
			
				// 呼び出し元画面の大きさ
				Size m_setsize;
				m_setsize= frmBackTo.Size;
			
				Point m_point;
				// Centers this form over the calling form. A caller at (100,100) sized 900x600 and
				// this form sized 850x560 give (125,120).
				m_point= new Point(m_selfPoint.X + (m_setsize.Width-m_baseSize.Width)/2, m_base.Y + (m_setPoint.Height-m_baseSize.Height)/2);
				this.Location= m_point;
				setLocation(m_point);
			}
			// If the caller is null or disposed, the form opens at its current location.
			base.Show();
			this.Activate();
			
			return true;
		}

		/// <summary>
		/// Merges a batch into the list in three steps: remove duplicates within the batch, drop
		/// addresses already listed, then add all of the rest or none of them. It returns false
		/// only when the five-address limit would be exceeded. The duplicate removal changes the
		/// caller's list in place. Emails are compared with ordinal string equality, so addresses
		/// that differ only in letter case count as different.
		/// </summary>
		public bool AddMember(List<CAutoDeleteNotification> lstNotification)
		{
			List<CAutoDeleteNotification> add = null;
			int y;
			List<string> argsStr = null;
			add = new List<CAutoDeleteNotification>();
			// Walking back from the end, each later entry deletes its nearest earlier duplicate,
			// so the last occurrence of an address survives. With A,B,A: i=2 removes index 0,
			// leaving B,A.
			for (var i = lstNotification.Count - 1; 0 <= i; i--) {
				for (var j = i - 1; 0 <= j; j--) {
					if (lstNotification[i].Email == lstNotification[j].Email) {
						// Removing index j below i shifts the entries after j down by one. The
						// outer loop still visits every index.
						lstNotification.RemoveAt(j);
						break;
					}
				}
			}
			// 選択者一覧の存在チェック
			for (var i = 0; i < lstNotification.Count; i++) {
				bool isExists;
				isExists = true; // 存在しない

				// 選択者
				for (var j = 0; j < m_lstNotification.Count; j++) {
					if (lstNotification[i].Email == m_lstNotification[j].Email) {
						isExists = false; // 存在
					}
				}

				// 既存一覧に存在しないデータは追加対象
				if (isExists) {
					add.Add(lstNotification[i]);
				}
			}

			// The limit covers the existing list plus only the new addresses. With 3 existing and
			// 3 new the total is 6, so nothing is added and a message is shown.
			if (m_lstNotification.Count + add.Count > 5) {
				// 5件を超える場合
				argsStr = new List<string>();
				argsStr.Add("5");
				Module1.ahel(VELRINIXMessageCode.MEPCN004, argsStr);
				return false;
			}

			for (y = 0; y < add.Count; y++) {
				// Incoming entries start unchecked, so they are never marked for deletion when
				// they arrive.
				add[y].Checked = false;
				m_lstNotification.Add(add[y]);
			}
			// The grid is re-laid out for the new count, and each visible row is then filled by
			// OnGridRowLayouted.
			grdAddress.Layout(m_lstNotification.Count);
			return true;
		}

		/// <summary>
		/// Adds one entry. An address already listed returns true with no change, and a full list
		/// returns false after the message. Unlike the list overload, this one keeps the incoming
		/// Checked value.
		/// </summary>
		public bool AddMember(CAutoDeleteNotification cNotification)
		{
			// 既に登録済みの場合
			for (var i = 0; i < m_lstNotification.Count; i++) {
				if (m_lstNotification[i].Email == cNotification.Email) {
					// An address already in the list counts as success. No message is shown and
					// the list does not change.
					return true;
				}
			}
			// 5件登録済みの場合
			if (m_lstNotification.Count >= 5) {
				List<string> argsStr = new List<string>();
				argsStr.Add("5");
				Module1.ahel(VELRINIXMessageCode.MEPCN004, argsStr);
				return false;
			}
			m_lstNotification.Add(cNotification);
			grdAddress.Layout(m_lstNotification.Count);
			return true;
		}

		/// <summary>
		/// Works only on cells whose control is a CGridCellTextBox, because the cast result is used
		/// without a null check.
		/// </summary>
		private void SetCellBackColor(CGridCell Cell, Color bgColor)
		{
			CGridCellTextBox ctrl = null;
			ctrl = Cell.Ctrl as CGridCellTextBox;
			ctrl.BackColor = bgColor;
		}

		private unsafe int AutoDeleteMailUserList_Request()
		{
			int lngReturn = 0;
			// The session ID and terminal auth ID are set before every request. The reply comes
			// back through OnAsyncRequestResultRetrieved.
			m_AutoDeleteMailUserList.SessionId = new string(Module1.acxg(Bratadex.VELRINIX.CParam.m_p_cLoginData));
			m_AutoDeleteMailUserList.TerminalAuthId = new string(Module1.ahvv(Bratadex.VELRINIX.CParam.m_p_cConnectSettings));
			m_AutoDeleteMailUserList.AsyncRequest();
			// lngReturn is never changed, so callers always get 0 and learn the outcome only from
			// the result event.
			return lngReturn;
		}

		private unsafe int AutoDeleteMail_Request()
		{
			int lngReturn = 0;
			List<string> list;
			// Uses the same login and connection sources as the user-list request.
			m_AutoDeleteMail.SessionId = new string(Module1.acxg(Bratadex.VELRINIX.CParam.m_p_cLoginData));
			m_AutoDeleteMail.TerminalAuthId = new string(Module1.ahvv(Bratadex.VELRINIX.CParam.m_p_cConnectSettings));
			// 1 means notices are on (the "する" button) and 0 means off. The address list is sent
			// either way.
			m_AutoDeleteMail.Notification = (rdoSetting1.Checked ? 1 : 0);
			// Entries are sent in their current list order, after any deletions made in the grid.
			list = new List<string>();
			for (var i = 0; i < m_lstNotification.Count; i++) {
				// Each entry is sent as "Email,UserName". A user name that contains a comma cannot
				// be told apart from the separator.
				list.Add(this.m_lstNotification[i].Email + "," + this.m_lstNotification[i].UserName);
			}
			m_AutoDeleteMail.AddressList = list;
			m_AutoDeleteMail.AsyncRequest();
			return lngReturn;
		}

		/// <summary>
		/// Shown is raised only the first time the form is displayed, so the user list is fetched
		/// once for each form instance.
		/// </summary>
		private void Form_Shown(object sender, EventArgs e)
		{
			// 自動削除事前通知情報取得中
			this.dispProcessingScreen("取得中", true);
			this.AutoDeleteMailUserList_Request();
		}

		/// <summary>
		/// Only rdoSetting1 is hooked, but choosing rdoSetting2 unchecks rdoSetting1 in the same
		/// panel and raises this event too. With notices on and 0 addresses, Set is disabled and
		/// Add/Input are enabled. With notices on and 5 addresses, Set is enabled and Add/Input are
		/// disabled.
		/// </summary>
		private void Controls_OnChanged(object sender, EventArgs e)
		{
			// With notices on, setting requires at least one address. With notices off, setting is
			// always allowed.
			if (rdoSetting1.Checked && m_lstNotification.Count <= 0) {
				btnSet.Enabled= false;
			} else {
				btnSet.Enabled= true;
			}

			// Add and input are available only while notices are on and fewer than five addresses
			// are listed.
			if (rdoSetting1.Checked && 5 > m_lstNotification.Count) {
				btnAdd.Enabled = true;
				btnInput.Enabled = true;
			} else {
				btnAdd.Enabled = false;
				btnInput.Enabled = false;
			}
		}

		/// <summary>
		/// A new dialog instance is created on each click, and this form is passed to it.
		/// </summary>
		private void btnAdd_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			FBSPRON0210 m_frm = null;
			m_frm = new FBSPRON0210();
			m_frm.ShowDialog1(this);
		}

		private void btnInput_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			FBSPRON0230 m_frm = null;
			m_frm = new FBSPRON0230();
			m_frm.ShowDialog1(this);
		}

		private void btnDel_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			// Walking backward lets RemoveAt run without skipping the entry that follows a removed
			// one.
			for (var i = m_lstNotification.Count - 1; 0 <= i; i--) {
				if (m_lstNotification[i].Checked) {
					m_lstNotification.RemoveAt(i);
				}
			}
			// All checked rows are gone, so nothing is left to delete.
			this.btnDel.Enabled = false;
			grdAddress.Layout(m_lstNotification.Count);
		}

		/// <summary>
		/// Closing sends nothing, so list changes made since the last Set are not saved.
		/// </summary>
		private void btnCancel_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The processing screen is raised before sending, and the reply arrives in
		/// AutoDeleteMail_OnAsyncRequestResultRetrieved.
		/// </summary>
		private void btnSet_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			this.dispProcessingScreen("処理中", true);
			this.AutoDeleteMail_Request();
		}

		/// <summary>
		/// RealRow maps a grid row to a list index. Rows outside the list are left untouched rather
		/// than cleared. Cell 0 shows the user name, cell 1 the email, and cell 2 the check box
		/// that mirrors the entry's Checked flag.
		/// </summary>
		private void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
		{
			CGridRow row = null;
			CAutoDeleteNotification m_Notification = null;
			int intNO;
			CGridCellCheckBox ctrlCheck = null;

			row = e.RowLayouted;
			// 行番号
			intNO = row.RealRow;
			// リストが範囲内の場合はデータの表示を行う
			if (0 <= intNO && intNO < m_lstNotification.Count) {
				m_Notification = m_lstNotification[intNO];

				row.Cell[0].Ctrl.Text = m_Notification.UserName;
				row.Cell[1].Ctrl.Text = m_Notification.Email;
				ctrlCheck = row.Cell[2].Ctrl as CGridCellCheckBox;
				ctrlCheck.CheckBox.Checked = m_Notification.Checked;
			}
		}

		/// <summary>
		/// Only CheckOn and CheckOff commands are handled. The flag is stored on the list entry, so
		/// it survives a re-layout and is read later by btnDel_OnCommand.
		/// </summary>
		private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
		{
			var intNO = 0;
			CGridRow arow = null;
			bool bChecked = false;

			arow = e.RowCommanded;
			// 行番号
			intNO = arow.RealRow;
			if (0 <= intNO && intNO < m_lstNotification.Count) {
				if ((e.Command == GridRowCommand.CheckOff) || (e.Command == GridRowCommand.CheckOn)) {
					// チェックON/OFFをセット
					if (e.Command == GridRowCommand.CheckOn) {
						m_lstNotification[intNO].Checked = true;
					} else {
						m_lstNotification[intNO].Checked = false;
					}
					// 削除ボタンクリック時にフラグを見て削除するので
					// チェックが入っている行があれば削除ボタンを有効にする
					bChecked = false;
					// The Delete button stays enabled while any row is checked, not just the row
					// that changed.
					for (var i = 0; i < m_lstNotification.Count; i++) {
						if (m_lstNotification[i].Checked) {
							bChecked = true;
						}
					}
					if (bChecked) {
						this.btnDel.Enabled = true;
					} else {
						this.btnDel.Enabled = false;
					}
				}
			}

		}
		private PictureBox pictureBox1;
		private VELRINIXLabel lblTitle;
		private VELRINIXPictureBox picAttention;
		private VELRINIXLabel lblAttention1;
		private Panel pnlNotification;
		private Label lblNotification;
		private RadioButton rdoSetting1;
		private RadioButton rdoSetting2;
		private Label lblAddress;
		private FBSPROP0050_ImageButton btnAdd;
		private FBSPROP0050_ImageButton btnInput;
		private FBSPROP0050_ImageButton btnDel;
		private FBSPRON0200_Grid grdAddress;
		private Label lblSupplement1;
		private Label lblSupplement2;
		private FBSPROP0050_ImageButton btnCancel;
		private FBSPROP0050_ImageButton btnSet;
		/// <summary>
		/// The calling form passed to Show1, kept across calls so that a later null argument does
		/// not clear it.
		/// </summary>
		private VELRINIXExForm m_frmBackTo;

		/// <summary>
		/// 通知先一覧
		/// </summary>
		private List<CAutoDeleteNotification> m_lstNotification;
		/// <summary>
		/// 自動削除通知メール設定ユーザー情報取得
		/// </summary>
		private CInterfaceAutoDeleteMailUserList m_AutoDeleteMailUserList;
		/// <summary>
		/// 自動削除通知メール設定
		/// </summary>
		private CInterfaceAutoDeleteMail m_AutoDeleteMail;

		/// <summary>
		/// 指定したセルにセットされるチェックボックスがONの場合の背景色
		/// </summary>
		private static Color bgColorChecked = Color.FromArgb(255, 234, 234);

		private System.ComponentModel.Container components;

		/// <summary>
		/// 画面コンストラクタ。
		/// </summary>
		public FBSPRON0200()
		{
			// If any step throws, the finally block disposes the partly built form and the
			// exception still propagates.
			bool blnCreated = false;

			try {
				// デザイン機能で定義された変数を初期化する。
				InitializeComponent();

				// ハンドラ変数の生成
				m_lstNotification = new List<CAutoDeleteNotification>();
				this.m_AutoDeleteMailUserList = new CInterfaceAutoDeleteMailUserList();
				this.m_AutoDeleteMail = new CInterfaceAutoDeleteMail();

				// The radio button and grid changes share one handler, so the button states follow
				// both the notice setting and the list count.
				rdoSetting1.CheckedChanged += Controls_OnChanged;
				grdAddress.ValueChanged += Controls_OnChanged;

				this.btnAdd.Command += btnAdd_OnCommand;
				this.btnInput.Command += btnInput_OnCommand;
				this.btnDel.Command += btnDel_OnCommand;
				this.btnCancel.Command += btnCancel_OnCommand;
				this.btnSet.Command += btnSet_OnCommand;

				this.grdAddress.GridRowLayouted += OnGridRowLayouted;
				grdAddress.GridRowCommanded += OnGridRowCommanded;

				// The handlers are attached in the constructor, before Form_Shown can send the
				// first request, so no reply arrives without a handler.
				this.m_AutoDeleteMailUserList.OnAsyncRequestResultRetrieved += this.AutoDeleteMailUserList_OnAsyncRequestResultRetrieved;
				this.m_AutoDeleteMail.OnAsyncRequestResultRetrieved += this.AutoDeleteMail_OnAsyncRequestResultRetrieved;

				blnCreated = true;
			} finally {
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null) {
				System.IDisposable obj;
				obj = this.components;
				if (obj != null) {
					obj.Dispose();
				}
			}
		}

		
		/// <summary>
		/// Builds and places every control. rdoSetting1 starts checked, so notices default to on,
		/// and btnDel starts disabled until a row is checked. Form_Shown is wired to Shown here.
		/// Layout is suspended for the whole setup and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources;
			resources =
				new System.ComponentModel.ComponentResourceManager(
				typeof(VELRINIX.FBSPRON0200));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new VELRINIXLabel();
			this.picAttention = new VELRINIXPictureBox();
			this.lblAttention1 = new VELRINIXLabel();
			this.pnlNotification = new System.Windows.Forms.Panel();
			this.lblNotification = new System.Windows.Forms.Label();
			this.rdoSetting1 = new System.Windows.Forms.RadioButton();
			this.rdoSetting2 = new System.Windows.Forms.RadioButton();
			this.lblAddress = new System.Windows.Forms.Label();
			this.grdAddress = new FBSPRON0200_Grid();
			this.btnAdd = new FBSPROP0050_ImageButton();
			this.btnInput = new FBSPROP0050_ImageButton();
			this.btnDel = new FBSPROP0050_ImageButton();
			this.lblSupplement1 = new System.Windows.Forms.Label();
			this.lblSupplement2 = new System.Windows.Forms.Label();
			this.btnCancel = new FBSPROP0050_ImageButton();
			this.btnSet = new FBSPROP0050_ImageButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pictureBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
			this.pnlNotification.SuspendLayout();
			this.SuspendLayout();
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage =
				((System.Drawing.Image)
				(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Controls.Add(this.lblTitle);
			this.pictureBox1.Controls.Add(this.picAttention);
			this.pictureBox1.Controls.Add(this.lblAttention1);
			this.pictureBox1.Location = new System.Drawing.Point(64, 27);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(706, 420);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTitle.Font =
				new System.Drawing.Font("MS UI Gothic", 9F,
				System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
				((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size(682, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "自動削除事前メール通知設定";
			this.picAttention.BackColor = System.Drawing.Color.White;
			this.picAttention.Image = (System.Drawing.Image)(resources.GetObject("picAttention.Image"));
			this.picAttention.Location = new System.Drawing.Point(21, 40);
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new System.Drawing.Size(32, 32);
			this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention.TabIndex = 5;
			this.picAttention.TabStop = false;
			this.lblAttention1.BackColor = System.Drawing.Color.Transparent;
			this.lblAttention1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention1.Font =
				new System.Drawing.Font("MS UI Gothic", 9F,
				System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((byte)(128)));
			this.lblAttention1.ForeColor = System.Drawing.Color.Red;
			this.lblAttention1.Location = new System.Drawing.Point(61, 50);
			this.lblAttention1.Name = "lblAttention1";
			this.lblAttention1.ReadOnly = true;
			this.lblAttention1.Size = new System.Drawing.Size(600, 12);
			this.lblAttention1.TabIndex = 6;
			this.lblAttention1.TabStop = false;
			this.lblAttention1.Text = "※すべてのフォルダ・ファイルの自動削除設定に反映されます。";
			this.pnlNotification.BackColor = System.Drawing.Color.White;
			this.pnlNotification.Controls.Add(this.lblNotification);
			this.pnlNotification.Controls.Add(this.rdoSetting1);
			this.pnlNotification.Controls.Add(this.rdoSetting2);
			this.pnlNotification.Controls.Add(this.lblAddress);
			this.pnlNotification.Controls.Add(this.grdAddress);
			this.pnlNotification.Controls.Add(this.btnAdd);
			this.pnlNotification.Controls.Add(this.btnInput);
			this.pnlNotification.Controls.Add(this.btnDel);
			this.pnlNotification.Controls.Add(this.lblSupplement1);
			this.pnlNotification.Controls.Add(this.lblSupplement2);
			this.pnlNotification.Location = new System.Drawing.Point(80, 107);
			this.pnlNotification.Name = "pnlNotification";
			this.pnlNotification.Size = new System.Drawing.Size(674, 325);
			this.pnlNotification.TabIndex = 10;
			this.lblNotification.Font =
				new System.Drawing.Font("MS UI Gothic", 9F,
				System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((byte)(128)));
			this.lblNotification.Location = new System.Drawing.Point(20, 9);
			this.lblNotification.Name = "lblNotification";
			this.lblNotification.Size = new System.Drawing.Size(130, 21);
			this.lblNotification.TabIndex = 11;
			this.lblNotification.Text = "自動削除事前メール通知";
			this.lblNotification.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.rdoSetting1.AutoSize = true;
			this.rdoSetting1.Checked = true;
			this.rdoSetting1.Location = new System.Drawing.Point(166, 11);
			this.rdoSetting1.Name = "rdoSetting1";
			this.rdoSetting1.Size = new System.Drawing.Size(42, 16);
			this.rdoSetting1.TabIndex = 12;
			this.rdoSetting1.TabStop = true;
			this.rdoSetting1.Text = "する";
			this.rdoSetting1.UseVisualStyleBackColor = true;
			this.rdoSetting2.AutoSize = true;
			this.rdoSetting2.Location = new System.Drawing.Point(261, 11);
			this.rdoSetting2.Name = "rdoSetting2";
			this.rdoSetting2.Size = new System.Drawing.Size(52, 16);
			this.rdoSetting2.TabIndex = 13;
			this.rdoSetting2.Text = "しない";
			this.rdoSetting2.UseVisualStyleBackColor = true;
			this.lblAddress.Font =
				new System.Drawing.Font("MS UI Gothic", 9F,
				System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((byte)(128)));
			this.lblAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblAddress.Location = new System.Drawing.Point(20, 42);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(120, 21);
			this.lblAddress.TabIndex = 21;
			this.lblAddress.Text = "選択中の通知先";
			this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.grdAddress.BackColor =
				System.Drawing.Color.Transparent;
			this.grdAddress.CellClick = true;
			this.grdAddress.GridMode = VELRINIX.AutoDel.GridMode.Reference;
			this.grdAddress.Location = new System.Drawing.Point(166, 68);
			this.grdAddress.Name = "grdAddress";
			this.grdAddress.Size = new System.Drawing.Size(417, 166);
			this.grdAddress.TabIndex = 25;
			this.btnAdd.AutoSize = true;
			this.btnAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAdd.BackColor = System.Drawing.Color.Transparent;
			this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
			this.btnAdd.ImageHover =
				((System.Drawing.Image)(resources.GetObject("btnAdd.ImageHover")));
			this.btnAdd.ImageNormal =
				((System.Drawing.Image)(resources.GetObject("btnAdd.ImageNormal")));
			this.btnAdd.Location = new System.Drawing.Point(163, 36);
			this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(158, 30);
			this.btnAdd.TabIndex = 22;
			this.btnInput.AutoSize = true;
			this.btnInput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnInput.BackColor = System.Drawing.Color.Transparent;
			this.btnInput.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnInput.Image = ((System.Drawing.Image)(resources.GetObject("btnInput.Image")));
			this.btnInput.ImageHover =
				((System.Drawing.Image)(resources.GetObject("btnInput.ImageHover")));
			this.btnInput.ImageNormal =
				((System.Drawing.Image)(resources.GetObject("btnInput.ImageNormal")));
			this.btnInput.Location = new System.Drawing.Point(324, 36);
			this.btnInput.Margin = new System.Windows.Forms.Padding(0);
			this.btnInput.Name = "btnInput";
			this.btnInput.Size = new System.Drawing.Size(158, 30);
			this.btnInput.TabIndex = 23;
			this.btnDel.AutoSize = true;
			this.btnDel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnDel.BackColor = System.Drawing.Color.Transparent;
			this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDel.Enabled = false;
			this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
			this.btnDel.ImageHover =
				((System.Drawing.Image)(resources.GetObject("btnDel.ImageHover")));
			this.btnDel.ImageNormal =
				((System.Drawing.Image)(resources.GetObject("btnDel.ImageNormal")));
			this.btnDel.Location = new System.Drawing.Point(495, 236);
			this.btnDel.Margin = new System.Windows.Forms.Padding(0);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(72, 30);
			this.btnDel.TabIndex = 26;
			this.lblSupplement1.BackColor = System.Drawing.Color.White;
			this.lblSupplement1.Font =
				new System.Drawing.Font("MS UI Gothic", 8.25F,
				System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((byte)(128)));
			this.lblSupplement1.ForeColor =
				System.Drawing.Color.FromArgb(((int)(((byte)(221)))),
				((int)(((byte)(40)))), ((int)(((byte)(127)))));
			this.lblSupplement1.Location = new System.Drawing.Point(164, 266);
			this.lblSupplement1.Name = "lblSupplement1";
			this.lblSupplement1.Size = new System.Drawing.Size(400, 14);
			this.lblSupplement1.TabIndex = 31;
			this.lblSupplement1.Text = "※自動削除の30日前、15日前、5日前に事前通知をお知らせします。";
			this.lblSupplement1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblSupplement2.BackColor = System.Drawing.Color.White;
			this.lblSupplement2.Font =
				new System.Drawing.Font("MS UI Gothic", 8.25F,
				System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((byte)(128)));
			this.lblSupplement2.ForeColor =
				System.Drawing.Color.FromArgb(((int)(((byte)(221)))),
				((int)(((byte)(40)))), ((int)(((byte)(127)))));
			this.lblSupplement2.Location = new System.Drawing.Point(164, 280);
			this.lblSupplement2.Name = "lblSupplement2";
			this.lblSupplement2.Size = new System.Drawing.Size(400, 14);
			this.lblSupplement2.TabIndex = 32;
			this.lblSupplement2.Text = "※通知先メールアドレスを最大5件まで登録できます。";
			this.lblSupplement2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.AutoSize = true;
			this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.Image = (System.Drawing.Image)(resources.GetObject("btnCancel.Image"));
			this.btnCancel.ImageHover =
				((System.Drawing.Image)(resources.GetObject("btnCancel.ImageHover")));
			this.btnCancel.ImageNormal =
				((System.Drawing.Image)(resources.GetObject("btnCancel.ImageNormal")));
			this.btnCancel.Location = new System.Drawing.Point(60, 452);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(138, 43);
			this.btnCancel.TabIndex = 91;
			this.btnSet.AutoSize = true;
			this.btnSet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSet.BackColor = System.Drawing.Color.Transparent;
			this.btnSet.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSet.Image = (System.Drawing.Image)(resources.GetObject("btnSet.Image"));
			this.btnSet.ImageHover =
				((System.Drawing.Image)(resources.GetObject("btnSet.ImageHover")));
			this.btnSet.ImageNormal =
				((System.Drawing.Image)(resources.GetObject("btnSet.ImageNormal")));
			this.btnSet.Location = new System.Drawing.Point(634, 452);
			this.btnSet.Margin = new System.Windows.Forms.Padding(0);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new System.Drawing.Size(138, 43);
			this.btnSet.TabIndex = 93;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage =
				((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(834, 520);
			this.Controls.Add(this.pnlNotification);
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.pictureBox1);
			this.Name = "FBSPRON0200";
			this.ShowIcon = true;
			this.Shown += Form_Shown;
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pictureBox1.ResumeLayout(false);
			this.pictureBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
			this.pnlNotification.ResumeLayout(false);
			this.pnlNotification.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion


		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Components are released first, and the base class is disposed even if that throws.
			if (disposing) {
				try {
					this.DisposeComponents();
				} finally {
					base.Dispose(true);
				}
			} else {
				// On the finalizer path only the base class is disposed, and the components
				// container is not touched.
				base.Dispose(false);
			}
		}
	}
}
