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
	/// 同期フォルダ削除（確認）: shows the folder as the service holds it and deletes it
	/// (POST /sync/delete); the completed screen FBSPROM0140 follows.
	/// </summary>
	public class FBSPROM0120 : VELRINIXExForm
	{
		private VELRINIXLabel lblTitle;
		private FBSPROM0000_FolderInfoConf ctlFolderInfo;
		private Button btnExec;
		private Button btnCancel;

		private FBSPROM0000 m_frmHost;
		private CSyncFolderInfo m_SyncFolderInfo;
		private CInterfaceSyncGetFolderDetail m_SyncGetFolderDetail;
		private CInterfaceSyncDeleteFolder m_SyncDeleteFolder;

		public FBSPROM0120()
		{
			bool flag = false;
			try
			{
				InitializeComponent();
				m_SyncGetFolderDetail = new CInterfaceSyncGetFolderDetail();
				m_SyncGetFolderDetail.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(SyncGetFolderDetail_OnAsyncRequestResultRetrieved);
				m_SyncDeleteFolder = new CInterfaceSyncDeleteFolder();
				m_SyncDeleteFolder.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(SyncDeleteFolder_OnAsyncRequestResultRetrieved);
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
			this.lblTitle.Text = "同期フォルダ削除";
			this.ctlFolderInfo.Location = new Point(84, 40);
			this.ctlFolderInfo.Name = "ctlFolderInfo";
			this.btnExec.Enabled = false;
			this.btnExec.Location = new Point(330, 600);
			this.btnExec.Size = new Size(90, 28);
			this.btnExec.Text = "削除";
			this.btnExec.Click += new EventHandler(this.btnExec_Click);
			this.btnCancel.Location = new Point(430, 600);
			this.btnCancel.Size = new Size(90, 28);
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(850, 640);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.ctlFolderInfo);
			this.Controls.Add(this.btnExec);
			this.Controls.Add(this.btnCancel);
			this.Name = "FBSPROM0120";
			this.ShowIcon = true;
			this.FormClosed += new FormClosedEventHandler(this.Form_Closed);
			this.ResumeLayout(false);
		}

		public unsafe bool Show1(string strFileId, FBSPROM0000 frmHost)
		{
			m_frmHost = frmHost;
			setLocation(frmHost.Location);
			ctlFolderInfo.LayoutDelete();
			// Opened without the folder's data, the host's item (the right-clicked entry) names it.
			if (string.IsNullOrEmpty(strFileId) && frmHost.Item is VELRINIXListViewItem && null != ((VELRINIXListViewItem)frmHost.Item).getFileData())
			{
				strFileId = new string(Module1.GetFileDataId(((VELRINIXListViewItem)frmHost.Item).getFileData()));
			}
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
			ctlFolderInfo.SetInfo(m_SyncFolderInfo);
			btnExec.Enabled = true;
		}

		private unsafe void btnExec_Click(object sender, EventArgs e)
		{
			m_SyncDeleteFolder.SessionId = new string(CParam.m_p_cLoginData->SessionId);
			m_SyncDeleteFolder.TerminalAuthId = new string(CParam.m_p_cConnectSettings->TerminalAuthId);
			m_SyncDeleteFolder.FileId = m_SyncFolderInfo.FileId;
			btnExec.Enabled = false;
			dispProcessingScreen("処理中", true);
			m_SyncDeleteFolder.AsyncRequest();
		}

		private void SyncDeleteFolder_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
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
			FBSPROM0140.Complete("同期フォルダを削除しました。", this, m_frmHost);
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
