/*
 * Shows one employee's My Number record for delete confirmation, fetches it from the server, and
 * deletes it on request. Show1 must run first: it stores the session, terminal auth and employee
 * ids and then shows the form, whose Load event calls GetEmployee with those ids. The fetch result
 * builds m_Employee and hands it to EmployeeInfo; only a successful hand-off enables the delete
 * button. The delete result hides this form and opens FBSPROP0081, while the back button returns
 * to m_frmBackTo.
 */
using Bratadex;
using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using VELRINIX;
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// マイナンバー情報削除フォーム
	/// </summary>
	public partial class FBSPROP0080 : VELRINIXExForm
	{
		private System.Windows.Forms.PictureBox picWhiteBack;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.PictureBox picAttention;
		private System.Windows.Forms.Label lblAttention1;
		private System.Windows.Forms.Label lblAttention2;
		private System.Windows.Forms.Label lblAttention3;
		private FBSPROP0071_EmployeeInfo EmployeeInfo;
		private Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployee m_MyNumberGetEmployee;
		private Bratadex.Http.VELRINIX.CInterfaceMyNumberDeleteEmployee m_MyNumberDeleteEmployee;
		private FBSPROP0050_ImageButton btnBack;
		private FBSPROP0050_ImageButton btnExecute;
		private System.ComponentModel.IContainer components;

		// フォーム
		private VELRINIXExForm m_frmBackTo;

		// 引数
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private string m_strEmployeeId;

		// データ
		private CEmployee m_Employee;

		/// <summary>
		/// フォーム表示
		/// </summary>
		public bool Show1(string strSessionId, string strTerminalAuthId, string strEmployeeId, VELRINIXExForm frmBackTo)
		{
			/****************************************************************
				- 引数
					strSessionId		-- String     -- I     -- セッションId
                    strTerminalAuthId   -- String     -- I     -- 端末認証Id
					strEmployeeId		-- String     -- I     -- 従業員Id
					frmBackTo			-- VELRINIXExForm  -- I     -- 表示元フォーム
				- 戻り値
					True:正常終了 / False:異常終了
			****************************************************************/

			// 引数チェック
			if (String.IsNullOrEmpty(strSessionId))    { return(false); }
            // The terminal auth id is not checked, so null or empty is passed on to the connect
            // settings and to both requests.
            if (String.IsNullOrEmpty(strEmployeeId)) { return (false); }

			// A null frmBackTo leaves m_frmBackTo null, and btnBack_OnCommand then returns without
			// doing anything.
			if (frmBackTo != null) { m_frmBackTo = frmBackTo; }

			// データセット
			m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
			m_strEmployeeId = strEmployeeId;

			// コントロールセットアップ
            if (!EmployeeInfo.SetConnectSettings(this.m_strSessionId, m_strTerminalAuthId))
            {
                // The form is not shown when the connect settings fail, and the caller gets false.
                Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
                return (false);
            }

            btnBack.Enabled = true;
            // Delete stays disabled until the fetch result has been loaded into EmployeeInfo.
            btnExecute.Enabled = false;
            
            // 表示位置の調整
			if(frmBackTo != null && !frmBackTo.IsDisposed == true)
			{
				// The form opens at the caller's position, and only when the caller has not been
				// disposed.
				Location = frmBackTo.Location;
				setLocation(Location);
			}

            // 表示
            this.Show();
            // The first Show raises Load, which starts the fetch using the ids stored above.
            Activate();
            return (true);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FBSPROP0080()
		{
			// If any step below throws, the finally block disposes the form, so a half-built form
			// is not left behind.
			bool bln初期化完了 = false;
			
			try
			{
				// 引数
				m_strSessionId = null;
                m_strTerminalAuthId = null;
                
				// データ
				m_Employee = null;

				// フォーム
				m_frmBackTo = null;

				// 初期化
				InitializeComponent();

				// ファイルアップロードコントロール初期化
				EmployeeInfo.UpdateFileImageBoxMode();

				// Webインターフェースの初期化
				m_MyNumberGetEmployee = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployee();
				m_MyNumberDeleteEmployee = new Bratadex.Http.VELRINIX.CInterfaceMyNumberDeleteEmployee();

				// イベントハンドラセット
				this.Load += new System.EventHandler(this.Form_Load);
				this.Shown += new System.EventHandler(this.Form_Shown);
				btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnBack_OnCommand);
				btnExecute.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnExecute_OnCommand);
				// Both results come back through these handlers, which remove the processing
				// screen that GetEmployee and the delete button put up.
				m_MyNumberGetEmployee.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberGetEmployee_OnAsyncRequestResultRetrieved);
				m_MyNumberDeleteEmployee.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberDeleteEmployee_OnAsyncRequestResultRetrieved);
				EmployeeInfo.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(this.EmployeeInfo_OnVELRINIXFileLinkClicked);

				// 初期化完了
				bln初期化完了 = true;
			}
			finally
			{
				if(bln初期化完了 == false)
				{
					// このリソースを解放
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// 従業員情報を取得する
		/// </summary>
		public bool GetEmployee()
		{
			// Called before Show1 has stored the ids, this returns false, which Form_Load reports
			// as MEPCZ903.
			if (string.IsNullOrEmpty(m_strSessionId)) { return (false); }
            if (string.IsNullOrEmpty(m_strEmployeeId)) { return (false); }


            this.dispProcessingScreen("取得中", true);

			m_MyNumberGetEmployee.EmployeeId = this.m_strEmployeeId;
			m_MyNumberGetEmployee.SessionId = this.m_strSessionId;
            m_MyNumberGetEmployee.TerminalAuthId = this.m_strTerminalAuthId;

            // When the request does not start, the processing screen is removed here and false is
            // returned to Form_Load.
            if (!m_MyNumberGetEmployee.AsyncRequest())
            {
                this.hideProcessingScreen();
                return (false);
            }
            // The success path relies on the result handler to hide the processing screen and to
            // enable delete.
            m_MyNumberGetEmployee.WaitForAsyncCompleted();

			return (true);
        }


		/// <summary>
		/// 注意表示を隠す
		/// </summary>
		private void HideAttention()
		{
			picAttention.Visible = false;
			lblAttention1.Visible = false;
			lblAttention2.Visible = false;
			lblAttention3.Visible = false;
			// Top and height change together, so the bottom edge stays at 525 (92 + 433 here, 145
			// + 380 in ShowAttention) while the list takes the freed space.
			EmployeeInfo.Top = 92;
			EmployeeInfo.Height = 433;
		}

		/// <summary>
		/// 注意表示を表示する
		/// </summary>
		private void ShowAttention()
		{
			picAttention.Visible = true;
			lblAttention1.Visible = true;
			lblAttention2.Visible = true;
			lblAttention3.Visible = true;
			EmployeeInfo.Top = 145;
			EmployeeInfo.Height = 380;
		}

		/// <summary>
		/// フォーム初期化
		/// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{
			if(GetEmployee() == false)
			{
				Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
			}
        }

		/// <summary>
		/// フォーム表示完了
		/// </summary>
		private void Form_Shown(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 戻るボタン選択
		/// </summary>
		private void btnBack_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			/****************************************************************
				- 引数
					sender	-- Object				-- I -- Sender
					e		-- CButtonCommandEventArgs	-- I -- EventArgs
				- 戻り値
			****************************************************************/
			FBSPROP0050 FBSPROP0050wk = null;

			// With no caller, or a disposed one, the back button does nothing and this form stays
			// open.
			if (m_frmBackTo == null) { return; }
			if (m_frmBackTo.IsDisposed == true) { return; }


			// 前画面が検索画面
			if (m_frmBackTo.GetType() == typeof(FBSPROP0050))
			{
				FBSPROP0050wk = (FBSPROP0050)m_frmBackTo;
				FBSPROP0050wk.Search(false);
			}

			// The caller is moved to this form's current position before it is shown, so the
			// screen seems to stay in place.
			m_frmBackTo.setLocation(this.Location);
			m_frmBackTo.Location = Location;
			m_frmBackTo.Show();
			m_frmBackTo.Activate();
			Close();
		}

		/// <summary>
		/// 削除ボタン選択
		/// </summary>
		private void btnExecute_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			// 通信用引数作成
			m_MyNumberDeleteEmployee.SessionId = this.m_strSessionId;
			m_MyNumberDeleteEmployee.TerminalAuthId = this.m_strTerminalAuthId;
			// The id comes from the fetched record, not from m_strEmployeeId. m_Employee is set
			// whenever this button is enabled, because enabling follows a successful SetEdit.
			m_MyNumberDeleteEmployee.EmployeeId = this.m_Employee.EmployeeId;
			if (!m_MyNumberDeleteEmployee.AsyncRequest()) 
            {
				Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				return;
			} else {
                // Disabling while the request runs stops a second delete from being sent. The
                // result handler enables the button again.
                btnExecute.Enabled = false;
                this.dispProcessingScreen("処理中", true);

			}
		}

		/// <summary>
		/// フォーム開放時処理
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			/****************************************************************
				- 引数
					disposing -- Boolean -- I -- true:リソース開放要求 / false:ファイナライザからの開放要求
			****************************************************************/

			// コンポーネントがあれば開放する
			if(disposing == true)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					// base.Dispose runs even when disposing the components throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// 表示元フォーム取得
		/// </summary>
		public VELRINIXExForm BackTo
		{
			get { return(m_frmBackTo); }
		}

		/// <summary>
		/// SessionId
		/// </summary>
		public string SessionId
		{
			get { return(m_strSessionId);}
			set { this.m_strSessionId = value;}
		}
		/// <summary>
		/// TerminalAuthId
		/// </summary>
		public string TerminalAuthId
		{
			get { return (this.m_strTerminalAuthId); }
		    set { this.m_strTerminalAuthId = value; }
		}

		/// <summary>
		/// The designer layout uses the attention-visible geometry (EmployeeInfo at top 145, height
		/// 380) and the DeleteConfirmation mode.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0080));
            this.picWhiteBack = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.picAttention = new System.Windows.Forms.PictureBox();
            this.lblAttention1 = new System.Windows.Forms.Label();
            this.lblAttention2 = new System.Windows.Forms.Label();
            this.lblAttention3 = new System.Windows.Forms.Label();
            this.btnBack = new FBSPROP0050_ImageButton();
            this.btnExecute = new FBSPROP0050_ImageButton();
            this.EmployeeInfo = new FBSPROP0071_EmployeeInfo();
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).BeginInit();
            this.picWhiteBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            this.SuspendLayout();
            // 
            // picWhiteBack
            // 
            this.picWhiteBack.BackColor = System.Drawing.Color.Transparent;
            this.picWhiteBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picWhiteBack.BackgroundImage")));
            this.picWhiteBack.Controls.Add(this.lblTitle);
            this.picWhiteBack.Controls.Add(this.lblMessage);
            this.picWhiteBack.Controls.Add(this.picAttention);
            this.picWhiteBack.Controls.Add(this.lblAttention1);
            this.picWhiteBack.Controls.Add(this.lblAttention2);
            this.picWhiteBack.Controls.Add(this.lblAttention3);
            this.picWhiteBack.Location = new System.Drawing.Point(64, 30);
            this.picWhiteBack.Name = "picWhiteBack";
            this.picWhiteBack.Size = new System.Drawing.Size(816, 500);
            this.picWhiteBack.TabIndex = 0;
            this.picWhiteBack.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(164, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "マイナンバー情報　削除　確認";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(21, 37);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(189, 12);
            this.lblMessage.TabIndex = 21;
            this.lblMessage.Text = "以下のマイナンバー情報を削除します。";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(21, 70);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 5;
            this.picAttention.TabStop = false;
            // 
            // lblAttention1
            // 
            this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention1.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1.Location = new System.Drawing.Point(61, 62);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.Size = new System.Drawing.Size(138, 12);
            this.lblAttention1.TabIndex = 6;
            this.lblAttention1.Text = "※削除してよろしいですか？";
            this.lblAttention1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAttention2
            // 
            this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention2.ForeColor = System.Drawing.Color.Red;
            this.lblAttention2.Location = new System.Drawing.Point(61, 80);
            this.lblAttention2.Name = "lblAttention2";
            this.lblAttention2.Size = new System.Drawing.Size(175, 12);
            this.lblAttention2.TabIndex = 7;
            this.lblAttention2.Text = "※関連フォルダが登録されています。";
            this.lblAttention2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAttention3
            // 
            this.lblAttention3.AutoSize = true;
            this.lblAttention3.BackColor = System.Drawing.Color.White;
            this.lblAttention3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention3.ForeColor = System.Drawing.Color.Red;
            this.lblAttention3.Location = new System.Drawing.Point(61, 98);
            this.lblAttention3.Name = "lblAttention3";
            this.lblAttention3.Size = new System.Drawing.Size(210, 12);
            this.lblAttention3.TabIndex = 4;
            this.lblAttention3.Text = "関連フォルダ内のファイルは削除されません。";
            this.lblAttention3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnBack.TabIndex = 91;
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
            this.btnExecute.TabIndex = 92;
            // 
            // EmployeeInfo
            // 
            this.EmployeeInfo.AutoScroll = true;
            this.EmployeeInfo.BackColor = System.Drawing.Color.White;
            this.EmployeeInfo.Location = new System.Drawing.Point(72, 145);
            this.EmployeeInfo.Mode = VELRINIX.FileImageBoxMode.DeleteConfirmation;
            this.EmployeeInfo.Name = "EmployeeInfo";
            this.EmployeeInfo.Size = new System.Drawing.Size(800, 380);
            this.EmployeeInfo.TabIndex = 5;
            // 
            // FBSPROP0080
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.EmployeeInfo);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.picWhiteBack);
            this.Name = "FBSPROP0080";
            this.ShowIcon = true;
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).EndInit();
            this.picWhiteBack.ResumeLayout(false);
            this.picWhiteBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// 社員情報取得の結果: the record to delete is shown; 削除 is possible once it is.
		/// </summary>
		private void MyNumberGetEmployee_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
		{
			Bratadex.Http.ResponseData.CMyNumberEmployeeRoot xmlRoot = null;

			this.hideProcessingScreen();
			// Delete is disabled first, so each early return below leaves it unavailable.
			btnExecute.Enabled = false;
			if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0080.cs", "MyNumberGetEmployee_OnAsyncRequestResultRetrieved"))
			{
				return;
			}
			xmlRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberEmployeeRoot;
			if (xmlRoot == null)
			{
				return;
			}
			// The record is kept in m_Employee because the delete request reads its EmployeeId.
			m_Employee = new CEmployee(xmlRoot);
			if (EmployeeInfo.SetEdit(m_Employee) == false)
			{
				Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				return;
			}
			btnExecute.Enabled = true;
		}

		/// <summary>
		/// 削除の結果: on success the done screen (FBSPROP0081) opens in this screen's place.
		/// </summary>
		private void MyNumberDeleteEmployee_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
		{
			this.hideProcessingScreen();
			// Delete is enabled again after any result, so a failed delete can be retried.
			btnExecute.Enabled = true;
			if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0080.cs", "MyNumberDeleteEmployee_OnAsyncRequestResultRetrieved"))
			{
				return;
			}
			// This form is hidden, not closed, and passed to the done screen as its caller, so it
			// stays alive behind FBSPROP0081.
			this.Hide();
			FBSPROP0081 frmDone = new FBSPROP0081();
			frmDone.Show1(m_strSessionId, m_strTerminalAuthId, this);
		}

		private void EmployeeInfo_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
		{
			// File links open with this form's session and terminal auth ids, with this form as
			// the owner.
			MyNumberFileLink.Open(m_strSessionId, m_strTerminalAuthId, e, this);
		}
	}
}
