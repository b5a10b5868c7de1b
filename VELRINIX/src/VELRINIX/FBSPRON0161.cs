/*
 * Confirms an auto-delete setting before it is sent. ShowDialog1 fills the setting control,
 * centres the dialog over the calling form and blocks until the dialog closes. Pressing 設定 copies
 * the control's setting through FillRequest into the one CInterfaceAutoDeleteSetting created in
 * the constructor, then starts an asynchronous request; its result handler closes the dialog on
 * success. m_bExecuted is the only state handed back. It starts false and only the success branch
 * sets it, so Back, closing the window or a failed request all make ShowDialog1 return false.
 */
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
	public partial class FBSPRON0161 : FBSPRON0160_FormBase
	{
		private FBSPRON0161_AutoDeleteSetting ctlSetting;
		private VELRINIXImageButton btnBack;
		private VELRINIXImageButton btnSet;

		private CInterfaceAutoDeleteSetting m_AutoDeleteSetting;
		private bool m_bExecuted;

		public FBSPRON0161()
		{
			// Stays false if any step below throws, so the finally block disposes the half-built
			// form; with no catch, the exception still propagates.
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
				// Attached once here, so every AsyncRequest started by btnSet_Click reports to the
				// same handler.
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
			// The control is set up for the item type before the values are filled in.
			ctlSetting.Initialize(cSetting.ItemType);
			ctlSetting.SetInfo(cSetting);
			if (frmBackTo != null && !frmBackTo.IsDisposed)
			{
				// Centres over frmBackTo. A parent at (100, 50) sized 800×600 with this form at
				// 400×300 gives (100 + 200, 50 + 150) = (300, 200); integer division drops half
				// pixels, and a larger dialog gets a negative offset.
				Point point = new Point(frmBackTo.Location.X + (frmBackTo.Size.Width - Size.Width) / 2, frmBackTo.Location.Y + (frmBackTo.Size.Height - Size.Height) / 2);
				Location = point;
				setLocation(point);
			}
			// Blocks until one of the Close calls runs, so m_bExecuted is read only once the
			// outcome is known.
			ShowDialog();
			return m_bExecuted;
		}

		/// <summary>The request the setting makes: one file_id[] per chosen folder or file.</summary>
		public static void FillRequest(CInterfaceAutoDeleteSetting cRequest, CAutoDeleteSetting cSetting)
		{
			cRequest.AutoDelete = cSetting.AutoDelete;
			// The bool notification flag is sent as 1 or 0.
			cRequest.AutoDeleteWarning = cSetting.Notification ? 1 : 0;
			cRequest.CountStartDateSet = cSetting.CountStartDateSet;
			// The start date goes out only when CountStartDateSet is 1; any other value sends
			// null, whatever date the setting holds.
			cRequest.CountStartDate = (1 == cSetting.CountStartDateSet) ? cSetting.CountStartDate : null;
			cRequest.RetentionPeriodUnit = cSetting.RetentionPeriodUnit;
			cRequest.RetentionPeriod = cSetting.RetentionPeriod;
			List<string> lstFileId = new List<string>();
			// File ids keep the order of Files, duplicates included; an empty Files gives an empty
			// list rather than null.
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
			// Session and terminal ids are read from the shared CParam data at each press, not
			// once per dialog.
			m_AutoDeleteSetting.SessionId = new string(Module1.acxg(Bratadex.VELRINIX.CParam.m_p_cLoginData));
			m_AutoDeleteSetting.TerminalAuthId = new string(Module1.ahvv(Bratadex.VELRINIX.CParam.m_p_cConnectSettings));
			FillRequest(m_AutoDeleteSetting, ctlSetting.GetInfo());
			// Disabled until the result arrives so a second press cannot start another request on
			// the same object; the handler re-enables it.
			btnSet.Enabled = false;
			dispProcessingScreen("処理中", true);
			m_AutoDeleteSetting.AsyncRequest();
		}

		private void AutoDeleteSetting_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			// The reply can arrive after the dialog has closed; the form's controls are not
			// touched then.
			if (IsDisposed)
			{
				return;
			}
			hideProcessingScreen();
			// Re-enabled before the code is checked, so the user can press again after an error.
			btnSet.Enabled = true;
			int nRC = CRequestResultCode.Of(e.RequestResult);
			// Any non-zero code is shown, and the dialog stays open with m_bExecuted still false.
			if (0 != nRC)
			{
				VELRINIXCommon.displayError(nRC);
				return;
			}
			m_bExecuted = true;
			Close();
		}

		private void InitializeComponent()
		{
			this.ctlSetting = new FBSPRON0161_AutoDeleteSetting();
			this.btnBack = new VELRINIXImageButton();
			this.btnSet = new VELRINIXImageButton();
			this.btnBack.Name = "btnBack";
			this.btnBack.Text = "戻る";
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			this.btnSet.Name = "btnSet";
			this.btnSet.Text = "設定";
			this.btnSet.Click += new EventHandler(this.btnSet_Click);
			InitializeLayout("FBSPRON0161", "自動削除設定（確認）", this.ctlSetting, this.btnBack, this.btnSet);
		}
	}
}
