/*
 * Confirms the CSV save to the folder chosen on FBSPRON0140 and sends the request. ShowDialog1
 * arrives with the folder's id and path; Show1 comes back modeless after that dialog was
 * cancelled. Save sends one asynchronous request. Its handler either shows the error code and
 * stays open, or starts FBSPROG0280 waiting and closes. Closing cancels a request still out and
 * sets FBSPRON0140's DialogResult, so its modal loop ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXThread;

namespace VELRINIX
{
	/// <summary>
	/// 自動削除設定状況CSV保存確認画面: asks the service to write the auto-delete CSV into the
	/// online-storage folder chosen on FBSPRON0140, then leaves a hidden FBSPROG0280 waiting for
	/// the service to report that the file is saved (the done notice).
	/// </summary>
	public partial class FBSPRON0150 : VELRINIXExForm
	{
		private System.ComponentModel.IContainer components = null;
		private VELRINIXLabel lblTitle;
		private VELRINIXLabel lblMessage1;
		private VELRINIXLabel lblSaveDest;
		private VELRINIXLabel lblSaveDestValue;
		private VELRINIXImageButton btnBack;
		private VELRINIXImageButton btnSave;

		/// <summary>
		/// One request object serves every save; its result handler is wired once in the
		/// constructor.
		/// </summary>
		private CInterfaceAutoDeleteCsv m_AutoDeleteCsv;
		/// <summary>
		/// Target folder id sent to the service with the request.
		/// </summary>
		private string m_strFileId;
		/// <summary>
		/// Display path shown on the label and passed on to the notice screen.
		/// </summary>
		private string m_strFilePath;
		/// <summary>
		/// Folder dialog this one sits over; its ShowDialog keeps running while this dialog is
		/// shown.
		/// </summary>
		private FBSPRON0140 m_frm0140;

		public FBSPRON0150()
		{
			bool blnCreated = false;
			try
			{
				InitializeComponent();
				m_iFormGroup = 4;
				m_strFileId = null;
				m_strFilePath = null;
				m_frm0140 = null;
				btnBack.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
				btnBack.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
				btnSave.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnExecute.png"));
				btnSave.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnExecuteOver.png"));
				m_AutoDeleteCsv = new CInterfaceAutoDeleteCsv();
				m_AutoDeleteCsv.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(AutoDeleteCsv_OnAsyncRequestResultRetrieved);
				blnCreated = true;
			}
			finally
			{
				// If anything above failed, the half-built form is disposed here, and the
				// exception still propagates.
				if (!blnCreated)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>Shows the chosen folder (id and display path) over the folder dialog.</summary>
		public bool ShowDialog1(string strFileId, string strFilePath, FBSPRON0140 frm0140)
		{
			m_strFileId = strFileId;
			m_strFilePath = strFilePath;
			m_frm0140 = frm0140;
			lblSaveDestValue.Text = strFilePath;
			// Position is set before ShowDialog, so the dialog opens already centred.
			PlaceOver(frm0140);
			ShowDialog();
			return true;
		}

		/// <summary>Comes back after the folder dialog was cancelled.</summary>
		public bool Show1(FBSPRON0140 frm0140)
		{
			m_frm0140 = frm0140;
			PlaceOver(frm0140);
			Show();
			Activate();
			return true;
		}

		private void PlaceOver(Form frm)
		{
			if (frm != null && !frm.IsDisposed)
			{
				// Centres on frm: with frm at (100, 50) sized 900×500 and this form 850×420, the
				// point is (100 + 25, 50 + 40) = (125, 90).
				Point point = new Point(frm.Location.X + (frm.Size.Width - Size.Width) / 2, frm.Location.Y + (frm.Size.Height - Size.Height) / 2);
				Location = point;
				setLocation(point);
			}
		}

		/// <summary>Back to the folder dialog to choose another folder.</summary>
		private void btnBack_Click(object sender, EventArgs e)
		{
			Hide();
			if (null != m_frm0140 && !m_frm0140.IsDisposed)
			{
				// The folder dialog's own ShowDialog still runs under this one: it is shown again in it,
				// enabled, as under Mono this dialog's hiding leaves it disabled.
				m_frm0140.Enabled = true;
				m_frm0140.Show();
			}
			else
			{
				Close();
			}
		}

		private unsafe void btnSave_Click(object sender, EventArgs e)
		{
			m_AutoDeleteCsv.SessionId = new string(Module1.acxg(Bratadex.VELRINIX.CParam.m_p_cLoginData));
			m_AutoDeleteCsv.TerminalAuthId = new string(Module1.ahvv(Bratadex.VELRINIX.CParam.m_p_cConnectSettings));
			m_AutoDeleteCsv.FileId = m_strFileId;
			m_AutoDeleteCsv.SaveFileName = 1;
			// Save stays disabled until the reply arrives, so a second request can't start while
			// one is out; the handler enables it again.
			btnSave.Enabled = false;
			dispProcessingScreen("処理中", true);
			m_AutoDeleteCsv.AsyncRequest();
		}

		/// <summary>
		/// The service has taken the request: a hidden FBSPROG0280 polls for the result and shows
		/// the done notice; this dialog and the folder dialog close.
		/// </summary>
		private void AutoDeleteCsv_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}
			hideProcessingScreen();
			btnSave.Enabled = true;
			int nRC = CRequestResultCode.Of(e.RequestResult);
			// A non-zero code keeps the dialog open with Save enabled for a retry.
			if (0 != nRC)
			{
				VELRINIXCommon.displayError(nRC);
				return;
			}
			CAutoDeleteCsvRoot cRoot = e.RequestResult.XmlData as CAutoDeleteCsvRoot;
			FBSPROG0280 frmNotice = new FBSPROG0280();
			// A reply without a root passes a null file name and request id to the notice.
			frmNotice.WaitForUpdate(m_strFilePath, (null == cRoot) ? null : cRoot.FileName, (null == cRoot) ? null : cRoot.RequestId);
			Close();
		}

		private void Form_Closed(object sender, FormClosedEventArgs e)
		{
			// A request still in flight is cancelled however the dialog closes: by Back when the
			// folder dialog is gone, after a successful save, or from the window box.
			if (m_AutoDeleteCsv.IsAsyncBusy())
			{
				m_AutoDeleteCsv.AsyncCancel();
			}
			if (null != m_frm0140 && !m_frm0140.IsDisposed)
			{
				// Ends the folder dialog's ShowDialog; its Close would be refused while this one keeps it disabled.
				m_frm0140.DialogResult = DialogResult.Cancel;
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// Managed parts are released only when disposing, and base.Dispose runs in finally
			// even if components.Dispose throws.
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void InitializeComponent()
		{
			this.lblTitle = new VELRINIXLabel();
			this.lblMessage1 = new VELRINIXLabel();
			this.lblSaveDest = new VELRINIXLabel();
			this.lblSaveDestValue = new VELRINIXLabel();
			this.btnBack = new VELRINIXImageButton();
			this.btnSave = new VELRINIXImageButton();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = Color.White;
			this.lblTitle.BorderStyle = BorderStyle.None;
			this.lblTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new Point(74, 41);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new Size(682, 12);
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "自動削除設定状況CSV保存";
			// 
			// lblMessage1
			// 
			this.lblMessage1.BackColor = Color.White;
			this.lblMessage1.BorderStyle = BorderStyle.None;
			this.lblMessage1.Location = new Point(74, 80);
			this.lblMessage1.Multiline = true;
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.ReadOnly = true;
			this.lblMessage1.Size = new Size(682, 40);
			this.lblMessage1.TabStop = false;
			this.lblMessage1.Text = "自動削除設定状況をCSVファイルにして、次のフォルダに保存します。\r\n保存が完了すると、お知らせが表示されます。";
			// 
			// lblSaveDest
			// 
			this.lblSaveDest.BackColor = Color.White;
			this.lblSaveDest.BorderStyle = BorderStyle.None;
			this.lblSaveDest.Location = new Point(74, 140);
			this.lblSaveDest.Name = "lblSaveDest";
			this.lblSaveDest.ReadOnly = true;
			this.lblSaveDest.Size = new Size(80, 12);
			this.lblSaveDest.TabStop = false;
			this.lblSaveDest.Text = "保存先：";
			// 
			// lblSaveDestValue
			// 
			this.lblSaveDestValue.BackColor = Color.White;
			this.lblSaveDestValue.BorderStyle = BorderStyle.None;
			this.lblSaveDestValue.Location = new Point(160, 140);
			this.lblSaveDestValue.Name = "lblSaveDestValue";
			this.lblSaveDestValue.ReadOnly = true;
			this.lblSaveDestValue.Size = new Size(596, 12);
			this.lblSaveDestValue.TabStop = false;
			// 
			// btnBack
			// 
			this.btnBack.BackColor = Color.Transparent;
			this.btnBack.Cursor = Cursors.Hand;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatStyle = FlatStyle.Flat;
			this.btnBack.Location = new Point(74, 300);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new Size(138, 43);
			this.btnBack.TabIndex = 1;
			this.btnBack.Text = "戻る";
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = Color.Transparent;
			this.btnSave.Cursor = Cursors.Hand;
			this.btnSave.FlatAppearance.BorderSize = 0;
			this.btnSave.FlatStyle = FlatStyle.Flat;
			this.btnSave.Location = new Point(618, 300);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(138, 43);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "保存";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			// 
			// FBSPRON0150
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(834, 380);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.lblSaveDestValue);
			this.Controls.Add(this.lblSaveDest);
			this.Controls.Add(this.lblMessage1);
			this.Controls.Add(this.lblTitle);
			this.Name = "FBSPRON0150";
			this.Text = "自動削除設定状況CSV保存";
			this.FormClosed += new FormClosedEventHandler(this.Form_Closed);
			this.ResumeLayout(false);
		}
	}
}
