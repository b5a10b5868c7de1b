using System;
using System.Collections.Generic;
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
	/// The sync folder screens' base: builds the screen as it is made, activates the main screen
	/// (the host) again as the screen closes, lays out the folder screens' frame (a title over the
	/// folder's information, two buttons below it), reads a folder's detail and checks the
	/// service's answers.
	/// </summary>
	public class FBSPROM0000_Form : VELRINIXExForm
	{
		protected VELRINIXLabel lblTitle;
		protected FBSPROM0000 m_frmHost;
		private CInterfaceSyncGetFolderDetail m_SyncGetFolderDetail;

		public FBSPROM0000_Form()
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

		protected virtual void InitializeComponent()
		{
		}

		/// <summary>The screen's title, in the bold 16 pixel font.</summary>
		protected void InitializeTitle(Point ptLocation, int nWidth, string strTitle)
		{
			this.lblTitle = new VELRINIXLabel();
			this.lblTitle.BorderStyle = BorderStyle.None;
			this.lblTitle.Font = new Font("MS UI Gothic", 16F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(128)));
			this.lblTitle.Location = ptLocation;
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new Size(nWidth, 20);
			this.lblTitle.Text = strTitle;
		}

		/// <summary>
		/// The folder screens' frame: the title over the folder's information and the two buttons
		/// below it. The input screens add their buttons first.
		/// </summary>
		protected void InitializeFrame(string strTitle, Control ctlFolderInfo, Button btnLeft, string strLeft, EventHandler evLeft, Button btnRight, string strRight, EventHandler evRight)
		{
			this.SuspendLayout();
			InitializeTitle(new Point(84, 12), 600, strTitle);
			ctlFolderInfo.Location = new Point(84, 40);
			ctlFolderInfo.Name = "ctlFolderInfo";
			btnLeft.Location = new Point(330, 600);
			btnLeft.Size = new Size(90, 28);
			btnLeft.Text = strLeft;
			btnLeft.Click += evLeft;
			btnRight.Location = new Point(430, 600);
			btnRight.Size = new Size(90, 28);
			btnRight.Text = strRight;
			btnRight.Click += evRight;
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(850, 640);
			Control[] ctlOrder = (ctlFolderInfo is FBSPROM0000_FolderInfoInput)
				? new Control[] { btnLeft, btnRight, this.lblTitle, ctlFolderInfo }
				: new Control[] { this.lblTitle, ctlFolderInfo, btnLeft, btnRight };
			foreach (Control ctl in ctlOrder)
			{
				this.Controls.Add(ctl);
			}
			this.Name = GetType().Name;
			this.ShowIcon = true;
			this.FormClosed += new FormClosedEventHandler(this.Form_Closed);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the screen over the host and reads the folder's detail; OnFolderDetail fills the
		/// screen when it arrives.
		/// </summary>
		protected unsafe bool ShowDetail(string strFileId, FBSPROM0000 frmHost)
		{
			m_frmHost = frmHost;
			// Opened without the folder's data, the host's item (the right-clicked entry) names it.
			if (string.IsNullOrEmpty(strFileId) && frmHost.Item is VELRINIXListViewItem && null != ((VELRINIXListViewItem)frmHost.Item).getFileData())
			{
				strFileId = new string(Module1.GetFileDataId(((VELRINIXListViewItem)frmHost.Item).getFileData()));
			}
			setLocation(frmHost.Location);
			showSelf();
			m_SyncGetFolderDetail = new CInterfaceSyncGetFolderDetail();
			m_SyncGetFolderDetail.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(SyncGetFolderDetail_OnAsyncRequestResultRetrieved);
			m_SyncGetFolderDetail.SessionId = new string(CParam.m_p_cLoginData->SessionId);
			m_SyncGetFolderDetail.TerminalAuthId = new string(CParam.m_p_cConnectSettings->TerminalAuthId);
			m_SyncGetFolderDetail.FileId = strFileId;
			dispProcessingScreen("取得中", true);
			m_SyncGetFolderDetail.AsyncRequest();
			return true;
		}

		private void SyncGetFolderDetail_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (CheckResult(e, null, true))
			{
				OnFolderDetail(CSyncFolderInfo.FromDetail(((CSyncGetFolderDetailRoot)e.RequestResult.XmlData).File));
			}
		}

		protected virtual void OnFolderDetail(CSyncFolderInfo SyncFolderInfo)
		{
		}

		/// <summary>
		/// The start of every answer: nothing once the screen is gone; the processing screen goes
		/// and btnEnable (when given) is enabled again; an error is shown, and closes the screen
		/// when bCloseOnError. True when the answer can be read.
		/// </summary>
		protected bool CheckResult(CRequestResultRetrievedEventArgs e, Button btnEnable, bool bCloseOnError)
		{
			if (IsDisposed)
			{
				return false;
			}
			hideProcessingScreen();
			if (btnEnable != null)
			{
				btnEnable.Enabled = true;
			}
			if (!CheckResult(e.RequestResult))
			{
				if (bCloseOnError)
				{
					Close();
				}
				return false;
			}
			return true;
		}

		/// <summary>Shows the answer's error, if any; true when the answer can be read.</summary>
		internal static bool CheckResult(CRequestResult rr)
		{
			int nRC = Bratadex.VELRINIXThread.CRequestResultCode.Of(rr);
			if (nRC != 0)
			{
				VELRINIXCommon.displayError(nRC);
				return false;
			}
			return true;
		}

		protected void Form_Closed(object sender, FormClosedEventArgs e)
		{
			if (m_frmHost != null && !m_frmHost.IsDisposed)
			{
				m_frmHost.activateSelf();
			}
		}
	}

	/// <summary>
	/// The input screens (FBSPROM0100, FBSPROM0110): the folder's information and its members;
	/// 「次へ」 opens the confirmation screen NewConf gives.
	/// </summary>
	public class FBSPROM0000_InputForm : FBSPROM0000_Form
	{
		protected FBSPROM0000_FolderInfoInput ctlFolderInfo;
		protected Button btnNext;
		protected Button btnCancel;

		protected void InitializeInput(string strTitle)
		{
			this.ctlFolderInfo = new FBSPROM0000_FolderInfoInput();
			this.btnNext = new Button();
			this.btnCancel = new Button();
			InitializeFrame(strTitle, this.ctlFolderInfo, this.btnNext, "次へ", new EventHandler(this.btnNext_Click), this.btnCancel, "キャンセル", new EventHandler(this.btnCancel_Click));
		}

		protected virtual FBSPROM0000_ConfForm NewConf()
		{
			return null;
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
			FBSPROM0000_ConfForm frmConf = NewConf();
			frmConf.Show1(ctlFolderInfo.GetInfo(), this, m_frmHost);
			hideSelf();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}

	/// <summary>
	/// The screens that show a folder and send one request on it (FBSPROM0101, FBSPROM0111,
	/// FBSPROM0120, FBSPROM0130): btnExec sends the request SetRequest fills in; once the service
	/// takes it the completed screen FBSPROM0140 follows. A confirmation screen opens over its
	/// input screen, to which btnCancel (「戻る」) goes back.
	/// </summary>
	public class FBSPROM0000_ConfForm : FBSPROM0000_Form
	{
		protected FBSPROM0000_FolderInfoConf ctlFolderInfo;
		protected Button btnExec;
		protected Button btnCancel;

		protected VELRINIXExForm m_frmInput;
		protected CSyncFolderInfo m_SyncFolderInfo;
		private CInterface m_Request;
		private UpdateType m_eUpdateType;
		private string m_strCompleted;

		protected void InitializeConf(string strTitle, string strExec, string strCancel, CInterface cRequest, UpdateType eUpdateType, string strCompleted)
		{
			this.ctlFolderInfo = new FBSPROM0000_FolderInfoConf();
			this.btnExec = new Button();
			this.btnCancel = new Button();
			InitializeFrame(strTitle, this.ctlFolderInfo, this.btnExec, strExec, new EventHandler(this.btnExec_Click), this.btnCancel, strCancel, new EventHandler(this.btnCancel_Click));
			m_Request = cRequest;
			m_Request.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(Request_OnAsyncRequestResultRetrieved);
			m_eUpdateType = eUpdateType;
			m_strCompleted = strCompleted;
		}

		/// <summary>The confirmation screens open with the input, over the input screen.</summary>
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

		/// <summary>Fills the request in from m_SyncFolderInfo before it is sent.</summary>
		protected virtual void SetRequest()
		{
		}

		/// <summary>The folder the change is about, as the main screen learns it.</summary>
		protected virtual string GetFileId(CRequestResult rr)
		{
			return m_SyncFolderInfo.FileId;
		}

		private void btnExec_Click(object sender, EventArgs e)
		{
			SetRequest();
			btnExec.Enabled = false;
			dispProcessingScreen("処理中", true);
			m_Request.AsyncRequest();
		}

		private void Request_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (!CheckResult(e, btnExec, false))
			{
				return;
			}
			m_frmHost.UpdateType = m_eUpdateType;
			m_frmHost.FileId = GetFileId(e.RequestResult);
			m_frmHost.FolderName = m_SyncFolderInfo.FolderName;
			FBSPROM0140.Complete(m_strCompleted, this, m_frmHost);
			if (m_frmInput != null)
			{
				m_frmInput.Close();
			}
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (m_frmInput != null)
			{
				m_frmInput.showSelf();
			}
			Close();
		}
	}

	/// <summary>
	/// 同期フォルダ作成（入力）: name, capacity limit, members and message; 「次へ」 opens the
	/// confirmation FBSPROM0101.
	/// </summary>
	public class FBSPROM0100 : FBSPROM0000_InputForm
	{
		private bool m_bIsOemPlanStorageOnly;

		protected override void InitializeComponent()
		{
			InitializeInput("同期フォルダ作成");
		}

		protected override FBSPROM0000_ConfForm NewConf()
		{
			return new FBSPROM0101();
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

		internal static unsafe string getOwnAccountId()
		{
			return (CParam.m_p_cLoginData == null) ? null : new string(CParam.m_p_cLoginData->AccountId);
		}
	}
}
