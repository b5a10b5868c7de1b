/*
 * Shows a confirmation dialog that flips a connect-type setting in the shared settings between '1'
 * and '2' and saves it. On Load, changeDisplayMessage reads the current type, then shows and
 * repositions one of two label groups. The switch button writes the opposite type and calls
 * cs_planb_save_ini. Success closes the dialog with closeSelf(false), and cancel closes it without
 * touching the settings. Some save failures also close it, while the rest restore the earlier type
 * and keep it open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace VELRINIX
{
	/// <summary>
	/// VELRINIXAuthModeSwitchForm の概要の説明です。
	/// </summary>
	unsafe public class VELRINIXAuthModeSwitchForm : VELRINIXExForm
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private VELRINIXImageButton btnCancel;
		private  VELRINIXImageButton btnSwitch;
		/// <summary>
		/// The two lblToIpv4 labels and the three lblToIpv6 labels are alternative message groups,
		/// and changeDisplayMessage shows exactly one group.
		/// </summary>
		private VELRINIXLabel lblToIpv4Message1;
		private VELRINIXLabel lblToIpv4Message2;
		private VELRINIXLabel lblToIpv6Message1;
		private VELRINIXLabel lblToIpv6Message2;
		private VELRINIXLabel lblToIpv6Message3;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		public VELRINIXAuthModeSwitchForm()
		{
			// Becomes true only once InitializeComponent returns, so the finally block can tell a
			// failed build from a normal one.
			bool bInitialize = false;
			try
			{
				//
				// Windows フォーム デザイナ サポートに必要です。
				//
				InitializeComponent();
				bInitialize = true;
			}
			finally
			{
				// If InitializeComponent throws, the half-built form is disposed before the
				// exception leaves the constructor.
				if (false == bInitialize)
				{
					base.Dispose(true);
				}
			}
		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block makes sure the base class is still disposed if disposing the
				// designer components throws.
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
				// On the finalizer path the managed components are left alone and only the base
				// class cleans up.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXAuthModeSwitchForm));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnCancel = new VELRINIXImageButton();
			this.btnSwitch = new VELRINIXImageButton();
			this.lblToIpv4Message1 = new VELRINIXLabel();
			this.lblToIpv4Message2 = new VELRINIXLabel();
			this.lblToIpv6Message1 = new VELRINIXLabel();
			this.lblToIpv6Message2 = new VELRINIXLabel();
			this.lblToIpv6Message3 = new VELRINIXLabel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(64, 90);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(550, 188);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 39;
			this.pictureBox1.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.AutoSize = true;
			this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.Location = new System.Drawing.Point(60, 294);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(208, 43);
			this.btnCancel.TabIndex = 40;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSwitch
			// 
			this.btnSwitch.AutoSize = true;
			this.btnSwitch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSwitch.BackColor = System.Drawing.Color.Transparent;
			this.btnSwitch.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSwitch.FlatAppearance.BorderSize = 0;
			this.btnSwitch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnSwitch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSwitch.Image = ((System.Drawing.Image)(resources.GetObject("btnSwitch.Image")));
			this.btnSwitch.Location = new System.Drawing.Point(456, 294);
			this.btnSwitch.Margin = new System.Windows.Forms.Padding(0);
			this.btnSwitch.Name = "btnSwitch";
			this.btnSwitch.Size = new System.Drawing.Size(158, 43);
			this.btnSwitch.TabIndex = 41;
			this.btnSwitch.UseVisualStyleBackColor = false;
			this.btnSwitch.Click += new System.EventHandler(this.btnSwitch_Click);
			// 
			// lblToIpv4Message1
			// 
			this.lblToIpv4Message1.BackColor = System.Drawing.Color.Transparent;
			this.lblToIpv4Message1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblToIpv4Message1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblToIpv4Message1.Location = new System.Drawing.Point(180, 103);
			this.lblToIpv4Message1.Multiline = true;
			this.lblToIpv4Message1.Name = "lblToIpv4Message1";
			this.lblToIpv4Message1.ReadOnly = true;
			this.lblToIpv4Message1.Size = new System.Drawing.Size(320, 38);
			this.lblToIpv4Message1.TabIndex = 42;
			this.lblToIpv4Message1.TabStop = false;
			this.lblToIpv4Message1.Text = "現在、回線認証モードです。\r\n端末認証モードへ切り替えます。\r\nよろしいですか？";
			// 
			// lblToIpv4Message2
			// 
			this.lblToIpv4Message2.BackColor = System.Drawing.Color.Transparent;
			this.lblToIpv4Message2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblToIpv4Message2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblToIpv4Message2.ForeColor = System.Drawing.Color.Red;
			this.lblToIpv4Message2.Location = new System.Drawing.Point(180, 147);
			this.lblToIpv4Message2.Multiline = true;
			this.lblToIpv4Message2.Name = "lblToIpv4Message2";
			this.lblToIpv4Message2.ReadOnly = true;
			this.lblToIpv4Message2.Size = new System.Drawing.Size(320, 14);
			this.lblToIpv4Message2.TabIndex = 43;
			this.lblToIpv4Message2.TabStop = false;
			this.lblToIpv4Message2.Text = "※設定変更を行うと、今後、端末認証にて接続を行います。";
			// 
			// lblToIpv6Message1
			// 
			this.lblToIpv6Message1.BackColor = System.Drawing.Color.Transparent;
			this.lblToIpv6Message1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblToIpv6Message1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblToIpv6Message1.Location = new System.Drawing.Point(120, 167);
			this.lblToIpv6Message1.Multiline = true;
			this.lblToIpv6Message1.Name = "lblToIpv6Message1";
			this.lblToIpv6Message1.ReadOnly = true;
			this.lblToIpv6Message1.Size = new System.Drawing.Size(430, 38);
			this.lblToIpv6Message1.TabIndex = 44;
			this.lblToIpv6Message1.TabStop = false;
			this.lblToIpv6Message1.Text = "現在、端末認証モードです。\r\n回線認証モードへ切り替えます。\r\nよろしいですか？";
			// 
			// lblToIpv6Message2
			// 
			this.lblToIpv6Message2.BackColor = System.Drawing.Color.Transparent;
			this.lblToIpv6Message2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblToIpv6Message2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblToIpv6Message2.ForeColor = System.Drawing.Color.Red;
			this.lblToIpv6Message2.Location = new System.Drawing.Point(120, 213);
			this.lblToIpv6Message2.Multiline = true;
			this.lblToIpv6Message2.Name = "lblToIpv6Message2";
			this.lblToIpv6Message2.ReadOnly = true;
			this.lblToIpv6Message2.Size = new System.Drawing.Size(430, 14);
			this.lblToIpv6Message2.TabIndex = 45;
			this.lblToIpv6Message2.TabStop = false;
			this.lblToIpv6Message2.Text = "※設定変更を行うと、今後、回線認証にて接続を行います。";
			// 
			// lblToIpv6Message3
			// 
			this.lblToIpv6Message3.BackColor = System.Drawing.Color.Transparent;
			this.lblToIpv6Message3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblToIpv6Message3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblToIpv6Message3.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(112)), ((byte)(192)));
			this.lblToIpv6Message3.Location = new System.Drawing.Point(120, 233);
			this.lblToIpv6Message3.Multiline = true;
			this.lblToIpv6Message3.Name = "lblToIpv6Message3";
			this.lblToIpv6Message3.ReadOnly = true;
			this.lblToIpv6Message3.Size = new System.Drawing.Size(430, 26);
			this.lblToIpv6Message3.TabIndex = 46;
			this.lblToIpv6Message3.TabStop = false;
			this.lblToIpv6Message3.Text = "端末認証によるセキュリティフォルダへのアクセスを従来の拒否に変更する場合は、\r\nご契約者（管理者）よりサポートセンターへご連絡ください。";
			// 
			// VELRINIXAuthModeSwitchForm
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((byte)(238)), ((byte)(238)), ((byte)(238)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(678, 420);
			this.Controls.Add(this.lblToIpv6Message3);
			this.Controls.Add(this.lblToIpv6Message2);
			this.Controls.Add(this.lblToIpv6Message1);
			this.Controls.Add(this.lblToIpv4Message2);
			this.Controls.Add(this.lblToIpv4Message1);
			this.Controls.Add(this.btnSwitch);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.pictureBox1);
			this.Name = "VELRINIXAuthModeSwitchForm";
			this.ShowIcon = true;
			this.Load += new System.EventHandler(this.VELRINIXAuthModeSwitchForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void VELRINIXAuthModeSwitchForm_Load(object sender, System.EventArgs e)
		{
			// Button images are loaded on every Load rather than in the constructor, so a missing
			// resource fails when the form is shown.
			btnCancel.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancel.png"));
			btnCancel.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancelOver.png"));
			btnSwitch.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSwitch.png"));
			btnSwitch.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSwitchOver.png"));

			changeDisplayMessage();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel leaves the connect type unchanged and closes with closeSelf(false), the same
			// call a successful save makes.
			closeSelf(false);
		}

		private void btnSwitch_Click(object sender, System.EventArgs e)
		{
			int iErrorCode = 0;
			char cAuthMode;
			// Read before any change so that a failed save can restore it.
			char cOldAuthMode = CS.cs_koutiku_get_connect_type(m_p_cConnectSettings);


			// Connect type '1' becomes '2'; any other value, including unexpected ones, becomes
			// '1'.
			if ('1' == CS.cs_koutiku_get_connect_type(m_p_cConnectSettings))
			{
				cAuthMode = '2';
			}
			else
			{
				cAuthMode = '1';
			}

			// The new mode is stored in the shared settings before saving; if cs_planb_save_ini
			// fails and the dialog stays open, the previous mode is put back.
			CS.cs_koutiku_set_connect_type(m_p_cConnectSettings, cAuthMode);
			// A return of 0 means the save succeeded, and any other value is an error code passed
			// to displayError.
			iErrorCode = CS.cs_planb_save_ini(m_p_cConnectSettings);
			if(0 == iErrorCode) 
			{						
				this.closeSelf(false);
			}
			else
			{
				// For 9006 the error dialog is shown unless the byte at m_p_bForceLogout is 1;
				// every other nonzero code always shows it.
				if ((9006 != iErrorCode) || (1 != *(byte*)m_p_bForceLogout) )
				{
					VELRINIXCommon.displayError(iErrorCode);
				}
				// Codes 9006, 1132 and 1133 close the dialog with closeSelf(true, 5); any other
				// failure leaves it open so the user can retry or cancel.
				if (9006 == iErrorCode)
				{
					this.closeSelf(true, 5);
				}
				else if (1132 == iErrorCode)
				{
					this.closeSelf(true, 5);
				}
				else if (1133 == iErrorCode)
				{
					this.closeSelf(true, 5);
				}
				else
				{
					CS.cs_koutiku_set_connect_type(m_p_cConnectSettings, cOldAuthMode);
				}
			}
		}
		private void changeDisplayMessage()
		{
			// This uses the same '1' test as btnSwitch_Click, so the message shown always matches
			// the mode the switch will leave.
			if ('1' == CS.cs_koutiku_get_connect_type(m_p_cConnectSettings))
			{
				// The designer positions are overridden here; only the visible group is moved, so
				// each mode's layout fits the space.
				Point ptLblToIpv6Message1 = new Point(lblToIpv6Message1.Left, 120);
				// For example, the three labels move from their designer heights of 167, 213 and
				// 233 to 120, 180 and 220.
				lblToIpv6Message1.Location = ptLblToIpv6Message1;
				Point ptLblToIpv6Message2 = new Point(lblToIpv6Message2.Left, 180);
				lblToIpv6Message2.Location = ptLblToIpv6Message2;
				Point ptLblToIpv6Message3 = new Point(lblToIpv6Message3.Left,220);
				lblToIpv6Message3.Location = ptLblToIpv6Message3;
				lblToIpv4Message1.Visible = false;
				lblToIpv4Message2.Visible = false;
				lblToIpv6Message1.Visible = true;
				lblToIpv6Message2.Visible = true;
				lblToIpv6Message3.Visible = true;
			}
			else
			{

				// The two labels move down from their designer heights of 103 and 147 to 150 and
				// 210 and keep their horizontal position.
				Point ptLblToIpv4Message1 = new Point(lblToIpv4Message1.Left,150);
				lblToIpv4Message1.Location = ptLblToIpv4Message1;
					
				Point ptLblToIpv4Message2 = new Point(lblToIpv4Message2.Left,210);
				lblToIpv4Message2.Location = ptLblToIpv4Message2;
					
				lblToIpv4Message1.Visible = true;
				lblToIpv4Message2.Visible = true;
				lblToIpv6Message1.Visible = false;
				lblToIpv6Message2.Visible = false;
				lblToIpv6Message3.Visible = false;

			}
		}
	}
}
