/*
 * Shows a login-lock notice with the remaining lock minutes and a button that returns to login.
 * Call setAccountRemainingTime before the form loads, because Load fills in the "__TIME__"
 * placeholder only once. Any close other than through the button calls exitApplication.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using VELRINIX;

namespace VELRINIX
{
	/// <summary>
	/// VELRINIXLoginLockForm の概要の説明です。
	/// </summary>
	public class VELRINIXLoginLockForm : VELRINIXExForm
	{
		private System.Windows.Forms.PictureBox bgLogin;
		private VELRINIXImageButton btnToLogin;
		private VELRINIXLabel lblCaptchaMessage;
		private VELRINIXLabel lblMessage;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		//ログインロック時間 
		private Int32 m_iAccountRemainingTime;
		// [TA][S-2-2][CL01] ロック時に強制的にアプリケーション終了した場合はロックが解除された状態になるため、それを防ぐ
		private bool isNotPressCloseButton;

		public VELRINIXLoginLockForm()
		{
			// Stays false if anything before the end of the try throws, so finally disposes the
			// half-built form.
			bool bInitialize = false;
			try
			{
				//
				// Windows フォーム デザイナ サポートに必要です。
				//
				InitializeComponent();
				m_iAccountRemainingTime = 0;
				btnToLogin.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonToLogin.png"));
				btnToLogin.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonToLoginOver.png"));
				// [TA][S-2-2][CL01] ロック時に強制的にアプリケーション終了した場合はロックが解除された状態になるため、それを防ぐ
				isNotPressCloseButton = false;
				bInitialize = true;
			}
			finally
			{
				if (false == bInitialize)
				{
					base.Dispose(true);
				}
			}
		}

		//ログインロック時間 
		public void setAccountRemainingTime(Int32 iAccountRemainingTime)
		{
			// Read only in Load, so a value set after Load is never shown.
			m_iAccountRemainingTime = iAccountRemainingTime;
		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally makes base disposal run even if components.Dispose throws.
				try
				{
					if (components != null)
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

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXLoginLockForm));
			this.bgLogin = new System.Windows.Forms.PictureBox();
			this.btnToLogin = new VELRINIX.VELRINIXImageButton();
			this.lblCaptchaMessage = new VELRINIXLabel();
			this.lblMessage = new VELRINIXLabel();
			((System.ComponentModel.ISupportInitialize)(this.bgLogin)).BeginInit();
			this.SuspendLayout();
			// 
			// bgLogin
			// 
			this.bgLogin.Image = ((System.Drawing.Image)(resources.GetObject("bgLogin.Image")));
			this.bgLogin.Location = new System.Drawing.Point(64, 40);
			this.bgLogin.Name = "bgLogin";
			this.bgLogin.Size = new System.Drawing.Size(550, 222);
			this.bgLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.bgLogin.TabIndex = 18;
			this.bgLogin.TabStop = false;
			// 
			// btnToLogin
			// 
			this.btnToLogin.AutoSize = true;
			this.btnToLogin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnToLogin.BackColor = System.Drawing.Color.White;
			this.btnToLogin.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnToLogin.FlatAppearance.BorderSize = 0;
			this.btnToLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.btnToLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.btnToLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnToLogin.Image = ((System.Drawing.Image)(resources.GetObject("btnToLogin.Image")));
			this.btnToLogin.ImageHover = null;
			this.btnToLogin.ImageInvalid = null;
			this.btnToLogin.ImageNormal = null;
			this.btnToLogin.Location = new System.Drawing.Point(268, 198);
			this.btnToLogin.Margin = new System.Windows.Forms.Padding(0);
			this.btnToLogin.Name = "btnToLogin";
			this.btnToLogin.Size = new System.Drawing.Size(158, 43);
			this.btnToLogin.TabIndex = 19;
			this.btnToLogin.UseVisualStyleBackColor = false;
			this.btnToLogin.Click += new System.EventHandler(this.btnToLogin_Click);
			// 
			// lblCaptchaMessage
			// 
			this.lblCaptchaMessage.BackColor = System.Drawing.Color.Transparent;
			this.lblCaptchaMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblCaptchaMessage.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblCaptchaMessage.Location = new System.Drawing.Point(208, 119);
			this.lblCaptchaMessage.Multiline = true;
			this.lblCaptchaMessage.Name = "lblCaptchaMessage";
			this.lblCaptchaMessage.ReadOnly = true;
			this.lblCaptchaMessage.Size = new System.Drawing.Size(270, 30);
			this.lblCaptchaMessage.TabIndex = 24;
			this.lblCaptchaMessage.TabStop = false;
			this.lblCaptchaMessage.Text = "入力されたログインIDはロックされています。\r\nロックは「__TIME__分」後に解除されます。";
			this.lblCaptchaMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMessage
			// 
			this.lblMessage.BackColor = System.Drawing.Color.Transparent;
			this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblMessage.Location = new System.Drawing.Point(85, 61);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.ReadOnly = true;
			this.lblMessage.Size = new System.Drawing.Size(100, 14);
			this.lblMessage.TabIndex = 25;
			this.lblMessage.TabStop = false;
			this.lblMessage.Text = "ログインロック中";
			// 
			// VELRINIXLoginLockForm
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((byte)(238)), ((byte)(238)), ((byte)(238)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(678, 420);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblCaptchaMessage);
			this.Controls.Add(this.btnToLogin);
			this.Controls.Add(this.bgLogin);
			this.Name = "VELRINIXLoginLockForm";
			this.ShowIcon = true;
			this.Load += new System.EventHandler(this.VELRINIXLoginLockForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXLoginLockForm_Closing);
			((System.ComponentModel.ISupportInitialize)(this.bgLogin)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void VELRINIXLoginLockForm_Load(object sender, System.EventArgs e)
		{
			// With a time of 30 this shows "ロックは「30分」後に解除されます。". The placeholder is gone after
			// this, so a second Load would change nothing.
			lblCaptchaMessage.Text = lblCaptchaMessage.Text.Replace("__TIME__", Convert.ToString( m_iAccountRemainingTime));
		}

		// [TA][S-2-2][CL01] ロック時に強制的にアプリケーション終了した場合はロックが解除された状態になるため、それを防ぐ
		private void VELRINIXLoginLockForm_Closing(object sender, FormClosingEventArgs e)
		{
			// The flag becomes true only in btnToLogin_Click, so closing the form any other way
			// reaches exitApplication.
			if (!isNotPressCloseButton)
			{
				exitApplication();
			}
		}

		private void btnToLogin_Click(object sender, System.EventArgs e)
		{
			
			// [TA][S-2-2][CL01] ロック時に強制的にアプリケーション終了した場合はロックが解除された状態になるため、それを防ぐ	
			isNotPressCloseButton = true;
			// The flag is set first so the closing handler skips exitApplication for this close.
			closeSelf(false);

		}
	}
}
