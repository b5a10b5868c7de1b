/*
 * Base window for the application's forms. It keeps pointers to shared settings, login, history
 * and folder data that a caller hands in through set methods, and on hide or close it records an
 * open-form id and whether the parent should close. setLocation clamps a requested position into
 * the screen's working area, and the Load handler applies it; when m_bFormMoved is set, the form
 * can be dragged by its client area. Derived forms can cover the client area with a loading
 * overlay, which the Shown handler removes unless told not to. launchIe stores a URL and up to two
 * element id and value pairs, then starts a background worker; setIeElementValue writes those
 * values into a browser page whose address matches the URL.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Reflection;
using System.Drawing;
using SHDocVw;

namespace VELRINIX
{
    public partial class VELRINIXForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Set to 2 by the constructor; no method in this class reads or changes it afterwards.
        /// </summary>
        public int m_iLoadErrorFlg;
        /// <summary>
        /// Read through getParentClose. The Load handler sets it to true, and hideSelf and
        /// closeSelf overwrite it with the caller's choice, or with true whenever the open-form id
        /// is 5.
        /// </summary>
        public bool m_bParentClose;
        /// <summary>
        /// Turns on dragging; while it is false, the MouseDown and MouseMove handlers return at
        /// once.
        /// </summary>
        public bool m_bFormMoved;
        public int m_iFormGroup;
        /// <summary>
        /// Holds the id passed to hideSelf or closeSelf when that id is positive, and 0 otherwise;
        /// getOpenFormId reads it back.
        /// </summary>
        public int m_iOpenFormId;

        /// <summary>
        /// Target position computed by setLocation and applied in the Load handler unless
        /// m_bNoSetLocation is set; it stays (0, 0) if setLocation is never called.
        /// </summary>
        public Point m_pointLocation;
        /// <summary>
        /// Cursor position in client coordinates at the last left-button press, used as the grab
        /// offset while dragging.
        /// </summary>
        private Point m_pointTmpLocation;

        /// <summary>
        /// Loading overlay parts, built by dispProcessingScreen and disposed by
        /// hideProcessingScreen or releaseResources. The panel and picture always exist together,
        /// and the label exists only when non-empty text was given.
        /// </summary>
        private Panel m_p_pnlProcessingScreen;
        private PictureBox m_p_picLoading;
        private Label m_p_lblProcessingScreen;

        /// <summary>
        /// Filled by launchIe and read by setIeElementValue. launchIe stores each id together with
        /// its value or leaves both null, so an id is non-null exactly when its value is.
        /// </summary>
        private String m_p_sIeUrl;
        private String m_p_sIeId1;
        private String m_p_sIeValue1;
        private String m_p_sIeId2;
        private String m_p_sIeValue2;

        /// <summary>
        /// These pointers arrive through the set methods, and releaseResources only clears them
        /// without freeing, so the memory behind them stays with whoever supplied it.
        /// </summary>
        public unsafe LoginSettings* m_p_cLoginSettings;
        public unsafe BackupSettings* m_p_cBackupSettings;
        public unsafe WidgetSettings* m_p_cWidgetSettings;
        public unsafe WindowSettings* m_p_cWindowSettings;
        public unsafe OfficeSettings* m_p_cOfficeSettings;
        public unsafe NoticeSettings* m_p_cNoticeSettings;
        public bool m_moveOverWriteWarning;
        public unsafe ConnectSettings* m_p_cConnectSettings;
        public unsafe ActiveTime* m_p_cActiveTime;

        public unsafe ClientData* m_p_cClientData;
        /// <summary>
        /// Points at a flag held elsewhere and is exposed unchanged through setForceLogout and
        /// getForceLogout.
        /// </summary>
        public unsafe bool* m_p_bForceLogout;

        public unsafe HistoryList* m_p_cBackupHistoryList;
        public unsafe HistoryList* m_p_cRestoreHistoryList;
        public unsafe HistoryList* m_p_cDeleteHistoryList;

        /// <summary>
        /// When the open-form id is 5 and this pointer is non-null, closeSelf passes it to
        /// Module1.acym.
        /// </summary>
        public unsafe LoginData* m_p_cLoginData;
        public unsafe FileData* m_p_cMyfolderData;
        public unsafe FileData* m_p_cGroupfolderData;
        public unsafe FileData* m_p_cSyncfolderData;
        public unsafe FileData* m_p_cAutobackupfolderData;
        public unsafe FileData* m_p_cManualbackupfolderData;
        public unsafe FileList* m_p_cAutobackupfolderList;
        public unsafe FileList* m_p_cManualbackupfolderList;

        /// <summary>
        /// When true, hideProcessingScreen keeps the control box hidden instead of restoring it.
        /// </summary>
        public bool m_bHideControlBox;
        /// <summary>
        /// When true, the Load handler keeps the position the form already has and ignores
        /// m_pointLocation.
        /// </summary>
        public bool m_bNoSetLocation;
        public VELRINIXForm m_p_cVisibleForm;
        /// <summary>
        /// Tray icon supplied by setNotifyIcon; the changeIcon methods use it directly, so it must
        /// be set before they are called.
        /// </summary>
        public NotifyIcon notifyIcon;

        /// <summary>
        /// Native character buffers. Unlike the other pointer fields, releaseResources hands each
        /// non-null one to Module1.free before clearing it.
        /// </summary>
        public unsafe char* m_pa_chSessionId;
        public unsafe char* m_pa_chAccountId;

        public Timer tmrBackup;
        /// <summary>
        /// When true, the Shown handler leaves any loading overlay in place instead of removing it.
        /// </summary>
        public bool m_bNoShownHideProcessingScreen;

        private System.ComponentModel.Container components;
        /// <summary>
        /// Started by asyncLaunchIe. Its completion handler reports failures, and the FormClosed
        /// handler asks it to cancel.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwLaunchIe;

        /// <summary>
        /// Puts every field into a known empty state first, then sets the caption and, if one can
        /// be loaded, the window icon.
        /// </summary>
        public unsafe VELRINIXForm()
        {
            Icon icon = default(Icon);

            var flag = default(bool);
            // The flag becomes true on both normal exits, including the early return when no
            // window icon is available. It stays false only when an exception escapes, and the
            // finally block then disposes the partly built form before the exception propagates.
            try
            {
                InitializeComponent();
                icon = null;
                m_iLoadErrorFlg = 2;
                m_bParentClose = false;
                m_bFormMoved = false;
                m_iFormGroup = 0;
                m_iOpenFormId = 0;
                var point = new Point();
                m_pointLocation = new Point(0, 0);
                m_p_cLoginSettings = null;
                m_p_cBackupSettings = null;
                m_p_cWidgetSettings = null;
                m_p_cWindowSettings = null;
                m_p_cOfficeSettings = null;
                m_p_cNoticeSettings = null;
                m_p_cConnectSettings = null;
                m_p_cActiveTime = null;
                m_p_cClientData = null;
                m_p_bForceLogout = null;
                m_p_cBackupHistoryList = null;
                m_p_cRestoreHistoryList = null;
                m_p_cDeleteHistoryList = null;
                m_p_cLoginData = null;
                m_p_cMyfolderData = null;
                m_p_cGroupfolderData = null;
                m_p_cSyncfolderData = null;
                m_p_cAutobackupfolderData = null;
                m_p_cManualbackupfolderData = null;
                m_p_cAutobackupfolderList = null;
                m_p_cManualbackupfolderList = null;
                m_p_cVisibleForm = null;
                m_bHideControlBox = false;
                m_bNoSetLocation = false;
                point = new Point(0, 0);
                m_pointTmpLocation = point;
                m_p_pnlProcessingScreen = null;
                m_p_picLoading = null;
                m_p_lblProcessingScreen = null;
                m_p_sIeUrl = null;
                m_p_sIeId1 = null;
                m_p_sIeValue1 = null;
                m_p_sIeId2 = null;
                m_p_sIeValue2 = null;
                m_bNoShownHideProcessingScreen = false;
                if (m_bHideControlBox)
                {
                    ControlBox = false;
                }
                Text = "フレッツ・あずけ〜る　専用ツール";
                // When getIconOfWindow fails, the form keeps its default icon and the constructor
                // returns normally without disposing anything.
                if (!VELRINIXCommon.getIconOfWindow(ref icon))
                {
                    flag = true;
                    return;
                }
                Icon = icon;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        public bool getParentClose()
        {
            var flag = m_bParentClose;
            return flag;
        }

        public int getFormGroup()
        {
            var num = m_iFormGroup;
            return num;
        }

        public int getOpenFormId()
        {
            var num = m_iOpenFormId;
            return num;
        }

        public void showSelf()
        {
            Show();
        }

        public void hideSelf()
        {
            Hide();
        }

        /// <summary>
        /// Records the open-form id and the parent-close choice, then hides the form. Ids of 0 or
        /// less are stored as 0, and id 5 forces m_bParentClose to true whatever was passed:
        /// hideSelf(false, 5) stores 5 and true, while hideSelf(false, -1) stores 0 and false.
        /// </summary>
        public void hideSelf(bool bParentClose, int iOpenFormId)
        {
            if (0 < iOpenFormId)
            {
                m_iOpenFormId = iOpenFormId;
            }
            else
            {
                m_iOpenFormId = 0;
            }
            if (5 == iOpenFormId)
            {
                m_bParentClose = true;
            }
            else
            {
                m_bParentClose = bParentClose;
            }
            hideSelf();
        }

        /// <summary>
        /// Passes -1, so the stored open-form id becomes 0.
        /// </summary>
        public void hideSelf(bool bParentClose)
        {
            hideSelf(bParentClose, -1);
        }

        /// <summary>
        /// Shows the form first, because hideSelf may have hidden it, then brings it to the
        /// foreground.
        /// </summary>
        public void activateSelf()
        {
            Show();
            Activate();
        }

        /// <summary>
        /// Applies the same id and parent-close rules as hideSelf before closing, so a caller
        /// reading getOpenFormId or getParentClose after the close sees these values.
        /// </summary>
        public unsafe void closeSelf(bool bParentClose, int iOpenFormId, bool bHideSelf)
        {
            if (0 < iOpenFormId)
            {
                m_iOpenFormId = iOpenFormId;
            }
            else
            {
                m_iOpenFormId = 0;
            }
            if (5 == iOpenFormId)
            {
                m_bParentClose = true;
                // With id 5, the stored login data also goes to Module1.acym, but only if a
                // pointer was supplied.
                if (!(null == m_p_cLoginData))
                {
                    Module1.acym(m_p_cLoginData);
                }
            }
            else
            {
                m_bParentClose = bParentClose;
            }
            // When bHideSelf is set, the form leaves the screen before Close raises its closing
            // events.
            if (bHideSelf)
            {
                hideSelf();
            }
            Close();
        }

        /// <summary>
        /// Sets bHideSelf to true. The shorter overloads below also default the id to -1, which is
        /// stored as 0, and the parent-close flag to false.
        /// </summary>
        public void closeSelf(bool bParentClose, int iOpenFormId)
        {
            closeSelf(bParentClose, iOpenFormId, true);
        }

        public void closeSelf(bool bParentClose)
        {
            closeSelf(bParentClose, -1);
        }

        public void closeSelf()
        {
            closeSelf(false, -1);
        }

        /// <summary>
        /// Only computes and stores the position. The Load handler applies it to the form, so calls
        /// made after loading do not move a visible window.
        /// </summary>
        public void setLocation(Point pointLocation)
        {
            var num = 0;
            var num2 = 0;
            num2 = 0;
            var num3 = 0;
            var num4 = 0;
            // Negative or zero coordinates become 0.
            num = ((pointLocation.X <= 0) ? 0 : pointLocation.X);
            num2 = ((pointLocation.Y <= 0) ? 0 : pointLocation.Y);
            // Only the working area's width and height are used, as limits counted from 0.
            num3 = System.Windows.Forms.Screen.GetWorkingArea(this)
                .Width;
            num4 = System.Windows.Forms.Screen.GetWorkingArea(this)
                .Height;
            // A form whose right edge would pass the working area is pushed left, but never below
            // 0. For a 1920 by 1040 area, a 700 by 460 form and a request of (1500, -20), X
            // becomes 1920 - 700 = 1220 and Y becomes 0.
            if (num + Size.Width > num3)
            {
                num = num3 - Size.Width;
                if (num < 0)
                {
                    num = 0;
                }
            }
            // Same clamp for the bottom edge: a request of Y = 900 with the sizes above gives 1040
            // - 460 = 580.
            if (num2 + Size.Height > num4)
            {
                num2 = num4 - Size.Height;
                if (num2 < 0)
                {
                    num2 = 0;
                }
            }
            m_pointLocation.X = num;
            m_pointLocation.Y = num2;
        }

        /// <summary>
        /// Returns the form's current Location, which after dragging can differ from the stored
        /// m_pointLocation.
        /// </summary>
        public Point getLocation()
        {
            var point = Location;
            return point;
        }

        /// <summary>
        /// Each getter below returns its pointer exactly as it was stored, which may be null if the
        /// matching setter was never called.
        /// </summary>
        public unsafe LoginData* getLoginData()
        {
            var login_data = m_p_cLoginData;
            return login_data;
        }

        public unsafe void setLoginSettings(LoginSettings* p_cLoginSettings)
        {
            m_p_cLoginSettings = p_cLoginSettings;
        }

        public unsafe LoginSettings* getLoginSettings()
        {
            var login_settings = m_p_cLoginSettings;
            return login_settings;
        }

        public unsafe void setBackupSettings(BackupSettings* p_cBackupSettings)
        {
            m_p_cBackupSettings = p_cBackupSettings;
        }

        public unsafe BackupSettings* getBackupSettings()
        {
            var backup_settings = m_p_cBackupSettings;
            return backup_settings;
        }

        public unsafe void setWidgetSettings(WidgetSettings* p_cWidgetSettings)
        {
            m_p_cWidgetSettings = p_cWidgetSettings;
        }

        public unsafe WidgetSettings* getWidgetSettings()
        {
            var widget_settings = m_p_cWidgetSettings;
            return widget_settings;
        }

        public unsafe void setWindowSettings(WindowSettings* p_cWindowSettings)
        {
            m_p_cWindowSettings = p_cWindowSettings;
        }

        public unsafe WindowSettings* getWindowSettings()
        {
            var window_settings = m_p_cWindowSettings;
            return window_settings;
        }

        public unsafe void setOfficeSettings(
          OfficeSettings* p_cOfficeSettings)
        {
            m_p_cOfficeSettings = p_cOfficeSettings;
        }

        public unsafe OfficeSettings* getOfficeSettings()
        {
            var office_settings = m_p_cOfficeSettings;
            return office_settings;
        }

        public unsafe void setNoticeSettings(NoticeSettings* p_cNoticeSettings)
        {
            m_p_cNoticeSettings = p_cNoticeSettings;
        }

        public unsafe NoticeSettings* getNoticeSettings()
        {
            var notice_settings = m_p_cNoticeSettings;
            return notice_settings;
        }

        public unsafe void setConnectSettings(
          ConnectSettings* p_cConnectSettings)
        {
            m_p_cConnectSettings = p_cConnectSettings;
        }

        public unsafe ConnectSettings* getConnectSettings()
        {
            var connect_settings = m_p_cConnectSettings;
            return connect_settings;
        }

        public unsafe void setActiveTime(ActiveTime* p_cActiveTime)
        {
            m_p_cActiveTime = p_cActiveTime;
        }

        public unsafe ActiveTime* getActiveTime()
        {
            var active_time = m_p_cActiveTime;
            return active_time;
        }

        public unsafe void setClientData(ClientData* p_cClientData)
        {
            m_p_cClientData = p_cClientData;
        }

        public unsafe ClientData* getClientData()
        {
            var client_data = m_p_cClientData;
            return client_data;
        }

        public unsafe void setForceLogout(bool* p_bForceLogout)
        {
            m_p_bForceLogout = p_bForceLogout;
        }

        public unsafe bool* getForceLogout()
        {
            var force_logout = m_p_bForceLogout;
            return force_logout;
        }

        public unsafe void setBackupHistoryList(
          HistoryList* p_cBackupHistoryList)
        {
            m_p_cBackupHistoryList = p_cBackupHistoryList;
        }

        public unsafe HistoryList* getBackupHistoryList()
        {
            var backup_history_list = m_p_cBackupHistoryList;
            return backup_history_list;
        }

        public unsafe void setRestoreHistoryList(
          HistoryList* p_cRestoreHistoryList)
        {
            m_p_cRestoreHistoryList = p_cRestoreHistoryList;
        }

        public unsafe HistoryList* getRestoreHistoryList()
        {
            var restore_history_list = m_p_cRestoreHistoryList;
            return restore_history_list;
        }

        public unsafe void setDeleteHistoryList(
          HistoryList* p_cDeleteHistoryList)
        {
            m_p_cDeleteHistoryList = p_cDeleteHistoryList;
        }

        public unsafe HistoryList* getDeleteHistoryList()
        {
            var delete_history_list = m_p_cDeleteHistoryList;
            return delete_history_list;
        }

        public unsafe void setMyfolderData(FileData* p_cFileData)
        {
            m_p_cMyfolderData = p_cFileData;
        }

        public unsafe FileData* getMyfolderData()
        {
            var myfolder_data = m_p_cMyfolderData;
            return myfolder_data;
        }

        public unsafe void setGroupfolderData(FileData* p_cFileData)
        {
            m_p_cGroupfolderData = p_cFileData;
        }

        public unsafe FileData* getGroupfolderData()
        {
            var groupfolder_data = m_p_cGroupfolderData;
            return groupfolder_data;
        }

        public unsafe void setSyncfolderData(FileData* p_cFileData)
        {
            m_p_cSyncfolderData = p_cFileData;
        }

        public unsafe FileData* getSyncfolderData()
        {
            var syncfolder_data = m_p_cSyncfolderData;
            return syncfolder_data;
        }

        public unsafe void setAutobackupfolderData(
          FileData* p_cFileData)
        {
            m_p_cAutobackupfolderData = p_cFileData;
        }

        public unsafe FileData* getAutobackupfolderData()
        {
            var autobackupfolder_data = m_p_cAutobackupfolderData;
            return autobackupfolder_data;
        }

        public unsafe void setManualbackupfolderData(
          FileData* p_cFileData)
        {
            m_p_cManualbackupfolderData = p_cFileData;
        }

        public unsafe FileData* getManualbackupfolderData()
        {
            var manualbackupfolder_data = m_p_cManualbackupfolderData;
            return manualbackupfolder_data;
        }

        public unsafe void setAutobackupfolderList(
          FileList* p_cFileList)
        {
            m_p_cAutobackupfolderList = p_cFileList;
        }

        public unsafe FileList* getAutobackupfolderList()
        {
            var autobackupfolder_list = m_p_cAutobackupfolderList;
            return autobackupfolder_list;
        }

        public unsafe void setManualbackupfolderList(FileList* p_cFileList)
        {
            m_p_cManualbackupfolderList = p_cFileList;
        }

        public unsafe FileList* getManualbackupfolderList()
        {
            var manualbackupfolder_list = m_p_cManualbackupfolderList;
            return manualbackupfolder_list;
        }

        public void setNotifyIcon(NotifyIcon cNotifyIcon)
        {
            notifyIcon = cNotifyIcon;
        }

        /// <summary>
        /// If the icon getter fails, the tray icon keeps its current image.
        /// </summary>
        public void changeIconNormal()
        {
            var icon = default(Icon);
            icon = null;
            if (VELRINIXCommon.getIconOfTaskTrayNormal(ref icon))
            {
                notifyIcon.Icon = icon;
            }
        }

        /// <summary>
        /// Same rule as changeIconNormal, but with the upload image.
        /// </summary>
        public void changeIconUpload()
        {
            var icon = default(Icon);
            icon = null;
            if (VELRINIXCommon.getIconOfTaskTrayUpload(ref icon))
            {
                notifyIcon.Icon = icon;
            }
        }

        public void setTmrBackup(Timer tmrBackup)
        {
            this.tmrBackup = tmrBackup;
        }

        /// <summary>
        /// Called only from Dispose. The borrowed data pointers are only cleared, while the overlay
        /// controls are disposed, the two native buffers are freed, and the designer container is
        /// disposed.
        /// </summary>
        private unsafe void releaseResources()
        {
            m_p_cLoginSettings = null;
            m_p_cBackupSettings = null;
            m_p_cWidgetSettings = null;
            m_p_cWindowSettings = null;
            m_p_cOfficeSettings = null;
            m_p_cNoticeSettings = null;
            m_p_cConnectSettings = null;
            m_p_cActiveTime = null;
            m_p_cClientData = null;
            m_p_bForceLogout = null;
            m_p_cBackupHistoryList = null;
            m_p_cRestoreHistoryList = null;
            m_p_cDeleteHistoryList = null;
            m_p_cLoginData = null;
            m_p_cMyfolderData = null;
            m_p_cGroupfolderData = null;
            m_p_cSyncfolderData = null;
            m_p_cAutobackupfolderData = null;
            m_p_cManualbackupfolderData = null;
            m_p_cAutobackupfolderList = null;
            m_p_cManualbackupfolderList = null;
            // Clearing the visible-form reference drops this form's hold on another form without
            // closing or disposing it.
            m_p_cVisibleForm = null;
            if (null != m_p_picLoading)
            {
                m_p_picLoading.Dispose();
                m_p_picLoading = null;
            }
            if (null != m_p_lblProcessingScreen)
            {
                m_p_lblProcessingScreen.Dispose();
                m_p_lblProcessingScreen = null;
            }
            if (null != m_p_pnlProcessingScreen)
            {
                m_p_pnlProcessingScreen.Dispose();
                m_p_pnlProcessingScreen = null;
            }
            if (null != m_p_sIeUrl)
            {
                m_p_sIeUrl = null;
            }
            if (null != m_p_sIeId1)
            {
                m_p_sIeId1 = null;
            }
            if (null != m_p_sIeValue1)
            {
                m_p_sIeValue1 = null;
            }
            if (null != m_p_sIeId2)
            {
                m_p_sIeId2 = null;
            }
            if (null != m_p_sIeValue2)
            {
                m_p_sIeValue2 = null;
            }
            // Each buffer is freed once and then set to null, so a second call finds null and
            // skips the free.
            if (!(null == m_pa_chSessionId))
            {
                Module1.free(m_pa_chSessionId);
                m_pa_chSessionId = null;
            }
            if (!(null == m_pa_chAccountId))
            {
                Module1.free(m_pa_chAccountId);
                m_pa_chAccountId = null;
            }
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Remembers where inside the form the left button went down, which MouseMove uses as the
        /// grab point.
        /// </summary>
        protected void VELRINIXForm_MouseDown(
          object sender,
          MouseEventArgs e)
        {
            if (!m_bFormMoved)
            {
                return;
            }
            // Masking keeps the check true when another button is held together with the left one.
            if (MouseButtons.Left == (e.Button & MouseButtons.Left))
            {
                m_pointTmpLocation.X = e.X;
                m_pointTmpLocation.Y = e.Y;
            }
        }

        /// <summary>
        /// e.X and e.Y are client coordinates, so the form must move by the difference from the
        /// grab point to keep that point under the cursor. If the grab point is (10, 5) and the
        /// cursor is now at (15, 8), Left grows by 5 and Top by 3.
        /// </summary>
        protected void VELRINIXForm_MouseMove(
          object sender,
          MouseEventArgs e)
        {
            if (!m_bFormMoved)
            {
                return;
            }
            if (MouseButtons.Left == (e.Button & MouseButtons.Left))
            {
                Left += e.X - m_pointTmpLocation.X;
                Top += e.Y - m_pointTmpLocation.Y;
            }
        }

        protected void topMost()
        {
            TopMost = true;
        }

        protected void allowDrop()
        {
            AllowDrop = true;
        }

        /// <summary>
        /// Ends the message loop of the calling thread only, not those of other threads.
        /// </summary>
        protected void exitApplication()
        {
            Application.ExitThread();
        }

        /// <summary>
        /// Covers the whole client area with a white panel that holds a loading picture and
        /// optional text, and sets the control box to bControlBox. hideProcessingScreen removes the
        /// panel again, which the Shown handler also does by default.
        /// </summary>
        protected void dispProcessingScreen(
          string p_sText,
          bool bControlBox)
        {
            if (bControlBox)
            {
                ControlBox = true;
            }
            else
            {
                ControlBox = false;
            }
            // Any earlier overlay is disposed first, so repeated calls replace the overlay instead
            // of stacking copies.
            if (null != m_p_picLoading)
            {
                m_p_picLoading.Dispose();
                m_p_picLoading = null;
            }
            if (null != m_p_lblProcessingScreen)
            {
                m_p_lblProcessingScreen.Dispose();
                m_p_lblProcessingScreen = null;
            }
            if (null != m_p_pnlProcessingScreen)
            {
                m_p_pnlProcessingScreen.Dispose();
                m_p_pnlProcessingScreen = null;
            }
            // The panel matches the current client size and stays invisible until all its children
            // are in place, then it is shown in one step at the end.
            m_p_pnlProcessingScreen = new Panel();
            m_p_pnlProcessingScreen.BackColor = Color.White;
            m_p_pnlProcessingScreen.BringToFront();
            m_p_pnlProcessingScreen.Location = new Point(0, 0);
            m_p_pnlProcessingScreen.Name = "m_p_pnlProcessingScreen";
            m_p_pnlProcessingScreen.Size = ClientSize;
            m_p_pnlProcessingScreen.Visible = false;
            m_p_pnlProcessingScreen.TabIndex = 0;
            m_p_pnlProcessingScreen.TabStop = false;
            Controls.Add(m_p_pnlProcessingScreen);
            // Bringing it to the front after adding it places the panel above the controls the
            // form already has.
            m_p_pnlProcessingScreen.BringToFront();
            m_p_picLoading = new PictureBox();
            // The image comes from an embedded resource named imgLoading.gif in the running
            // assembly.
            m_p_picLoading.Image = new System.Drawing.Bitmap(
                Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream(
                    "imgLoading.gif"));
            // Centred horizontally in the panel and raised 30 pixels above the vertical centre to
            // leave room for the text below.
            m_p_picLoading.Location = new Point(
                (m_p_pnlProcessingScreen.Width - m_p_picLoading.Width) / 2,
                (m_p_pnlProcessingScreen.Height - m_p_picLoading.Height) / 2 - 30);
            m_p_picLoading.Name = "m_p_picLoading";
            m_p_picLoading.Size = new Size(110, 110);
            m_p_picLoading.TabIndex = 0;
            m_p_picLoading.TabStop = false;
            m_p_pnlProcessingScreen.Controls.Add(m_p_picLoading);
            // A label is made only for non-empty text; without one, changeProcessingScreenMessage
            // has nothing to update.
            if (null != p_sText && 0 < p_sText.Length)
            {
                m_p_lblProcessingScreen = new Label();
                m_p_lblProcessingScreen.AutoSize = true;
                m_p_lblProcessingScreen.Font = new Font(
                    "MS UI Gothic",
                    14f,
                    FontStyle.Bold,
                    GraphicsUnit.Pixel,
                    128);
                m_p_lblProcessingScreen.ForeColor = Color.FromArgb(0, 0, 0);
                m_p_lblProcessingScreen.Name = "m_p_lblProcessingScreen";
                m_p_lblProcessingScreen.TabIndex = 0;
                m_p_lblProcessingScreen.TabStop = false;
                m_p_lblProcessingScreen.Text = p_sText;
                m_p_pnlProcessingScreen.Controls.Add(m_p_lblProcessingScreen);
                // The label is added to the panel before it is positioned. It is centred on its
                // auto-sized width and placed 10 pixels below the picture.
                Point location = new Point(
                    (m_p_pnlProcessingScreen.Width - m_p_lblProcessingScreen.Width) / 2,
                    m_p_picLoading.Top + m_p_picLoading.Height + 10);
                m_p_lblProcessingScreen.Location = location;
            }
            m_p_pnlProcessingScreen.Visible = true;
        }

        /// <summary>
        /// Sets the control box from m_bHideControlBox, then hides and disposes the overlay. With
        /// no overlay present, only the control box changes.
        /// </summary>
        protected void hideProcessingScreen()
        {
            if (m_bHideControlBox)
            {
                ControlBox = false;
            }
            else
            {
                ControlBox = true;
            }
            if (null != m_p_pnlProcessingScreen)
            {
                m_p_pnlProcessingScreen.Visible = false;
                if (null != m_p_picLoading)
                {
                    m_p_picLoading.Dispose();
                    m_p_picLoading = null;
                }
                if (null != m_p_lblProcessingScreen)
                {
                    m_p_lblProcessingScreen.Dispose();
                    m_p_lblProcessingScreen = null;
                }
                if (null != m_p_pnlProcessingScreen)
                {
                    m_p_pnlProcessingScreen.Dispose();
                    m_p_pnlProcessingScreen = null;
                }
            }
        }

        /// <summary>
        /// Does nothing when no label exists. A label is only ever created along with the panel and
        /// picture, so both are present when the text is re-centred under the picture.
        /// </summary>
        protected void changeProcessingScreenMessage(
          string p_sText)
        {
            if (null != m_p_lblProcessingScreen)
            {
                m_p_lblProcessingScreen.Text = p_sText;
                m_p_lblProcessingScreen.Location = new Point((m_p_pnlProcessingScreen.Width - m_p_lblProcessingScreen.Width) / 2, m_p_picLoading.Top + m_p_picLoading.Height + 10);
            }
        }

        /// <summary>
        /// Keeps private copies of the arguments for setIeElementValue, then starts the background
        /// worker.
        /// </summary>
        protected void launchIe(
          string p_sIeUrl,
          string p_sIeId1,
          string p_sIeValue1,
          string p_sIeId2,
          string p_sIeValue2)
        {
            // Earlier values are cleared first, so a pair left out of this call does not carry
            // over from a previous one.
            if (null != m_p_sIeUrl)
            {
                m_p_sIeUrl = null;
            }
            if (null != m_p_sIeId1)
            {
                m_p_sIeId1 = null;
            }
            if (null != m_p_sIeValue1)
            {
                m_p_sIeValue1 = null;
            }
            if (null != m_p_sIeId2)
            {
                m_p_sIeId2 = null;
            }
            if (null != m_p_sIeValue2)
            {
                m_p_sIeValue2 = null;
            }
            if (null != p_sIeUrl)
            {
                m_p_sIeUrl = string.Copy(p_sIeUrl);
            }
            // A pair is kept only when both the id and the value are non-null; if either is null,
            // the whole pair is dropped.
            if (null != p_sIeId1 && null != p_sIeValue1)
            {
                m_p_sIeId1 = string.Copy(p_sIeId1);
                m_p_sIeValue1 = string.Copy(p_sIeValue1);
            }
            if (null != p_sIeId2 && null != p_sIeValue2)
            {
                m_p_sIeId2 = string.Copy(p_sIeId2);
                m_p_sIeValue2 = string.Copy(p_sIeValue2);
            }
            // If the worker is already running, asyncLaunchIe returns without starting it, so the
            // stored values change but no new run begins.
            asyncLaunchIe();
        }

        /// <summary>
        /// Wires the worker's DoWork, ProgressChanged and RunWorkerCompleted handlers, and the
        /// form's Load, Shown, FormClosed and mouse handlers. It also fixes a 678 by 420 client
        /// area with a single border and no maximize or minimize boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.bwLaunchIe = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // bwLaunchIe
            // 
            this.bwLaunchIe.WorkerReportsProgress = true;
            this.bwLaunchIe.WorkerSupportsCancellation = true;
            this.bwLaunchIe.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLaunchIe_DoWork);
            this.bwLaunchIe.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLaunchIe_ProgressChanged);
            this.bwLaunchIe.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLaunchIe_RunWorkerCompleted);
            // 
            // VELRINIXForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELRINIXForm";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXForm_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VELRINIXForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VELRINIXForm_MouseMove);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Runs before the form is first shown, which is why setLocation must be called before then
        /// for its position to take effect.
        /// </summary>
        private void VELRINIXForm_Load(
          object sender,
          EventArgs e)
        {
            // From loading on, the parent-close flag reads true until hideSelf or closeSelf
            // records a different choice.
            m_bParentClose = true;
            m_pointTmpLocation = new Point(0, 0);
            if (m_bNoSetLocation)
            {
                return;
            }
            Location = m_pointLocation;
        }

        /// <summary>
        /// Removes any overlay a derived form put up during construction or loading, unless
        /// m_bNoShownHideProcessingScreen asks to keep it.
        /// </summary>
        private void VELRINIXForm_Shown(
          object sender,
          EventArgs e)
        {
            if (m_bNoShownHideProcessingScreen)
            {
                return;
            }
            hideProcessingScreen();
        }

        /// <summary>
        /// CancelAsync only sets the worker's cancellation request; the work stops only when it
        /// checks that request.
        /// </summary>
        private void VELRINIXForm_FormClosed(
          object sender,
          FormClosedEventArgs e)
        {
            if (null == bwLaunchIe || !bwLaunchIe.IsBusy)
            {
                return;
            }
            bwLaunchIe.CancelAsync();
        }

        private void bwLaunchIe_ProgressChanged(
          object sender,
          ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Only a failed run shows an error. The exception message is parsed as an integer code for
        /// VELRINIXCommon.displayError, so a message of "12" displays error 12; successful and
        /// cancelled runs return without displaying anything.
        /// </summary>
        private void bwLaunchIe_RunWorkerCompleted(
          object sender,
          RunWorkerCompletedEventArgs e)
        {
            var num = 0;
            if (null != e.Error)
            {
                num = Convert.ToInt32(e.Error.Message);
            }
            else
            {
                if (!e.Cancelled)
                {
                    var disposed = IsDisposed;
                }
                num = 0;
                return;
            }
            VELRINIXCommon.displayError(num);
        }

        /// <summary>
        /// The IsBusy check stops RunWorkerAsync from being called on a worker that is still
        /// running.
        /// </summary>
        private void asyncLaunchIe()
        {
            if (bwLaunchIe.IsBusy)
            {
                return;
            }
            bwLaunchIe.RunWorkerAsync();
        }

        /// <summary>
        /// Fills form fields on a loaded page. It acts only when the browser's current address
        /// equals the stored URL under string.Compare; otherwise it returns without touching the
        /// page.
        /// </summary>
        private void setIeElementValue(
          object sender,
          ref object e)
        {
            var obj = default(object);
            var type = default(Type);
            var obj2 = default(object);
            InternetExplorer internetExplorer = null;
            type = null;
            obj2 = null;
            obj = null;
            internetExplorer = (InternetExplorer)sender;
            if (string.Compare(
                  internetExplorer.LocationURL,
                  m_p_sIeUrl) != 0)
            {
                return;
            }
            // The Type from this ProgID is used only as the entry point for InvokeMember, which
            // calls members by name on whatever object it is given, here the browser and then its
            // document.
            type = System.Type.GetTypeFromProgID("mhtmlfile");
            obj2 = type.InvokeMember(
                "document",
                BindingFlags.GetProperty,
                null,
                internetExplorer,
                null);
            // Each pair is looked up by element id, and its value is written only if the element
            // exists; a missing element leaves the page unchanged for that pair.
            if (null != m_p_sIeId1 && null != m_p_sIeValue1)
            {
                obj = type.InvokeMember(
                    "getElementById",
                    BindingFlags.InvokeMethod,
                    null,
                    obj2,
                    new object[1]
                    {
                        m_p_sIeId1
                    });
                if (null != obj)
                {
                    type.InvokeMember(
                        "value",
                        BindingFlags.SetProperty,
                        null,
                        obj,
                        new object[1]
                        {
                            m_p_sIeValue1
                        });
                }
                obj = null;
            }
            // The second pair goes through the same lookup and write, independently of whether the
            // first pair found its element.
            if (null != m_p_sIeId2 && null != m_p_sIeValue2)
            {
                obj = type.InvokeMember(
                    "getElementById",
                    BindingFlags.InvokeMethod,
                    null,
                    obj2,
                    new object[1]
                    {
                        m_p_sIeId2
                    });
                if (null != obj)
                {
                    type.InvokeMember(
                        "value",
                        BindingFlags.SetProperty,
                        null,
                        obj,
                        new object[1]
                        {
                            m_p_sIeValue2
                        });
                }
                obj = null;
            }
            obj2 = null;
            type = null;
        }

        private void updateWindowTitle()
        {
        }

        /// <summary>
        /// On explicit disposal, releaseResources runs first and base disposal follows in the
        /// finally block even if releaseResources throws. From a finalizer only the base class
        /// runs, so the overlay controls and the native buffers are not touched there.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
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
