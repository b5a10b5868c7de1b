using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Data;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXThread;

namespace VELRINIX
{
	/// <summary>
	/// 自動削除設定確認画面: shows the setting made on FBSPRON0160 and sends it to the service.
	/// ShowDialog1 answers true once the service has taken it.
	/// </summary>
	public partial class FBSPRON0161 : VELRINIXExForm
	{
		private System.ComponentModel.IContainer components = null;
		private VELRINIXLabel lblTitle;
		private Panel pnlSetting;
		private FBSPRON0161_AutoDeleteSetting ctlSetting;
		private VELRINIXImageButton btnBack;
		private VELRINIXImageButton btnSet;

		private CInterfaceAutoDeleteSetting m_AutoDeleteSetting;
		private bool m_bExecuted;

		public FBSPRON0161()
		{
			bool blnCreated = false;
			try
			{
				InitializeComponent();
				m_iFormGroup = 4;
				m_bExecuted = false;
				btnBack.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
				btnBack.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
				btnSet.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnExecute.png"));
				btnSet.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnExecuteOver.png"));
				m_AutoDeleteSetting = new CInterfaceAutoDeleteSetting();
				m_AutoDeleteSetting.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(AutoDeleteSetting_OnAsyncRequestResultRetrieved);
				blnCreated = true;
			}
			finally
			{
				if (!blnCreated)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>Shows the setting over the form it came from; true when it was sent.</summary>
		public bool ShowDialog1(CAutoDeleteSetting cSetting, VELRINIXExForm frmBackTo)
		{
			ctlSetting.Initialize(cSetting.ItemType);
			ctlSetting.SetInfo(cSetting);
			if (frmBackTo != null && !frmBackTo.IsDisposed)
			{
				Point point = new Point(frmBackTo.Location.X + (frmBackTo.Size.Width - Size.Width) / 2, frmBackTo.Location.Y + (frmBackTo.Size.Height - Size.Height) / 2);
				Location = point;
				setLocation(point);
			}
			ShowDialog();
			return m_bExecuted;
		}

		/// <summary>The request the setting makes: one file_id[] per chosen folder or file.</summary>
		public static void FillRequest(CInterfaceAutoDeleteSetting cRequest, CAutoDeleteSetting cSetting)
		{
			cRequest.AutoDelete = cSetting.AutoDelete;
			cRequest.AutoDeleteWarning = cSetting.Notification ? 1 : 0;
			cRequest.CountStartDateSet = cSetting.CountStartDateSet;
			cRequest.CountStartDate = (1 == cSetting.CountStartDateSet) ? cSetting.CountStartDate : null;
			cRequest.RetentionPeriodUnit = cSetting.RetentionPeriodUnit;
			cRequest.RetentionPeriod = cSetting.RetentionPeriod;
			List<string> lstFileId = new List<string>();
			foreach (CAutoDeleteFile cFile in cSetting.Files)
			{
				lstFileId.Add(cFile.FileId);
			}
			cRequest.FileIdList = lstFileId;
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			Close();
		}

		private unsafe void btnSet_Click(object sender, EventArgs e)
		{
			m_AutoDeleteSetting.SessionId = new string(Module1.acxg(Bratadex.VELRINIX.CParam.m_p_cLoginData));
			m_AutoDeleteSetting.TerminalAuthId = new string(Module1.ahvv(Bratadex.VELRINIX.CParam.m_p_cConnectSettings));
			FillRequest(m_AutoDeleteSetting, ctlSetting.GetInfo());
			btnSet.Enabled = false;
			dispProcessingScreen("処理中", true);
			m_AutoDeleteSetting.AsyncRequest();
		}

		private void AutoDeleteSetting_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}
			hideProcessingScreen();
			btnSet.Enabled = true;
			int nRC = CRequestResultCode.Of(e.RequestResult);
			if (0 != nRC)
			{
				VELRINIXCommon.displayError(nRC);
				return;
			}
			m_bExecuted = true;
			Close();
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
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
			this.pnlSetting = new Panel();
			this.ctlSetting = new FBSPRON0161_AutoDeleteSetting();
			this.btnBack = new VELRINIXImageButton();
			this.btnSet = new VELRINIXImageButton();
			this.pnlSetting.SuspendLayout();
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
			this.lblTitle.Text = "自動削除設定（確認）";
			// 
			// pnlSetting
			// 
			this.pnlSetting.AutoScroll = true;
			this.pnlSetting.BackColor = Color.White;
			this.pnlSetting.Controls.Add(this.ctlSetting);
			this.pnlSetting.Location = new Point(74, 65);
			this.pnlSetting.Name = "pnlSetting";
			this.pnlSetting.Size = new Size(690, 370);
			this.pnlSetting.TabIndex = 1;
			// 
			// ctlSetting
			// 
			this.ctlSetting.Location = new Point(0, 0);
			this.ctlSetting.Name = "ctlSetting";
			this.ctlSetting.TabIndex = 2;
			// 
			// btnBack
			// 
			this.btnBack.BackColor = Color.Transparent;
			this.btnBack.Cursor = Cursors.Hand;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatStyle = FlatStyle.Flat;
			this.btnBack.Location = new Point(74, 450);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new Size(138, 43);
			this.btnBack.TabIndex = 3;
			this.btnBack.Text = "戻る";
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			// 
			// btnSet
			// 
			this.btnSet.BackColor = Color.Transparent;
			this.btnSet.Cursor = Cursors.Hand;
			this.btnSet.FlatAppearance.BorderSize = 0;
			this.btnSet.FlatStyle = FlatStyle.Flat;
			this.btnSet.Location = new Point(626, 450);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new Size(138, 43);
			this.btnSet.TabIndex = 4;
			this.btnSet.Text = "設定";
			this.btnSet.UseVisualStyleBackColor = false;
			this.btnSet.Click += new EventHandler(this.btnSet_Click);
			// 
			// FBSPRON0161
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(834, 520);
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.pnlSetting);
			this.Controls.Add(this.lblTitle);
			this.Name = "FBSPRON0161";
			this.Text = "自動削除設定（確認）";
			this.pnlSetting.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
