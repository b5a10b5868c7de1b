/*
 * A read-only WinForms panel that shows one sync folder's name, capacity setting, creator login ID
 * and email, creation date, member grid and message. A caller first calls one of the Layout
 * methods, which hides or moves controls and adds the two capacity display strings, and then calls
 * SetInfo. SetInfo stores the folder info, fills the boxes and sizes the grid to the member count
 * plus one creator row. OnGridRowLayouted then reads the stored info to fill each grid row it is
 * handed, and the properties read back the shown text or the stored info.
 */
#region インポート

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bratadex;
using Bratadex.Data;

#endregion

namespace VELRINIX
{
	#region FBSPROM0000_FolderInfoConf

	/// <summary>
	/// 同期フォルダ情報を表示するユーザコントロールです。
	/// </summary>
	/// <remarks>
	/// <para>同期フォルダ情報を表示するユーザコントロールです。</para>
	/// <para>このユーザコントロールは設定参照ダイアログ、設定変更ダイアログ、取消フォルダ
	/// 閲覧ダイアログ共通のユーザコントロールです。このユーザコントロールには編集機能は
	/// ありません。</para>
	/// <para>同期フォルダ情報は SetInfo メソッドで設定します。</para>
	/// </remarks>
	public class FBSPROM0000_FolderInfoConf : UserControl
	{
		#region フィールド

		private System.Windows.Forms.Label lblFolderName;
		private System.Windows.Forms.Label lblCapacityLimit;
		private System.Windows.Forms.Label lblLoginId;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblCreateDate;
		private System.Windows.Forms.Label lblMember;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.TextBox txtFolderName;
		private System.Windows.Forms.TextBox txtCapacityLimit;
		private System.Windows.Forms.TextBox txtLoginId;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Label lblCreateDateVal;
		private System.Windows.Forms.RichTextBox txtMessage;
		private FBSPROM0000_Grid grdSyncMember;

		// 設定されている同期フォルダ情報
		private CSyncFolderInfo m_SyncFolderInfo;

		// 容量制限の表示文字列
		private List<String> m_lstLimitCapacityText;

		// 必要なデザイナ変数です。
		private System.ComponentModel.Container components = null;

		#endregion

		#region コントロール

		/// <summary>
		/// 詳細作成者向け表示にします。
		/// </summary>
		public void LayoutDetailAuthor()
		{
			// Only the grid mode differs from LayoutDetailParticipant; both add the same capacity
			// strings.
			grdSyncMember.GridMode = Sync.FolderGridMode.Author;
			// SetInfo uses index 0 when LimitCapacity is 0 and index 1 as a prefix otherwise, so a
			// Layout method must run before SetInfo or the index fails on an empty list. The
			// full-width space at the end of index 1 separates the prefix from the number that
			// follows.
			m_lstLimitCapacityText.Add("設定なし");
			m_lstLimitCapacityText.Add("設定あり　");
		}

		/// <summary>
		/// 詳細参加者向け表示にします。
		/// </summary>
		public void LayoutDetailParticipant()
		{
			grdSyncMember.GridMode = Sync.FolderGridMode.Participant;
			m_lstLimitCapacityText.Add("設定なし");
			m_lstLimitCapacityText.Add("設定あり　");
		}

		/// <summary>
		/// 変更向け表示にします。
		/// </summary>
		public void LayoutConf()
		{
			lblLoginId.Visible = false;
			txtLoginId.Visible = false;
			lblEmail.Visible = false;
			txtEmail.Visible = false;
			lblCreateDate.Visible = false;
			lblCreateDateVal.Visible = false;
			// The member label and grid move up into the hidden login ID row, and the message
			// moves to 180 below them. With the designer positions, lblMember.Top becomes 59 and
			// lblMessage.Top becomes 239, while the grid gets 64 and txtMessage gets 244.
			lblMember.Top = lblLoginId.Top;
			grdSyncMember.Top = txtLoginId.Top;
			lblMessage.Top = lblMember.Top + 180;
			txtMessage.Top = grdSyncMember.Top + 180;
			m_lstLimitCapacityText.Add("設定しない");
			m_lstLimitCapacityText.Add("設定する　");
		}

		/// <summary>
		/// 取消向け表示にします。
		/// </summary>
		public void LayoutDelete()
		{
			// Only the folder name and capacity rows stay visible.
			lblLoginId.Visible = false;
			txtLoginId.Visible = false;
			lblEmail.Visible = false;
			txtEmail.Visible = false;
			lblCreateDate.Visible = false;
			lblCreateDateVal.Visible = false;
			lblMember.Visible = false;
			grdSyncMember.Visible = false;
			lblMessage.Visible = false;
			txtMessage.Visible = false;
			m_lstLimitCapacityText.Add("設定なし");
			m_lstLimitCapacityText.Add("設定あり　");
		}

