/*
 * Adds one member to an input screen once the service confirms the login id and mail address.
 * ShowDialog1 records the screen to return to and opens this dialog modally. The add button sends
 * the trimmed pair synchronously, and the member built from the answer goes to that screen's
 * AddMember.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIX;

namespace VELRINIX
{
	/// <summary>
	/// 参加者追加: a member given by login id and mail address; the service checks the pair
	/// (POST /sync/id/check) and the member joins the input screen it was opened from.
	/// </summary>
	public class FBSPROM0200 : FBSPROM0000_Form
	{
		private Label lblLoginId;
		private TextBox txtLoginId;
		private Label lblEmail;
		private TextBox txtEmail;
		private Button btnAdd;
		private Button btnClose;

		/// <summary>
		/// Screen that receives the new member; it is set only by ShowDialog1.
		/// </summary>
		private VELRINIXExForm m_frmBackTo;

		protected override void InitializeComponent()
		{
			this.lblLoginId = new Label();
			this.txtLoginId = new TextBox();
			this.lblEmail = new Label();
			this.txtEmail = new TextBox();
			this.btnAdd = new Button();
			this.btnClose = new Button();
			this.SuspendLayout();
			InitializeTitle(new Point(40, 16), 400, "参加者追加");
			this.lblLoginId.Location = new Point(40, 60);
			this.lblLoginId.Size = new Size(100, 20);
			this.lblLoginId.Text = "ログインID";
			this.txtLoginId.Location = new Point(150, 58);
			this.txtLoginId.Size = new Size(260, 20);
			this.txtLoginId.TextChanged += new EventHandler(this.txt_TextChanged);
			this.lblEmail.Location = new Point(40, 92);
			this.lblEmail.Size = new Size(100, 20);
			this.lblEmail.Text = "メールアドレス";
			this.txtEmail.Location = new Point(150, 90);
			this.txtEmail.Size = new Size(260, 20);
			this.txtEmail.TextChanged += new EventHandler(this.txt_TextChanged);
			this.btnAdd.Enabled = false;
			this.btnAdd.Location = new Point(130, 140);
			this.btnAdd.Size = new Size(90, 28);
			this.btnAdd.Text = "追加";
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnClose.Location = new Point(230, 140);
			this.btnClose.Size = new Size(90, 28);
			this.btnClose.Text = "閉じる";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(450, 190);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblLoginId);
			this.Controls.Add(this.txtLoginId);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnClose);
			this.Name = "FBSPROM0200";
			this.ShowIcon = true;
			this.ResumeLayout(false);
		}

		public bool ShowDialog1(VELRINIXExForm frmBackTo)
		{
			// Without a screen to return to, the dialog is not shown at all.
			if (frmBackTo == null)
			{
				return false;
			}
			m_frmBackTo = frmBackTo;
			setLocation(frmBackTo.Location);
			ShowDialog();
			return true;
		}

		private void txt_TextChanged(object sender, EventArgs e)
		{
			// Both boxes must hold text. A box holding only spaces counts as filled here, because
			// trimming happens only when the pair is sent.
			btnAdd.Enabled = txtLoginId.TextLength > 0 && txtEmail.TextLength > 0;
		}

		/// <summary>
		/// The service answers with the account id of the pair; a pair it doesn't hold is refused
		/// with its error code.
		/// </summary>
		private unsafe void btnAdd_Click(object sender, EventArgs e)
		{
			CInterfaceSyncCheckId cSyncCheckId = new CInterfaceSyncCheckId();
			CRequestResult rr = null;
			CSyncCheckIdRoot cRoot = null;
			CSyncFolderMember cMember = null;
			bool bRet = false;

			cSyncCheckId.SessionId = new string(CParam.m_p_cLoginData->SessionId);
			cSyncCheckId.TerminalAuthId = new string(CParam.m_p_cConnectSettings->TerminalAuthId);
			cSyncCheckId.LoginId = txtLoginId.Text.Trim();
			cSyncCheckId.Email = txtEmail.Text.Trim();
			dispProcessingScreen("処理中", true);
			rr = cSyncCheckId.SyncRequest();
			hideProcessingScreen();
			// On a refused or failed request the dialog stays open, so the pair can be corrected.
			if (!CheckResult(rr))
			{
				return;
			}
			cRoot = rr.XmlData as CSyncCheckIdRoot;
			cMember = new CSyncFolderMember(cRoot.AccountId, cSyncCheckId.LoginId, cSyncCheckId.Email);
			// The dialog closes only when the return screen is an input form and its AddMember
			// accepts the member; otherwise it stays open.
			if (m_frmBackTo is FBSPROM0000_InputForm)
			{
				bRet = ((FBSPROM0000_InputForm)m_frmBackTo).AddMember(cMember);
			}
			if (bRet)
			{
				closeSelf();
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			closeSelf();
		}
	}
}
