using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXThread;

namespace VELRINIX
{
    /// <summary>
    /// MS Office Online from the file list: the edit worker asks the service for the edit address,
    /// signs in with the context token and opens the editor in a browser window; the monitoring
    /// timer notices closed editor windows. The editor page itself is an outside host and the
    /// embedded browser has no engine under Mono, so the editing step is only reached, not run.
    /// </summary>
    public partial class VELRINIXFolderListForm
    {
        /// <summary>How long the edit worker waits for the Office sign-in page.</summary>
        private const int OFFICE_SIGNIN_TIMEOUT = 30000;

        /// <summary>The file the edit worker is opening (read by openBrowser on the UI thread).</summary>
        private string m_strOfficeEditFileId;

        /// <summary>The file id of each open editor window, by screen key.</summary>
        private Dictionary<string, string> m_dicBrowserFileId = new Dictionary<string, string>();

        /// <summary>
        /// Asks the service to edit (edit type "0") or copy and edit ("1") the file and routes the
        /// answer: the exclusive-control screens, the unsupported-file screen, or the sign-in and
        /// the editor window. Errors go out as the exception message (an error code).
        /// </summary>
        public unsafe void bwOfficeFileEdit_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            object[] objArgument = (object[])e.Argument;
            string sFileId = (string)objArgument[0];
            string sEditType = (string)objArgument[1];

            CInterfaceOffice cRequest = new CInterfaceOffice(CInterfaceOffice.Kind.Edit);
            cRequest.SessionId = new string(Module1.acxg(m_p_cLoginData));
            cRequest.TerminalAuthId = new string(Module1.ahvv(m_p_cConnectSettings));
            cRequest.SetValue("file_id", sFileId);
            cRequest.SetValue("edit_type", sEditType);
            CRequestResult rr = cRequest.SyncRequest();
            int iRC = CRequestResultCode.Of(rr);
            if (0 != iRC)
            {
                throw new Exception(iRC.ToString());
            }
            COfficeRoot cRoot = rr.XmlData as COfficeRoot;
            if (null == cRoot)
            {
                throw new Exception("1106");
            }
            if (bw.CancellationPending || m_bEndOfficeFileCancellationPending)
            {
                e.Cancel = true;
                return;
            }
            switch (cRoot.Status)
            {
                case "1":
                    // 他のユーザーが編集中
                    bw.ReportProgress(0, new object[] { -2, sFileId, cRoot.Nickname });
                    return;
                case "2":
                    // 自分が編集中: 編集画面が開いていれば再編集、閉じていれば更新を促す
                    bw.ReportProgress(0, new object[] { -5, cRoot.FileId ?? sFileId, cRoot.AccessUrl, cRoot.FileName });
                    return;
                case "3":
                    // MS Office Onlineで編集できないファイル
                    bw.ReportProgress(0, new object[] { -4, cRoot.FileName });
                    return;
            }
            VELRINIXOffice cOffice = new VELRINIXOffice();
            if (!cOffice.signIn(bw, cRoot.ContextToken, OFFICE_SIGNIN_TIMEOUT))
            {
                throw new Exception("1106");
            }
            if (bw.CancellationPending || m_bEndOfficeFileCancellationPending)
            {
                e.Cancel = true;
                return;
            }
            m_strOfficeEditFileId = cRoot.FileId ?? sFileId;
            bw.ReportProgress(0, new object[] { -3, cRoot.AccessUrl, cRoot.FileName });
        }

        /// <summary>
        /// Opens the editor address in a browser window of its own and records it, so the
        /// monitoring timer sees when it is closed.
        /// </summary>
        public void openBrowser(string sAccessURL, string sMsg)
        {
            Form cWindow = new Form();
            WebBrowser cBrowser = new WebBrowser();
            cBrowser.Dock = DockStyle.Fill;
            cBrowser.ScriptErrorsSuppressed = true;
            cWindow.Controls.Add(cBrowser);
            cWindow.Text = string.IsNullOrEmpty(sMsg) ? "MS Office Online" : sMsg + " - MS Office Online";
            cWindow.Size = new Size(1024, 768);
            cWindow.StartPosition = FormStartPosition.CenterScreen;
            cWindow.ShowIcon = false;

            m_lScreenKeyMax += 1;
            string sScreenKey = Convert.ToString(m_lScreenKeyMax);
            if (null == m_p_cBrowserList)
            {
                m_p_cBrowserList = new BrowserList();
            }
            m_p_cBrowserList.Add(sScreenKey, m_strOfficeEditFileId, cWindow);
            m_dicBrowserFileId[sScreenKey] = m_strOfficeEditFileId;

            cWindow.Show();
            try
            {
                cBrowser.Navigate(sAccessURL);
            }
            catch (Exception ex)
            {
                // Mono's WebBrowser has no engine to navigate with; the window stays blank.
                System.Diagnostics.Debug.WriteLine(ex);
            }
        }

