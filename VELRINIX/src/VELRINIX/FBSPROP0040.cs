/*
 * A menu screen with a back button and two large image buttons. Show1 checks the session id,
 * records the ids and the back target, takes the previous form's position and shows the form. Each
 * button's Command handler hides this form and opens a fresh instance of FBSPROP0030, FBSPROP0220
 * or FBSPROP0210, forwarding the same ids with this form as the back target. The properties let
 * callers read or replace the stored state outside Show1. Unlike FBSPROP0022, Show1 here copies no
 * connection, client or login data from CParam.
 */
using System;
using Bratadex.EventArgs;


namespace VELRINIX
{
	/// <summary>
	///
	/// ファイル名     ： FBSPROP0040.cs
	/// 機能　　       ： 従業員・個人事業主情報登録申請　メニュー
	///
	/// </summary>
	public class FBSPROP0040 : VELRINIXExForm
	{
		private string		m_strSessionId;
		private string		m_strTerminalAuthId;
		private VELRINIXExForm	m_frmBackTo;
		private VELRINIXExForm	m_frm0220;
		private System.Windows.Forms.PictureBox	pictureBox1;
		private VELRINIXLabel	labTitle;
		private FBSPROP0050_ImageButton	btnBack;
		private FBSPROP0050_ImageButton	btnOpen0220;
		private FBSPROP0050_ImageButton	btnOpen0210;
		private System.ComponentModel.IContainer	components;



		#region constructor

		/// <summary>
		///
		/// 機　　能 ： コンストラクタ
		///
		/// 作　成　日 ： 2017/10/5
		///
		/// </summary>

		public FBSPROP0040()
		{
			// ok stays false unless every step completes; on an exception the finally block
			// disposes the partly built form before the exception propagates.
			bool ok = false;
			try {
				// Initialize
				m_strSessionId = null;
				// The ids stay null until Show1 or the property setters assign them.
				m_strTerminalAuthId = null;

				// designer function
				InitializeComponent();

				// The buttons raise Command events through ButtonCommandHandler rather than Click,
				// and can only be wired after InitializeComponent has created them.
				btnBack.Command		+= new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);
				btnOpen0210.Command	+= new Bratadex.Delegate.ButtonCommandHandler(btnOpen0210_OnCommand);
				btnOpen0220.Command	+= new Bratadex.Delegate.ButtonCommandHandler(btnOpen0220_OnCommand);

				ok = true;
			}
			finally {
				if (ok == false) {
					Dispose(true);
				}
			}
		}

		#endregion


		#region util

		/// <summary>
		///
		/// 機　　能 ： 表示
		///
		/// 作　成　日 ： 2017/10/5
		///
		/// 引　　数 ： 対象[I/O] 型      : 説明
		/// 		　　　I  String   : strSessionId 
		/// 		　　　I  String   : strTerminalAuthId
		/// 		　　　I	 VELRINIXExForm : frmBackTo
		///
		/// 戻  り  値 ： 型       : 説明
		/// 　　　　　　　Boolean  : trueは成功、falseは不成功
		///
		/// </summary>
		public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
		{
			// A null or empty session id returns false with no state stored and nothing shown.
			if (String.IsNullOrEmpty(strSessionId) == true) {
				return false;
			}

			// 来た道を記録しておく。 frmBackToがnullである場合、なにもしない
			if (frmBackTo != null) {
				// A null frmBackTo leaves any earlier back target in place.
				m_frmBackTo = frmBackTo;
			}

			// 遷移のための情報保存
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;

			// 遷移元の画面の位置を引き継ぐ
			if (frmBackTo != null && false == frmBackTo.IsDisposed) {
				Location = frmBackTo.Location;
				setLocation(Location);
			}
			// 表示
			Show();
			Activate();

			return true;
		}

		#endregion



		#region property

		/// <summary>
		///
		/// 機　　能 ： Ｓｅｓｓｉｏｎ  Ｉｄ
		///
		/// 作　成　日 ： 2017/10/5
		///
		/// </summary>
		public string SessionId
		{
			get
			{
				return m_strSessionId;
			}
			set
			{
				// The setter skips the null or empty check that Show1 applies; whatever is set
				// here is what the button handlers forward.
				m_strSessionId = value;
			}
		}

		/// <summary>
		///
		/// 機　　能 ： 端末認証  Ｉｄ
		///
		/// 作　成　日 ： 2017/10/5
		///
		/// </summary>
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
		///
		/// 機　　能 ： 表示元画面  Ｆｏｒｍ
		///
		/// 作　成　日 ： 2017/10/5
		///
		/// </summary>
		public VELRINIXExForm BackTo
		{
			get
			{
				return m_frmBackTo;
			}
			set
			{
				// The setter accepts null, which Show1 never stores.
				m_frmBackTo = value;
			}
		}

		#endregion




		#region event

