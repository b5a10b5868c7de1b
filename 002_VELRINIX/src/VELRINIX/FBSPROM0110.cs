using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.VELRINIX;

namespace VELRINIX
{
	/// <summary>
	/// 同期フォルダ変更（入力）: the folder as the service holds it, to change; 「次へ」 opens the
	/// confirmation FBSPROM0111.
	/// </summary>
	public class FBSPROM0110 : VELRINIXExForm
	{
		private VELRINIXLabel lblTitle;
		private FBSPROM0000_FolderInfoInput ctlFolderInfo;
		private Button btnNext;
		private Button btnCancel;

		private FBSPROM0000 m_frmHost;
		private string m_strFileId;
		private Bratadex.Http.VELRINIX.CInterfaceSyncGetFolderDetail m_SyncGetFolderDetail;

		public FBSPROM0110()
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
			this.lblTitle.Text = "同期フォルダ変更";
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
			this.Name = "FBSPROM0110";
			this.ShowIcon = true;
			this.FormClosed += new FormClosedEventHandler(this.Form_Closed);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the screen and reads the folder's detail; the input fills when it arrives.
		/// </summary>
		public unsafe bool Show1(string strFileId, FBSPROM0000 frmHost)
		{
			m_frmHost = frmHost;
			// Opened without the folder's data, the host's item (the right-clicked entry) names it.
			if (string.IsNullOrEmpty(strFileId) && frmHost.Item is VELRINIXListViewItem && null != ((VELRINIXListViewItem)frmHost.Item).getFileData())
			{
				strFileId = new string(Module1.GetFileDataId(((VELRINIXListViewItem)frmHost.Item).getFileData()));
			}
			m_strFileId = strFileId;
			setLocation(frmHost.Location);
			ctlFolderInfo.Initialize(Sync.FolderInfoInputMode.Edit);
			btnNext.Enabled = false;
			showSelf();
			m_SyncGetFolderDetail = new Bratadex.Http.VELRINIX.CInterfaceSyncGetFolderDetail();
			m_SyncGetFolderDetail.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(SyncGetFolderDetail_OnAsyncRequestResultRetrieved);
			m_SyncGetFolderDetail.SessionId = new string(CParam.m_p_cLoginData->SessionId);
			m_SyncGetFolderDetail.TerminalAuthId = new string(CParam.m_p_cConnectSettings->TerminalAuthId);
			m_SyncGetFolderDetail.FileId = strFileId;
			dispProcessingScreen("取得中", true);
			m_SyncGetFolderDetail.AsyncRequest();
			return true;
		}

		private void SyncGetFolderDetail_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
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
			Bratadex.Http.ResponseData.CSyncGetFolderDetailRoot cRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CSyncGetFolderDetailRoot;
			ctlFolderInfo.SetInfo(CSyncFolderInfo.FromDetail(cRoot.File));
			btnNext.Enabled = true;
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

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (!ctlFolderInfo.CheckValidation())
			{
				return;
			}
			FBSPROM0111 frmConf = new FBSPROM0111();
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
