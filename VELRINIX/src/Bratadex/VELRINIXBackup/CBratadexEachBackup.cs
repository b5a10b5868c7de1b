/*
 * Handles the per-file backup workers: their progress messages, their completion, and status and
 * error bookkeeping on a VELRINIXBackupState2Form. Each message carries the index of a
 * BackupFileData entry. The form shows a window of BACKUP_DATA_OFFSET_COUNT rows starting at
 * m_iOffset, so a message updates a visible row only when its index is inside that window, but it
 * always updates the form's per-index arrays. Completion locks the shared backup file list through
 * the form's mutex, counts the finished size, adjusts the remaining transfer size and the
 * completed count, and maps error codes to form flags. The static helpers run on the worker side
 * to mark entries and post messages.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.VisualBasic.CompilerServices;

using VELRINIX;


namespace Bratadex.VELRINIXBackup 
{
	public class CBratadexEachBackup
	{
		public CBratadexEachBackup()
		{
		}

		// Fields
		private System.Windows.Forms.Form m_frmTarget;

		public unsafe void bwEachBackup_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			VELRINIXBackupState2Form CfrmTarget = null;
			int nMin;
			int nIndex;
			object[] objUserState = null;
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
					nMin = 0;
					objUserState = (object[])e.UserState;
					switch (System.Convert.ToInt32(objUserState[0]))
					{
						case NM_EACHMSG_PROGRESS:
							nIndex = System.Convert.ToInt32(objUserState[1]);
							// Example: with m_iOffset 200, index 245 is inside 200..299 and goes
							// to row 245 % 100 = 45, while index 310 updates only the stored
							// array. The row equals nIndex - m_iOffset only when m_iOffset is a
							// multiple of 100.
							if (CfrmTarget.Visible && CfrmTarget.m_iOffset <= nIndex && nIndex < (CfrmTarget.m_iOffset + BACKUP_DATA_OFFSET_COUNT))
							{
								nMin = nIndex % BACKUP_DATA_OFFSET_COUNT;
								if (CfrmTarget.m_pa_iSituationList != null)
								{
									if (CfrmTarget.m_pa_pbSituationList.Length > nMin)
									{
										CfrmTarget.m_pa_pbSituationList[nMin].Value = System.Convert.ToInt32(objUserState[2]);
									}
								}
							}
							// The per-index list is written whether or not the row is visible, so
							// the value is kept while the row is off-screen. nIndex must be within
							// that array, or IndexOutOfRangeException is thrown.
							if (CfrmTarget.m_pa_iSituationList != null)
							{
								CfrmTarget.m_pa_iSituationList[nIndex] = System.Convert.ToInt32(objUserState[2]);
							}
							break;
						case NM_EACHMSG_SITUATION:
							nIndex = System.Convert.ToInt32(objUserState[1]);
							if (CfrmTarget.Visible && CfrmTarget.m_iOffset <= nIndex && nIndex < (CfrmTarget.m_iOffset + BACKUP_DATA_OFFSET_COUNT))
							{
								nMin = nIndex % BACKUP_DATA_OFFSET_COUNT;
								if (CfrmTarget.m_pa_lblStatusList != null)
								{
									if (CfrmTarget.m_pa_lblStatusList.Length > nMin)
									{
										// Element 3 is the error status char already cast to int
										// by ReportProgress, so '1' arrives as 49, which
										// VELRINIXStatusLabel.setStatus shows as a second line.
										CfrmTarget.m_pa_lblStatusList[nMin].setStatus(System.Convert.ToInt32(objUserState[2]), System.Convert.ToInt32(objUserState[3]));
									}
								}
							}
							if (CfrmTarget.m_pa_iStatusList != null)
							{
								CfrmTarget.m_pa_iStatusList[nIndex] = System.Convert.ToInt32(objUserState[2]);
							}
							if (CfrmTarget.m_pa_iErrorStatusList != null)
							{
								CfrmTarget.m_pa_iErrorStatusList[nIndex] = System.Convert.ToInt32(objUserState[3]);
							}
							break;
						default:
							break;
					}
				}
			}
		}

		/// <summary>
		/// sender must be a VELRINIXBackgroundWorker whose getLongValue holds the index of the file
		/// it processed; any other sender fails the cast.
		/// </summary>
		public unsafe void bwEachBackup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			VELRINIXBackupState2Form CfrmTarget = null;
			int nRC;
			int nBackupFileDataIndex;
			BackupFileData* CpBackupFileData;
			VELRINIXBackgroundWorker CfbsBackgroundWorker = null;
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
					nRC = 0;
					CfbsBackgroundWorker = ((VELRINIXBackgroundWorker)sender);
					nBackupFileDataIndex = CfbsBackgroundWorker.getLongValue();
					// countFileCompletedSize runs only when the lock call returns 0, and the mutex
					// is released right after. When locking fails the count is skipped, but the
					// size and count updates below still run.
					nRC = Module1.lockBackupFileList(CfrmTarget.m_hMutex);
					if (nRC == 0)
					{
						nRC = Module1.countFileCompletedSize(CfrmTarget.m_p_cBackupFileList, Module1.getLoginData(CfrmTarget.m_p_cLoginData), Module1.getBackupHistoryData(CfrmTarget.m_p_cHistoryData), nBackupFileDataIndex);
						Module1.ReleaseMutex(CfrmTarget.m_hMutex);
					}
					CpBackupFileData = Module1.getBackupFileData(CfrmTarget.m_p_cBackupFileList, nBackupFileDataIndex);
					// Removes what was still outstanding for this file. Example: transfer size
					// 1000, file size 300, with 120 already counted for the item, gives 1000 -
					// (300 - 120) = 820. The clamp keeps the value from going negative, and the
					// item size is reset for the next file.
					CfrmTarget.m_llTransferSize -= Module1.getFileSize(CpBackupFileData) - CfrmTarget.m_llItemCompletedFileSize;
					if (CfrmTarget.m_llTransferSize < 0)
					{
						CfrmTarget.m_llTransferSize = 0;
					}
					CfrmTarget.m_llItemCompletedFileSize = 0L;
					CfrmTarget.m_lCompletedFileCount += 1;

                    // For a multipart entry, the state becomes _STATE_IS_OVER_BACKUP when every
                    // file is done or the next entry is not multipart. The next entry is read only
                    // while the completed count is still below the file count.
                    if (Module1.getIsMultipart(CpBackupFileData)) 
                    {
						if ((CfrmTarget.m_lCompletedFileCount >= CfrmTarget.m_lFileCount))
						{
							CfrmTarget.m_iStateProgress = _STATE_IS_OVER_BACKUP;
						}
						else
						{
							if (Module1.getIsMultipart(Module1.getBackupFileData(CfrmTarget.m_p_cBackupFileList, nBackupFileDataIndex + 1)) == false)
							{
								CfrmTarget.m_iStateProgress = _STATE_IS_OVER_BACKUP;
							}
						}
					}
					// As in the automatic backup, the exception Message must parse as an integer.
					// The size and count bookkeeping above has already run by this point.
					if (e.Error != null)
					{
						nRC = System.Convert.ToInt32(e.Error.Message);
						if (nRC == _PELNENIA_PROBABLY_PROXYERROR)
						{
							CfrmTarget.m_bUnderMaintenance = true;
						}
						else
						{
							if (nRC == _PELNENIA_AUTHKEY_INVALID)
							{
								CfrmTarget.m_bTerminalAuthKeyInvalid = true;
							}
							else
							{
								if (nRC == _PELNENIA_AUTHKEY_SUSPENDED)
								{
									CfrmTarget.m_bTerminalAuthKeySuspended = true;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Posts {NM_EACHMSG_PROGRESS, index, progress}; the progress value is written directly
		/// into the Value of the visible row's control.
		/// </summary>
		public static void ReportProgress(BackgroundWorker bw, int nIndex, int nProgress)
		{
			object[] userState = null;
			if (bw == null)
			{
			}
			else
			{
				userState = new object[3];
				userState[0] = NM_EACHMSG_PROGRESS;
				userState[1] = nIndex;
				userState[2] = nProgress;
				bw.ReportProgress(0, userState);
			}
		}

		/// <summary>
		/// Posts {NM_EACHMSG_SITUATION, index, status, error}. The char is sent as its code, so
		/// '\0' becomes 0 and '1' becomes 49.
		/// </summary>
		public static void ReportProgress(BackgroundWorker bw, int nIndex, int nStatus, char cErrorStatus)
		{
			object[] userState = null;
			if (bw == null)
			{
			}
			else
			{
				userState = new object[4];
				userState[0] = NM_EACHMSG_SITUATION;
				userState[1] = nIndex;
				userState[2] = nStatus;
				userState[3] = (int)cErrorStatus;
				bw.ReportProgress(0, userState);
			}
		}

		/// <summary>
		/// Translates a return code into one form flag. A code of 0 changes nothing, and each
		/// listed code sets its group's flag. Any other code sets m_bCommunicationError when
		/// Module1.myIsNetWorkrrorN accepts it, and m_bErrorEtc otherwise. Flags are only set,
		/// never cleared, so repeated calls accumulate them.
		/// </summary>
		public static void SetErrorStatusFlag(int nRC, System.Windows.Forms.Form frmTarget)
		{
			int nRC1;
			VELRINIXBackupState2Form CfrmTarget = null;
			if (frmTarget == null)
			{
			}
			else
			{
				CfrmTarget = (VELRINIXBackupState2Form)frmTarget;
				nRC1 = nRC;
				switch (nRC1)
				{
					case 0:
						break;
					case 1033:
					case 1042:
					case 1043:
					case 1061:
					case 1107:
						CfrmTarget.m_bNoAuthorityFlg = true;
						break;
					case 1012:
					case 1058:
					case 1059:
					case 1060:
						CfrmTarget.m_bFolderNameProhibitedCharactersFlg = true;
						break;
					case 1022:
						CfrmTarget.m_bCapacityShortage = true;
						break;
					case 1122:
						CfrmTarget.m_bSettingsFraudToFolder = true;
						break;
					case 1123:
						CfrmTarget.m_bSettingsFraudFromFolder = true;
						break;
					case 9004:
						CfrmTarget.m_bOutOfMemory = true;
						break;
					default:
						if (Module1.myIsNetWorkrrorN(nRC))
						{
							CfrmTarget.m_bCommunicationError = true;
						}
						else
						{
							CfrmTarget.m_bErrorEtc = true;
						}
						break;
				}
			}
		}

        // Constants
        public const int NM_EACHMSG_PROGRESS = -10;
        /// <summary>
        /// Message codes for element 0; they do not overlap the automatic-backup command codes.
        /// </summary>
        public const int NM_EACHMSG_SITUATION = -9;

        /// <summary>
        /// Number of rows the form shows at once; both the visibility test and the row number
        /// depend on it.
        /// </summary>
        private const int BACKUP_DATA_OFFSET_COUNT = 100;
        private const int _STATE_IS_OVER_BACKUP = 4;
        private const int _PELNENIA_PROBABLY_PROXYERROR = 9006;
        private const int _PELNENIA_AUTHKEY_INVALID = 1132;
        private const int _PELNENIA_AUTHKEY_SUSPENDED = 1133;

        /// <summary>
        /// Marks the entry with state '2' and error flag '1', then posts status 5 with error '1',
        /// which the status label shows as STATUS_IMPERFECTION with the detail-49 note. Setting
        /// e.Cancel makes the worker's completion report Cancelled. frmTarget is cast without a
        /// null check.
        /// </summary>
        public static void OnCancellation(System.Windows.Forms.Form frmTarget, BackgroundWorker bw, ref DoWorkEventArgs e, int nBackupFileDataIndex)
        {
            VELRINIXBackupState2Form CfrmTarget = null;
            unsafe
            {
                BackupFileData* CpBackupFileData;
                CfrmTarget = (VELRINIXBackupState2Form)frmTarget;
                CpBackupFileData = Module1.getBackupFileData(CfrmTarget.m_p_cBackupFileList, nBackupFileDataIndex);
                Module1.setBackupFileDataState(CpBackupFileData, '2');
                Module1.setErrorFlg(CpBackupFileData, '1');
                CBratadexEachBackup.ReportProgress(bw, nBackupFileDataIndex, 5, '1');
                e.Cancel = true;
            }
        }

        public static void AttendToUntargetedFile(System.Windows.Forms.Form frmTarget, BackgroundWorker bw, int nBackupFileDataIndex)
        {
            VELRINIXBackupState2Form CfrmTarget = null;
            unsafe
            {
                BackupFileData* CpBackupFileData;
                char cErrFlgTmp;
                int nErrStatus;
                int nStatus;

                CfrmTarget = (VELRINIXBackupState2Form)frmTarget;
                CpBackupFileData = Module1.getBackupFileData(CfrmTarget.m_p_cBackupFileList, nBackupFileDataIndex);
                cErrFlgTmp = Module1.getErrorFlg(CpBackupFileData);

                // An entry flagged '4' is reported as status 8 with no error detail, and its state
                // is left as it was.
                if (Module1.getErrorFlg(CpBackupFileData) == '4')
                {
                    CBratadexEachBackup.ReportProgress(bw, nBackupFileDataIndex, 8, '\0');
                }
                else
                {
                    // The state is first set to '0' and then always overwritten below. An error
                    // flag of '1' gives state '1' and status 4; any other flag gives state '3' and
                    // status 0, which the status label shows blank. Either way the error detail is
                    // 0, so no note is added.
                    nErrStatus = 0;
                    nStatus = 0;
                    Module1.setBackupFileDataState(CpBackupFileData, '0');
                    if (cErrFlgTmp == '1')
                    {
                        Module1.setBackupFileDataState(CpBackupFileData, '1');
                        nStatus = 4;
                        nErrStatus = 0;
                    }
                    else
                    {
                        Module1.setBackupFileDataState(CpBackupFileData, '3');
                        nStatus = 0;
                        nErrStatus = 0;
                    }
                    CBratadexEachBackup.ReportProgress(bw, nBackupFileDataIndex, nStatus, (char)nErrStatus);
                }
            }
        }
	}
}
