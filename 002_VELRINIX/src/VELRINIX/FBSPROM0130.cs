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
	/// 同期フォルダ詳細: the folder as the service holds it. A member who is not its author can
	/// withdraw from it here (POST /sync/withdrawal); the completed screen FBSPROM0140 follows.
	/// </summary>
	public class FBSPROM0130 : VELRINIXExForm
	{
		private VELRINIXLabel lblTitle;
		private FBSPROM0000_FolderInfoConf ctlFolderInfo;
		private Button btnExec;
		private Button btnCancel;

		private FBSPROM0000 m_frmHost;
		private bool m_bFlag;
		private CSyncFolderInfo m_SyncFolderInfo;
		private CInterfaceSyncGetFolderDetail m_SyncGetFolderDetail;
		private CInterfaceSyncWithdrawal m_SyncWithdrawal;

		public FBSPROM0130()
		{
			bool flag = false;
			try
			{
				InitializeComponent();
				m_SyncGetFolderDetail = new CInterfaceSyncGetFolderDetail();
				m_SyncGetFolderDetail.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(SyncGetFolderDetail_OnAsyncRequestResultRetrieved);
				m_SyncWithdrawal = new CInterfaceSyncWithdrawal();
				m_SyncWithdrawal.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(SyncWithdrawal_OnAsyncRequestResultRetrieved);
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
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblTitle.BorderStyle = BorderStyle.None;
			this.lblTitle.Font = new Font("MS UI Gothic", 16F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(128)));
			this.lblTitle.Location = new Point(84, 12);
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new Size(600, 20);
			this.lblTitle.Text = "同期フォルダ詳細";
			this.ctlFolderInfo.Location = new Point(84, 40);
			this.ctlFolderInfo.Name = "ctlFolderInfo";
			this.btnExec.Enabled = false;
			this.btnExec.Location = new Point(330, 600);
			this.btnExec.Size = new Size(90, 28);
			this.btnExec.Text = "脱退";
			this.btnExec.Click += new EventHandler(this.btnExec_Click);
			this.btnCancel.Location = new Point(430, 600);
			this.btnCancel.Size = new Size(90, 28);
			this.btnCancel.Text = "閉じる";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(850, 640);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.ctlFolderInfo);
			this.Controls.Add(this.btnExec);
			this.Controls.Add(this.btnCancel);
			this.Name = "FBSPROM0130";
			this.ShowIcon = true;
			this.FormClosed += new FormClosedEventHandler(this.Form_Closed);
			this.ResumeLayout(false);
		}

		public unsafe bool Show1(string strFileId, bool bFlag, FBSPROM0000 frmHost)
		{
			m_frmHost = frmHost;
			m_bFlag = bFlag;
			// Opened without the folder's data, the host's item (the right-clicked entry) names it.
			if (string.IsNullOrEmpty(strFileId) && frmHost.Item is VELRINIXListViewItem && null != ((VELRINIXListViewItem)frmHost.Item).getFileData())
			{
				strFileId = new string(Module1.GetFileDataId(((VELRINIXListViewItem)frmHost.Item).getFileData()));
			}
			setLocation(frmHost.Location);
			btnExec.Visible = false;
			showSelf();
			m_SyncGetFolderDetail.SessionId = new string(CParam.m_p_cLoginData->SessionId);
			m_SyncGetFolderDetail.TerminalAuthId = new string(CParam.m_p_cConnectSettings->TerminalAuthId);
			m_SyncGetFolderDetail.FileId = strFileId;
			dispProcessingScreen("取得中", true);
			m_SyncGetFolderDetail.AsyncRequest();
			return true;
		}

		private void SyncGetFolderDetail_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}
			hideProcessingScreen();
			int nRC = Bratadex.VELRINIXThread.CRequestResultCode.Of(e.RequestResult);
			if (nRC != 0)
			{
				VELRINIXCommon.displayError(nRC);
				Close();
				return;
			}
			m_SyncFolderInfo = CSyncFolderInfo.FromDetail(((CSyncGetFolderDetailRoot)e.RequestResult.XmlData).File);
			// The author sees the members; any other member sees the folder and may withdraw.
			if (m_SyncFolderInfo.AccountId == FBSPROM0100.getOwnAccountId())
			{
				ctlFolderInfo.LayoutDetailAuthor();
			}
			else
			{
				ctlFolderInfo.LayoutDetailParticipant();
				btnExec.Visible = true;
				btnExec.Enabled = true;
			}
			ctlFolderInfo.SetInfo(m_SyncFolderInfo);
		}

		private unsafe void btnExec_Click(object sender, EventArgs e)
		{
			m_SyncWithdrawal.SessionId = new string(CParam.m_p_cLoginData->SessionId);
			m_SyncWithdrawal.TerminalAuthId = new string(CParam.m_p_cConnectSettings->TerminalAuthId);
			m_SyncWithdrawal.FileId = m_SyncFolderInfo.FileId;
			btnExec.Enabled = false;
			dispProcessingScreen("処理中", true);
			m_SyncWithdrawal.AsyncRequest();
		}

		private void SyncWithdrawal_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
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
			m_frmHost.UpdateType = UpdateType.Delete;
			m_frmHost.FileId = m_SyncFolderInfo.FileId;
			m_frmHost.FolderName = m_SyncFolderInfo.FolderName;
			FBSPROM0140.Complete("同期フォルダから脱退しました。", this, m_frmHost);
			Close();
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