        /// <summary>
        /// Every half second: each editor window that has been closed is handed to closedBrowser,
        /// and the reminder to save the edited files is shown.
        /// </summary>
        public unsafe void tmrBrowserMonitoring_Tick(object sender, EventArgs e)
        {
            if (this.IsDisposed || m_bBrowserMonitoringIsBusy || null == m_p_cBrowserList)
            {
                return;
            }
            m_bBrowserMonitoringIsBusy = true;
            try
            {
                List<BrowserList.Entry> lstClosed = m_p_cBrowserList.TakeClosed();
                foreach (BrowserList.Entry cEntry in lstClosed)
                {
                    BrowserData* p_cBrowserData = NativeMemory.New<BrowserData>();
                    NativeMemory.Set(p_cBrowserData->ScreenKey, NativeMemory.PATH, cEntry.ScreenKey);
                    closedBrowser(p_cBrowserData);
                    NativeMemory.Free(p_cBrowserData);
                    if (null != cEntry.Window && !cEntry.Window.IsDisposed)
                    {
                        cEntry.Window.Dispose();
                    }
                }
                if (0 < lstClosed.Count)
                {
                    if (0 == m_p_cBrowserList.Count)
                    {
                        VELRINIXOffice.DeleteSessionCookie();
                    }
                    openOfficeReminderScreen();
                }
            }
            finally
            {
                m_bBrowserMonitoringIsBusy = false;
            }
        }

        /// <summary>
        /// A closed editor window: the folder list is read again so the edited file shows its new
        /// state. Returns an error code (0 when the reload was started or was already running).
        /// </summary>
        public unsafe int AddReloadFileListOnBrowserClosedData(BrowserData* p_cBrowserData)
        {
            string sFileId = null;
            m_dicBrowserFileId.TryGetValue(p_cBrowserData->m_sScreenKey, out sFileId);
            m_dicBrowserFileId.Remove(p_cBrowserData->m_sScreenKey);
            if (null != bwReloadFileListOnBrowserClosed && !bwReloadFileListOnBrowserClosed.IsBusy)
            {
                bwReloadFileListOnBrowserClosed.RunWorkerAsync(sFileId);
            }
            return 0;
        }

        private void bwReloadFileListOnBrowserClosed_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            if (bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            bw.ReportProgress(0, e.Argument);
        }

