/*
 * Shows this PC's IPv6 addresses so the user can see whether the line-authentication login can
 * connect. On Load, the back-button images are set and getIpv6State fills lblIpv6State. The two
 * buttons both end the form through closeSelf and differ only in the extra argument passed by the
 * mode-switch button.
 */
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;

namespace VELRINIX
{
	/// <summary>
	/// IPv6設定画面：回線認証（IPv6）で接続するためのこのPCのIPv6接続状態を表示する。
	/// [戻る]でログイン画面に戻る。[端末認証モードへ切替]で認証モード切替画面を開く。
	/// </summary>
	unsafe public class VELRINIXIpv6SettingsForm : VELRINIXExForm
	{
		private VELRINIXLabel lblIpv6Message1;
		private VELRINIXLabel lblIpv6Message2;
		private VELRINIXLabel lblIpv6State;
		private VELRINIXImageButton btnBack;
		private System.Windows.Forms.Button btnAuthModeSwitch;
		private System.ComponentModel.Container components = null;

		public VELRINIXIpv6SettingsForm()
		{
			// If InitializeComponent throws, bInitialize stays false and the base form is disposed
			// before the exception leaves the constructor.
			bool bInitialize = false;
			try
			{
				InitializeComponent();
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

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block makes base.Dispose run even if disposing components throws.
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

		private void InitializeComponent()
		{
			this.lblIpv6Message1 = new VELRINIXLabel();
			this.lblIpv6Message2 = new VELRINIXLabel();
			this.lblIpv6State = new VELRINIXLabel();
			this.btnBack = new VELRINIXImageButton();
			this.btnAuthModeSwitch = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblIpv6Message1
			// 
			this.lblIpv6Message1.BackColor = System.Drawing.Color.Transparent;
			this.lblIpv6Message1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblIpv6Message1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblIpv6Message1.Location = new System.Drawing.Point(120, 100);
			this.lblIpv6Message1.Multiline = true;
			this.lblIpv6Message1.Name = "lblIpv6Message1";
			this.lblIpv6Message1.ReadOnly = true;
			this.lblIpv6Message1.Size = new System.Drawing.Size(430, 38);
			this.lblIpv6Message1.TabStop = false;
			this.lblIpv6Message1.Text = "回線認証モードでは、IPv6でフレッツ・あずけ〜るに接続します。\r\nこのPCのIPv6接続の状態は次のとおりです。";
			// 
			// lblIpv6State
			// 
			this.lblIpv6State.BackColor = System.Drawing.Color.Transparent;
			this.lblIpv6State.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblIpv6State.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblIpv6State.Location = new System.Drawing.Point(120, 150);
			this.lblIpv6State.Multiline = true;
			this.lblIpv6State.Name = "lblIpv6State";
			this.lblIpv6State.ReadOnly = true;
			this.lblIpv6State.Size = new System.Drawing.Size(430, 80);
			this.lblIpv6State.TabStop = false;
			// 
			// lblIpv6Message2
			// 
			this.lblIpv6Message2.BackColor = System.Drawing.Color.Transparent;
			this.lblIpv6Message2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblIpv6Message2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblIpv6Message2.ForeColor = System.Drawing.Color.Red;
			this.lblIpv6Message2.Location = new System.Drawing.Point(120, 240);
			this.lblIpv6Message2.Multiline = true;
			this.lblIpv6Message2.Name = "lblIpv6Message2";
			this.lblIpv6Message2.ReadOnly = true;
			this.lblIpv6Message2.Size = new System.Drawing.Size(430, 26);
			this.lblIpv6Message2.TabStop = false;
			this.lblIpv6Message2.Text = "※IPv6で接続できない場合は、端末認証モードに切り替えてください。";
			// 
			// btnBack
			// 
			this.btnBack.AutoSize = true;
			this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBack.BackColor = System.Drawing.Color.Transparent;
			this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBack.Location = new System.Drawing.Point(60, 294);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(208, 43);
			this.btnBack.TabIndex = 1;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnAuthModeSwitch
			// 
			this.btnAuthModeSwitch.Location = new System.Drawing.Point(400, 300);
			this.btnAuthModeSwitch.Name = "btnAuthModeSwitch";
			this.btnAuthModeSwitch.Size = new System.Drawing.Size(200, 30);
			this.btnAuthModeSwitch.TabIndex = 2;
			this.btnAuthModeSwitch.Text = "端末認証モードへ切替";
			this.btnAuthModeSwitch.Click += new System.EventHandler(this.btnAuthModeSwitch_Click);
			// 
			// VELRINIXIpv6SettingsForm
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((byte)(238)), ((byte)(238)), ((byte)(238)));
			this.ClientSize = new System.Drawing.Size(678, 420);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnAuthModeSwitch);
			this.Controls.Add(this.lblIpv6Message2);
			this.Controls.Add(this.lblIpv6State);
			this.Controls.Add(this.lblIpv6Message1);
			this.Name = "VELRINIXIpv6SettingsForm";
			this.ShowIcon = true;
			this.Load += new System.EventHandler(this.VELRINIXIpv6SettingsForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void VELRINIXIpv6SettingsForm_Load(object sender, System.EventArgs e)
		{
			// Image and ImageNormal each get their own Bitmap loaded from the same resource.
			btnBack.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
			btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
			btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));

			lblIpv6State.Text = getIpv6State();
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// ログイン画面に戻る
			closeSelf(false);
		}

		/// <summary>
		/// Back to the login screen with a form to open: it opens the auth-mode switch
		/// (VELRINIXAuthModeSwitchForm) and shows the chosen mode when that closes.
		/// </summary>
		private void btnAuthModeSwitch_Click(object sender, System.EventArgs e)
		{
			// The argument 1 is the only difference from btnBack_Click's call.
			closeSelf(false, 1);
		}

		/// <summary>
		/// The IPv6 addresses of the network interfaces that are up (loopback and link-local left
		/// out), or a line saying there is none.
		/// </summary>
		private static string getIpv6State()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				foreach (NetworkInterface cInterface in NetworkInterface.GetAllNetworkInterfaces())
				{
					// Interfaces that are not Up, and loopback interfaces, add nothing to the
					// list.
					if (OperationalStatus.Up != cInterface.OperationalStatus || NetworkInterfaceType.Loopback == cInterface.NetworkInterfaceType)
					{
						continue;
					}
					foreach (UnicastIPAddressInformation cAddress in cInterface.GetIPProperties().UnicastAddresses)
					{
						// IPv4 and link-local (fe80::/10) addresses are skipped, so each line is
						// "interface name: address" for every other IPv6 unicast address.
						if (AddressFamily.InterNetworkV6 == cAddress.Address.AddressFamily && !cAddress.Address.IsIPv6LinkLocal)
						{
							sb.AppendLine(cInterface.Name + ": " + cAddress.Address);
						}
					}
				}
			}
			catch (NetworkInformationException)
			{
			}
			// A NetworkInformationException keeps whatever lines were already gathered. An empty
			// result gives the "no IPv6 address" message instead of the heading.
			return 0 < sb.Length ? "IPv6アドレス\r\n" + sb.ToString() : "IPv6アドレスが設定されていません。";
		}
	}
}
