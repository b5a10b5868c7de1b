/*
 * A completion screen with a fixed title and message and two image buttons. Show1 stores the
 * session and terminal ids and the optional previous form, copies shared settings from CParam,
 * takes the previous form's position and shows the form. The close button hands off to closeSelf.
 * The other button hides this form and opens a new FBSPROP0010, passing the stored ids on. The
 * constructor wires the button images and handlers, so it must finish before Show1 is useful.
 */
using System;
using Bratadex.EventArgs;


namespace VELRINIX
{
	/// <summary>
	///
	/// ファイル名     ： FBSPROP0022.cs
	/// 機能　　       ： マイナンバー取扱権限設定　完了
	///
	/// </summary>
	public class FBSPROP0022 : VELRINIXExForm
	{
		private string		m_strSessionId;
		private string		m_strTerminalAuthId;
		private VELRINIXExForm	m_frmBackTo;
		private System.Windows.Forms.PictureBox	pictureBox1;
		private VELRINIXLabel	lblTitle;
		private VELRINIXLabel	lblMessage1;
		private VELRINIXImageButton	btnClose;
		private VELRINIXImageButton	btnMyNumber;
		private System.ComponentModel.Container	components;



		#region constructor

		/// <summary>
		///
		/// 機　　能 ： コンストラクタ
		///
		/// 作　成　日 ： 2017/10/5
		///
		/// </summary>
		public FBSPROP0022()
		{
			// ok becomes true only after every step succeeds; if any step throws, the finally
			// block disposes the half-built form and the exception still propagates.
			bool ok = false;
			try {
				// designer function
				InitializeComponent();

				// Initialize
				m_strSessionId = null;
				m_strTerminalAuthId = null;

				// The designer leaves ImageNormal and ImageHover null, so they are loaded here
				// from embedded manifest resources; a missing resource makes the Bitmap
				// constructor throw, which leads to the dispose in finally.
				btnClose.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.
					GetExecutingAssembly().GetManifestResourceStream("imgBtnClSm.png"));
				btnClose.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.
					GetExecutingAssembly().GetManifestResourceStream("imgBtnClSmOv.png"));

				btnMyNumber.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.
					GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoHngAuthMgt.png"));
				btnMyNumber.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.
					GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoHngAuthMgtOv.png"));

				// Handlers can only be attached after InitializeComponent has created the buttons.
				btnClose.Click += new EventHandler(btnClose_Click);
				btnMyNumber.Click += new EventHandler(btnMyNumber_Click);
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
		public unsafe bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
		{
			// A null or empty session id rejects the call before anything is stored or shown.
			if (String.IsNullOrEmpty(strSessionId) == true) {
				return false;
			}

			// 来た道を記録しておく。 frmBackToがnullである場合、なにもしない
			if (frmBackTo != null) {
				// A null frmBackTo keeps any back target from an earlier call instead of clearing
				// it.
				m_frmBackTo = frmBackTo;
			}

			// 遷移のための情報保存
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;

			// delegate
			setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
			setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
			setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);

			// 遷移元の画面の位置を引き継ぐ
			if (frmBackTo != null && false == frmBackTo.IsDisposed) {
				Location = frmBackTo.Location;
				setLocation(Location);
			}
			// 表示
			Show();
			// Activate after Show brings the form to the front and gives it focus.
			Activate();

			return true;
		}

		#endregion



		#region override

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
					// Calling base.Dispose(true) in finally means base cleanup still runs if
					// components.Dispose throws.
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}

		#endregion



		#region event

		/// <summary>
		///
		/// 機　　能 ： 閉じるボタン
		///
		/// 作　成　日 ： 2017/10/5
		///
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			closeSelf(true);
		}

		/// <summary>
		///
		/// 機　　能 ： マイナンバー取扱権限管理ボタン
		///
		/// 作　成　日 ： 2017/10/5
		///
		/// </summary>
		private void btnMyNumber_Click(object sender, EventArgs e)
		{
			FBSPROP0010 frmWindow = null;

			// The form is hidden, not closed, so this instance stays alive as the back target
			// handed to FBSPROP0010.
			this.Hide();

			frmWindow = new FBSPROP0010();
			frmWindow.Show1(m_strSessionId, m_strTerminalAuthId, this);
		}

		#endregion



		#region designer

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0022));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new VELRINIXLabel();
			this.lblMessage1 = new VELRINIXLabel();
			this.btnClose = new VELRINIXImageButton();
			this.btnMyNumber = new VELRINIXImageButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pictureBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// pictureBox1
			//
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Controls.Add(this.lblTitle);
			this.pictureBox1.Controls.Add(this.lblMessage1);
			this.pictureBox1.Location = new System.Drawing.Point(64, 200);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(816, 140);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			//
			// lblTitle
			//
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size(682, 12);
			this.lblTitle.TabIndex = 2;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "マイナンバー取り扱い権限\u3000設定変更\u3000完了";
			//
			// lblMessage1
			//
			this.lblMessage1.BackColor = System.Drawing.Color.White;
			this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMessage1.Location = new System.Drawing.Point(21, 37);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.ReadOnly = true;
			this.lblMessage1.Size = new System.Drawing.Size(670, 12);
			this.lblMessage1.TabIndex = 3;
			this.lblMessage1.TabStop = false;
			this.lblMessage1.Text = "マイナンバー取り扱い権限の設定変更が完了しました。";
			//
			// btnClose
			//
			this.btnClose.AutoSize = true;
			this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.ImageHover = null;
			this.btnClose.ImageInvalid = null;
			this.btnClose.ImageNormal = null;
			this.btnClose.Location = new System.Drawing.Point(60, 343);
			this.btnClose.Margin = new System.Windows.Forms.Padding(0);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(138, 43);
			this.btnClose.TabIndex = 0;
			this.btnClose.UseVisualStyleBackColor = false;
			//
			// btnMyNumber
			//
			this.btnMyNumber.AutoSize = true;
			this.btnMyNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnMyNumber.BackColor = System.Drawing.Color.Transparent;
			this.btnMyNumber.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnMyNumber.FlatAppearance.BorderSize = 0;
			this.btnMyNumber.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnMyNumber.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnMyNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMyNumber.Image = ((System.Drawing.Image)(resources.GetObject("btnMyNumber.Image")));
			this.btnMyNumber.ImageHover = null;
			this.btnMyNumber.ImageInvalid = null;
			this.btnMyNumber.ImageNormal = null;
			this.btnMyNumber.Location = new System.Drawing.Point(724, 343);
			this.btnMyNumber.Margin = new System.Windows.Forms.Padding(0);
			this.btnMyNumber.Name = "btnMyNumber";
			this.btnMyNumber.Size = new System.Drawing.Size(158, 43);
			this.btnMyNumber.TabIndex = 92;
			this.btnMyNumber.UseVisualStyleBackColor = false;
			//
			// FBSPROP0022
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.btnMyNumber);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.pictureBox1);
			this.Name = "FBSPROP0022";
			this.ShowIcon = true;
			this.Load += new EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pictureBox1.ResumeLayout(false);
			this.pictureBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
