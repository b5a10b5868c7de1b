using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// 同期フォルダ完了: tells that the create, change, delete or withdrawal is done; the main
	/// screen's sync folder list is brought up to date as it opens.
	/// </summary>
	public class FBSPROM0140 : FBSPROM0000_Form
	{
		private VELRINIXLabel lblMessage;
		private Button btnOk;

		protected override void InitializeComponent()
		{
			this.lblMessage = new VELRINIXLabel();
			this.btnOk = new Button();
			this.SuspendLayout();
			this.lblMessage.BorderStyle = BorderStyle.None;
			this.lblMessage.Font = new Font("MS UI Gothic", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(128)));
			this.lblMessage.Location = new Point(84, 200);
			this.lblMessage.ReadOnly = true;
			this.lblMessage.Size = new Size(680, 20);
			this.lblMessage.TextAlign = HorizontalAlignment.Center;
			this.btnOk.Location = new Point(380, 600);
			this.btnOk.Size = new Size(90, 28);
			this.btnOk.Text = "OK";
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(850, 640);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnOk);
			this.Name = "FBSPROM0140";
			this.ShowIcon = true;
			this.FormClosed += new FormClosedEventHandler(this.Form_Closed);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Opens the completed screen over frmFrom and hands the change on to the main screen.
		/// </summary>
		public static FBSPROM0140 Complete(string strMessage, VELRINIXExForm frmFrom, FBSPROM0000 frmHost)
		{
			FBSPROM0140 frm = new FBSPROM0140();
			frm.m_frmHost = frmHost;
			frm.lblMessage.Text = strMessage;
			frm.setLocation(frmFrom.Location);
			frm.showSelf();
			if (Module1.GetOpenForm(typeof(VELRINIXFolderListForm)) != null)
			{
				frmHost.UpdateSyncFolderList();
			}
			return frm;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
