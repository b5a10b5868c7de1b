/*
 * Handles what happens after a form's asynchronous work ends and manages a notice sub-form. A file
 * download completes in one of three ways: the request itself failed, the server answered with a
 * status other than 200, or it succeeded. On success the downloaded file is moved from a working
 * folder to its final path, and the working folder is then deleted. Every path of the download
 * handler clears m_bIsDownloading, and the failure paths record a message code through
 * setLastError. Two background-worker handlers first check whether the form is disposed, then turn
 * an exception message into a numeric message code. Opening a notice form closes the old one
 * first, and its FormClosed handler disposes it and clears the field.
 */
using Bratadex;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Net;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using Bratadex.Http;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;
using VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// FolderListForm の概要の説明です。
    /// </summary>
	public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke
    {
        #region delegate宣言

        /// <summary>
        /// ダウンロード終了の通知を送るデリゲート型を宣言
        /// </summary>
        public delegate void downloadCompletedDelegate(Object sender, VELRINIXEventArgs e);
        /// <summary>
        /// ダウンロード開始の通知を送るデリゲート型を宣言
        /// </summary>
        public delegate void downloadStartedDelegate(Object sender, EventArgs e);
        /// <summary>
        /// ダウンロード失敗の通知を送るデリゲート型を宣言
        /// </summary>
        public delegate void downloadErroredDelegate(Object sender, VELRINIXEventArgs e);

        #endregion

        #region Async 非同期処理

        // ダウンロード完了イベントハンドラ
		private void DownloadFile_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
		    CRequestResult	cRequestResult = null;
            CInterfaceDownloadFile cInterfaceDownloadFile;
            string strDirectoryPath;
            string strFilePath;
            string strTrueFilePath;
            string strTrueDirPath;
            bool bFlag = false;
            int iMessageCode;
            int iErrorCode;
            VELRINIXMessageCode eStatusResult;

		    cRequestResult = e.RequestResult;

		    // Each branch ends the handler with a return or with cleanup, so at most one outcome
		    // is handled per call.
		    if (cRequestResult.RequestStatus != RequestStatus.Success)		// Internetプロトコルスタック またはライブラリの内部エラー
		    {
                // The description match is case-sensitive. A 401 with exactly "Trust Failure"
                // records code 1299 and returns without calling changeDownloadingScreen, unlike
                // the other failure paths.
                if (cRequestResult.ResponseStatusCode == 401 &&
                    string.Compare(cRequestResult.ResponseStatusDescription, "Trust Failure", false) == 0)
                {
                    VELRINIXCommon.setLastError("VELRINIXFolderListForm.cpp", "VELRINIX::VELRINIXFolderListForm::DownloadFile_OnAsyncRequestResultRetrieved", (int)1299);
                    m_bIsDownloading = false;
                    return;
                }
                else
                {
                    // Only a name-resolution failure records a specific code here. Any other
                    // caught exception, or none, leaves the last error as it was.
                    if (null != cRequestResult.CatchedException)
                    {
                        WebException ex = (WebException)cRequestResult.CatchedException;
                        if (ex.Status == WebExceptionStatus.NameResolutionFailure)
                        {
                            VELRINIXCommon.setLastError("VELRINIXFolderListForm.cpp", "VELRINIX::VELRINIXFolderListForm::DownloadFile_OnAsyncRequestResultRetrieved", (int)1077);
                        }
                    }

                    // Failure paths call changeDownloadingScreen with (0, 1), and the success path
                    // calls it with (1, 0).
                    changeDownloadingScreen(0, 1);
                    m_bIsDownloading = false;
                    return;
                }
		    }
		    else if (cRequestResult.ResponseStatusCode != 200)	// Httpプロトコルエラー
		    {
                // The error code from the response header and the status code together pick the
                // message. When checkStatusCode returns zero, the fixed code 1106 is used instead
                // of getStatusCodeMessage.
                iErrorCode = HttpThread.getErrorCodeFromHeader(cRequestResult.ResponseHeader);
                eStatusResult = HttpThread.checkStatusCode(cRequestResult.ResponseStatusCode, iErrorCode);

                if (eStatusResult != 0)
                {
                    iMessageCode = HttpThread.getStatusCodeMessage(
                        cRequestResult.ResponseStatusCode,
                        iErrorCode);
                }
                else
                {
                    iMessageCode = (int)1106;
                }

        		VELRINIXCommon.setLastError("VELRINIXFolderListForm.cpp", "VELRINIX::VELRINIXFolderListForm::DownloadFile_OnAsyncRequestResultRetrieved", iMessageCode);
                changeDownloadingScreen(0, 1);
                m_bIsDownloading = false;
                return;
		    }
		    else							// ダウンロード成功
		    {
                // The download was written to FilePath inside DirectoryPath, which serves as a
                // working location. TrueFilePath is where the file must end up.
                cInterfaceDownloadFile = sender as CInterfaceDownloadFile;

                strDirectoryPath = cInterfaceDownloadFile.DirectoryPath;
                strFilePath = cInterfaceDownloadFile.FilePath;
                strTrueFilePath = cInterfaceDownloadFile.TrueFilePath;
                strTrueDirPath = Path.GetDirectoryName(strTrueFilePath);

                // Both the destination's parent folder and the downloaded file must exist. If
                // either is missing, bFlag skips the move and code 1161 is recorded, but the
                // screen and the downloading flag are still updated.
                if (!Directory.Exists(strTrueDirPath) || !File.Exists(strFilePath))
                {
                    bFlag = true;
        		    VELRINIXCommon.setLastError("VELRINIXFolderListForm.cpp", "VELRINIX::VELRINIXFolderListForm::DownloadFile_OnAsyncRequestResultRetrieved", (int)1161);
                }

                changeDownloadingScreen(1, 0);

                // The flag is cleared before the move, so a move that is slow or shows a dialog
                // does not keep the form marked as downloading.
                m_bIsDownloading = false;

                if (!bFlag)
                {
                    try
			        {
                        Microsoft.VisualBasic.Devices.Computer c = new Microsoft.VisualBasic.Devices.Computer();
        				// UIOption.AllDialogs shows the shell's progress and overwrite dialogs.
        				// UICancelOption.DoNothing makes a user cancel return quietly instead of
        				// throwing.
        				c.FileSystem.MoveFile(strFilePath, strTrueFilePath, UIOption.AllDialogs, UICancelOption.DoNothing);
			        }
			        catch(Exception e2)
			        {
				        Debug.WriteLine(e2);
				        // A move that throws is both recorded and shown at once with code 1161.
				        // The method then returns before the cleanup below.
				        VELRINIXCommon.setLastError("VELRINIXFolderListForm.cpp", "VELRINIX::VELRINIXFolderListForm::DownloadFile_OnAsyncRequestResultRetrieved", (int)1161);
				        VELRINIXCommon.displayError(1161);
				        return;
			        }
                }

                // The download directory is removed afterwards unless the move threw, so a file
                // whose move was skipped or cancelled is deleted with it.
                if (Directory.Exists(strDirectoryPath))
                {
                    try
                    {
                        // The working folder is deleted recursively. A failure here is only
                        // written to debug output, and the download still counts as done.
                        Directory.Delete(strDirectoryPath, true);
                    }
                    catch (Exception e2)
                    {
                        Debug.WriteLine(e2);
                    }
                }
		    }
        }

        /// <summary>
        /// ルートフォルダの情報を非同期で取得する
        /// </summary>
        private void asyncRootFolders()
        {
            // A request made while the worker is busy is dropped, not queued.
            if (null != bwRootFolders && bwRootFolders.IsBusy)
            {
                return;
            }

            bwRootFolders.RunWorkerAsync();
        }

        private void bwRootFolders_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
			// No progress is shown. The handler only returns early once the form is disposed.
			if (IsDisposed)
			{
				return;
			}
        }

        /// <summary>
        /// Marked unsafe because the forced-logout flag is read through the m_p_bForceLogout
        /// pointer.
        /// </summary>
        private unsafe void bwRootFolders_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
			//--> #4209, #4856, #6019【V1.1 Disposed本体問題対応】
			if (IsDisposed)
            {
                return;
            }
            int iMsgCode = 0;
            if (null != e.Error)
			{
				// The worker reports failure by throwing an exception whose Message text is a
				// numeric message code, so the text must parse as an integer.
				iMsgCode = Convert.ToInt32(e.Error.Message);
			}
            else if (e.Cancelled)
			{
				return;
			}
			else
			{
				// A result of 0 means the tree was filled with nothing to report. Any other value
				// goes through the same error handling as a worker exception.
				iMsgCode = dispOnlineStorageFolderList(this.trvOnlineStorage);
				if (iMsgCode == 0)
				{
					return;
				}
			}

            // Code 9006 is not shown when the forced-logout flag is set. For example, 9006 with
            // the flag true shows no dialog, but the form still closes below. Other codes are
            // always shown.
            if (9006 != iMsgCode || !*m_p_bForceLogout)
            {
    			VELRINIXCommon.displayError(iMsgCode);
            }

			// Codes 9006, 1132 and 1133 each close the form with closeSelf(true, 5). Any other
			// code leaves the form open after the dialog.
			if (9006 == iMsgCode)
			{
                closeSelf(true, 5);
                return;
            }
            else if (1132 == iMsgCode)
			{
                closeSelf(true, 5);
                return;
            }
            else if (1133 == iMsgCode)
            {
                closeSelf(true, 5);
                return;
            }
            //<-- #4209, #4856, #6019【V1.1 Disposed本体問題対応】
        }

        /// <summary>
        /// Also returns while Disposing, because the worker can finish during disposal.
        /// </summary>
        private void bwReloadFileListOnBrowserClosed_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			//--> #4209, #4856, #6019【V1.1 Disposed本体問題対応】
			if (IsDisposed || Disposing)
			{
				return;
            }
            int iMsgCode = 0;
			if (null != e.Error)
			{
                if (String.IsNullOrEmpty(e.Error.Message) == false)
				{
					// A null error or an empty message does nothing. A numeric message is parsed
					// into iMsgCode, and a non-numeric one is rethrown.
					if (!Int32.TryParse(e.Error.Message, out iMsgCode))
					{
						throw e.Error;
					}
				}
			}

			//<-- #4209, #4856, #6019【V1.1 Disposed本体問題対応】
		}

        #endregion

        #region お知らせ画面

        /// <summary>
        /// お知らせ画面をOpenする
        /// </summary>
        /// <param name="p_cNoticeList"></param>
        /// <param name="iDisplayNoticeIdx"></param>
        private unsafe void openNoticeForm(NoticeList* p_cNoticeList, int iDisplayNoticeIdx)
        {
            // Only one notice form is held at a time, so any earlier one is closed and disposed
            // before it is replaced.
            closeNoticeForm();

            m_p_cNoticeForm = new VELRINIXNoticeForm(true);

            // A notice form closed by the user is disposed, and its field cleared, through
            // closedNoticeForm.
            m_p_cNoticeForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.closedNoticeForm);

            // 他フォームからのデータの引継ぎ
            m_p_cNoticeForm.setNoticeData(VELRINIXListFunction.getNoticeData(p_cNoticeList, iDisplayNoticeIdx));
            // This form's login, settings, client, logout and restore-history data are handed over
            // before showSelf, so the notice form has them when it appears.
            m_p_cNoticeForm.setLoginData(this.m_p_cLoginData);
			m_p_cNoticeForm.setBackupSettings(this.m_p_cBackupSettings);
			m_p_cNoticeForm.setWidgetSettings(this.m_p_cWidgetSettings);
			m_p_cNoticeForm.setNoticeSettings(this.m_p_cNoticeSettings);
			m_p_cNoticeForm.setConnectSettings(this.m_p_cConnectSettings);
			m_p_cNoticeForm.setActiveTime(this.m_p_cActiveTime);
			m_p_cNoticeForm.setClientData(this.m_p_cClientData);
			m_p_cNoticeForm.setForceLogout(this.m_p_bForceLogout);
			m_p_cNoticeForm.setRestoreHistoryList(this.m_p_cRestoreHistoryList);

            m_p_cNoticeForm.showSelf();
        }

        /// <summary>
        /// お知らせ画面をCloseする。
        /// </summary>
        private void closeNoticeForm()
        {
            if (null != m_p_cNoticeForm)
            {
                m_p_cNoticeForm.closeSelf();
                // Checked again because closedNoticeForm, the FormClosed handler, clears the field
                // if closing already ran it.
                if (null != m_p_cNoticeForm)
                {
                    IDisposable disposeForm = (IDisposable)m_p_cNoticeForm;
                    if (disposeForm != null)
                    {
                        disposeForm.Dispose();
                    }
                    m_p_cNoticeForm = null;
                }
            }
        }

        /// <summary>
        /// お知らせ画面からのImplicitCloseイベントに対応
        /// もし続けてImplicitCloseを起こしたい場合はm_p_cNoticeFormに
        /// Noticeフォームのポインタが格納されている必要がある
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closedNoticeForm(object sender, FormClosedEventArgs e)
        {
            // Clearing the field here makes a later closeNoticeForm call do nothing for this form.
            if (null != m_p_cNoticeForm)
            {
                IDisposable disposeForm = (IDisposable)m_p_cNoticeForm;
                if (disposeForm != null)
                {
                    disposeForm.Dispose();
                }
                m_p_cNoticeForm = null;
            }
        }

        #endregion

		protected override void Dispose(bool disposing)
		{
			// base.Dispose(true) sits in a finally block, so base disposal still runs if
			// DisposeComponents throws. On the finalizer path only the base class is disposed.
			if (disposing)
			{
				try
				{
					DisposeComponents();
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
    }
}
