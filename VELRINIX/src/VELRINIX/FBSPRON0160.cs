/*
 * Drives the auto-delete setting in three steps. SetItems gathers the file ids and item type
 * before showing; Form_Shown asks the service for the current setting; ToInfo converts the reply
 * into what the setting box loads. Every input change re-checks whether Next may be pressed. Next
 * validates, hides this form and runs FBSPRON0161 modally, closing with Edited set when that
 * returns true. FBSPRON0160_FormBase builds the title, scrolling panel and foot buttons that both
 * screens share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Afx.AutoDel;
using Bratadex.Data;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXThread;

namespace VELRINIX
{
	/// <summary>
	/// 自動削除設定画面: the auto-delete setting of the folder or files chosen in the file list.
	/// It reads their current setting from the service, lets the user edit it on
	/// FBSPRON0160_AutoDeleteSetting and hands it to the confirmation screen FBSPRON0161, which
	/// sends it.
	/// </summary>
	public partial class FBSPRON0160 : FBSPRON0160_FormBase
	{
		private FBSPRON0160_AutoDeleteSetting ctlSetting;
		private VELRINIXImageButton btnCancel;
		private VELRINIXImageButton btnNext;

		private CInterfaceAutoDeleteDetail m_AutoDeleteDetail;
		/// <summary>
		/// Folder when exactly one folder was chosen, otherwise Files; it is None only until
		/// SetItems runs.
		/// </summary>
		private ItemType m_eItemType;
		/// <summary>
		/// File ids of the chosen items in their order; an empty list makes Form_Shown close the
		/// form.
		/// </summary>
		private List<string> m_lstFileId;
		/// <summary>
		/// Set only when the confirmation screen returns true.
		/// </summary>
		private bool m_bEdited;
		/// <summary>
		/// The latest confirmation screen; each Next disposes the previous one, and Dispose
		/// releases the last.
		/// </summary>
		private FBSPRON0161 m_frm0161;

		/// <summary>設定が変更されたかどうか（ファイル一覧の再表示に使う）</summary>
		public bool Edited
		{
			get { return m_bEdited; }
		}

		public FBSPRON0160()
		{
			bool blnCreated = false;
			try
			{
				InitializeComponent();
				m_iFormGroup = 4;
				m_lstFileId = new List<string>();
				m_eItemType = ItemType.None;
				m_bEdited = false;
				m_frm0161 = null;
				btnCancel.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancel.png"));
				btnCancel.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancelOver.png"));
				btnNext.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
				btnNext.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));
				btnNext.ImageInvalid = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext2.png"));
				// Next stays off until the current setting is loaded and the input checks out.
				btnNext.Enabled = false;
				m_AutoDeleteDetail = new CInterfaceAutoDeleteDetail();
				m_AutoDeleteDetail.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(AutoDeleteDetail_OnAsyncRequestResultRetrieved);
				// Every edit in the setting box re-evaluates Next; every layout of it resets the
				// panel's scroll.
				ctlSetting.ValueChanged += new EventHandler(ctlSetting_OnValueChanged);
				ctlSetting.Layout += new EventHandler(ctlSetting_OnLayout);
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

		/// <summary>
		/// The chosen list items (copies): one folder is set as a folder, anything else as files.
		/// </summary>
		public unsafe void SetItems(object[] a_oItems)
		{
			m_lstFileId.Clear();
			bool bFolder = false;
			if (null != a_oItems)
			{
				foreach (object oItem in a_oItems)
				{
					VELRINIXListViewItem cItem = oItem as VELRINIXListViewItem;
					if (null == cItem || null == cItem.getFileData())
					{
						// Items that are not list items, or that have no file data, are skipped
						// and don't count.
						continue;
					}
					FileData* p = cItem.getFileData();
					m_lstFileId.Add(new string(Module1.getFileId(p)));
					// This is overwritten on each item, so it holds the last counted item's flag;
					// it decides only when the count is 1.
					bFolder = ('1' == p->FolderFlg);
				}
			}
			// One folder gives Folder; one file gives Files; two folders give Files; a null array
			// or no usable items gives Files with an empty list.
			m_eItemType = (1 == m_lstFileId.Count && bFolder) ? ItemType.Folder : ItemType.Files;
			ctlSetting.Initialize(m_eItemType, m_lstFileId);
		}

		/// <summary>Shown by FBSPRON0200 after the notice setting was saved there.</summary>
		public void SetNotification(bool bNotification)
		{
			ctlSetting.SetNotification(bNotification);
		}

		private unsafe void Form_Shown(object sender, EventArgs e)
		{
			if (0 == m_lstFileId.Count)
			{
				// With no ids to read, the form closes before any request is sent.
				Close();
				return;
			}
			dispProcessingScreen("取得中", true);
			m_AutoDeleteDetail.SessionId = new string(Module1.acxg(Bratadex.VELRINIX.CParam.m_p_cLoginData));
			m_AutoDeleteDetail.TerminalAuthId = new string(Module1.ahvv(Bratadex.VELRINIX.CParam.m_p_cConnectSettings));
			// SetItems must have run before the form is shown, as the request takes the ids it
			// collected.
			m_AutoDeleteDetail.FileIdList = m_lstFileId;
			m_AutoDeleteDetail.AsyncRequest();
		}

		private void AutoDeleteDetail_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}
			hideProcessingScreen();
			int nRC = CRequestResultCode.Of(e.RequestResult);
			// A failed read shows the error and closes the screen, as there is no current setting
			// to edit.
			if (0 != nRC)
			{
				VELRINIXCommon.displayError(nRC);
				Close();
				return;
			}
			CAutoDeleteInfo cInfo = ToInfo(e.RequestResult.XmlData as CAutoDeleteDetailRoot);
			// A reply the setting box won't load is reported with code 1106, and the screen closes
			// as well.
			if (!ctlSetting.SetInfo(cInfo))
			{
				VELRINIXCommon.displayError(1106);
				Close();
				return;
			}
			// The same check as ValueChanged decides whether Next starts enabled.
			btnNext.Enabled = ctlSetting.CheckInputValue();
		}

		/// <summary>The detail reply as the setting boxes take it: folders first, then files.</summary>
		public static CAutoDeleteInfo ToInfo(CAutoDeleteDetailRoot cRoot)
		{
			CAutoDeleteInfo cInfo = new CAutoDeleteInfo();
			// A missing root gives the info just as its constructor leaves it.
			if (null == cRoot)
			{
				return cInfo;
			}
			cInfo.AutoDeleteYearsLimit = ToInt(cRoot.AutoDeleteYearsLimit);
			cInfo.AutoDeleteDaysLimit = ToInt(cRoot.AutoDeleteDaysLimit);
			cInfo.AutoDeleteSettingStatus = ToInt(cRoot.AutoDeleteSettingStatus);
			// Notification is on only for the exact string "1"; "0", null or any other text leaves
			// it off.
			cInfo.Notification = ("1" == cRoot.Notification);
			if (null != cRoot.Folders && null != cRoot.Folders.Folder)
			{
				foreach (CAutoDeleteDetailFolder f in cRoot.Folders.Folder)
				{
					// Folders and files go into the same Files list, with all folders ahead of all
					// files.
					cInfo.Files.Add(ToFile(f.FileId, f.FileName, f.FilePath, f.SaveTime, f.ThumbUrl, f.StorageFolder, f.AutoDelete, f.CountStartDateSet, f.CountStartDate, f.AutoDeleteDate, f.RetentionPeriodUnit, f.RetentionPeriod));
				}
			}
			if (null != cRoot.Files && null != cRoot.Files.File)
			{
				foreach (CAutoDeleteDetailFile f in cRoot.Files.File)
				{
					cInfo.Files.Add(ToFile(f.FileId, f.FileName, f.FilePath, f.SaveTime, f.ThumbUrl, f.StorageFolder, f.AutoDelete, f.CountStartDateSet, f.CountStartDate, f.AutoDeleteDate, f.RetentionPeriodUnit, f.RetentionPeriod));
				}
			}
			return cInfo;
		}

		private static CAutoDeleteFile ToFile(string strFileId, string strFileName, string strFilePath, string strSaveTime, string strThumbUrl, string strStorageFolder, string strAutoDelete, string strCountStartDateSet, string strCountStartDate, string strAutoDeleteDate, string strRetentionPeriodUnit, string strRetentionPeriod)
		{
			CAutoDeleteFile cFile = new CAutoDeleteFile();
			cFile.FileId = strFileId;
			cFile.FileName = strFileName;
			cFile.FilePath = strFilePath;
			cFile.SaveTime = strSaveTime;
			cFile.ThumbUrl = strThumbUrl;
			cFile.StorageFolder = strStorageFolder;
			cFile.AutoDelete = ToInt(strAutoDelete);
			cFile.CountStartDateSet = ToInt(strCountStartDateSet);
			cFile.CountStartDate = strCountStartDate;
			cFile.AutoDeleteDate = strAutoDeleteDate;
			cFile.RetentionPeriodUnit = ToInt(strRetentionPeriodUnit);
			cFile.RetentionPeriod = ToInt(strRetentionPeriod);
			return cFile;
		}

		private static int ToInt(string strValue)
		{
			int nValue = 0;
			// TryParse leaves 0 on failure, so null, empty or non-numeric text becomes 0: "12"
			// gives 12, "abc" gives 0, and "1.5" gives 0.
			int.TryParse(strValue, out nValue);
			return nValue;
		}

		private void ctlSetting_OnValueChanged(object sender, EventArgs e)
		{
			btnNext.Enabled = ctlSetting.CheckInputValue();
		}

		private void ctlSetting_OnLayout(object sender, EventArgs e)
		{
			// Each time the setting box lays out, the panel scrolls back to its top-left corner.
			pnlSetting.AutoScrollPosition = new Point(0, 0);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The entries are checked by the setting box (a message tells what is wrong); the
		/// confirmation screen then shows them and sends them.
		/// </summary>
		private void btnNext_Click(object sender, EventArgs e)
		{
			// The input is re-checked here; if it no longer holds, Next is turned off and nothing
			// else happens.
			if (!ctlSetting.CheckInputValue())
			{
				btnNext.Enabled = false;
				return;
			}
			// A failed validation leaves the form as it is, with the setting box's message shown.
			if (!ctlSetting.CheckValidation())
			{
				return;
			}
			CAutoDeleteSetting cSetting = ctlSetting.GetInfo();
			// The item type decided in SetItems travels with the setting to the confirmation
			// screen.
			cSetting.ItemType = m_eItemType;
			if (null != m_frm0161)
			{
				// Any earlier confirmation screen is disposed first, so only one is ever held.
				m_frm0161.Dispose();
			}
			m_frm0161 = new FBSPRON0161();
			// This form hides while the confirmation screen is modal; a false result brings it
			// back for more editing.
			Hide();
			if (m_frm0161.ShowDialog1(cSetting, this))
			{
				// Edited lets the caller know, after close, that the confirmation screen accepted
				// the setting.
				m_bEdited = true;
				Close();
				return;
			}
			Show();
			Activate();
		}

		private void Form_Closed(object sender, FormClosedEventArgs e)
		{
			// A read still in flight is cancelled when the form closes.
			if (m_AutoDeleteDetail.IsAsyncBusy())
			{
				m_AutoDeleteDetail.AsyncCancel();
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// The confirmation screen is released only when disposing; base.Dispose runs in
				// finally even if its Dispose throws.
				if (disposing && null != m_frm0161)
				{
					m_frm0161.Dispose();
					m_frm0161 = null;
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Each button gets its name, caption and handler here; InitializeLayout then places both
		/// and builds the title and panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.ctlSetting = new FBSPRON0160_AutoDeleteSetting();
			this.btnCancel = new VELRINIXImageButton();
			this.btnNext = new VELRINIXImageButton();
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnNext.Name = "btnNext";
			this.btnNext.Text = "確認";
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			InitializeLayout("FBSPRON0160", "自動削除設定", this.ctlSetting, this.btnCancel, this.btnNext);
			this.FormClosed += new FormClosedEventHandler(this.Form_Closed);
			this.Shown += new EventHandler(this.Form_Shown);
		}
	}

	/// <summary>
	/// What the setting screen FBSPRON0160 and its confirmation screen FBSPRON0161 share: the
	/// title over a scrolling panel that holds the screen's setting box, a button at each foot
	/// corner (named, captioned and handled by the screen), and the disposal of the components.
	/// </summary>
	public class FBSPRON0160_FormBase : VELRINIXExForm
	{
		private System.ComponentModel.IContainer components = null;
		private VELRINIXLabel lblTitle;
		/// <summary>
		/// Scrolling panel that holds the setting box. It is null until InitializeLayout runs, so a
		/// derived screen must call that from its InitializeComponent before touching the panel.
		/// </summary>
		protected Panel pnlSetting;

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

		/// <summary>The title is also the form's text; the buttons go left and right at the foot.</summary>
		protected void InitializeLayout(string strName, string strTitle, Control ctlSetting, VELRINIXImageButton btnLeft, VELRINIXImageButton btnRight)
		{
			this.lblTitle = new VELRINIXLabel();
			this.pnlSetting = new Panel();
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
			this.lblTitle.Text = strTitle;
			// 
			// pnlSetting
			// 
			this.pnlSetting.AutoScroll = true;
			this.pnlSetting.BackColor = Color.White;
			// The panel scrolls whenever the setting box is larger than its 690×370 area.
			this.pnlSetting.Controls.Add(ctlSetting);
			this.pnlSetting.Location = new Point(74, 65);
			this.pnlSetting.Name = "pnlSetting";
			this.pnlSetting.Size = new Size(690, 370);
			this.pnlSetting.TabIndex = 1;
			// 
			// ctlSetting
			// 
			ctlSetting.Location = new Point(0, 0);
			ctlSetting.Name = "ctlSetting";
			ctlSetting.TabIndex = 2;
			// 
			// btnLeft, btnRight
			// 
			InitializeButton(btnLeft, 74, 3);
			// The right button starts at x 626 and is 138 wide, so it ends at 764, the panel's
			// right edge (74 + 690).
			InitializeButton(btnRight, 626, 4);
			// 
			// form
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(834, 520);
			this.Controls.Add(btnRight);
			this.Controls.Add(btnLeft);
			this.Controls.Add(this.pnlSetting);
			this.Controls.Add(this.lblTitle);
			this.Name = strName;
			this.Text = strTitle;
			// Layout resumes on the panel first, then on the form, once every control has been
			// added.
			this.pnlSetting.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private static void InitializeButton(VELRINIXImageButton btn, int nX, int nTabIndex)
		{
			btn.BackColor = Color.Transparent;
			btn.Cursor = Cursors.Hand;
			btn.FlatAppearance.BorderSize = 0;
			btn.FlatStyle = FlatStyle.Flat;
			// At y 450 the buttons sit below the panel, which ends at 65 + 370 = 435.
			btn.Location = new Point(nX, 450);
			btn.Size = new Size(138, 43);
			btn.TabIndex = nTabIndex;
			btn.UseVisualStyleBackColor = false;
		}
	}
}
