/*
 * Shows one employee's personal-number record in one of two modes: viewing, where edit and delete
 * are offered, and approval, where approve, send-back and deny are offered. The constructor builds
 * the controls and wires every button, EmployeeInfo and request event. Show1 or Show2 then stores
 * the session, terminal and employee IDs, gives EmployeeInfo its connection settings, switches the
 * layout and buttons, and shows the form. Showing the form raises Load, which fetches the employee
 * through GetEmployee. Approve and deny go out through Approve, and on success the result handler
 * calls btnBack_OnCommand, which refreshes the calling screen, shows it and closes this one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Bratadex;
using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.Message;
using Bratadex.Http.VELRINIX;

#pragma warning disable 1591

namespace VELRINIX
{
	public partial class FBSPROP0060 : VELRINIX.VELRINIXExForm
	{

		/// <summary>
		/// The back button, Back and a successful approve or deny result all run btnBack_OnCommand,
		/// so every way out of this screen shares that one path.
		/// </summary>
		private VELRINIX.FBSPROP0050_ImageButton btnBack;

		/// <summary>
		/// Shown only in viewing mode; opens the delete screen FBSPROP0080 for the current
		/// employee.
		/// </summary>
		private VELRINIX.FBSPROP0050_ImageButton btnDelete;

		/// <summary>
		/// Shown only in approval mode; after confirmation it sends Approve(2).
		/// </summary>
		private VELRINIX.FBSPROP0050_ImageButton btnDenial;

		/// <summary>
		/// Shown only in approval mode; opens the send-back screen FBSPROP0270 and hides this form.
		/// </summary>
		private VELRINIX.FBSPROP0050_ImageButton btnRemand;

		/// <summary>
		/// Shown only in approval mode; after confirmation it sends Approve(1).
		/// </summary>
		private VELRINIX.FBSPROP0050_ImageButton btnApprove;

		/// <summary>
		/// Shown only in viewing mode; opens the edit screen FBSPROP0070 and hides this form.
		/// </summary>
		private VELRINIX.FBSPROP0050_ImageButton btnEdit;

		/// <summary>
		/// The three attention lines start hidden in the designer and are turned on or off as a
		/// group with picAttention by ShowAttention and HideAttention.
		/// </summary>
		private System.Windows.Forms.Label lblAttention1;

		private System.Windows.Forms.Label lblAttention2;

		private System.Windows.Forms.Label lblAttention3;

		private System.Windows.Forms.Label lblTitle;

		private System.Windows.Forms.PictureBox picAttention;

		/// <summary>
		/// Holds the title and the attention controls as children; EmployeeInfo and the buttons
		/// belong to the form itself and draw over it because they are added to the form first.
		/// </summary>
		private System.Windows.Forms.PictureBox picWhiteBack;
        
		//関連するFBSPROP0060_EmployeeInfoコントロール
		private FBSPROP0060_EmployeeInfo EmployeeInfo;

		/// <summary>
		/// Show1, Show2, GetEmployee and Approve each require this to be non-empty; it is passed to
		/// every request and every child screen.
		/// </summary>
		private string m_strSessionId;

		/// <summary>
		/// Not checked anywhere in this form, so it may be null when passed on.
		/// </summary>
		private string m_strTerminalAuthId;
        
		/// <summary>
		/// Must be non-empty for Show1, Show2, GetEmployee and Approve to go ahead.
		/// </summary>
		private string m_strEmployeeId;

		/// <summary>
		/// Set only by Show2; in viewing mode it stays null and is still copied into the fetch
		/// request.
		/// </summary>
		private string m_strRequestId;

		/// <summary>
		/// Set only by Show2 and used only to open the send-back screen.
		/// </summary>
		private string m_strRequestTitle;

		/// <summary>
		/// Set by Show2 and read once there to decide which approval buttons are enabled.
		/// </summary>
		private int m_nEmployeeStatus;
	    
		/// <summary>
		/// Fetches the employee record; its result is handled by
		/// MyNumberGetEmployee_OnAsyncRequestResultRetrieved.
		/// </summary>
		private CInterfaceMyNumberGetEmployee m_MyNumberGetEmployee;
	    
		/// <summary>
		/// Sends the approve or deny decision; its result is handled by
		/// MyNumberEmployee_OnAsyncRequestResultRetrieved.
		/// </summary>
		private CInterfaceMyNumberEmployee m_MyNumberEmployee; 
        
        // 戻り画面
		private VELRINIX.VELRINIXExForm m_frmBackTo;

		/// <summary>
		/// Read-only; the return screen can only be set through Show1 or Show2.
		/// </summary>
		public VELRINIX.VELRINIXExForm BackTo
		{
			get
			{
				return m_frmBackTo;
			}
		}

		/// <summary>
		/// Setting this directly skips the empty check that Show1 and Show2 make.
		/// </summary>
		public string SessionId
		{
			get
			{
				return m_strSessionId;
			}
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
		/// Null until a fetch succeeds; built from the fetched XML and handed to
		/// EmployeeInfo.SetEdit.
		/// </summary>
		private CEmployee m_Employee;

		/// <summary>
		/// If any step throws before boInit is set, the finally block disposes the half-built form
		/// and the exception still propagates to the caller.
		/// </summary>
		public FBSPROP0060()
		{
			// Turns true only as the last statement of the try block.
			bool boInit = false;

			try
			{
				//--------------------
				//メンバ変数初期化
				//--------------------
				m_strSessionId   = null;
				m_strTerminalAuthId = null;
				m_strEmployeeId  = null;
				m_frmBackTo      = null;
	            
				// Both interface objects must exist before their result events are subscribed
				// further down.
				m_MyNumberGetEmployee = new CInterfaceMyNumberGetEmployee();
				m_MyNumberEmployee    = new CInterfaceMyNumberEmployee();
				
				// The controls only exist after this call, so every button and EmployeeInfo
				// subscription must come after it.
				InitializeComponent();

				//--------------------
				//イベント登録
				//--------------------
				//画面イベント
				Load  += new System.EventHandler(this.Form_Load);
				Shown += new System.EventHandler(this.Form_Shown);

				//[Back]
				btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);

				//[編集]
				btnEdit.Command += new Bratadex.Delegate.ButtonCommandHandler(btnEdit_OnCommand);

				//[削除]
				btnDelete.Command += new Bratadex.Delegate.ButtonCommandHandler(btnDelete_OnCommand);

				//[拒否]
				btnDenial.Command += new Bratadex.Delegate.ButtonCommandHandler(btnDenial_OnCommand);

				//[差し戻し]
				btnRemand.Command += new Bratadex.Delegate.ButtonCommandHandler(btnRemand_OnCommand);

				//[承認]
				btnApprove.Command += new Bratadex.Delegate.ButtonCommandHandler(btnApprove_OnCommand);

				//EmployeeInfoコントロール
				EmployeeInfo.VELRINIXMessage += new Bratadex.Message.VELRINIXMessageHandler(EmployeeInfo_OnVELRINIXMessage);
				EmployeeInfo.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(EmployeeInfo_OnVELRINIXFileLinkClicked);
				// EmployeeInfo_OnPreviewFile reads the image from a PictureBox sender in both
				// image cases.
				EmployeeInfo.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(EmployeeInfo_OnPreviewFile);

				//CInterfaceMyNumberGetEmployeeコントロール
				m_MyNumberGetEmployee.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberGetEmployee_OnAsyncRequestResultRetrieved);

				//CInterfaceMyNumberEmployeeコントロール
				m_MyNumberEmployee.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberEmployee_OnAsyncRequestResultRetrieved);
                
				boInit = true;
			}
			finally
			{
				// エラー
				if (boInit == false)
				{
                    this.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Both modes use one button row at y 532 with height 43. Edit and send-back share x 591,
		/// and delete and deny share x 744, so each mode shows one button of each pair in the same
		/// spot.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0060));
			this.picWhiteBack = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picAttention = new System.Windows.Forms.PictureBox();
			this.lblAttention1 = new System.Windows.Forms.Label();
			this.lblAttention2 = new System.Windows.Forms.Label();
			this.lblAttention3 = new System.Windows.Forms.Label();
			this.btnBack = new VELRINIX.FBSPROP0050_ImageButton();
			this.btnEdit = new VELRINIX.FBSPROP0050_ImageButton();
			this.btnDelete = new VELRINIX.FBSPROP0050_ImageButton();
			this.btnApprove = new VELRINIX.FBSPROP0050_ImageButton();
			this.btnRemand = new VELRINIX.FBSPROP0050_ImageButton();
			this.btnDenial = new VELRINIX.FBSPROP0050_ImageButton();
			this.EmployeeInfo = new FBSPROP0060_EmployeeInfo();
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
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(682, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "マイナンバー情報　詳細";
			// 
			// picAttention
			// 
			this.picAttention.BackColor = System.Drawing.Color.White;
			this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
			this.picAttention.Location = new System.Drawing.Point(21, 48);
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new System.Drawing.Size(32, 32);
			this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention.TabIndex = 5;
			this.picAttention.TabStop = false;
			// 
			// lblAttention1
			// 
			this.lblAttention1.BackColor = System.Drawing.Color.White;
			this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention1.ForeColor = System.Drawing.Color.Red;
			this.lblAttention1.Location = new System.Drawing.Point(61, 40);
			this.lblAttention1.Name = "lblAttention1";
			this.lblAttention1.Size = new System.Drawing.Size(600, 12);
			this.lblAttention1.TabIndex = 6;
			this.lblAttention1.Text = "※登録内容に問題がなければ「ステータスを「承認済み」にする」を選択してください。";
			this.lblAttention1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention1.Visible = false;
			// 
			// lblAttention2
			// 
			this.lblAttention2.BackColor = System.Drawing.Color.White;
			this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention2.ForeColor = System.Drawing.Color.Red;
			this.lblAttention2.Location = new System.Drawing.Point(61, 58);
			this.lblAttention2.Name = "lblAttention2";
			this.lblAttention2.Size = new System.Drawing.Size(600, 12);
			this.lblAttention2.TabIndex = 7;
			this.lblAttention2.Text = "※登録内容に不備がある場合は、「「差し戻し」する」を選択し、差し戻し画面で差し戻し理由を入力してください。";
			this.lblAttention2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention2.Visible = false;
			// 
			// lblAttention3
			// 
			this.lblAttention3.BackColor = System.Drawing.Color.White;
			this.lblAttention3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention3.ForeColor = System.Drawing.Color.Red;
			this.lblAttention3.Location = new System.Drawing.Point(61, 76);
			this.lblAttention3.Name = "lblAttention3";
			this.lblAttention3.Size = new System.Drawing.Size(600, 12);
			this.lblAttention3.TabIndex = 8;
			this.lblAttention3.Text = "※個人番号の収集を拒否された場合は、「ステータスを「拒否」にする」を選択してください。";
			this.lblAttention3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention3.Visible = false;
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
			// btnEdit
			// 
			this.btnEdit.BackColor = System.Drawing.Color.Transparent;
			this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
			this.btnEdit.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageHover")));
			this.btnEdit.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageNormal")));
			this.btnEdit.Location = new System.Drawing.Point(591, 532);
			this.btnEdit.Margin = new System.Windows.Forms.Padding(0);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(138, 43);
			this.btnEdit.TabIndex = 92;
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.Color.Transparent;
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
			this.btnDelete.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageHover")));
			this.btnDelete.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageNormal")));
			this.btnDelete.Location = new System.Drawing.Point(744, 532);
			this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(138, 43);
			this.btnDelete.TabIndex = 93;
			// 
			// btnApprove
			// 
			this.btnApprove.BackColor = System.Drawing.Color.Transparent;
			this.btnApprove.Image = ((System.Drawing.Image)(resources.GetObject("btnApprove.Image")));
			this.btnApprove.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnApprove.ImageHover")));
			this.btnApprove.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnApprove.ImageNormal")));
			this.btnApprove.Location = new System.Drawing.Point(438, 532);
			this.btnApprove.Margin = new System.Windows.Forms.Padding(0);
			this.btnApprove.Name = "btnApprove";
			this.btnApprove.Size = new System.Drawing.Size(138, 43);
			this.btnApprove.TabIndex = 94;
			this.btnApprove.Visible = false;
			// 
			// btnRemand
			// 
			this.btnRemand.BackColor = System.Drawing.Color.Transparent;
			this.btnRemand.Image = ((System.Drawing.Image)(resources.GetObject("btnRemand.Image")));
			this.btnRemand.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnRemand.ImageHover")));
			this.btnRemand.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnRemand.ImageNormal")));
			this.btnRemand.Location = new System.Drawing.Point(591, 532);
			this.btnRemand.Margin = new System.Windows.Forms.Padding(0);
			this.btnRemand.Name = "btnRemand";
			this.btnRemand.Size = new System.Drawing.Size(138, 43);
			this.btnRemand.TabIndex = 95;
			this.btnRemand.Visible = false;
			// 
			// btnDenial
			// 
			this.btnDenial.BackColor = System.Drawing.Color.Transparent;
			this.btnDenial.Image = ((System.Drawing.Image)(resources.GetObject("btnDenial.Image")));
			this.btnDenial.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnDenial.ImageHover")));
			this.btnDenial.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDenial.ImageNormal")));
			this.btnDenial.Location = new System.Drawing.Point(744, 532);
			this.btnDenial.Margin = new System.Windows.Forms.Padding(0);
			this.btnDenial.Name = "btnDenial";
			this.btnDenial.Size = new System.Drawing.Size(138, 43);
			this.btnDenial.TabIndex = 96;
			this.btnDenial.Visible = false;
			// 
			// EmployeeInfo
			// 
			this.EmployeeInfo.AutoScroll = true;
			this.EmployeeInfo.BackColor = System.Drawing.Color.White;
			this.EmployeeInfo.Location = new System.Drawing.Point(72, 119);
			this.EmployeeInfo.Name = "EmployeeInfo";
			this.EmployeeInfo.RemandVisible = true;
			this.EmployeeInfo.Size = new System.Drawing.Size(800, 406);
			this.EmployeeInfo.TabIndex = 11;
			// 
			// FBSPROP0060
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.EmployeeInfo);
			this.Controls.Add(this.btnDenial);
			this.Controls.Add(this.btnRemand);
			this.Controls.Add(this.btnApprove);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.picWhiteBack);
			this.Name = "FBSPROP0060";
			this.ShowIcon = true;
			((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).EndInit();
			this.picWhiteBack.ResumeLayout(false);
			this.picWhiteBack.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
			this.ResumeLayout(false);

		}

        /// 使用されているすべてのリソースをクリーンアップします。
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// On the finalizer path only the base class is released; components holds managed
			// objects and is left alone.
			if (!disposing)
			{
				base.Dispose(false);
				return;
			}
			try
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				// Runs even if disposing components throws, so the base form is always released.
				base.Dispose(true);
			}
		}

        /// <summary>
        /// 画面を表示(閲覧用)
        /// </summary>
        /// <param name="strSessionId">セッションID</param>
        /// <param name="strTerminalAuthId">端末認証ID</param>
        /// <param name="strEmployeeId">社員ID</param>
        /// <param name="frmBackTo">戻り画面</param>
        /// <returns>成功：true</returns>
		public bool Show1(string strSessionId, string strTerminalAuthId, string strEmployeeId, VELRINIX.VELRINIXExForm frmBackTo)
		{
			if (string.IsNullOrEmpty(strSessionId) == true)
			{
				return false;
			}
			if (string.IsNullOrEmpty(strEmployeeId) == true)
			{
				return false;
			}

			// A null frmBackTo keeps the previous return screen instead of clearing it, so Back
			// can still go to an earlier caller.
			if (frmBackTo != null)
			{
				m_frmBackTo = frmBackTo;
			}
			
			m_strSessionId      = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			m_strEmployeeId     = strEmployeeId;

			// Connection settings are pushed to EmployeeInfo before the form is shown, because
			// showing it raises Load, which fetches the employee.
			if (EmployeeInfo.SetConnectSettings(m_strSessionId, m_strTerminalAuthId) == false)
			{
				CommonUtils.ShowErrorMessage(VELRINIXMessageCode.MEPCZ903, null);
				return false;
			}
			
			//表示切り替え(閲覧用)
			HideAttention();
			
			// Viewing mode hides the remand area and the approval buttons and offers edit and
			// delete instead.
			EmployeeInfo.RemandVisible = false;
			
			btnApprove.Visible = false;
			btnRemand.Visible  = false;
			btnDenial.Visible  = false;

			btnEdit.Visible    = true;
			btnDelete.Visible  = true;

			// The new form is opened at the caller's position so the screen switch does not move
			// the window.
			if (frmBackTo != null)
			{
				if (frmBackTo.IsDisposed == false)
				{
					//画面表示位置を設定
					Location = frmBackTo.Location;
					this.setLocation(this.Location);
				}
			}

			//画面を表示
			Show();
			
			//画面をアクティブ状態にする
			Activate();

			// True only means the form was shown; the employee data is fetched afterwards in Load.
			return true;
		}

        /// <summary>
        /// 画面を表示
        /// </summary>
        /// <param name="strSessionId">セッションID</param>
        /// <param name="strTerminalAuthId">端末認証ID</param>
        /// <param name="strEmployeeId">社員ID</param>
        /// <param name="strRequestId">申請ID</param>
        /// <param name="strRequestTitle">申請タイトル</param>
        /// <param name="nEmployeeStatus">社員状態(0:承認依頼中、1:差し戻し後再申請中、2:拒否済み、3:承認済み、4:削除済み)</param>
        /// <param name="frmBackTo">戻り画面</param>
        /// <returns>成功：true</returns>
		public bool Show2(string strSessionId, string strTerminalAuthId, string strEmployeeId, string strRequestId, string strRequestTitle, int nEmployeeStatus, VELRINIX.VELRINIXExForm frmBackTo)
		{
			// Same entry checks as Show1; the request ID, title and status are not validated and
			// may be null.
			if (string.IsNullOrEmpty(strSessionId) == true)
			{
				return false;
			}
			if (string.IsNullOrEmpty(strEmployeeId) == true)
			{
				return false;
			}

			if (frmBackTo != null)
			{
				m_frmBackTo = frmBackTo;
			}
			
			m_strSessionId      = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			m_strEmployeeId     = strEmployeeId;
			m_strRequestId      = strRequestId;
			m_strRequestTitle   = strRequestTitle;
			// Stored before the switch below, which reads the field rather than the parameter.
			m_nEmployeeStatus   = nEmployeeStatus;

			
			if (EmployeeInfo.SetConnectSettings(m_strSessionId, m_strTerminalAuthId) == false)
			{
				CommonUtils.ShowErrorMessage(VELRINIXMessageCode.MEPCZ903, null);
				return false;
			}
			
			//表示切り替え(承認処理用)
			ShowAttention();

			// Approval mode is the reverse of Show1: approve, remand and deny are visible and edit
			// and delete are hidden.
			EmployeeInfo.RemandVisible = true;

			btnApprove.Visible = true;
			btnRemand.Visible  = true;
			btnDenial.Visible  = true;

			btnEdit.Visible    = false;
			btnDelete.Visible  = false;

			// A status outside 0 to 4 matches no case and leaves the buttons enabled as they were,
			// which is enabled on a new form. Deny stays available for statuses 0, 1 and 2;
			// approve and remand only for 1.
			switch (m_nEmployeeStatus)
			{
				// Example: status 0 leaves only deny enabled, so a request that is still awaiting
				// approval cannot yet be approved or sent back.
				case 0:
					{
						//承認依頼中の場合
						btnApprove.Enabled = false;
						btnRemand.Enabled  = false;
						btnDenial.Enabled  = true;
						break;
					}
				case 1:
					{
						//差し戻し後、再申請中の場合
						btnApprove.Enabled = true;
						btnRemand.Enabled  = true;
						btnDenial.Enabled  = true;
						break;
					}
				case 2:
					{
						//拒否済みの場合
						btnApprove.Enabled = false;
						btnRemand.Enabled  = false;
						btnDenial.Enabled  = true;
						break;
					}
				case 3:
					{
						//承認済みの場合
						btnApprove.Enabled = false;
						btnRemand.Enabled  = false;
						btnDenial.Enabled  = false;
						break;
					}
				// Statuses 3 and 4 disable all three buttons, so an approved or deleted employee
				// can only be viewed and left with back.
				case 4:
					{
						//削除済みの場合
						btnApprove.Enabled = false;
						btnRemand.Enabled  = false;
						btnDenial.Enabled  = false;
						break;
					}
			}
			
			if (frmBackTo != null)
			{
				if (frmBackTo.IsDisposed == false)
				{
					//画面表示位置を設定
					Location = frmBackTo.Location;
					this.setLocation(this.Location);
				}
			}

			//画面を表示
			Show();
			
			//画面をアクティブ状態にする
			Activate();

			// As in Show1, true only means the form is shown; the fetch runs from Load.
			return true;
		}
        
        /// <summary>
        /// 画面が表示された際の処理
        /// </summary>
		private void Form_Shown(object sender, EventArgs e)
		{
			
		}
        
        /// <summary>
        /// 画面が読み込まれた際の処理
        /// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
			//---------------------------------------------------------
			//社員情報を取得
			//---------------------------------------------------------
			if (GetEmployee() == false)
			{
				// GetEmployee returns false only for a missing session or employee ID; failures of
				// the fetch itself are handled in its result handler.
				CommonUtils.ShowErrorMessage(VELRINIXMessageCode.MEPCZ903, null);
				return;
			}
		}

        /// <summary>
        /// ボタンコマンド処理[Back]
        /// </summary>
        /// <remarks>自画面を閉じて、呼び出し元画面に戻る</remarks>
		private void btnBack_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			//---------------------------------------------------------
			//呼び出し元画面を表示
			//---------------------------------------------------------
			if (m_frmBackTo == null)
			{
				// Stays null only when neither Show method was given a caller, for example Show1
				// with null on a new form.
				return;
			}
			// Back does nothing when the caller is missing or already closed, leaving this form
			// open.
			if (m_frmBackTo.IsDisposed == true)
			{
				return;
			}

			//画面表示位置を設定
			m_frmBackTo.setLocation(this.Location);
			// Both setLocation and Location are assigned, as in Show1, so the caller reappears
			// where this form now stands.
			m_frmBackTo.Location = this.Location;

			//新規登録、編集、削除、承認の場合は、一覧情報を再取得する
			if (m_frmBackTo.GetType() == typeof(FBSPROP0050))
			{
				// The exact-type comparison means a form derived from FBSPROP0050 is shown again
				// but not searched.
				FBSPROP0050 frmEmployeeList = m_frmBackTo as FBSPROP0050;
				// Reloads the list so changes made from this screen show on return.
				frmEmployeeList.Search(false);

			}
			else if (m_frmBackTo.GetType() == typeof(FBSPROP0110))
			{
				FBSPROP0110 frmRequestDetail = m_frmBackTo as FBSPROP0110;
				// FBSPROP0110 is refreshed through Request before it is shown; any other caller
				// type is shown as it was.
				frmRequestDetail.Request();

			}

			//戻り画面を表示する
			m_frmBackTo.Show();
			m_frmBackTo.Activate();

			//自画面を閉じる
			Close();
		}

        /// <summary>
        /// ボタンコマンド処理[編集]
        /// </summary>
		private void btnEdit_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			//-------------------------------------
			//画面を開いて自画面を非表示にする
			//-------------------------------------
			FBSPROP0070 FBSPROP0070 = null;

			//自画面を非表示
			Hide();

			//画面を開く
			FBSPROP0070 = new FBSPROP0070();

			// This form is passed as the edit screen's return screen, so returning from edit comes
			// back here.
			if (FBSPROP0070.Show1(this.m_strSessionId, this.m_strTerminalAuthId, this.m_strEmployeeId, this) == false)
			{
				CommonUtils.ShowErrorMessage(VELRINIXMessageCode.MEPCZ903, null);
				return;
			}
		}

        /// <summary>
        /// ボタンコマンド処理[削除]
        /// </summary>
		private void btnDelete_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			//-------------------------------------
			//画面を開いて自画面を非表示にする
			//-------------------------------------
			FBSPROP0080 FBSPROP0080 = null;

			//自画面を非表示
			Hide();

			//画面を開く
			FBSPROP0080 = new FBSPROP0080();

			// As with edit, this form becomes the delete screen's return screen.
			if (FBSPROP0080.Show1(this.m_strSessionId, this.m_strTerminalAuthId, this.m_strEmployeeId, this) == false)
			{
				CommonUtils.ShowErrorMessage(VELRINIXMessageCode.MEPCZ903, null);
				return;
			}
		}

        /// <summary>
        /// ボタンコマンド処理[拒否]
        /// </summary>
        /// <remarks>確認ダイアログ(MWPCP117)で拒否を選択された場合は、社員を拒否状態に設定する</remarks>
		private void btnDenial_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			//---------------------------------------------------------
			//確認ダイアログを表示(MWPCP117)
			//---------------------------------------------------------
			List<string> strConfirmMessageParams = new List<string>();

			// This text is filled into the shared MWPCP117 confirmation message, the same one
			// approve uses with another word.
			strConfirmMessageParams.Add("拒否");

			// False means the user chose no, and no request is sent.
			if (CommonUtils.ShowConfirmMessage(VELRINIXMessageCode.MWPCP117, strConfirmMessageParams) == false)
			{
				//[いいえ]の場合、終了
				return;
			}
			
			//---------------------------------------------------------
			//社員を拒否状態に設定
			//---------------------------------------------------------
			if (Approve(2) == false)
			{
				// Approve(2) sets the employee to denied; the screen goes back only when the
				// result handler reports success.
				CommonUtils.ShowErrorMessage(VELRINIXMessageCode.MEPCZ903, null);
				return;
			}

		}

        /// <summary>
        /// ボタンコマンド処理[差し戻し]
        /// </summary>
        /// <remarks>差し戻し理由入力画面(FBSPROP0270)を表示して自画面を非表示にする</remarks>
		private void btnRemand_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			//-------------------------------------
			//画面を開いて自画面を非表示にする
			//-------------------------------------
			FBSPROP0270 FBSPROP0270 = null;

			//自画面を非表示
			Hide();

			//差し戻し理由入力画面を開く
			FBSPROP0270 = new FBSPROP0270();

			// Unlike edit and delete, the send-back screen also gets the request ID and title
			// stored by Show2.
			if (FBSPROP0270.Show1(m_strSessionId, m_strTerminalAuthId, m_strEmployeeId, m_strRequestId, m_strRequestTitle, this) == false)
			{
				CommonUtils.ShowErrorMessage(VELRINIXMessageCode.MEPCZ903, null);
				return;
			}

		}

        /// <summary>
        /// ボタンコマンド処理[承認]
        /// </summary>
        /// <remarks>確認ダイアログ(MWPCP117)で承認を選択された場合は、社員を承認済み状態に設定する</remarks>
		private void btnApprove_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			//---------------------------------------------------------
			//確認ダイアログを表示(MWPCP117)
			//---------------------------------------------------------
			List<string> strConfirmMessageParams = new List<string>();

			// The word placed into the shared MWPCP117 confirmation for approval.
			strConfirmMessageParams.Add("承認済み");

			if (CommonUtils.ShowConfirmMessage(VELRINIXMessageCode.MWPCP117, strConfirmMessageParams) == false)
			{
				//[いいえ]の場合、終了
				return;
			}
			
			//---------------------------------------------------------
			//社員を承認済み状態に設定
			//---------------------------------------------------------
			if (Approve(1) == false)
			{
				// Approve(1) sets the employee to approved, and the screen returns through the
				// result handler as with deny.
				CommonUtils.ShowErrorMessage(VELRINIXMessageCode.MEPCZ903, null);
				return;
			}

		}

        /// <summary>
        /// FBS標準Messageイベント処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
		private void EmployeeInfo_OnVELRINIXMessage(object sender, CFBSMessageEventArgs e)
		{
						
		}
		
        /// <summary>
        /// 画像プレビュー用のイベント処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
		private void EmployeeInfo_OnPreviewFile(object sender, CPreviewFileEventArgs e)
		{

			// Separate variables per case; each preview form is created anew on every request and
			// is not kept by this screen.
			VELRINIX.FBSPROP0280 frmImagePreviewWorkflow = null;
			VELRINIX.FBSPROP0280 frmImagePreviewLocal = null;
			VELRINIX.FBSPROP0290 frmFilePreview = null;
			PictureBox picImage = null;

			//プレビュー表示する
			switch (e.SourceLocation)
			{
				// An image from the client machine is previewed from the picture already on
				// screen.
				case SourceLocation.Local:

					//クライアント端末のファイルの場合
					picImage = sender as PictureBox;
					// Local and workflow images both open FBSPROP0280 with the displayed image;
					// only the SourceLocation passed differs.
					frmImagePreviewLocal = new VELRINIX.FBSPROP0280();
					frmImagePreviewLocal.SetSource(picImage.Image, e.SourceLocation);
					frmImagePreviewLocal.Show1(this.m_strSessionId, this.TerminalAuthId);
					break;

				case SourceLocation.Workflow:

					// IsPreviewFile picks between opening FBSPROP0290 by file ID and previewing
					// the displayed image.
					if (e.IsPreviewFile == true)
					{
						//プレビューファイルの場合
						frmFilePreview = new VELRINIX.FBSPROP0290();
						// Workflow preview files are opened by file ID instead of from a displayed
						// image.
						frmFilePreview.Show1(this.m_strSessionId, this.TerminalAuthId, e.FileId, null, e.SourceLocation, this);

					}
					else
					{
						//画像ファイルの場合
						picImage = sender as PictureBox;
						frmImagePreviewWorkflow = new VELRINIX.FBSPROP0280();
						frmImagePreviewWorkflow.SetSource(picImage.Image, e.SourceLocation);
						frmImagePreviewWorkflow.Show1(this.m_strSessionId, this.TerminalAuthId);

					}
					// A SourceLocation other than Local or Workflow matches no case and opens no
					// preview.
					break;
			}
		}
	}
}

#pragma warning restore 1591
