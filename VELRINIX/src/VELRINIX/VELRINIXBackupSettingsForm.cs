/*
 * Implements the backup settings screen: on Load, loadProcess clears the destination label, calls
 * dispScreen and, on success, starts a 10-second timer that polls each backup folder's run state
 * to switch its button between run and stop. Toggle buttons first refuse with code 1011 while
 * checkBackupExec is true, then call a change*Flg method that writes the shared backup settings,
 * saves them, rolls back on failure and swaps the switch image. Change buttons open a sub-form
 * that is lazily created, given the same settings pointers, and then hide this form. Each
 * sub-form's FormClosed handler takes back its location, redisplays or closes this form, and
 * disposes the sub-form. Failures share one pattern: show the code, then close with
 * closeSelf(true, 5) for 9006, 1132 or 1133.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXBackupSettingsForm : VELRINIXExForm
	{
		/// <summary>
		/// Cached switch state that decides what the next click requests; it changes only after
		/// changeBackupFlg succeeds.
		/// </summary>
		private bool m_bAutoBackupFlg;
		/// <summary>
		/// Cached state of the server file-exists check, changed only by a successful
		/// changeServerFileExistsCheckFlg.
		/// </summary>
		private bool m_bServerFileExistsCheckFlg;
		/// <summary>
		/// Cached state of hidden-file backup, changed only by a successful
		/// changeHideFileBackupFlg.
		/// </summary>
		private bool m_bHideFileBackupFlg;
		/// <summary>
		/// Native FileData owned by this form; apoc frees it with Module1.deleteFileData and nulls
		/// it, so a second pass frees nothing.
		/// </summary>
		private unsafe FileData* m_p_cToFolderFileData;
		/// <summary>
		/// Per-folder run buttons, indexed like the backup folders in m_p_cBackupSettings and
		/// paired by index with m_p_lblStatusList; the timer and setButton*TextIdx rely on that
		/// pairing.
		/// </summary>
		private Button[] m_p_btnExecList;
		/// <summary>
		/// Each sub-form field is non-null only while that sub-form is live: it is created on first
		/// open and disposed and nulled in its FormClosed handler once redisplay succeeds.
		/// </summary>
		private VELRINIXBackupTimingInputForm m_p_cBackupTimingInputForm;
		private VELRINIXCompDiffOnBackupSettingForm m_p_cCompDiffOnBackupSettingForm;
		private VELRINIXToFolderInputForm m_p_cToFolderInputForm;
		private VELRINIXFromFolderInputForm m_p_cFromFolderInputForm;

		/// <summary>
		/// Set at the end of bwCheckSecurityFolderAccess_RunWorkerCompleted on every path past its
		/// IsDisposed check, error paths included.
		/// </summary>
		private bool m_bCheckSecurityFolderAccessCompleted;

		private VELRINIXStatusLabel[] m_p_lblStatusList;

		public unsafe VELRINIXBackupSettingsForm()
		{
			// Stays false if InitializeComponent or any resource load throws, so the finally block
			// releases the partly built form while the exception still propagates.
			bool bConstructed = false;
			try
			{
				InitializeComponent();

				m_bAutoBackupFlg = false;
				m_bServerFileExistsCheckFlg = false;
				m_bHideFileBackupFlg = false;
				m_p_cToFolderFileData = null;

				m_p_btnExecList = null;
				m_p_cBackupTimingInputForm = null;
				m_p_cToFolderInputForm = null;
				m_p_cFromFolderInputForm = null;
				m_bCheckSecurityFolderAccessCompleted = false;
				m_p_lblStatusList = null;

				m_iFormGroup = 1;

				// ボタン画像の設定
				btnChangeBackupTiming.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonChange.png"));
				btnChangeBackupTiming.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonChangeOver.png"));

				// The compare-diff button reuses the same change and hover pictures as the timing
				// and destination buttons.
				btnSettingCompDiffOnBackup.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonChange.png"));
				btnSettingCompDiffOnBackup.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonChangeOver.png"));

				btnChangeToFolder.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonChange.png"));
				btnChangeToFolder.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonChangeOver.png"));
				bConstructed = true;
			}
			finally
			{
				// Only on failure; a fully built form keeps its controls until its own Dispose
				// runs.
				if (!bConstructed)
				{
					// base.Dispose calls the base implementation directly, so the override and
					// apoc do not run over half-initialised fields.
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// 例外発生時Disposeも失敗しプロセスが終了しないように
		/// </summary>
		/// <param name="disposing"></param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// apoc runs first, and the finally makes sure the base still releases the controls
				// even if apoc throws. With disposing false, as from a finalizer, managed objects
				// are left alone.
				try
				{
					apoc();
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

		/// <summary>
		/// 処分処理本体
		/// </summary>
		unsafe private void apoc()
		{
			// Release order: native data first, then run buttons and open sub-forms, and last
			// components, which owns tmrCheckAutobackup because the designer creates the timer
			// with this.components.
			if (null != m_p_cToFolderFileData)
			{
				Module1.deleteFileData(m_p_cToFolderFileData, 1u);
				m_p_cToFolderFileData = null;
			}
			if (null != m_p_btnExecList)
			{
				int i = 0;
				for (i = 0; i < m_p_btnExecList.Length; i++)
				{
					// Each button is disposed through a local copy; the array slots themselves are
					// not cleared, and the whole array is dropped below.
					Button btn = m_p_btnExecList[i];
					if (null != btn)
					{
						btn.Dispose();
						btn = null;
					}
				}
				if (null != m_p_btnExecList)
				{
					m_p_btnExecList = null;
					m_p_btnExecList = null;
				}
			}
			if (null != m_p_cBackupTimingInputForm)
			{
				m_p_cBackupTimingInputForm.Dispose();
				m_p_cBackupTimingInputForm = null;
			}
			if (null != m_p_cToFolderInputForm)
			{
				m_p_cToFolderInputForm.Dispose();
				m_p_cToFolderInputForm = null;
			}
			if (null != m_p_cFromFolderInputForm)
			{
				m_p_cFromFolderInputForm.Dispose();
				m_p_cFromFolderInputForm = null;
			}

			if (null != components)
			{
				components.Dispose();
			}
		}

		/// <summary>
		/// Hides the tag settings tab and stretches the two remaining tabs over the header: 340 +
		/// 341 = 681 px, the same width as three 227 px tabs. It loads the wider background images
		/// from this form's resources, so it needs the controls that InitializeComponent creates.
		/// </summary>
		public void DonotDisplayTagArea()
		{
			this.m_bIsOemPlanStorageOnly = true;
			this.btnOtherSettings.Visible = false;

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIX.VELRINIXBackupSettingsForm));

			this.btnBackupSettings.Size = new System.Drawing.Size(340, 39);
			this.btnBackupSettings.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("btnBackupSettingsLarge.BackgroundImage")));
			this.btnNoticeSettings.Location = new System.Drawing.Point(340, 0);
			this.btnNoticeSettings.Size = new System.Drawing.Size(341, 39);
			this.btnNoticeSettings.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("btnNoticeSettingsLarge.BackgroundImage")));

		}

		private unsafe void VELRINIXBackupSettingsForm_Load(object sender, EventArgs e)
		{
			// On success, only the Azukeru-only label needs setting; every other control state
			// comes from loadProcess.
			int iRet = loadProcess();
			if (0 == iRet)
			{
				if (Module1.isBackupOnAzukeruExecutedOnly(m_p_cBackupSettings))
				{
					lblCanBackupOnAzukeruExecuted.Visible = true;
				}
				else
				{
					lblCanBackupOnAzukeruExecuted.Visible = false;
				}
				return;
			}

			// The message is skipped only when the code is 9006 and the force-logout flag is
			// already set. Codes 9006, 1132 and 1133 close the form with closeSelf(true, 5); any
			// other failure leaves it open after the message. m_p_bForceLogout must already point
			// to valid memory when Load runs.
			if (9006 != iRet || !*m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iRet);
			}
			if (9006 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iRet)
			{
				closeSelf(true, 5);
			}
		}

		private void VELRINIXBackupSettingsForm_Shown(object sender, EventArgs e)
		{
		}

		private void VELRINIXBackupSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Stops polling before the form goes away. CancelAsync only sets CancellationPending,
			// so a running worker stops only if its DoWork checks that flag; the completion
			// handlers also return early on IsDisposed.
			if (null != tmrCheckAutobackup && tmrCheckAutobackup.Enabled)
			{
				tmrCheckAutobackup.Enabled = false;
			}
			if (null != bwFileDetail && bwFileDetail.IsBusy)
			{
				bwFileDetail.CancelAsync();
			}
			if (null != bwCheckSecurityFolderAccess && bwCheckSecurityFolderAccess.IsBusy)
			{
				bwCheckSecurityFolderAccess.CancelAsync();
			}
		}

		private void btnBackupSettings_Click(object sender, EventArgs e)
		{
		}

		private void btnNoticeSettings_Click(object sender, EventArgs e)
		{
			// Tab switch: this screen closes with parent-close false and this tab's id, 17 here
			// and 22 for the tag tab.
			closeSelf(false, 17);
		}

		private void btnOtherSettings_Click(object sender, EventArgs e)
		{
			closeSelf(false, 22);
		}

		private unsafe void btnBackupOnOff_Click(object sender, EventArgs e)
		{
			// Checks run in order: a running backup blocks with 1011. Turning the switch on with
			// an empty destination label gives 1031, but turning it off is allowed with no path.
			// Example: switch off and lblToFolderPath.Text empty, so 1031 is shown and the form
			// stays open.
			int iRet = 0;
			if (checkBackupExec())
			{
				iRet = 1011;
			}
			else if (!m_bAutoBackupFlg && lblToFolderPath.Text.Length == 0)
			{
				iRet = 1031;
			}
			else
			{
				iRet = changeBackupFlg(!m_bAutoBackupFlg);
				if (0 == iRet)
				{
					return;
				}
			}

			if (9006 != iRet || !*m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iRet);
			}
			if (9006 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iRet)
			{
				closeSelf(true, 5);
			}
		}

		private unsafe void btnChangeBackupTiming_Click(object sender, EventArgs e)
		{
			int iRet = 0;
			if (checkBackupExec())
			{
				iRet = 1011;
			}
			else
			{
				// Opens the sub-form and hides this form; this form comes back from
				// closedBackupTimingInputForm.
				openBackupTimingInputForm();
				hideSelf();
				return;
			}

			if (9006 != iRet || !*m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iRet);
			}
			if (9006 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iRet)
			{
				closeSelf(true, 5);
			}
		}

		private unsafe void btnCompDiffOnBackupSetting_Click(object sender, EventArgs e)
		{
			int iRet = 0;
			if (checkBackupExec())
			{
				iRet = 1011;
			}
			else
			{
				// Same flow as the timing button, returning through
				// closedCompDiffOnBackupSettingForm.
				openCompDiffOnBackupSettingForm();
				hideSelf();
				return;
			}

			if (9006 != iRet || !*m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iRet);
			}
			if (9006 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iRet)
			{
				closeSelf(true, 5);
			}
		}

		private unsafe void btnServerFileExistsCheckYesNo_Click(object sender, EventArgs e)
		{
			int iRet = 0;
			if (checkBackupExec())
			{
				iRet = 1011;
			}
			else
			{
				// Turning the check off needs no confirmation, but turning it on asks with message
				// 1204. If the user declines, bChange stays false, iRet stays 0, and the method
				// returns with nothing changed.
				bool bChange = false;
				if (m_bServerFileExistsCheckFlg)
				{
					bChange = true;
				}
				else if (VELRINIXCommon.displayWarningConfirm(new string(Module1.getMessage(1204))))
				{
					bChange = true;
				}
				if (bChange)
				{
					iRet = changeServerFileExistsCheckFlg(!m_bServerFileExistsCheckFlg);
				}
				if (0 == iRet)
				{
					return;
				}
			}

			if (9006 != iRet || !*m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iRet);
			}
			if (9006 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iRet)
			{
				closeSelf(true, 5);
			}
		}

		private unsafe void btnHideFileBackupYesNo_Click(object sender, EventArgs e)
		{
			int iRet = 0;
			if (checkBackupExec())
			{
				iRet = 1011;
			}
			else
			{
				// Hidden-file backup toggles with no confirmation; only the running-backup guard
				// applies.
				iRet = changeHideFileBackupFlg(!m_bHideFileBackupFlg);
				if (0 == iRet)
				{
					return;
				}
			}

			if (9006 != iRet || !*m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iRet);
			}
			if (9006 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iRet)
			{
				closeSelf(true, 5);
			}
		}

		private unsafe void btnChangeToFolder_Click(object sender, EventArgs e)
		{
			int iRet = 0;
			if (checkBackupExec())
			{
				iRet = 1011;
			}
			else
			{
				// Returns through closedToFolderInputForm, which takes back the sub-form's
				// location before redisplaying.
				openToFolderInputForm();
				hideSelf();
				return;
			}

			if (9006 != iRet || !*m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iRet);
			}
			if (9006 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iRet)
			{
				closeSelf(true, 5);
			}
		}

		private void lnkAddFolder_Click(object sender, EventArgs e)
		{
			// Unlike the change buttons, this opens the source-folder form without the
			// running-backup check.
			openFromFolderInputForm();
			hideSelf();
		}

		private void bwFileDetail_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
		}

		private unsafe void tmrCheckAutobackup_Tick(object sender, EventArgs e)
		{
			// Runs every 10000 ms, about every 10 s. The folder count is read again on each pass.
			// Status 49 or 50 puts row i in the stop state; any other status restores the run
			// state. Rows past the end of m_p_btnExecList are skipped: with 3 folders and 2
			// buttons, index 2 is ignored.
			for (int i = 0; i < Module1.getBackupFolderCount(m_p_cBackupSettings); i++)
			{
				int iStatus = m_p_cBackupManagement.checkExecBackup(Module1.getClientAutobackupId(Module1.getBackupFolder(m_p_cBackupSettings, i)));
				if (49 == iStatus || 50 == iStatus)
				{
					setButtonStopTextIdx(i);
				}
				else
				{
					setButtonExecTextIdx(i);
				}
			}
		}

		private void bwCheckSecurityFolderAccess_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
		}

		private unsafe void bwCheckSecurityFolderAccess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}

			int iRet = 0;
			// e.Error.Message is parsed as the numeric error code, so the worker's failures must
			// carry an integer string as their message.
			if (null != e.Error)
			{
				iRet = Convert.ToInt32(e.Error.Message);
			}
			else if (e.Cancelled)
			{
				// Cancellation closes the screen with (false, 19). iRet stays 0, so the error
				// block below is skipped.
				closeSelf(false, 19);
			}
			else
			{
				hideProcessingScreen();
				iRet = loadProcess();
			}

			// The block also runs when an error's message parses to 0: displayError(0) is shown
			// and the form closes with (false, 19). Unlike the button handlers, any other code
			// here also closes the screen.
			if (null != e.Error || 0 != iRet)
			{
				if (9006 != iRet || !*m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(iRet);
				}
				if (9006 == iRet)
				{
					closeSelf(true, 5);
				}
				else if (1132 == iRet)
				{
					closeSelf(true, 5);
				}
				else if (1133 == iRet)
				{
					closeSelf(true, 5);
				}
				else
				{
					closeSelf(false, 19);
				}
			}
			m_bCheckSecurityFolderAccessCompleted = true;
		}

		private unsafe int changeBackupFlg(bool bAutoBackupFlg)
		{
			int iRet = 0;
			// Writes and saves only when the stored value differs. Asking for the current value
			// just refreshes the image and the cache.
			if (Module1.getAutoBackupFlg(m_p_cBackupSettings) != bAutoBackupFlg)
			{
				Module1.setAutoBackupFlg(m_p_cBackupSettings, bAutoBackupFlg);
				iRet = Module1.saveBackupSettings(m_p_cBackupSettings);
				// On a failed save, the in-memory setting is put back and the code returned with
				// image and cache untouched. Example: stored false, request true, save returns 5,
				// so the setting reverts to false, 5 is returned and m_bAutoBackupFlg stays false.
				if (0 != iRet)
				{
					Module1.setAutoBackupFlg(m_p_cBackupSettings, !bAutoBackupFlg);
					return iRet;
				}
			}
			if (bAutoBackupFlg)
			{
				btnBackupOnOff.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchOnOffOn.png"));
			}
			else
			{
				btnBackupOnOff.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchOnOffOff.png"));
			}
			m_bAutoBackupFlg = bAutoBackupFlg;
			return 0;
		}

		private unsafe int changeServerFileExistsCheckFlg(bool bServerFileExistsCheckFlg)
		{
			int iRet = 0;
			// Same compare, save and rollback scheme as changeBackupFlg, shown with the yes/no
			// switch images.
			if (Module1.getServerFileExistsCheckFlg(m_p_cBackupSettings) != bServerFileExistsCheckFlg)
			{
				Module1.setServerFileExistsCheckFlg(m_p_cBackupSettings, bServerFileExistsCheckFlg);
				iRet = Module1.saveBackupSettings(m_p_cBackupSettings);
				if (0 != iRet)
				{
					Module1.setServerFileExistsCheckFlg(m_p_cBackupSettings, !bServerFileExistsCheckFlg);
					return iRet;
				}
			}
			if (bServerFileExistsCheckFlg)
			{
				btnServerFileExistsCheckYesNo.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchYesNoYes.png"));
			}
			else
			{
				btnServerFileExistsCheckYesNo.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchYesNoNo.png"));
			}
			m_bServerFileExistsCheckFlg = bServerFileExistsCheckFlg;
			return 0;
		}

		private unsafe int changeHideFileBackupFlg(bool bHideFileBackupFlg)
		{
			int iRet = 0;
			// Same compare, save and rollback scheme, shared with the server file-exists switch
			// images.
			if (Module1.getHideFileBackupFlg(m_p_cBackupSettings) != bHideFileBackupFlg)
			{
				Module1.setHideFileBackupFlg(m_p_cBackupSettings, bHideFileBackupFlg);
				iRet = Module1.saveBackupSettings(m_p_cBackupSettings);
				if (0 != iRet)
				{
					Module1.setHideFileBackupFlg(m_p_cBackupSettings, !bHideFileBackupFlg);
					return iRet;
				}
			}
			if (bHideFileBackupFlg)
			{
				btnHideFileBackupYesNo.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchYesNoYes.png"));
			}
			else
			{
				btnHideFileBackupYesNo.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchYesNoNo.png"));
			}
			m_bHideFileBackupFlg = bHideFileBackupFlg;
			return 0;
		}

		private unsafe void openBackupTimingInputForm()
		{
			// Does nothing while the sub-form is already open. The FormClosed handler is attached
			// before showSelf, and the sub-form gets the same pointers, so its edits land in the
			// shared settings object.
			if (null == m_p_cBackupTimingInputForm)
			{
				m_p_cBackupTimingInputForm = new VELRINIXBackupTimingInputForm();
				m_p_cBackupTimingInputForm.FormClosed += new FormClosedEventHandler(closedBackupTimingInputForm);
				m_p_cBackupTimingInputForm.setLocation(Location);
				m_p_cBackupTimingInputForm.setLoginData(m_p_cLoginData);
				m_p_cBackupTimingInputForm.setBackupSettings(m_p_cBackupSettings);
				m_p_cBackupTimingInputForm.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cBackupTimingInputForm.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cBackupTimingInputForm.setConnectSettings(m_p_cConnectSettings);
				m_p_cBackupTimingInputForm.setActiveTime(m_p_cActiveTime);
				m_p_cBackupTimingInputForm.setClientData(m_p_cClientData);
				m_p_cBackupTimingInputForm.setForceLogout(m_p_bForceLogout);
				m_p_cBackupTimingInputForm.setBackupManagement(m_p_cBackupManagement);
				m_p_cBackupTimingInputForm.showSelf();
			}
		}

		private unsafe void openCompDiffOnBackupSettingForm()
		{
			if (null == m_p_cCompDiffOnBackupSettingForm)
			{
				m_p_cCompDiffOnBackupSettingForm = new VELRINIXCompDiffOnBackupSettingForm();
				m_p_cCompDiffOnBackupSettingForm.FormClosed += new FormClosedEventHandler(closedCompDiffOnBackupSettingForm);
				m_p_cCompDiffOnBackupSettingForm.setLocation(Location);
				m_p_cCompDiffOnBackupSettingForm.setLoginData(m_p_cLoginData);
				m_p_cCompDiffOnBackupSettingForm.setBackupSettings(m_p_cBackupSettings);
				m_p_cCompDiffOnBackupSettingForm.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cCompDiffOnBackupSettingForm.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cCompDiffOnBackupSettingForm.setConnectSettings(m_p_cConnectSettings);
				m_p_cCompDiffOnBackupSettingForm.setActiveTime(m_p_cActiveTime);
				m_p_cCompDiffOnBackupSettingForm.setClientData(m_p_cClientData);
				m_p_cCompDiffOnBackupSettingForm.setForceLogout(m_p_bForceLogout);
				m_p_cCompDiffOnBackupSettingForm.setBackupManagement(m_p_cBackupManagement);
				m_p_cCompDiffOnBackupSettingForm.showSelf();
			}
		}

		private unsafe void closedBackupTimingInputForm(object sender, FormClosedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}

			int iRet = 0;
			// The timing form may have changed the schedule, so the Azukeru-only label is
			// refreshed from the settings before anything else.
			if (Module1.isBackupOnAzukeruExecutedOnly(m_p_cBackupSettings))
			{
				lblCanBackupOnAzukeruExecuted.Visible = true;
			}
			else
			{
				lblCanBackupOnAzukeruExecuted.Visible = false;
			}
			// Takes the sub-form's position so this screen reappears where the user left the
			// sub-form.
			Location = m_p_cBackupTimingInputForm.Location;
			// Open-form id 1 redisplays this screen. Otherwise, parent-close true closes this form
			// with the sub-form's id, keeping iRet 0. Any other case also redisplays.
			if (1 == m_p_cBackupTimingInputForm.getOpenFormId())
			{
				iRet = dispScreen();
				if (0 == iRet)
				{
					showSelf();
				}
			}
			else if (m_p_cBackupTimingInputForm.getParentClose())
			{
				closeSelf(true, m_p_cBackupTimingInputForm.getOpenFormId());
			}
			else
			{
				iRet = dispScreen();
				if (0 == iRet)
				{
					showSelf();
				}
			}

			// The sub-form is disposed and its field cleared only when iRet is 0; a failed
			// dispScreen takes the shared error path instead.
			if (0 == iRet)
			{
				if (null != m_p_cBackupTimingInputForm)
				{
					m_p_cBackupTimingInputForm.Dispose();
					m_p_cBackupTimingInputForm = null;
				}
				return;
			}

			if (9006 != iRet || !*m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iRet);
			}
			if (9006 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iRet)
			{
				closeSelf(true, 5);
			}
		}

		private unsafe void closedCompDiffOnBackupSettingForm(object sender, FormClosedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}

			int iRet = 0;
			// Same close protocol as closedBackupTimingInputForm, but without refreshing the
			// Azukeru-only label.
			Location = m_p_cCompDiffOnBackupSettingForm.Location;
			if (1 == m_p_cCompDiffOnBackupSettingForm.getOpenFormId())
			{
				iRet = dispScreen();
				if (0 == iRet)
				{
					showSelf();
				}
			}
			else if (m_p_cCompDiffOnBackupSettingForm.getParentClose())
			{
				closeSelf(true, m_p_cCompDiffOnBackupSettingForm.getOpenFormId());
			}
			else
			{
				iRet = dispScreen();
				if (0 == iRet)
				{
					showSelf();
				}
			}

			if (0 == iRet)
			{
				if (null != m_p_cCompDiffOnBackupSettingForm)
				{
					m_p_cCompDiffOnBackupSettingForm.Dispose();
					m_p_cCompDiffOnBackupSettingForm = null;
				}
				return;
			}

			if (9006 != iRet || !*m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iRet);
			}
			if (9006 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iRet)
			{
				closeSelf(true, 5);
			}
		}

		private unsafe void openToFolderInputForm()
		{
			// Like the timing form but without an active-time pointer; the backup management
			// pointer is still passed.
			if (null == m_p_cToFolderInputForm)
			{
				m_p_cToFolderInputForm = new VELRINIXToFolderInputForm();
				m_p_cToFolderInputForm.FormClosed += new FormClosedEventHandler(closedToFolderInputForm);
				m_p_cToFolderInputForm.setLocation(Location);
				m_p_cToFolderInputForm.setLoginData(m_p_cLoginData);
				m_p_cToFolderInputForm.setBackupSettings(m_p_cBackupSettings);
				m_p_cToFolderInputForm.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cToFolderInputForm.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cToFolderInputForm.setConnectSettings(m_p_cConnectSettings);
				m_p_cToFolderInputForm.setClientData(m_p_cClientData);
				m_p_cToFolderInputForm.setForceLogout(m_p_bForceLogout);
				m_p_cToFolderInputForm.setBackupManagement(m_p_cBackupManagement);
				m_p_cToFolderInputForm.showSelf();
			}
		}

		private unsafe void closedToFolderInputForm(object sender, FormClosedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}

			int iRet = 0;
			// Same close protocol as the other sub-forms: take the location, then redisplay or
			// close by open-form id and parent-close.
			Location = m_p_cToFolderInputForm.Location;
			if (1 == m_p_cToFolderInputForm.getOpenFormId())
			{
				iRet = dispScreen();
				if (0 == iRet)
				{
					showSelf();
				}
			}
			else if (m_p_cToFolderInputForm.getParentClose())
			{
				closeSelf(true, m_p_cToFolderInputForm.getOpenFormId());
			}
			else
			{
				iRet = dispScreen();
				if (0 == iRet)
				{
					showSelf();
				}
			}

			if (0 == iRet)
			{
				if (null != m_p_cToFolderInputForm)
				{
					m_p_cToFolderInputForm.Dispose();
					m_p_cToFolderInputForm = null;
				}
				return;
			}

			if (9006 != iRet || !*m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iRet);
			}
			if (9006 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iRet)
			{
				closeSelf(true, 5);
			}
		}

		private unsafe void openFromFolderInputForm()
		{
			// This form gets neither the active time nor the backup management pointer.
			if (null == m_p_cFromFolderInputForm)
			{
				m_p_cFromFolderInputForm = new VELRINIXFromFolderInputForm();
				m_p_cFromFolderInputForm.FormClosed += new FormClosedEventHandler(closedFromFolderInputForm);
				m_p_cFromFolderInputForm.setLocation(Location);
				m_p_cFromFolderInputForm.setLoginData(m_p_cLoginData);
				m_p_cFromFolderInputForm.setBackupSettings(m_p_cBackupSettings);
				m_p_cFromFolderInputForm.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cFromFolderInputForm.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cFromFolderInputForm.setConnectSettings(m_p_cConnectSettings);
				m_p_cFromFolderInputForm.setClientData(m_p_cClientData);
				m_p_cFromFolderInputForm.setForceLogout(m_p_bForceLogout);
				m_p_cFromFolderInputForm.showSelf();
			}
		}

		private unsafe void closedFromFolderInputForm(object sender, FormClosedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}

			int iRet = 0;
			// Same close protocol; on success the source-folder form is disposed and its field
			// cleared.
			Location = m_p_cFromFolderInputForm.Location;
			if (1 == m_p_cFromFolderInputForm.getOpenFormId())
			{
				iRet = dispScreen();
				if (0 == iRet)
				{
					showSelf();
				}
			}
			else if (m_p_cFromFolderInputForm.getParentClose())
			{
				closeSelf(true, m_p_cFromFolderInputForm.getOpenFormId());
			}
			else
			{
				iRet = dispScreen();
				if (0 == iRet)
				{
					showSelf();
				}
			}

			if (0 == iRet)
			{
				if (null != m_p_cFromFolderInputForm)
				{
					m_p_cFromFolderInputForm.Dispose();
					m_p_cFromFolderInputForm = null;
				}
				return;
			}

			if (9006 != iRet || !*m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iRet);
			}
			if (9006 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1132 == iRet)
			{
				closeSelf(true, 5);
			}
			else if (1133 == iRet)
			{
				closeSelf(true, 5);
			}
		}

		private void asyncLoadFileDetail()
		{
			// RunWorkerAsync throws InvalidOperationException if the worker is already running, so
			// repeat requests are dropped while it is busy.
			if (!bwFileDetail.IsBusy)
			{
				bwFileDetail.RunWorkerAsync();
			}
		}

		private void setButtonExecTextIdx(int iIdx)
		{
			// Bounds are checked against m_p_btnExecList only, so m_p_lblStatusList must be at
			// least as long. Status 0 pairs with blue text and the "run now" caption.
			if (null != m_p_btnExecList && m_p_btnExecList.Length > iIdx)
			{
				m_p_lblStatusList[iIdx].setStatus(0);
				m_p_btnExecList[iIdx].ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
				m_p_btnExecList[iIdx].Text = "今すぐ実行する";
			}
		}

		private void setButtonStopTextIdx(int iIdx)
		{
			if (null != m_p_btnExecList && m_p_btnExecList.Length > iIdx)
			{
				// Status 1 pairs with pink text (221, 40, 127) and the "stop" caption.
				m_p_lblStatusList[iIdx].setStatus(1);
				m_p_btnExecList[iIdx].ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
				m_p_btnExecList[iIdx].Text = "中断する";
			}
		}

		private unsafe int searchBackupFolderIdx(char* pa_chClientAutobackupId)
		{
			// Returns the first folder whose client autobackup id matches ordinally,
			// case-sensitively, or -1 when there is no match or no folder. Example: ids A, B, C
			// and search B gives 1. The pointer must be a null-terminated string.
			int iFoundIdx = -1;
			string sClientAutobackupId = new string(pa_chClientAutobackupId);
			for (int i = 0; i < Module1.getBackupFolderCount(m_p_cBackupSettings); i++)
			{
				char* pchId = Module1.getClientAutobackupId(Module1.getBackupFolder(m_p_cBackupSettings, i));
				if (string.CompareOrdinal(sClientAutobackupId, new string(pchId)) == 0)
				{
					iFoundIdx = i;
					break;
				}
			}
			return iFoundIdx;
		}

		private bool checkBackupExec()
		{
			// Callers treat true as a reason to refuse any settings change, using code 1011.
			return m_p_cBackupManagement.checkBackupExec();
		}

		private void asyncCheckSecurityFolderAccess()
		{
			// Same busy guard as asyncLoadFileDetail, for the same reason.
			if (!bwCheckSecurityFolderAccess.IsBusy)
			{
				bwCheckSecurityFolderAccess.RunWorkerAsync();
			}
		}

		private int loadProcess()
		{
			// Clears the destination path first, so a stale path does not survive a failed
			// dispScreen. While it stays empty, btnBackupOnOff refuses to turn backup on with
			// 1031.
			lblToFolderPath.Text = "";
			int iRet = dispScreen();
			if (0 == iRet)
			{
				// Polling starts only after a successful display; on failure the timer stays off
				// and the caller handles the code.
				tmrCheckAutobackup.Enabled = true;
			}
			return iRet;
		}
	}
}
