using System;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.VELRINIX;

namespace VELRINIX
{
	/// <summary>
	/// 同期フォルダ変更（確認）: shows the changes and sends them (PUT /sync/{file_id}); the completed
	/// screen FBSPROM0140 follows.
	/// </summary>
	public class FBSPROM0111 : VELRINIXExForm
	{
		private VELRINIXLabel lblTitle;
		private FBSPROM0000_FolderInfoConf ctlFolderInfo;
		private Button btnExec;
		private Button btnBack;

		private FBSPROM0000 m_frmHost;
		private VELRINIXExForm m_frmInput;
		private CSyncFolderInfo m_SyncFolderInfo;
		private CInterfaceSyncEditFolder m_SyncEditFolder;

		public FBSPROM0111()
		{
			bool flag = false;
			try
			{
				InitializeComponent();
				m_SyncEditFolder = new CInterfaceSyncEditFolder();
				m_SyncEditFolder.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(SyncEditFolder_OnAsyncRequestResultRetrieved);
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
			this.ctlFolderInfo = new FBSPROM0000_FolderInfoConf();
			this.btnExec = new Button();
			this.btnBack = new Button();
			this.SuspendLayout();
			this.lblTitle.BorderStyle = BorderStyle.None;
			this.lblTitle.Font = new Font("MS UI Gothic", 16F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(128)));
			this.lblTitle.Location = new Point(84, 12);
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new Size(600, 20);
			this.lblTitle.Text = "同期フォルダ変更（確認）";
			this.ctlFolderInfo.Location = new Point(84, 40);
			this.ctlFolderInfo.Name = "ctlFolderInfo";
			this.btnExec.Location = new Point(330, 600);
			this.btnExec.Size = new Size(90, 28);
			this.btnExec.Text = "変更";
			this.btnExec.Click += new EventHandler(this.btnExec_Click);
			this.btnBack.Location = new Point(430, 600);
			this.btnBack.Size = new Size(90, 28);
			this.btnBack.Text = "戻る";
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(850, 640);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.ctlFolderInfo);
			this.Controls.Add(this.btnExec);
			this.Controls.Add(this.btnBack);
			this.Name = "FBSPROM0111";
			this.ShowIcon = true;
			this.FormClosed += new FormClosedEventHandler(this.Form_Closed);
			this.ResumeLayout(false);
		}

		public bool Show1(CSyncFolderInfo SyncFolderInfo, VELRINIXExForm frmInput, FBSPROM0000 frmHost)
		{
			m_SyncFolderInfo = SyncFolderInfo;
			m_frmInput = frmInput;
			m_frmHost = frmHost;
			setLocation(frmInput.Location);
			ctlFolderInfo.LayoutConf();
			ctlFolderInfo.SetInfo(SyncFolderInfo);
			showSelf();
			return true;
		}

		private unsafe void btnExec_Click(object sender, EventArgs e)
		{
			m_SyncEditFolder.SessionId = new string(CParam.m_p_cLoginData->SessionId);
			m_SyncEditFolder.TerminalAuthId = new string(CParam.m_p_cConnectSettings->TerminalAuthId);
			m_SyncEditFolder.FileId = m_SyncFolderInfo.FileId;
			m_SyncEditFolder.FolderName = m_SyncFolderInfo.FolderName;
			m_SyncEditFolder.LimitCapacity = m_SyncFolderInfo.LimitCapacity;
			m_SyncEditFolder.UsedCapacity = m_SyncFolderInfo.UsedCapacity;
			m_SyncEditFolder.AccountId = m_SyncFolderInfo.MemberAccountIds();
			m_SyncEditFolder.Message = m_SyncFolderInfo.Message;
			btnExec.Enabled = false;
			dispProcessingScreen("処理中", true);
			m_SyncEditFolder.AsyncRequest();
		}

		private void SyncEditFolder_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}
			hideProcessingScreen();
			btnExec.Enabled = true;
			int nRC = Bratadex.VELRINIXThread.CRequestResultCode.Of(e.RequestResult);
			if (nRC != 0)
			{
				VELRINIXCommon.displayError(nRC);
				return;
			}
			m_frmHost.UpdateType = UpdateType.Edit;
			m_frmHost.FileId = m_SyncFolderInfo.FileId;
			m_frmHost.FolderName = m_SyncFolderInfo.FolderName;
			FBSPROM0140.Complete("同期フォルダを変更しました。", this, m_frmHost);
			m_frmInput.Close();
			Close();
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			m_frmInput.showSelf();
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