		/// <summary>
		/// 脱会向け表示にします。
		/// </summary>
		public void LayoutWithdrawal()
		{
			// Unlike LayoutDelete, the creator login ID and email stay visible here.
			lblCreateDate.Visible = false;
			lblCreateDateVal.Visible = false;
			lblMember.Visible = false;
			grdSyncMember.Visible = false;
			lblMessage.Visible = false;
			txtMessage.Visible = false;
			m_lstLimitCapacityText.Add("設定なし");
			m_lstLimitCapacityText.Add("設定あり　");
		}

		#endregion

		#region メソッド

		/// <summary>
		/// ユーザコントロールに同期フォルダ情報を設定します。
		/// </summary>
		/// <param name="SyncFolderInfo">
		/// 同期フォルダ情報です。
		/// </param>
		/// <returns>
		/// <c>true</c> 実行に成功しました。
		/// </returns>
		public Boolean SetInfo(CSyncFolderInfo SyncFolderInfo)
		{
			// On null, the earlier stored info and the shown text stay as they were.
			if (SyncFolderInfo == null) {
				// フォルダに関する情報が空の場合
				return false;
			}

			// フォルダ情報に関する情報
			m_SyncFolderInfo = SyncFolderInfo;

			// 画面への設定
			txtFolderName.Text = SyncFolderInfo.FolderName;
			if (SyncFolderInfo.LimitCapacity == 0) {
				txtCapacityLimit.Text = m_lstLimitCapacityText[0];
			} else {
				txtCapacityLimit.Text = m_lstLimitCapacityText[1] + SyncFolderInfo.UsedCapacity + "MB";
			}
			txtLoginId.Text = SyncFolderInfo.LoginId;
			txtEmail.Text = SyncFolderInfo.Email;
			lblCreateDateVal.Text = SyncFolderInfo.CreateDate;
			txtMessage.Text = SyncFolderInfo.Message;

			// 作成者分を加算
			grdSyncMember.GridCtrl.ComposeRows(m_SyncFolderInfo.Members.Count + 1);
			// The row count is the member count plus one, with the creator at row 0, so 3 members
			// give 4 rows. OnGridRowLayouted fills each laid-out row from m_SyncFolderInfo.
			grdSyncMember.GridCtrl.Layout();

			return true;
		}

		#endregion

		#region コールバック

		/// <summary>
		/// グリッドの行がレイアウトされたときに実行されます。行に作成者またはメンバーの情報を設定します。
		/// </summary>
		/// <param name="sender">
		/// イベントのソース
		/// </param>
		/// <param name="e">
		/// グリッドの行がレイアウトされたときに発生するイベントのデータ
		/// </param>
		private void OnGridRowLayouted(System.Object sender, Bratadex.CGridRowLayoutedEventArgs e)
		{
			// 行
			CGridRow cGridRow = null;

			// 行番号
			Int32 iRow = 0;

			// 同期フォルダ会員情報
			CSyncFolderMember cSyncFolderMember = null;

			// 行オブジェクトを取得します
			cGridRow = e.RowLayouted;

			// 行番号を取得します
			iRow = cGridRow.RealRow;

			// The bound matches the count passed to ComposeRows, and rows outside it are left
			// unchanged. This needs SetInfo to have stored the info first.
			if ((0 <= iRow) && (iRow < (m_SyncFolderInfo.Members.Count + 1)))
			{
				// Row 0 is the creator, and row n maps to Members[n - 1], so row 2 shows
				// Members[1].
				if (iRow == 0)
				{
					// 作成者情報
					cGridRow.Cell[0].Ctrl.Text = m_SyncFolderInfo.LoginId;
					cGridRow.Cell[1].Ctrl.Text = m_SyncFolderInfo.Email;
				}
				else
				{
					// メンバー情報
					cSyncFolderMember = m_SyncFolderInfo.Members[iRow - 1];
					cGridRow.Cell[0].Ctrl.Text = cSyncFolderMember.LoginId;
					cGridRow.Cell[1].Ctrl.Text = cSyncFolderMember.Email;
				}
			}
		}

