namespace VELRINIX
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.ExceptionServices;
	using System.Windows.Forms;
	using Bratadex.Data;
	using Bratadex.Delegate;
	using Bratadex.EventArgs;
	using Bratadex.Message;

	public class FBSPROP0060_EmployeeInfo : UserControl
	{
		private FBSPROP0060_SelfInfo si;
		//本人情報の入った変数siを宣言する


		private FBSPROP0060_FamilyInfo fi;
		//家族情報の入った変数fiを宣言する


		private FBSPROP0060_Remand ri;
		//差し戻し情報の入った変数riを宣言する


		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private Container components;

		public new event EventHandler Layout;

		protected void raise_Layout(object value0, EventArgs value1) {
			EventHandler handler = null;
			handler = Layout;
			//デリゲートの変数handlerにイベントを含んだ変数Layoutを代入する


			if (handler != null)
			{
				handler(value0, value1);
				//デリゲートの変数handlerが示すメソッドを呼び出す


			}
		}

		public event VELRINIXMessageHandler VELRINIXMessage;

		protected void raise_VELRINIXMessage(object value0, CFBSMessageEventArgs value1) {
			VELRINIXMessageHandler handler = null;
			handler = VELRINIXMessage;
			//デリゲートの変数handlerにイベントを含んだ変数FBSMessageを代入する


			if (handler != null)
			{
				handler(value0, value1);
				//デリゲートの変数handlerが示すメソッドを呼び出す


			}
		}

		public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;

		protected void raise_VELRINIXFileLinkClicked(object value0, CFBSFileLinkClickedEventArgs value1) {
			VELRINIXFileLinkClickedHandler handler = null;
			handler = VELRINIXFileLinkClicked;
			//デリゲートの変数handlerにイベントを含んだ変数FBSFileLinkClickedを代入する


			if (handler != null)
			{
				handler(value0, value1);
				//デリゲートの変数handlerが示すメソッドを呼び出す


			}
		}

		public event PreviewFileHandler PreviewFile;

		protected void raise_PreviewFile(object value0, CPreviewFileEventArgs value1) {
			PreviewFileHandler handler = null;
			handler = PreviewFile;
			//デリゲートの変数handlerにイベントを含んだ変数PreviewFileを代入する


			if (handler != null)
			{
				handler(value0, value1);
				//デリゲートの変数handlerが示すメソッドを呼び出す


			}
		}

		//本人情報の整列が完了した時に発生するイベントの処理
		//	引数：本人情報のコンポーネント,イベント
		public void SelfInfo_OnLayout(Object sender, EventArgs e) {
			fi.Top = si.Bottom;
			//本人情報の下辺の座標を家族情報の上辺の座標に設定する


			if (fi.Visible == true)
			//家族情報を表示する場合


			{
				ri.Top = fi.Bottom;
				//家族情報の下辺の座標を差し戻し情報の上辺の座標に設定する


			} else {
				ri.Top = si.Bottom;
				//本人情報の下辺の座標を差し戻し情報の上辺の座標に設定する


			}
			raise_Layout(this, new EventArgs());
			//Layoutデリゲートの変数を呼び出す


		}

		//家族情報の整列が完了した時に発生するイベントの処理
		//	引数：家族情報のコンポーネント,イベント
		public void FamilyInfo_OnLayout(Object sender, EventArgs e) {
			if (fi.Visible == true)
			//家族情報を表示する場合


			{
				ri.Top = fi.Bottom;
				//家族情報の下辺の座標を差し戻し情報の上辺の座標に設定する


			} else {
				ri.Top = si.Bottom;
				//本人情報の下辺の座標を差し戻し情報の上辺の座標に設定する


			}
			raise_Layout(this, new EventArgs());
			//Layoutデリゲートの変数を呼び出す


		}

		//本人情報でFBSMessageイベントが発生した時の処理
		//	引数：発生したコンポーネント,VELRINIXMessageイベントの引数
		public void SelfInfo_OnVELRINIXMessage(Object sender, CFBSMessageEventArgs e) {
			raise_VELRINIXMessage(sender, e);
			//VELRINIXMessageデリゲートの変数を呼び出す


		}

		//家族情報でFBSMessageイベントが発生した時の処理
		//	引数：発生したコンポーネント,VELRINIXMessageイベントの引数
		public void FamilyInfo_OnVELRINIXMessage(Object sender, CFBSMessageEventArgs e) {
			raise_VELRINIXMessage(sender, e);
			//VELRINIXMessageデリゲートの変数を呼び出す


		}

		//本人情報でFBSFileLinkClickedイベントが発生した時の処理
		//	引数：発生したコンポーネント,VELRINIXFileLinkClickedイベントの引数
		public void SelfInfo_OnVELRINIXFileLinkClicked(Object sender, CFBSFileLinkClickedEventArgs e) {
			raise_VELRINIXFileLinkClicked(sender, e);
			//VELRINIXFileLinkClickedデリゲートの変数を呼び出す


		}

		//家族情報でFBSFileLinkClickedイベントが発生した時の処理
		//	引数：発生したコンポーネント,VELRINIXFileLinkClickedイベントの引数
		public void FamilyInfo_OnVELRINIXFileLinkClicked(Object sender, CFBSFileLinkClickedEventArgs e) {
			raise_VELRINIXFileLinkClicked(sender, e);
			//VELRINIXFileLinkClickedデリゲートの変数を呼び出す


		}

		//本人情報でPreviewFileイベントが発生した時の処理
		//	引数：発生したコンポーネント,PreviewFileイベントの引数
		public void SelfInfo_OnPreviewFile(Object sender, CPreviewFileEventArgs e) {
			raise_PreviewFile(sender, e);
			//PreviewFileデリゲートの変数を呼び出す


		}

		//家族情報でPreviewFileイベントが発生した時の処理
		//	引数：発生したコンポーネント,PreviewFileイベントの引数
		public void FamilyInfo_OnPreviewFile(Object sender, CPreviewFileEventArgs e) {
			raise_PreviewFile(sender, e);
			//PreviewFileデリゲートの変数を呼び出す


		}

		//データベースに対するデータの設定メソッド
		//	引数：セッション,端末認証ID
		//	戻り値：成否
		//			true(1)	設定成功
		//			false(0)	設定失敗
		public bool SetConnectSettings(string strSessionId, string strTerminalAuthId) {

			if (strSessionId == null || strSessionId.Length == 0) return false;
			//セッションが存在しない場合


			m_strSessionId = strSessionId;
			//引数をメンバ変数に設定する


			m_strTerminalAuthId = strTerminalAuthId;
			//引数をメンバ変数に設定する


			{
				if (si.SetConnectSettings(m_strSessionId, m_strTerminalAuthId) == false) return false;
				//SelfInfoメソッドの引数を設定し、設定できない場合


				if (fi.SetConnectSettings(m_strSessionId, m_strTerminalAuthId) == false) return false;
				//FamilyInfoメソッドの引数を設定し、設定できない場合


				return true;
				//true(1)を戻り値とする


			}
		}

		//データベースのデータを設定するメソッド
		//	引数：社員情報
		//	戻り値：成否
		//			true(1)	設定成功
		//			false(0)	設定失敗
		public bool SetEdit(CEmployee Employee) {
			if (Employee == null) return false;
			//社員情報が存在しない場合


			if (si.SetEdit(Employee) == false) return false;
			//SelfInfoメソッドの引数を設定し、設定できない場合


			if (Employee.ControlType == 0)
			//出産管理型の場合


			{
				fi.Visible = true;
				//家族情報を表示し


				if (fi.SetEdit(Employee) == false) return false;
				//FamilyInfoメソッドの引数を設定し、設定できない場合


			} else {
				fi.Visible = false;
				//家族情報を表示しない


			}
			if ((Employee.RemandComment == null) || (Employee.RemandComment.Length == 0))
			{
				ri.Visible = false;
				//社員情報の差し戻しコメントが存在しないか空白の場合、差し戻しを非表示


			} else {
				ri.Visible = true;
				//社員情報の差し戻しコメントが存在する場合、差し戻しを表示し


				if (ri.SetEdit(Employee) == false) return false;
				//Remandメソッドの引数を設定し、設定できない場合


			}
			return true;
			//true(1)を戻り値とする


		}

		//差し戻し情報の表示可否を取得・設定するプロパティ
		public bool RemandVisible {

			get {
				return ri.Visible;
				//差し戻しの表示可否を戻り値とする


			}

			set {
				ri.Visible = value;
				//値を差し戻しの表示可否に設定する


			}
		}

		//コンストラクタ
		public FBSPROP0060_EmployeeInfo() {

			bool bCreateHandle = false;

			try
			{
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.ResizeRedraw, true);

				//
				// Windows フォーム デザイナ サポートに必要です
				//
				InitializeComponent();

				si.Layout += SelfInfo_OnLayout;
				//本人情報の整列が完了した時に発生するイベントに、該当のメソッドを登録する


				fi.Layout += FamilyInfo_OnLayout;
				//家族情報の整列が完了した時に発生するイベントに、該当のメソッドを登録する


				si.VELRINIXMessage += SelfInfo_OnVELRINIXMessage;
				//本人情報でメッセージが発生した時に発生するイベントに、該当のメソッドを登録する


				fi.VELRINIXMessage += FamilyInfo_OnVELRINIXMessage;
				//家族情報でメッセージが発生した時に発生するイベントに、該当のメソッドを登録する


				si.VELRINIXFileLinkClicked += SelfInfo_OnVELRINIXFileLinkClicked;
				//本人情報でファイルがクリックされた時に発生するイベントに、該当のメソッドを登録する


				fi.VELRINIXFileLinkClicked += FamilyInfo_OnVELRINIXFileLinkClicked;
				//家族情報でファイルがクリックされた時に発生するイベントに、該当のメソッドを登録する


				si.PreviewFile += SelfInfo_OnPreviewFile;
				//本人情報でプレビューが発生した時に発生するイベントに、該当のメソッドを登録する


				fi.PreviewFile += FamilyInfo_OnPreviewFile;
				//家族情報でプレビューが発生した時に発生するイベントに、該当のメソッドを登録する


				si.Expand();
				//本人情報を拡大


				fi.LayoutControls();
				//家族情報を整列


				bCreateHandle = true;

			}
			finally {

				if (!bCreateHandle) {
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents() {
			if (components != null)
			{
				components.Dispose();
			}
		}

		/// <summary>
		/// コンポーネント デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent() {
			this.si = new FBSPROP0060_SelfInfo();
			this.fi = new FBSPROP0060_FamilyInfo();
			this.ri = new FBSPROP0060_Remand();
			this.SuspendLayout();
			this.si.BackColor = Color.Transparent;
			this.si.Location = new Point(0, 0);
			this.si.Name = "si";
			this.si.Size = new Size(770, 394);
			this.si.TabIndex = 0;
			this.fi.BackColor = Color.Transparent;
			this.fi.Location = new Point(0, 394);
			this.fi.Name = "fi";
			this.fi.Size = new Size(770, 140);
			this.fi.TabIndex = 1;
			this.ri.BackColor = Color.Transparent;
			this.ri.Location = new Point(0, 534);
			this.ri.Name = "ri";
			this.ri.RemandComment = "個人番号確認用ファイルの解像度が低く、確認できなかったため、解像度が高いものを再アップロードをお願いします。";
			this.ri.RemandDate = "YYYY/MM/DD HH:MM";
			this.ri.Size = new Size(770, 80);
			this.ri.TabIndex = 2;
			this.AutoScaleDimensions = new SizeF(6.0f, 12.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = Color.White;
			this.Controls.Add(this.ri);
			this.Controls.Add(this.fi);
			this.Controls.Add(this.si);
			this.Name = "FBSPROP0060_EmployeeInfo";
			this.Size = new Size(633, 409);
			this.ResumeLayout(false);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {

			if (disposing)
			{
				try {
					DisposeComponents();
				}
				finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
	}
}
