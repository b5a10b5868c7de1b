/*
 * Shows a fixed completion message on a white panel, with one image button that returns to the
 * FBSPROP0050 screen. Show1 stores the session id, terminal auth id and return form, then shows
 * this form at the return form's position. The button calls PROPBackUpClass.GetDataUpdate, opens
 * FBSPROP0050, calls its ReturnDisp and then closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	public class  FBSPROP0072 : VELRINIXExForm
	{
		private PictureBox picWhiteBack;
		private Label lblTitle;
		private FBSPROP0050_ImageButton btnOpen0050;
		private VELRINIXExForm m_frmBackTo;
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private Label lblMessage;
		
		private System.ComponentModel.Container components;
		
		public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
		 {
			bool result;
			// A null or empty session id rejects the call: nothing is stored, the form is not
			// shown and false is returned.
			if((( string.IsNullOrEmpty(strSessionId) == true )) == true)
			{
				result = false;
				return result;
			}
			if((( frmBackTo != null )) == true)
			{
				m_frmBackTo = frmBackTo;
			}
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			// The position is copied only from a live return form, so a null or disposed one
			// leaves this form where it already is.
			if((( frmBackTo != null ) && ( frmBackTo.IsDisposed == false )) == true)
			{
				Location = frmBackTo.Location;
				setLocation(Location);
			}
			Show();
			Activate();
			result = true;
			return result;
		}
		
		private void Form_Load(Object sender, EventArgs e)
		 {
		}
		
		private void btnOpen0050_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		 {
			FBSPROP0050 frm = null;
			
			// 画面を開く
			VELRINIX.PROPBackUpClass.GetDataUpdate();
			// GetDataUpdate runs before the target form is opened, and ReturnDisp is called on
			// that form before this one closes.
			frm = Bratadex.Utility.OpenForm(typeof(FBSPROP0050)) as FBSPROP0050;
			
			// 戻す
			frm.ReturnDisp();
			
			this.Close();
		}
		
		public VELRINIXExForm BackTo
		 {
			get { return m_frmBackTo; }
		}
		
		public string SessionId
		 {
			set { m_strSessionId = value; }
			get { return m_strSessionId; }
		}
		public string TerminalAuthId
		 {
			set { m_strTerminalAuthId = value; }
			get { return m_strTerminalAuthId; }
		}
		public FBSPROP0072()
		 {
			// Stays false if InitializeComponent throws, so the finally block disposes the
			// half-built form before the exception propagates.
			bool flag_InitComp = false;
			try
			{
				m_strSessionId = null;
				m_strTerminalAuthId = null;
				InitializeComponent();
				flag_InitComp = true;
				Load += new System.EventHandler(Form_Load);
				this.btnOpen0050.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnOpen0050_OnCommand);
			}
			finally
			{
				if(( flag_InitComp == false ))
				{
					Dispose();
				}
			}
		}
		
		#region "Windows Form デザイナで生成されたコード "
		
		#region "フォームがコンポーネントの一覧に後処理を実行するために dispose をオーバーライドします。"
		protected override void Dispose(bool disposing)
		{
			// The base Dispose sits in a finally block so it still runs if disposing components
			// throws.
			if(( disposing == true ))
			{
				try
				{
					if(( components != null ))
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
		
		#endregion
		
		//Windows フォーム デザイナで必要です。
		//注意 : 以降のプロシージャは、Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使って変更するのは可能です。  
		//コード エディタは使用しないでください。
		#region "Windows フォーム デザイナで生成されたコード "
		
		//注意 : 以降のプロシージャは、Windows フォーム デザイナで必要です。
		//コード エディタは使用しないでください。

		//Windows フォーム デザイナを使って変更できます。
		//コード エディタは使用しないでください。
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0072));
			this.picWhiteBack = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnOpen0050 = new VELRINIX.FBSPROP0050_ImageButton();
			((System.ComponentModel.ISupportInitialize)this.picWhiteBack).BeginInit();
			this.picWhiteBack.SuspendLayout();
			this.SuspendLayout();
			//
			//picWhiteBack
			//
			this.picWhiteBack.BackColor = System.Drawing.Color.Transparent;
			this.picWhiteBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picWhiteBack.BackgroundImage")));
			this.picWhiteBack.Controls.Add(this.lblTitle);
			this.picWhiteBack.Controls.Add(this.lblMessage);
			this.picWhiteBack.Location = new System.Drawing.Point(64, 200);
			this.picWhiteBack.Name = "picWhiteBack";
			this.picWhiteBack.Size = new System.Drawing.Size(816, 140);
			this.picWhiteBack.TabIndex = 0;
			this.picWhiteBack.TabStop = false;
			//
			//lblTitle
			//
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(164, 12);
			this.lblTitle.TabIndex = 2;
			this.lblTitle.Text = "マイナンバー情報　編集　完了";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblMessage
			//
			this.lblMessage.BackColor = System.Drawing.Color.White;
			this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMessage.Location = new System.Drawing.Point(21, 37);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(198, 12);
			this.lblMessage.TabIndex = 3;
			this.lblMessage.Text = "マイナンバー情報の編集が完了しました。";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//btnOpen0050
			//
			this.btnOpen0050.BackColor = System.Drawing.Color.Transparent;
			this.btnOpen0050.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.Image")));
			this.btnOpen0050.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.ImageHover")));
			this.btnOpen0050.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.ImageNormal")));
			this.btnOpen0050.Location = new System.Drawing.Point(724, 343);
			this.btnOpen0050.Margin = new System.Windows.Forms.Padding(0);
			this.btnOpen0050.Name = "btnOpen0050";
			this.btnOpen0050.Size = new System.Drawing.Size(158, 43);
			this.btnOpen0050.TabIndex = 92;
			//
			//FBSPROP0072
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.btnOpen0050);
			this.Controls.Add(this.picWhiteBack);
			this.Name = "FBSPROP0072";
			this.ShowIcon = true;
			((System.ComponentModel.ISupportInitialize)this.picWhiteBack).EndInit();
			this.picWhiteBack.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
