/*
 * Runs an automatic backup on a BackgroundWorker and mirrors its messages onto a
 * VELRINIXBackupState2Form. RunWorkerAsync records the form and starts the worker. Code in
 * bwAutobackup_DoWork posts messages through the static ReportProgress overloads, which pack a
 * negative command code and an optional string into an object array. bwAutobackup_ProgressChanged
 * unpacks that array and either writes a label or opens an error-skip dialog.
 * bwAutobackup_RunWorkerCompleted turns a failure's message into a numeric code and sets flags on
 * the form, so the form must be set before the worker starts.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using VELRINIX;


namespace Bratadex.VELRINIXBackup 
{

	public partial class CBratadexBackup
	{
		/// <summary>
		/// Both flags are needed: without WorkerReportsProgress, BackgroundWorker.ReportProgress
		/// throws InvalidOperationException, and without WorkerSupportsCancellation, CancelAsync
		/// throws it.
		/// </summary>
		public CBratadexBackup()
		{
			this.m_bwAutobackup = new BackgroundWorker();
			this.m_bwAutobackup.WorkerReportsProgress = true;
			this.m_bwAutobackup.WorkerSupportsCancellation = true;
			this.m_bwAutobackup.DoWork += new DoWorkEventHandler(this.bwAutobackup_DoWork);
			this.m_bwAutobackup.ProgressChanged += new ProgressChangedEventHandler(this.bwAutobackup_ProgressChanged);
			this.m_bwAutobackup.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwAutobackup_RunWorkerCompleted);
		}

		// Fields
		private System.Windows.Forms.Form m_frmTarget;
		private BackgroundWorker m_bwAutobackup;

		// Constants
		private const int NM_AUTOBACKUP_ERROR_SKIP_DIALOG = -98;
		/// <summary>
		/// Command codes carried in element 0 of the progress user state; each one selects a single
		/// branch of bwAutobackup_ProgressChanged.
		/// </summary>
		private const int NM_AUTOBACKUP_DISP_FILE_LIST = -8;
		private const int NM_AUTOBACKUP_BACKUP_FILE_SIZE = -6;
		private const int NM_AUTOBACKUP_BACKUP_FILE_COUNT = -5;
		private const int NM_AUTOBACKUP_TO_FOLDER = -4;
		private const int NM_AUTOBACKUP_FROM_FOLDER = -3;
		private const int NM_AUTOBACKUP_END_AT = -2;
		private const int NM_AUTOBACKUP_START_AT = -1;

		/// <summary>
		/// Compared in bwAutobackup_RunWorkerCompleted with the integer parsed from the worker's
		/// exception message.
		/// </summary>
		private const int _PELNENIA_PROBABLY_PROXYERROR = 9006;
		private const int _PELNENIA_AUTHKEY_INVALID = 1132;
		private const int _PELNENIA_AUTHKEY_SUSPENDED = 1133;

		// Properties
		public System.Windows.Forms.Form TargetForm
		{
			get
			{
				return this.m_frmTarget;
			}
			set
			{
				this.m_frmTarget = value;
			}
		}


		// Methods
		public bool RunWorkerAsync(System.Windows.Forms.Form frmTarget)
		{
			// A null form is refused before starting, because the progress handlers cast
			// m_frmTarget to VELRINIXBackupState2Form.
			if (frmTarget == null)
			{
				return false;
			}
			this.m_frmTarget = frmTarget;
			// BackgroundWorker.RunWorkerAsync throws InvalidOperationException while a run is
			// already in progress, so callers should check IsBusy first.
			this.m_bwAutobackup.RunWorkerAsync();
			return true;
		}

		/// <summary>
		/// This only requests cancellation; the work stops only if the DoWork code checks
		/// CancellationPending. Returns false when no worker is running.
		/// </summary>
		public bool CancelAsync()
		{
			if (this.m_bwAutobackup == null)
			{
				return false;
			}
			if (!this.m_bwAutobackup.IsBusy)
			{
				return false;
			}
			this.m_bwAutobackup.CancelAsync();
			return true;
		}

		public bool IsBusy()
		{
			if (this.m_bwAutobackup == null)
			{
				return false;
			}
			return this.m_bwAutobackup.IsBusy;
		}

		/// <summary>
		/// With a Windows Forms synchronization context this runs on the thread that started the
		/// worker, so it may touch controls. It does nothing when no form is set or the form is
		/// disposed, because writing to disposed controls throws.
		/// </summary>
		public void bwAutobackup_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			VELRINIXBackupState2Form CfrmTarget = null;
			object[] objUserState = null;
			VELRINIXErrorSkipDialogForm frmDialog = null;
			if (this.m_frmTarget == null)
			{
			}
			else
			{
				CfrmTarget = (VELRINIXBackupState2Form)m_frmTarget;
				if (CfrmTarget.IsDisposed)
				{
				}
				else
				{
					frmDialog = null;
					// Element 0 is the command code and element 1 the string argument. Example:
					// ReportProgress(bw, NM_AUTOBACKUP_TO_FOLDER, "abc") posts {-4, "abc"}, which
					// ends up in lblToFolder.Text. Codes with no case are ignored.
					objUserState = (object[])e.UserState;
					switch (System.Convert.ToInt32(objUserState[0]))
					{
						case NM_AUTOBACKUP_DISP_FILE_LIST:
							// The file list is redrawn only while the form is shown; otherwise the
							// message is dropped.
							if (CfrmTarget.Visible)
							{
								CfrmTarget.dispFileList();
							}
							break;
						case NM_AUTOBACKUP_BACKUP_FILE_SIZE:
							CfrmTarget.lblBackupFileSizeText.Text = (string)objUserState[1];
							break;
						case NM_AUTOBACKUP_BACKUP_FILE_COUNT:
							CfrmTarget.lblBackupFileCount.Text = (string)objUserState[1];
							break;
						case NM_AUTOBACKUP_TO_FOLDER:
							CfrmTarget.lblToFolder.Text = (string)objUserState[1];
							break;
						case NM_AUTOBACKUP_FROM_FOLDER:
							CfrmTarget.lblFromFolder.Text = (string)objUserState[1];
							break;
						case NM_AUTOBACKUP_END_AT:
							CfrmTarget.lblBackupEndAt.Text = (string)objUserState[1];
							break;
						case NM_AUTOBACKUP_START_AT:
							CfrmTarget.lblBackupStartAt.Text = (string)objUserState[1];
							break;
						case NM_AUTOBACKUP_ERROR_SKIP_DIALOG:
							// A new dialog is made for each message, and its FormClosed is routed
							// to the form's closedErrorSkipDialogForm so the form learns when it
							// is closed.
							frmDialog = new VELRINIXErrorSkipDialogForm();
							frmDialog.FormClosed += new FormClosedEventHandler(CfrmTarget.closedErrorSkipDialogForm);
							frmDialog.setType(2);
							frmDialog.setButtonType(2);
							frmDialog.setMessage((string)objUserState[1]);
							frmDialog.setMessageAreaHeight(140);
							frmDialog.showSelf();
							break;
					}
				}
			}
		}

		/// <summary>
		/// The error branch is checked first, so a run that both failed and was cancelled sets only
		/// error flags. Flags are only ever set here, never cleared.
		/// </summary>
		public void bwAutobackup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			VELRINIXBackupState2Form CfrmTarget = null;
			if (this.m_frmTarget == null)
			{
			}
			else
			{
				CfrmTarget = (VELRINIXBackupState2Form)m_frmTarget;
				if (CfrmTarget.IsDisposed)
				{
				}
				else
				{
					if (CfrmTarget.IsDisposed)
					{
					}
					else
					{
						if (e.Error != null)
						{
							// The worker must fail with an exception whose Message is a decimal
							// integer such as "1132"; any other text makes Convert.ToInt32 throw
							// FormatException inside this handler. The code is stored even when it
							// matches none of the three constants.
							CfrmTarget.m_iAutobackupErrorCode = System.Convert.ToInt32(e.Error.Message);
							if (CfrmTarget.m_iAutobackupErrorCode == _PELNENIA_PROBABLY_PROXYERROR)
							{
								CfrmTarget.m_bUnderMaintenance = true;
							}
							if (CfrmTarget.m_iAutobackupErrorCode == _PELNENIA_AUTHKEY_INVALID)
							{
								CfrmTarget.m_bTerminalAuthKeyInvalid = true;
							}
							if (CfrmTarget.m_iAutobackupErrorCode == _PELNENIA_AUTHKEY_SUSPENDED)
							{
								CfrmTarget.m_bTerminalAuthKeySuspended = true;
							}
						}
						else
						{
							if (e.Cancelled)
							{
								CfrmTarget.m_bAutobackupCancellationPending = true;
							}
						}
					}
				}
			}
		}


		// Static Methods
		public static void ReportProgress(BackgroundWorker bw, int nCommand)
		{
			object[] userState = null;
			if (bw == null)
			{
			}
			else
			{
				// The percentage is always 0 and the whole message travels in the user state. A
				// null worker drops the message without error.
				userState = new object[1];
				userState[0] = nCommand;
				bw.ReportProgress(0, userState);
			}
		}

		public static void ReportProgress(BackgroundWorker bw, int nCommand, String strParam)
		{
			object[] userState = null;
			if (bw == null)
			{
			}
			else
			{
				// This two-element form serves every label command and the error-skip dialog; the
				// string becomes the label text or dialog message unchanged.
				userState = new object[2];
				userState[0] = nCommand;
				userState[1] = strParam;
				bw.ReportProgress(0, userState);
			}
		}
    }
}