        private void bwReloadFileListOnBrowserClosed_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.IsDisposed || Disposing)
            {
                return;
            }
            reloadFileList();
        }

        /// <summary>[ファイルの更新]: the list of edited files to save or delete.</summary>
        public void openOfficeFileSelectionScreen()
        {
            if (null == m_p_cOfficeFileSelectionScreen)
            {
                m_p_cOfficeFileSelectionScreen = new VELRINIXOfficeFileSelectionForm();
                m_p_cOfficeFileSelectionScreen.FormClosed += new FormClosedEventHandler(closedOfficeSubScreen);
                prepareOfficeScreen(m_p_cOfficeFileSelectionScreen);
                m_p_cOfficeFileSelectionScreen.showSelf();
            }
            else
            {
                m_p_cOfficeFileSelectionScreen.activateSelf();
            }
        }

        /// <summary>The reminder that edited files stay locked until they are updated.</summary>
        public void openOfficeReminderScreen()
        {
            if (null == m_p_cOfficeReminderScreen)
            {
                m_p_cOfficeReminderScreen = new VELRINIXOfficeReminderForm();
                m_p_cOfficeReminderScreen.FormClosed += new FormClosedEventHandler(closedOfficeSubScreen);
                prepareOfficeScreen(m_p_cOfficeReminderScreen);
                m_p_cOfficeReminderScreen.showSelf();
            }
            else
            {
                m_p_cOfficeReminderScreen.activateSelf();
            }
        }

        /// <summary>A file that MS Office Online can't edit.</summary>
        public void openOfficeUnsupportedFileScreen(string sFileName)
        {
            if (null == m_p_cOfficeUnsupportedFileScreen)
            {
                m_p_cOfficeUnsupportedFileScreen = new VELRINIXOfficeUnsupportedFileForm();
                m_p_cOfficeUnsupportedFileScreen.FormClosed += new FormClosedEventHandler(closedOfficeSubScreen);
                prepareOfficeScreen(m_p_cOfficeUnsupportedFileScreen);
                m_p_cOfficeUnsupportedFileScreen.setFileName(sFileName);
                m_p_cOfficeUnsupportedFileScreen.showSelf();
            }
            else
            {
                m_p_cOfficeUnsupportedFileScreen.activateSelf();
            }
        }

        /// <summary>
        /// A file this user is editing already: with its editor window still open the user may go
        /// on editing; with it closed the edit waits to be updated.
        /// </summary>
        public void openOfficeExclusiveControlReEditScreen(string sFileId, string sAccessUrl, string sFileName)
        {
            if (null != m_p_cBrowserList && null != m_p_cBrowserList.FindByFileId(sFileId))
            {
                if (null == m_p_cOfficeExclusiveControlReEditScreen)
                {
                    m_p_cOfficeExclusiveControlReEditScreen = new VELRINIXOfficeExclusiveControlReEditForm();
                    m_p_cOfficeExclusiveControlReEditScreen.FormClosed += new FormClosedEventHandler(closedOfficeSubScreen);
                    prepareOfficeScreen(m_p_cOfficeExclusiveControlReEditScreen);
                    m_strOfficeEditFileId = sFileId;
                    m_p_cOfficeExclusiveControlReEditScreen.setAccessUrl(sAccessUrl, sFileName);
                    m_p_cOfficeExclusiveControlReEditScreen.showSelf();
                }
                else
                {
                    m_p_cOfficeExclusiveControlReEditScreen.activateSelf();
                }
            }
            else if (null == m_p_cOfficeExclusiveControlFileUpdateScreen)
            {
                m_p_cOfficeExclusiveControlFileUpdateScreen = new VELRINIXOfficeExclusiveControlFileUpdateForm();
                m_p_cOfficeExclusiveControlFileUpdateScreen.FormClosed += new FormClosedEventHandler(closedOfficeSubScreen);
                prepareOfficeScreen(m_p_cOfficeExclusiveControlFileUpdateScreen);
                m_p_cOfficeExclusiveControlFileUpdateScreen.showSelf();
            }
            else
            {
                m_p_cOfficeExclusiveControlFileUpdateScreen.activateSelf();
            }
        }

        /// <summary>Places an Office screen like the other sub-screens and hands it the login state and the folder data.</summary>
        private unsafe void prepareOfficeScreen(VELRINIXExForm screen)
        {
            prepareSubScreen(screen);
            screen.setMyfolderData(m_p_cMyfolderData);
            screen.setGroupfolderData(m_p_cGroupfolderData);
            screen.setAutobackupfolderData(m_p_cAutobackupfolderData);
            screen.setManualbackupfolderData(m_p_cManualbackupfolderData);
            screen.setAutobackupfolderList(m_p_cAutobackupfolderList);
            screen.setManualbackupfolderList(m_p_cManualbackupfolderList);
        }

        /// <summary>
        /// One of the Office screens above has closed: it may close this screen too, or ask for
        /// the next step (go on editing, update the files); its field is cleared and it is
        /// disposed.
        /// </summary>
        private void closedOfficeSubScreen(object sender, FormClosedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            VELRINIXExForm screen = (VELRINIXExForm)sender;
            m_pointLocation = screen.getLocation();
            bool bOpenUpdate = false;
            if (screen == m_p_cOfficeFileSelectionScreen)
            {
                // 保存先へ移動・削除したファイルを一覧に反映する
                m_p_cOfficeFileSelectionScreen = null;
                reloadFileList();
            }
            if (screen == m_p_cOfficeReminderScreen) m_p_cOfficeReminderScreen = null;
            if (screen == m_p_cOfficeUnsupportedFileScreen) m_p_cOfficeUnsupportedFileScreen = null;
            if (screen == m_p_cOfficeExclusiveControlFileUpdateScreen)
            {
                bOpenUpdate = m_p_cOfficeExclusiveControlFileUpdateScreen.getOpenUpdateFlg();
                m_p_cOfficeExclusiveControlFileUpdateScreen = null;
            }
            if (screen == m_p_cOfficeExclusiveControlReEditScreen)
            {
                VELRINIXOfficeExclusiveControlReEditForm cReEdit = m_p_cOfficeExclusiveControlReEditScreen;
                m_p_cOfficeExclusiveControlReEditScreen = null;
                if (cReEdit.getOpenFlg())
                {
                    BrowserList.Entry cEntry = (null == m_p_cBrowserList) ? null : m_p_cBrowserList.FindByFileId(m_strOfficeEditFileId);
                    if (null != cEntry)
                    {
                        cEntry.Window.Activate();
                    }
                    else
                    {
                        openBrowser(cReEdit.getAccessUrl(), cReEdit.getMessage());
                    }
                }
            }
            if (screen.getParentClose() && 0 != screen.getOpenFormId())
            {
                closeSelf(true, screen.getOpenFormId());
            }
            else
            {
                activateSelf();
                if (bOpenUpdate)
                {
                    openOfficeFileSelectionScreen();
                }
            }
            screen.Dispose();
        }
    }
}