		/// <summary>
		/// グリッドの行でコマンドが発生したときに実行されます。
		/// </summary>
		/// <param name="sender">
		/// イベントのソース
		/// </param>
		/// <param name="e">
		/// グリッドの行でコマンドが発生したときのイベントのデータ
		/// </param>
		private void OnGridRowCommanded(System.Object sender, Bratadex.CGridRowCommandedEventArgs e)
		{
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 同期フォルダ名を取得します。
		/// </summary>
		public String FolderName
		{
			get {
				// Returns the text currently in the box, which is the designer placeholder until
				// SetInfo writes to it.
				return txtFolderName.Text;
			}
		}

		/// <summary>
		/// 容量制限を取得します。
		/// </summary>
		public String CapacityLimit
		{
			get {
				return txtCapacityLimit.Text;
			}
		}

		/// <summary>
		/// メッセージを取得します。
		/// </summary>
		public String Message
		{
			get {
				return txtMessage.Text;
			}
		}

		/// <summary>
		/// 設定されている同期フォルダ情報を取得します。
		/// </summary>
		public CSyncFolderInfo SyncFolderInfo
		{
			get {

				// Stays null until a call to SetInfo succeeds.
				return m_SyncFolderInfo;
			}
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		///ユーザコントロールのインスタンスを初期化します。
		/// </summary>
		public FBSPROM0000_FolderInfoConf()
		{
			// 初期化の失敗を告げる変数です。
			Boolean bOK = false;

			// If anything in the try throws, bOK stays false, the finally block disposes the base
			// control, and the exception still reaches the caller.
			try {

				// Windows フォーム デザイナ のサポートに必要です。
				InitializeComponent();

				// 制限容量の 0 番目、1 番目に対応する表示文字列のフィールドを確保

				m_lstLimitCapacityText = new List<String>(2);

				// The handlers are attached after the capacity list is created, together with the
				// rest of setup.
				grdSyncMember.GridRowLayouted += new Bratadex.GridRowLayoutedHandler(OnGridRowLayouted);
				grdSyncMember.GridRowCommanded += new Bratadex.GridRowCommandedHandler(OnGridRowCommanded);

				// 初期化成功
				bOK = true;
			} finally {
				if (!bOK) {
					base.Dispose(true);
				}
			}
		}

		#endregion

		#region 破棄

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">
		/// マネージ リソースが破棄される場合 true、破棄されない場合は false です。
		/// </param>
		protected override void Dispose(Boolean disposing)
		{
			// The components are released first, and the finally block still disposes the base if
			// that throws.
			if (disposing) {
				try {
					if (components != null) {
						components.Dispose();
					}
				} finally {
					base.Dispose(true);
				}
			} else {
				// On the finalizer path, only the base disposal runs and components is not
				// touched.
				base.Dispose(false);
			}
		}

		#endregion

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblFolderName = new System.Windows.Forms.Label();
			this.txtFolderName = new System.Windows.Forms.TextBox();
			this.lblCapacityLimit = new System.Windows.Forms.Label();
			this.txtCapacityLimit = new System.Windows.Forms.TextBox();
			this.lblLoginId = new System.Windows.Forms.Label();
			this.txtLoginId = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblCreateDate = new System.Windows.Forms.Label();
			this.lblCreateDateVal = new System.Windows.Forms.Label();
			this.lblMember = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.txtMessage = new System.Windows.Forms.RichTextBox();
			this.grdSyncMember = new FBSPROM0000_Grid();
			this.SuspendLayout();
			// 
			// lblFolderName
			// 
			this.lblFolderName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFolderName.Location = new System.Drawing.Point(20, 9);
			this.lblFolderName.Name = "lblFolderName";
			this.lblFolderName.Size = new System.Drawing.Size(120, 21);
			this.lblFolderName.TabIndex = 11;
			this.lblFolderName.Text = "同期フォルダ名";
			this.lblFolderName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFolderName
			// 
			this.txtFolderName.BackColor = System.Drawing.Color.White;
			this.txtFolderName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtFolderName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtFolderName.Location = new System.Drawing.Point(166, 13);
			this.txtFolderName.Name = "txtFolderName";
			this.txtFolderName.ReadOnly = true;
			this.txtFolderName.Size = new System.Drawing.Size(450, 12);
			this.txtFolderName.TabIndex = 12;
			this.txtFolderName.TabStop = false;
			this.txtFolderName.Text = "同期フォルダ名";
			this.txtFolderName.WordWrap = false;
			// 
			// lblCapacityLimit
			// 
			this.lblCapacityLimit.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCapacityLimit.Location = new System.Drawing.Point(20, 34);
			this.lblCapacityLimit.Name = "lblCapacityLimit";
			this.lblCapacityLimit.Size = new System.Drawing.Size(120, 21);
			this.lblCapacityLimit.TabIndex = 13;
			this.lblCapacityLimit.Text = "容量の上限設定";
			this.lblCapacityLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCapacityLimit
			// 
			this.txtCapacityLimit.BackColor = System.Drawing.Color.White;
			this.txtCapacityLimit.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCapacityLimit.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtCapacityLimit.Location = new System.Drawing.Point(166, 38);
			this.txtCapacityLimit.Name = "txtCapacityLimit";
			this.txtCapacityLimit.ReadOnly = true;
			this.txtCapacityLimit.Size = new System.Drawing.Size(450, 12);
			this.txtCapacityLimit.TabIndex = 14;
			this.txtCapacityLimit.TabStop = false;
			this.txtCapacityLimit.Text = "容量の上限設定";
			this.txtCapacityLimit.WordWrap = false;
			// 
			// lblLoginId
			// 
			this.lblLoginId.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblLoginId.Location = new System.Drawing.Point(20, 59);
			this.lblLoginId.Name = "lblLoginId";
			this.lblLoginId.Size = new System.Drawing.Size(120, 21);
			this.lblLoginId.TabIndex = 15;
			this.lblLoginId.Text = "作成者のログインID";
			this.lblLoginId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLoginId
			// 
			this.txtLoginId.BackColor = System.Drawing.Color.White;
			this.txtLoginId.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtLoginId.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtLoginId.Location = new System.Drawing.Point(166, 64);
			this.txtLoginId.Name = "txtLoginId";
			this.txtLoginId.ReadOnly = true;
			this.txtLoginId.Size = new System.Drawing.Size(450, 12);
			this.txtLoginId.TabIndex = 16;
			this.txtLoginId.TabStop = false;
			this.txtLoginId.Text = "作成者のログインID";
			this.txtLoginId.WordWrap = false;
			// 
			// lblEmail
			// 
			this.lblEmail.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblEmail.Location = new System.Drawing.Point(20, 84);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(120, 21);
			this.lblEmail.TabIndex = 17;
			this.lblEmail.Text = "作成者メールアドレス";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtEmail
			// 
			this.txtEmail.BackColor = System.Drawing.Color.White;
			this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtEmail.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtEmail.Location = new System.Drawing.Point(166, 88);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.ReadOnly = true;
			this.txtEmail.Size = new System.Drawing.Size(450, 12);
			this.txtEmail.TabIndex = 18;
			this.txtEmail.TabStop = false;
			this.txtEmail.Text = "作成者メールアドレス";
			this.txtEmail.WordWrap = false;
			// 
			// lblCreateDate
			// 
			this.lblCreateDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCreateDate.Location = new System.Drawing.Point(20, 109);
			this.lblCreateDate.Name = "lblCreateDate";
			this.lblCreateDate.Size = new System.Drawing.Size(120, 21);
			this.lblCreateDate.TabIndex = 19;
			this.lblCreateDate.Text = "同期フォルダ作成日時";
			this.lblCreateDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCreateDateVal
			// 
			this.lblCreateDateVal.BackColor = System.Drawing.Color.White;
			this.lblCreateDateVal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCreateDateVal.Location = new System.Drawing.Point(164, 109);
			this.lblCreateDateVal.Name = "lblCreateDateVal";
			this.lblCreateDateVal.Size = new System.Drawing.Size(120, 21);
			this.lblCreateDateVal.TabIndex = 20;
			this.lblCreateDateVal.Text = "YYYY/MM/DD hh:mm";
			this.lblCreateDateVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMember
			// 
			this.lblMember.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMember.Location = new System.Drawing.Point(20, 134);
			this.lblMember.Name = "lblMember";
			this.lblMember.Size = new System.Drawing.Size(120, 21);
			this.lblMember.TabIndex = 21;
			this.lblMember.Text = "メンバー";
			this.lblMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMessage.Location = new System.Drawing.Point(20, 314);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(120, 21);
			this.lblMessage.TabIndex = 23;
			this.lblMessage.Text = "メッセージ";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMessage
			// 
			this.txtMessage.BackColor = System.Drawing.Color.White;
			this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtMessage.Location = new System.Drawing.Point(166, 318);
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.ReadOnly = true;
			this.txtMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtMessage.Size = new System.Drawing.Size(450, 50);
			this.txtMessage.TabIndex = 24;
			this.txtMessage.TabStop = false;
			this.txtMessage.Text = "メッセージ";
			// 
			// grdSyncMember
			// 
			this.grdSyncMember.BackColor = System.Drawing.Color.Transparent;
			this.grdSyncMember.GridMode = Sync.FolderGridMode.Author;
			this.grdSyncMember.Location = new System.Drawing.Point(166, 138);
			this.grdSyncMember.Name = "grdSyncMember";
			this.grdSyncMember.Size = new System.Drawing.Size(417, 166);
			this.grdSyncMember.TabIndex = 22;
			// 
			// FBSPROM0000_FolderInfoConf
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.lblFolderName);
			this.Controls.Add(this.txtFolderName);
			this.Controls.Add(this.lblCapacityLimit);
			this.Controls.Add(this.txtCapacityLimit);
			this.Controls.Add(this.lblLoginId);
			this.Controls.Add(this.txtLoginId);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.lblCreateDate);
			this.Controls.Add(this.lblCreateDateVal);
			this.Controls.Add(this.lblMember);
			this.Controls.Add(this.grdSyncMember);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.txtMessage);
			this.Name = "FBSPROM0000_FolderInfoConf";
			this.Size = new System.Drawing.Size(682, 380);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
	
	#endregion
}