		/// <summary>
		///
		/// 機　　能 ： 画面が開いた時
		///
		/// 作　成　日 ： 2017/10/5
		///
		/// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
		}


		/// <summary>
		///
		/// 機　　能 ： 戻るボタン
		///
		/// 作　成　日 ： 2017/10/5
		///
		/// </summary>
		private void btnBack_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			// The back button does not reuse m_frmBackTo; each press builds a new FBSPROP0030 and
			// passes this form as its back target.
			FBSPROP0030 frmWindow = null;

			// Hiding keeps this instance alive so the next form can return to it.
			this.Hide();

			frmWindow = new FBSPROP0030();
			frmWindow.Show1(m_strSessionId, m_strTerminalAuthId, this);
		}

		/// <summary>
		///
		/// 機　　能 ： （従業員情報／個人事業主情報）登録ボタンを押下時
		///
		/// 作　成　日 ： 2017/10/5
		///
		/// </summary>
		private void btnOpen0220_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			FBSPROP0220 frmWindow = null;

			this.Hide();

			// A new instance is created on every press; this form's ids and reference are
			// forwarded unchanged.
			frmWindow = new FBSPROP0220();
			frmWindow.Show1(m_strSessionId, m_strTerminalAuthId, this);
		}

		/// <summary>
		///
		/// 機　　能 ： （従業員情報／個人事業主情報）検索ボタンを押下時
		///
		/// 作　成　日 ： 2017/10/5
		///
		/// </summary>
		private void btnOpen0210_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			FBSPROP0210 frmWindow = null;

			this.Hide();

			// Same flow as the other buttons, opening FBSPROP0210.
			frmWindow = new FBSPROP0210();
			frmWindow.Show1(m_strSessionId, m_strTerminalAuthId, this);
		}

		#endregion



		#region designer

		/// <summary>
		///
		/// 機　　能 ： リソースの解放
		///
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				try {
					if (components != null) {
						components.Dispose();
					}
				}
				finally {
					// base.Dispose(true) sits in finally so base cleanup runs even if
					// components.Dispose throws.
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Unlike FBSPROP0022, all button images, including hover and normal, come from the form's
		/// resource file here, so the constructor loads none.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0040));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labTitle = new VELRINIXLabel();
			this.btnBack = new FBSPROP0050_ImageButton();
			this.btnOpen0220 = new FBSPROP0050_ImageButton();
			this.btnOpen0210 = new FBSPROP0050_ImageButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pictureBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// pictureBox1
			//
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Controls.Add(this.labTitle);
			this.pictureBox1.Location = new System.Drawing.Point(64, 114);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(816, 290);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			//
			// labTitle
			//
			this.labTitle.BackColor = System.Drawing.Color.Transparent;
			this.labTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.labTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labTitle.Location = new System.Drawing.Point(10, 14);
			this.labTitle.Name = "labTitle";
			this.labTitle.ReadOnly = true;
			this.labTitle.Size = new System.Drawing.Size(682, 12);
			this.labTitle.TabIndex = 1;
			this.labTitle.TabStop = false;
			this.labTitle.Text = "従業員・個人事業主登録メニュー";
			//
			// btnBack
			//
			this.btnBack.BackColor = System.Drawing.Color.Transparent;
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageHover")));
			this.btnBack.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageNormal")));
			this.btnBack.Location = new System.Drawing.Point(60, 416);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 91;
			//
			// btnOpen0220
			//
			this.btnOpen0220.BackColor = System.Drawing.Color.White;
			this.btnOpen0220.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0220.Image")));
			this.btnOpen0220.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0220.ImageHover")));
			this.btnOpen0220.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0220.ImageNormal")));
			this.btnOpen0220.Location = new System.Drawing.Point(520, 181);
			this.btnOpen0220.Margin = new System.Windows.Forms.Padding(0);
			this.btnOpen0220.Name = "btnOpen0220";
			this.btnOpen0220.Size = new System.Drawing.Size(216, 186);
			this.btnOpen0220.TabIndex = 12;
			//
			// btnOpen0210
			//
			this.btnOpen0210.BackColor = System.Drawing.Color.White;
			this.btnOpen0210.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0210.Image")));
			this.btnOpen0210.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0210.ImageHover")));
			this.btnOpen0210.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0210.ImageNormal")));
			this.btnOpen0210.Location = new System.Drawing.Point(208, 181);
			this.btnOpen0210.Margin = new System.Windows.Forms.Padding(0);
			this.btnOpen0210.Name = "btnOpen0210";
			this.btnOpen0210.Size = new System.Drawing.Size(216, 186);
			this.btnOpen0210.TabIndex = 11;
			//
			// FBSPROP0040
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnOpen0220);
			this.Controls.Add(this.btnOpen0210);
			this.Controls.Add(this.pictureBox1);
			this.Name = "FBSPROP0040";
			this.ShowIcon = true;
			this.Load += new EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pictureBox1.ResumeLayout(false);
			this.pictureBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
