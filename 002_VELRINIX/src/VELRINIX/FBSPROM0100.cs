using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.VELRINIX;

namespace VELRINIX
{
	/// <summary>
	/// 同期フォルダ作成（入力）: name, capacity limit, members and message; 「次へ」 opens the
	/// confirmation FBSPROM0101.
	/// </summary>
	public class FBSPROM0100 : VELRINIXExForm
	{
		private VELRINIXLabel lblTitle;
		private FBSPROM0000_FolderInfoInput ctlFolderInfo;
		private Button btnNext;
		private Button btnCancel;

		private FBSPROM0000 m_frmHost;
		private bool m_bIsOemPlanStorageOnly;

		public FBSPROM0100()
		{
			bool flag = false;
			try
			{
				InitializeComponent();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		private void InitializeComponent()
		{
			this.lblTitle = new VELRINIXLabel();
			this.ctlFolderInfo = new FBSPROM0000_FolderInfoInput();
			this.btnNext = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblTitle.BorderStyle = BorderStyle.None;
			this.lblTitle.Font = new Font("MS UI Gothic", 16F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(128)));
			this.lblTitle.Location = new Point(84, 12);
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new Size(600, 20);
			this.lblTitle.Text = "同期フォルダ作成";
			this.ctlFolderInfo.Location = new Point(84, 40);
			this.ctlFolderInfo.Name = "ctlFolderInfo";
			this.btnNext.Location = new Point(330, 600);
			this.btnNext.Size = new Size(90, 28);
			this.btnNext.Text = "次へ";
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			this.btnCancel.Location = new Point(430, 600);
			this.btnCancel.Size = new Size(90, 28);
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(850, 640);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.ctlFolderInfo);
			this.Name = "FBSPROM0100";
			this.ShowIcon = true;
			this.FormClosed += new FormClosedEventHandler(this.Form_Closed);
			this.ResumeLayout(false);
		}

		public void updateIsOemPlanStorageOnly(bool bIsOemPlanStorageOnly)
		{
			m_bIsOemPlanStorageOnly = bIsOemPlanStorageOnly;
		}

		public bool Show1(FBSPROM0000 frmHost)
		{
			m_frmHost = frmHost;
			setLocation(frmHost.Location);
			ctlFolderInfo.Initialize(Sync.FolderInfoInputMode.Add);
			ctlFolderInfo.InitInfo();
			ctlFolderInfo.SyncFolderInfo.AccountId = getOwnAccountId();
			showSelf();
			return true;
		}

		/// <summary>Members checked in the history screen (FBSPROM0210).</summary>
		public bool AddMember(List<CSyncFolderMember> SyncFolderMemberList)
		{
			return ctlFolderInfo.AddMember(SyncFolderMemberList);
		}

		/// <summary>A member found by its login id (FBSPROM0200).</summary>
		public bool AddMember(CSyncFolderMember SyncFolderMember)
		{
			return ctlFolderInfo.AddMember(SyncFolderMember);
		}

		internal static unsafe string getOwnAccountId()
		{
			return (CParam.m_p_cLoginData == null) ? null : new string(CParam.m_p_cLoginData->AccountId);
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (!ctlFolderInfo.CheckValidation())
			{
				return;
			}
			FBSPROM0101 frmConf = new FBSPROM0101();
			frmConf.Show1(ctlFolderInfo.GetInfo(), this, m_frmHost);
			hideSelf();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Form_Closed(object sender, FormClosedEventArgs e)
		{
			if (m_frmHost != null && !m_frmHost.IsDisposed)
			{
				m_frmHost.activateSelf();
			}
		}
	}
}
