/*
 * Opens, tracks and closes the child windows started from the folder list form: downloading
 * windows, the office new and office exclusive control windows, and several property windows. An
 * open method builds a window only when none is tracked, places it, hands it the same shared
 * settings, histories, management objects and backup timer, and then shows it. If a window is
 * already tracked, the open method only activates it. Downloading windows live in
 * m_pa_htDownloadingScreenList under string keys taken from m_lScreenKeyMax, and each other kind
 * lives in a single field. A close method unhooks FormClosed, then closes and disposes the window
 * and clears its slot. Failures are logged through CFBSTrace and returned as codes instead of
 * thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXFolderListInvoke : VELRINIXExForm
    {
        public unsafe int openDownloadingScreen()
        {
            // sFALT names the method in trace and error logs; every method here follows the same
            // pattern.
            const string sFALT = "openDownloadingScreen";
            VELRINIXDownloadingForm oDownloadingScreen = null;
            string sScreenKey = null;
            int lRc = 0;

            try
            {
                oDownloadingScreen = null;
                sScreenKey = null;

                // Each call takes the next counter value as its key; with windows "1" and "2"
                // open, this call uses "3".
                m_lScreenKeyMax += 1;
                sScreenKey = Convert.ToString(m_lScreenKeyMax);

                // The activate branch runs only if an entry already exists under the newly taken
                // key.
                if (false == m_pa_htDownloadingScreenList.ContainsKey(sScreenKey))
                {
                    //画面が存在しない場合
                    oDownloadingScreen = new VELRINIXDownloadingForm();

                    // Hooked so a user-initiated close gets traced; closeDownloadingScreen removes
                    // this handler before it closes the window itself.
                    oDownloadingScreen.FormClosed += closedDownloadingScreen;

                    //画面の位置を調整する
                    if (0 != m_pointLocation.X || 0 != m_pointLocation.Y)
                    {
                        oDownloadingScreen.setLocation(m_pointLocation);
                    }
                    else
                    {
                        // Centres the new window on this form with integer division: a form at
                        // (100,50) sized 800x600 and a window sized 400x200 give (100+200, 50+200)
                        // = (300,250).
                        Point p = new Point(this.Location.X + (this.Size.Width - oDownloadingScreen.Size.Width) / 2, this.Location.Y + (this.Size.Height - oDownloadingScreen.Size.Height) / 2);
                        oDownloadingScreen.setLocation(p);
                    }

                    // All of these hand over the form's shared objects, so the downloading window
                    // works on the same login, settings and history data as this form.
                    oDownloadingScreen.setLoginData(m_p_cLoginData);
                    oDownloadingScreen.setLoginSettings(m_p_cLoginSettings);
                    oDownloadingScreen.setBackupSettings(m_p_cBackupSettings);
                    oDownloadingScreen.setWidgetSettings(m_p_cWidgetSettings);
                    oDownloadingScreen.setNoticeSettings(m_p_cNoticeSettings);
                    oDownloadingScreen.setConnectSettings(m_p_cConnectSettings);
                    oDownloadingScreen.setActiveTime(m_p_cActiveTime);
                    oDownloadingScreen.setClientData(m_p_cClientData);
                    oDownloadingScreen.setForceLogout(m_p_bForceLogout);
                    oDownloadingScreen.setBackupHistoryList(m_p_cBackupHistoryList);
                    oDownloadingScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
                    oDownloadingScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
                    oDownloadingScreen.setBackupManagement(m_p_cBackupManagement);
                    oDownloadingScreen.setRestoreManagement(m_p_cRestoreManagement);
                    oDownloadingScreen.setTmrBackup(this.tmrBackup);

                    // The window is told the same key it is stored under in the table.
                    oDownloadingScreen.setScreenKey(sScreenKey);
                    oDownloadingScreen.showSelf();

                    // The entry is stored only after showSelf returns, so an exception while
                    // showing leaves the key unregistered even though m_lScreenKeyMax has already
                    // advanced.
                    m_pa_htDownloadingScreenList[sScreenKey] = oDownloadingScreen;
                }
                else
                {
                    //画面が表示されている場合
                    ((VELRINIXDownloadingForm)m_pa_htDownloadingScreenList[sScreenKey]).activateSelf();
                }

                lRc = 0;
            }
            catch (Exception ex)
            {
                // The key is passed to the log to identify the window; lRc takes whatever code
                // ExceptionLog returns.
                lRc = CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1001, sScreenKey);
            }

            return lRc;
        }

        public int closeDownloadingScreen(string sScreenKey)
        {
            const string sFALT = "closeDownloadingScreen";
            int lRc = 0;

            try
            {
                // An unknown key closes nothing but still reaches the counter reset below and
                // returns 0.
                if (true == m_pa_htDownloadingScreenList.ContainsKey(sScreenKey))
                {
                    ((VELRINIXDownloadingForm)m_pa_htDownloadingScreenList[sScreenKey]).FormClosed -= closedDownloadingScreen;

                    ((VELRINIXDownloadingForm)m_pa_htDownloadingScreenList[sScreenKey]).closeSelf();
                    // After closing, the window is disposed if it implements IDisposable, and its
                    // slot is nulled before the key is removed.
                    if (null != m_pa_htDownloadingScreenList[sScreenKey])
                    {
                        IDisposable oDisp = m_pa_htDownloadingScreenList[sScreenKey] as IDisposable;
                        if (oDisp != null)
                        {
                            oDisp.Dispose();
                        }

                        m_pa_htDownloadingScreenList[sScreenKey] = null;
                    }

                    m_pa_htDownloadingScreenList.Remove(sScreenKey);
                }

                // Keys restart at 1 only when no window remains, so a new key is always larger
                // than every key still in use and never collides with a live window.
                if (0 == m_pa_htDownloadingScreenList.Count)
                {
                    m_lScreenKeyMax = 0;
                }

                lRc = 0;
            }
            catch (Exception ex)
            {
                // Logged with the requested key; the table may already have lost the entry when
                // the exception happened.
                lRc = CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1002, sScreenKey);
            }

            return lRc;
        }

        public virtual void closedDownloadingScreen(object sender, FormClosedEventArgs e)
        {
            const string sFALT = "closedDownloadingScreen";

            try
            {
                // Only writes a debug trace telling whether this form is already disposed; it
                // touches no tracking table, so a window the user closes stays registered until
                // closeDownloadingScreen runs for its key.
                if (true == this.IsDisposed)
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is being maintained.");
                }
                else
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is in operation.");
                }
            }
            catch (Exception ex)
            {
                CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1003);
            }
        }

        /// <summary>
        /// Brings the most recently keyed downloading window forward and switches it to a result
        /// view. This assumes the window under key m_lScreenKeyMax is still registered. If it was
        /// closed while older ones remain, the lookup returns null and no window is changed.
        /// </summary>
        public void changeDownloadingScreen(long llDownloadSucceededCount, long llDownloadFailedCount)
        {
            VELRINIXDownloadingForm oDownloadingScreen = null;
            oDownloadingScreen = null;

            // Nothing happens when the table is missing or empty.
            if (null != m_pa_htDownloadingScreenList && 0 < m_pa_htDownloadingScreenList.Count)
            {
                oDownloadingScreen = (VELRINIXDownloadingForm)m_pa_htDownloadingScreenList[Convert.ToString(m_lScreenKeyMax)];
                if (null == oDownloadingScreen)
                {
                    return;
                }
                // A minimized window is restored first so activateSelf brings it into view.
                if (FormWindowState.Minimized == oDownloadingScreen.WindowState)
                {
                    oDownloadingScreen.WindowState = FormWindowState.Normal;
                }
                oDownloadingScreen.activateSelf();

                // Both successes and failures select view 3, failures with no success select 4,
                // and every other case selects 2; for example 5 succeeded and 0 failed gives 2, 0
                // and 2 gives 4, and 0 and 0 also gives 2.
                if (0 < llDownloadSucceededCount && 0 < llDownloadFailedCount)
                {
                    oDownloadingScreen.changeScreen(3);
                }
                else if (0 >= llDownloadSucceededCount && 0 < llDownloadFailedCount)
                {
                    oDownloadingScreen.changeScreen(4);
                }
                else
                {
                    oDownloadingScreen.changeScreen(2);
                }

                oDownloadingScreen = null;
            }
        }

        /// <summary>
        /// Keeps a single office new window in m_p_cOfficeNewScreen. p_sParentFileId is applied
        /// only when the window is created, so a call made while one is tracked keeps the earlier
        /// parent and just activates it.
        /// </summary>
        public unsafe int openOfficeNewScreen(string p_sParentFileId)
        {
            const string sFALT = "openOfficeNewScreen";
            int lRc = 0;

            try
            {
                if (null == m_p_cOfficeNewScreen)
                {
                    m_p_cOfficeNewScreen = new VELRINIXOfficeNewForm();

                    // Like the other FormClosed hooks here, this one only traces;
                    // m_p_cOfficeNewScreen is cleared only by closeOfficeNewScreen.
                    m_p_cOfficeNewScreen.FormClosed += closedOfficeNewScreen;

                    //画面の位置を調整する
                    if (0 != m_pointLocation.X || 0 != m_pointLocation.Y)
                    {
                        m_p_cOfficeNewScreen.setLocation(m_pointLocation);
                    }
                    else
                    {
                        Point p = new Point(this.Location.X + (this.Size.Width - m_p_cOfficeNewScreen.Size.Width) / 2, this.Location.Y + (this.Size.Height - m_p_cOfficeNewScreen.Size.Height) / 2);
                        m_p_cOfficeNewScreen.setLocation(p);
                    }

                    m_p_cOfficeNewScreen.setLoginData(m_p_cLoginData);
                    m_p_cOfficeNewScreen.setLoginSettings(m_p_cLoginSettings);
                    m_p_cOfficeNewScreen.setBackupSettings(m_p_cBackupSettings);
                    m_p_cOfficeNewScreen.setWidgetSettings(m_p_cWidgetSettings);
                    m_p_cOfficeNewScreen.setNoticeSettings(m_p_cNoticeSettings);
                    m_p_cOfficeNewScreen.setConnectSettings(m_p_cConnectSettings);
                    m_p_cOfficeNewScreen.setActiveTime(m_p_cActiveTime);
                    m_p_cOfficeNewScreen.setClientData(m_p_cClientData);
                    m_p_cOfficeNewScreen.setForceLogout(m_p_bForceLogout);
                    m_p_cOfficeNewScreen.setBackupHistoryList(m_p_cBackupHistoryList);
                    m_p_cOfficeNewScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
                    m_p_cOfficeNewScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
                    m_p_cOfficeNewScreen.setBackupManagement(m_p_cBackupManagement);
                    m_p_cOfficeNewScreen.setRestoreManagement(m_p_cRestoreManagement);
                    m_p_cOfficeNewScreen.setTmrBackup(this.tmrBackup);
                    // The parent file ID is set last, after the shared objects and before the
                    // window is shown.
                    m_p_cOfficeNewScreen.setParentFileId(p_sParentFileId);

                    m_p_cOfficeNewScreen.showSelf();
                }
                else
                {
                    m_p_cOfficeNewScreen.activateSelf();
                }

                lRc = 0;
            }
            catch (Exception ex)
            {
                lRc = CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1004);
            }

            return lRc;
        }

        /// <summary>
        /// Returns 0 whether or not a window was open. The handler is removed first so this
        /// programmatic close does not trigger closedOfficeNewScreen, and the field is nulled so
        /// the next open builds a fresh window.
        /// </summary>
        public int closeOfficeNewScreen()
        {
            const string sFALT = "closeOfficeNewScreen";
            int lRc = 0;

            try
            {
                if (null != m_p_cOfficeNewScreen)
                {
                    m_p_cOfficeNewScreen.FormClosed -= closedOfficeNewScreen;

                    m_p_cOfficeNewScreen.closeSelf();
                    if (null != m_p_cOfficeNewScreen)
                    {
                        IDisposable oDisp = m_p_cOfficeNewScreen as IDisposable;
                        if (oDisp != null)
                        {
                            oDisp.Dispose();
                        }

                        m_p_cOfficeNewScreen = null;
                    }
                }

                lRc = 0;
            }
            catch (Exception ex)
            {
                lRc = CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1005);
            }

            return lRc;
        }

        /// <summary>
        /// Traces only; it leaves m_p_cOfficeNewScreen set, so the window stays tracked after a
        /// user close.
        /// </summary>
        public virtual void closedOfficeNewScreen(object sender, FormClosedEventArgs e)
        {
            const string sFALT = "closedOfficeNewScreen";

            try
            {
                if (true == this.IsDisposed)
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is being maintained.");
                }
                else
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is in operation.");
                }
            }
            catch (Exception ex)
            {
                CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1006);
            }
        }

        public int closeBrowser(BrowserData p_cBrowserData)
        {
            const string sFALT = "closeBrowser";
            int lRc = 0;

            try
            {
                lRc = 0;
            }
            catch (Exception ex)
            {
                lRc = CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1007, p_cBrowserData.m_sScreenKey);
            }

            return lRc;
        }

        /// <summary>
        /// Receives a raw BrowserData pointer and only writes a trace line; the pointer is never
        /// dereferenced.
        /// </summary>
        public virtual unsafe void closedBrowser(BrowserData* p_cBrowserData)
        {
            const string sFALT = "closedBrowser";

            try
            {
                if (true == this.IsDisposed)
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is being maintained.");
                }
                else
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is in operation.");
                }
            }
            catch (Exception ex)
            {
                CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1008);
            }
        }

        /// <summary>
        /// Same single-window rule as the office new window: the file ID and nickname are applied
        /// only when the window is created, and later calls while one is tracked only activate it.
        /// </summary>
        public unsafe int openOfficeExclusiveControlScreen(string p_sFileId, string p_sNickname)
        {
            const string sFALT = "openOfficeExclusiveControlScreen";
            int lRc = 0;

            try
            {
                if (null == m_p_cOfficeExclusiveControlScreen)
                {
                    m_p_cOfficeExclusiveControlScreen = new VELRINIXOfficeExclusiveControlForm();

                    m_p_cOfficeExclusiveControlScreen.FormClosed += closedOfficeExclusiveControlScreen;

                    //画面の位置を調整する
                    if (0 != m_pointLocation.X || 0 != m_pointLocation.Y)
                    {
                        m_p_cOfficeExclusiveControlScreen.setLocation(m_pointLocation);
                    }
                    else
                    {
                        Point p = new Point(this.Location.X + (this.Size.Width - m_p_cOfficeExclusiveControlScreen.Size.Width) / 2, this.Location.Y + (this.Size.Height - m_p_cOfficeExclusiveControlScreen.Size.Height) / 2);
                        m_p_cOfficeExclusiveControlScreen.setLocation(p);
                    }

                    m_p_cOfficeExclusiveControlScreen.setLoginData(m_p_cLoginData);
                    m_p_cOfficeExclusiveControlScreen.setLoginSettings(m_p_cLoginSettings);
                    m_p_cOfficeExclusiveControlScreen.setBackupSettings(m_p_cBackupSettings);
                    m_p_cOfficeExclusiveControlScreen.setWidgetSettings(m_p_cWidgetSettings);
                    m_p_cOfficeExclusiveControlScreen.setNoticeSettings(m_p_cNoticeSettings);
                    m_p_cOfficeExclusiveControlScreen.setConnectSettings(m_p_cConnectSettings);
                    m_p_cOfficeExclusiveControlScreen.setActiveTime(m_p_cActiveTime);
                    m_p_cOfficeExclusiveControlScreen.setClientData(m_p_cClientData);
                    m_p_cOfficeExclusiveControlScreen.setForceLogout(m_p_bForceLogout);
                    m_p_cOfficeExclusiveControlScreen.setBackupHistoryList(m_p_cBackupHistoryList);
                    m_p_cOfficeExclusiveControlScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
                    m_p_cOfficeExclusiveControlScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
                    m_p_cOfficeExclusiveControlScreen.setBackupManagement(m_p_cBackupManagement);
                    m_p_cOfficeExclusiveControlScreen.setRestoreManagement(m_p_cRestoreManagement);
                    m_p_cOfficeExclusiveControlScreen.setTmrBackup(this.tmrBackup);
                    // These two values are passed after the shared settings and before the window
                    // is shown.
                    m_p_cOfficeExclusiveControlScreen.setFileId(p_sFileId);
                    m_p_cOfficeExclusiveControlScreen.setNickname(p_sNickname);

                    m_p_cOfficeExclusiveControlScreen.showSelf();
                }
                else
                {
                    m_p_cOfficeExclusiveControlScreen.activateSelf();
                }

                lRc = 0;
            }
            catch (Exception ex)
            {
                lRc = CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1009);
            }

            return lRc;
        }

        /// <summary>
        /// Same order as the other close methods: unhook, close, dispose, then null the field so
        /// openOfficeExclusiveControlScreen creates a new window next time.
        /// </summary>
        public int closeOfficeExclusiveControlScreen()
        {
            const string sFALT = "closeOfficeExclusiveControlScreen";
            int lRc = 0;

            try
            {
                if (null != m_p_cOfficeExclusiveControlScreen)
                {
                    m_p_cOfficeExclusiveControlScreen.FormClosed -= closedOfficeExclusiveControlScreen;

                    m_p_cOfficeExclusiveControlScreen.closeSelf();
                    if (null != m_p_cOfficeExclusiveControlScreen)
                    {
                        IDisposable oDisp = m_p_cOfficeExclusiveControlScreen as IDisposable;
                        if (oDisp != null)
                        {
                            oDisp.Dispose();
                        }

                        m_p_cOfficeExclusiveControlScreen = null;
                    }
                }

                lRc = 0;
            }
            catch (Exception ex)
            {
                lRc = CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1010);
            }

            return lRc;
        }

        /// <summary>
        /// Traces only; the tracking field is cleared only by closeOfficeExclusiveControlScreen.
        /// </summary>
        public virtual void closedOfficeExclusiveControlScreen(object sender, FormClosedEventArgs e)
        {
            const string sFALT = "closedOfficeExclusiveControlScreen";

            try
            {
                if (true == this.IsDisposed)
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is being maintained.");
                }
                else
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is in operation.");
                }

            }
            catch (Exception ex)
            {
                CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1011);
            }
        }

        /// <summary>
        /// Starts a loading animation on a tree node. A new WinForms timer, tagged with the node so
        /// the Tick handler can find it, calls the caller's handler on each tick. The node's
        /// current ImageKey is saved first so hideLoadingTreeIcon can restore it. If the node's
        /// timer already runs, nothing changes, so repeated calls neither stack timers nor
        /// overwrite the saved key.
        /// </summary>
        public void dispLoadingTreeIcon(VELRINIXTreeNode treeNode, EventHandler eventHandler)
        {
            System.Windows.Forms.Timer oTimer = null;
            if ((treeNode.getTimer() != null) && treeNode.getTimer().Enabled)
            {
                //動いている場合は何もしない
            }
            else
            {
                oTimer = null;
                treeNode.setTmpImageKey(treeNode.ImageKey);

                oTimer = new System.Windows.Forms.Timer();
                oTimer.Tick += eventHandler;
                // 70 ms between ticks gives about 14 ticks per second (1000 / 70 ≈ 14.3).
                oTimer.Interval = 70;
                oTimer.Tag = treeNode;
                oTimer.Start();
                // The node keeps the timer so hideLoadingTreeIcon and later calls can check and
                // stop it.
                treeNode.setTimer(oTimer);
            }
        }

        /// <summary>
        /// Stops the node's animation and puts back the saved icon. If the node has a stopped
        /// timer, the method returns at once and leaves the icon alone, so a second call cannot
        /// overwrite ImageKey with the already emptied saved key. With no timer at all, the icon is
        /// still restored from the saved key.
        /// </summary>
        public void hideLoadingTreeIcon(VELRINIXTreeNode treeNode)
        {
            if (treeNode.getTimer() != null)
            {
                //動いている場合は止める
                if (!treeNode.getTimer().Enabled)
                {
                    return;
                }
                treeNode.getTimer().Stop();
            }
            // SelectedImageKey follows ImageKey so the node shows the same icon when selected; the
            // saved key is then emptied.
            treeNode.ImageKey = treeNode.getTmpImageKey();
            treeNode.SelectedImageKey = treeNode.ImageKey;
            treeNode.setTmpImageKey("");
        }

        /// <summary>
        /// Disposes the entries of m_a_oSourceFileList whose type is exactly VELRINIXTreeNode or
        /// VELRINIXListViewItem, clears every slot, then drops the array. A null array makes this a
        /// no-op. Every slot must be non-null, since GetType is called on each one. Instances of
        /// subclasses of either type are not disposed, though their slots are still cleared.
        /// </summary>
        public void releaseSourceFileList()
        {
            int lCtr;
            VELRINIXListViewItem oVELRINIXListViewItem = null;
            VELRINIXTreeNode oTreeNode = null;

            oVELRINIXListViewItem = null;
            oTreeNode = null;

            oVELRINIXListViewItem = null;
            if (null != m_a_oSourceFileList)
            {
                for (lCtr = 0; lCtr < m_a_oSourceFileList.Length; lCtr++)
                {
                    // Exact type match: subclasses of VELRINIXTreeNode or VELRINIXListViewItem are not
                    // disposed, though their slots are still cleared.
                    if (typeof(VELRINIXTreeNode) == m_a_oSourceFileList[lCtr].GetType())
                    {
                        oTreeNode = (VELRINIXTreeNode)m_a_oSourceFileList[lCtr];
                        if (null != oTreeNode)
                        {
                            IDisposable oDisp = oTreeNode;
                            if (oDisp != null)
                            {
                                oDisp.Dispose();
                            }

                            oTreeNode = null;
                        }
                    }
                    else if (typeof(VELRINIXListViewItem) == m_a_oSourceFileList[lCtr].GetType())
                    {
                        oVELRINIXListViewItem = (VELRINIXListViewItem)m_a_oSourceFileList[lCtr];
                        if (null != oVELRINIXListViewItem)
                        {
                            IDisposable oDisp = oVELRINIXListViewItem;
                            if (oDisp != null)
                            {
                                oDisp.Dispose();
                            }

                            oVELRINIXListViewItem = null;
                        }
                    }
                    // Every slot is cleared whatever its type, so the array no longer holds the
                    // items before it is released.
                    m_a_oSourceFileList[lCtr] = null;
                }
                if (null != m_a_oSourceFileList)
                {
                    m_a_oSourceFileList = null;
                    m_a_oSourceFileList = null;
                }
            }

        }

        /// <summary>
        /// Returns 0 whether or not the window was open; unhooks the trace handler, closes and
        /// disposes the window, then nulls m_p_cProp0010.
        /// </summary>
        public int closeVELRINIXProp0010Screen()
        {
            const string sFALT = "closeVELRINIXProp0010Screen";
            int lRc = 0;

            try
            {
                if (null != m_p_cProp0010)
                {
                    m_p_cProp0010.FormClosed -= closedVELRINIXProp0010Screen;

                    m_p_cProp0010.closeSelf();
                    if (null != m_p_cProp0010)
                    {
                        IDisposable oDisp = m_p_cProp0010 as IDisposable;
                        if (oDisp != null)
                        {
                            oDisp.Dispose();
                        }

                        m_p_cProp0010 = null;
                    }
                }

                lRc = 0;
            }
            catch (Exception ex)
            {
                lRc = CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1012);
            }

            return lRc;
        }

        /// <summary>
        /// Traces only and leaves m_p_cProp0010 set.
        /// </summary>
        public virtual void closedVELRINIXProp0010Screen(object sender, FormClosedEventArgs e)
        {
            const string sFALT = "closedVELRINIXProp0010Screen";

            try
            {
                if (true == this.IsDisposed)
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is being maintained.");
                }
                else
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is in operation.");
                }
            }
            catch (Exception ex)
            {
                CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1013);
            }
        }

        /// <summary>
        /// Same sequence as closeVELRINIXProp0010Screen, applied to m_p_cProp0030.
        /// </summary>
        public int closeVELRINIXProp0030Screen()
        {
            const string sFALT = "closeVELRINIXProp0030Screen";
            int lRc = 0;

            try
            {
                if (null != m_p_cProp0030)
                {
                    m_p_cProp0030.FormClosed -= closedVELRINIXProp0030Screen;

                    m_p_cProp0030.closeSelf();
                    if (null != m_p_cProp0030)
                    {
                        IDisposable oDisp = m_p_cProp0030 as IDisposable;
                        if (oDisp != null)
                        {
                            oDisp.Dispose();
                        }

                        m_p_cProp0030 = null;
                    }
                }

                lRc = 0;
            }
            catch (Exception ex)
            {
                lRc = CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1014);
            }

            return lRc;
        }

        public virtual void closedVELRINIXProp0030Screen(object sender, FormClosedEventArgs e)
        {
            const string sFALT = "closedVELRINIXProp0030Screen";

            try
            {
                if (true == this.IsDisposed)
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is being maintained.");
                }
                else
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is in operation.");
                }
            }
            catch (Exception ex)
            {
                CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1015);
            }
        }

        /// <summary>
        /// Same sequence for m_p_cProM0000; the handler is removed before closeSelf so the
        /// programmatic close is not traced.
        /// </summary>
        public int closeVELRINIXProM0000Screen()
        {
            const string sFALT = "closeVELRINIXProM0000Screen";
            int lRc = 0;

            try
            {
                if (null != m_p_cProM0000)
                {
                    m_p_cProM0000.FormClosed -= closedVELRINIXProM0000Screen;

                    m_p_cProM0000.closeSelf();
                    if (null != m_p_cProM0000)
                    {
                        IDisposable oDisp = m_p_cProM0000 as IDisposable;
                        if (oDisp != null)
                        {
                            oDisp.Dispose();
                        }

                        m_p_cProM0000 = null;
                    }
                }

                lRc = 0;
            }
            catch (Exception ex)
            {
                lRc = CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1016);
            }

            return lRc;
        }

        public virtual void closedVELRINIXProM0000Screen(object sender, FormClosedEventArgs e)
        {
            const string sFALT = "closedVELRINIXProM0000Screen";

            try
            {
                if (true == this.IsDisposed)
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is being maintained.");
                }
                else
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is in operation.");
                }
            }
            catch (Exception ex)
            {
                CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1017);
            }
        }

        /// <summary>
        /// Clones each selected item into an object array and hands the array to the other
        /// overload. The screen therefore gets copies that are not the list view's own items. With
        /// no selection the overload receives null instead of an empty array, so it must accept
        /// null.
        /// </summary>
        public void openVELRINIXProN0160Screen(ListView.SelectedListViewItemCollection selectedItems)
        {
            //複製して object(型) に格納する
            object[] a_oTmpSelectedItems = null;
            a_oTmpSelectedItems = null;
            if (0 < selectedItems.Count)
            {
                a_oTmpSelectedItems = new object[selectedItems.Count];
                for (int lCtr = 0; lCtr < selectedItems.Count; lCtr++)
                {
                    //該当行の値を複製する
                    a_oTmpSelectedItems[lCtr] = selectedItems[lCtr].Clone();
                }
            }

            this.openVELRINIXProN0160Screen(a_oTmpSelectedItems);
        }

        /// <summary>
        /// Same close sequence for m_p_cProN0160; the next open creates a fresh window because the
        /// field ends up null.
        /// </summary>
        public int closeVELRINIXProN0160Screen()
        {
            const string sFALT = "closeVELRINIXProN0160Screen";
            int lRc = 0;

            try
            {
                if (null != m_p_cProN0160)
                {
                    m_p_cProN0160.FormClosed -= closedVELRINIXProN0160Screen;

                    m_p_cProN0160.closeSelf();
                    if (null != m_p_cProN0160)
                    {
                        IDisposable oDisp = m_p_cProN0160 as IDisposable;
                        if (oDisp != null)
                        {
                            oDisp.Dispose();
                        }

                        m_p_cProN0160 = null;
                    }
                }

                lRc = 0;
            }
            catch (Exception ex)
            {
                lRc = CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1018);
            }

            return lRc;
        }

        public virtual void closedVELRINIXProN0160Screen(object sender, FormClosedEventArgs e)
        {
            const string sFALT = "closedVELRINIXProN0160Screen";

            try
            {
                if (true == this.IsDisposed)
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is being maintained.");
                }
                else
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is in operation.");
                }
            }
            catch (Exception ex)
            {
                CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1019);
            }
        }

        /// <summary>
        /// Same close sequence for m_p_cProN0200, with the error code ERROR_CD_1020 on failure.
        /// </summary>
        public int closeVELRINIXProN0200Screen()
        {
            const string sFALT = "closeVELRINIXProN0200Screen";
            int lRc = 0;

            try
            {
                if (null != m_p_cProN0200)
                {
                    m_p_cProN0200.FormClosed -= closedVELRINIXProN0200Screen;

                    m_p_cProN0200.closeSelf();
                    if (null != m_p_cProN0200)
                    {
                        IDisposable oDisp = m_p_cProN0200 as IDisposable;
                        if (oDisp != null)
                        {
                            oDisp.Dispose();
                        }

                        m_p_cProN0200 = null;
                    }
                }

                lRc = 0;
            }
            catch (Exception ex)
            {
                lRc = CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1020);
            }

            return lRc;
        }

        /// <summary>
        /// Traces only; m_p_cProN0200 is cleared only by closeVELRINIXProN0200Screen.
        /// </summary>
        public virtual void closedVELRINIXProN0200Screen(object sender, FormClosedEventArgs e)
        {
            const string sFALT = "closedVELRINIXProN0200Screen";

            try
            {
                if (true == this.IsDisposed)
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is being maintained.");
                }
                else
                {
                    CFBSTrace.VELRINIXTrace(LOGLV_DEBUG, "VELRINIXFolderList", sFALT, "　 VELRINIXFolderList is in operation.");
                }
            }
            catch (Exception ex)
            {
                CFBSTrace.ExceptionLog(ex, "VELRINIXFolderList", sFALT, CFBSTrace.LOG_LEV_ERROR, VELRINIXFolderList_Error.ERROR_CD_1021);
            }
        }

        /// <summary>
        /// Resources are released only on explicit disposal. The finally makes sure the base form
        /// is still disposed if releaseResources throws, and the exception then continues out of
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    releaseResources();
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
