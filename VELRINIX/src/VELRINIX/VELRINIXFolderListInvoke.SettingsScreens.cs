/*
 * Opens and closes the secondary windows that the folder-list form owns: backup settings, backup
 * state, notice settings, other settings, preview/file-detail, restore settings and two
 * generation-download screens. Each screen lives in a single field, so each kind has at most one
 * instance. The open method either builds a new form, places it, hands it the shared login,
 * settings, history, management and timer objects, and shows it, or it only brings the existing
 * instance forward. The close method detaches the FormClosed handler, calls closeSelf, disposes
 * the form and clears the field, so the next open builds a fresh form. Preview screens differ:
 * they are stored in a keyed table, so several can be open at once.
 */
namespace VELRINIX
{
    using Bratadex;
    using Bratadex.Data;
    using Microsoft.VisualBasic;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Management;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class VELRINIXFolderListInvoke : VELRINIXExForm
    {
        /// <summary>
        /// Opens the backup settings screen, or brings it forward if one is already open, and
        /// always returns 0. The setup steps run only when the form is created. A second call while
        /// the form is open does not push the current state into it again.
        /// </summary>
        public unsafe int openBackupSettingsScreen()
        {
            // The field doubles as the "screen is open" flag. It is null before the first open and
            // again after closeBackupSettingsScreen clears it.
            if (null == this.m_p_cBackupSettingsScreen)
            {
                this.m_p_cBackupSettingsScreen = new VELRINIXBackupSettingsForm();
                // Hooks the user-close notification to the virtual closedBackupSettingsScreen.
                // closeBackupSettingsScreen removes this same handler before it closes the form
                // itself.
                this.m_p_cBackupSettingsScreen.FormClosed += new FormClosedEventHandler(this.closedBackupSettingsScreen);
                // A stored location of exactly (0,0) counts as "none set". A position saved at the
                // screen origin therefore falls back to centering.
                if ((0 != this.m_pointLocation.X) || (0 != this.m_pointLocation.Y))
                {
                    this.m_p_cBackupSettingsScreen.setLocation(this.m_pointLocation);
                }
                else
                {
                    // Centers the new form over this form using integer division. Example: this
                    // form at (100,50) sized 800x600 and a 400x300 child give (100+200, 50+150) =
                    // (300,200). A child larger than this form gets a negative offset and starts
                    // above and to the left of it.
                    this.m_p_cBackupSettingsScreen.setLocation(new System.Drawing.Point(this.Location.X + ((this.Size.Width - this.m_p_cBackupSettingsScreen.Size.Width) / 2), this.Location.Y + ((this.Size.Height - this.m_p_cBackupSettingsScreen.Size.Height) / 2)));
                }
                // The same fourteen shared objects and the backup timer are passed in the same
                // order for every screen in this file. A new shared object has to be added to each
                // open method separately.
                this.m_p_cBackupSettingsScreen.setLoginData(this.m_p_cLoginData);
                this.m_p_cBackupSettingsScreen.setLoginSettings(this.m_p_cLoginSettings);
                this.m_p_cBackupSettingsScreen.setBackupSettings(this.m_p_cBackupSettings);
                this.m_p_cBackupSettingsScreen.setWidgetSettings(this.m_p_cWidgetSettings);
                this.m_p_cBackupSettingsScreen.setNoticeSettings(this.m_p_cNoticeSettings);
                this.m_p_cBackupSettingsScreen.setConnectSettings(this.m_p_cConnectSettings);
                this.m_p_cBackupSettingsScreen.setActiveTime(this.m_p_cActiveTime);
                this.m_p_cBackupSettingsScreen.setClientData(this.m_p_cClientData);
                this.m_p_cBackupSettingsScreen.setForceLogout(this.m_p_bForceLogout);
                this.m_p_cBackupSettingsScreen.setBackupHistoryList(this.m_p_cBackupHistoryList);
                this.m_p_cBackupSettingsScreen.setRestoreHistoryList(this.m_p_cRestoreHistoryList);
                this.m_p_cBackupSettingsScreen.setDeleteHistoryList(this.m_p_cDeleteHistoryList);
                this.m_p_cBackupSettingsScreen.setBackupManagement(this.m_p_cBackupManagement);
                this.m_p_cBackupSettingsScreen.setRestoreManagement(this.m_p_cRestoreManagement);
                this.m_p_cBackupSettingsScreen.setTmrBackup(this.tmrBackup);
                // The form is shown only after all setters have run, so it has all its data before
                // it first appears.
                this.m_p_cBackupSettingsScreen.showSelf();
            }
            else
            {
                // An already open screen is only activated. None of the setters run again, so it
                // keeps the objects it was given when it was created.
                this.m_p_cBackupSettingsScreen.activateSelf();
            }
            // This sits outside the create/activate branch, so the tag area is hidden on every
            // open while the flag is set, not only on creation.
            if (m_bIsOemPlanStorageOnly)
            {
                m_p_cBackupSettingsScreen.DonotDisplayTagArea();
            }
            return 0;
        }

        /// <summary>
        /// Closes the backup settings screen if it is open and always returns 0. Calling it when
        /// nothing is open does nothing.
        /// </summary>
        public int closeBackupSettingsScreen()
        {
            IDisposable disposable;
            if (null != this.m_p_cBackupSettingsScreen)
            {
                // The handler is removed before closeSelf, so a FormClosed raised during this
                // programmatic close does not reach closedBackupSettingsScreen.
                this.m_p_cBackupSettingsScreen.FormClosed -= new FormClosedEventHandler(this.closedBackupSettingsScreen);
                this.m_p_cBackupSettingsScreen.closeSelf();
                // The field is read again after closeSelf. Disposal and clearing happen only if it
                // still refers to a form at that point.
                if (null != this.m_p_cBackupSettingsScreen)
                {
                    disposable = this.m_p_cBackupSettingsScreen;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    // Clearing the field is what lets openBackupSettingsScreen build a new form on
                    // the next call instead of activating a disposed one.
                    this.m_p_cBackupSettingsScreen = null;
                }
            }
            return 0;
        }

        /// <summary>
        /// Empty in this class. Because it is virtual, a derived class can react when the user
        /// closes the backup settings screen.
        /// </summary>
        public virtual void closedBackupSettingsScreen(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the backup state screen, or activates the open one, and returns 0. A non-null id
        /// asks the screen to show that client autobackup. The id is applied only when the form is
        /// newly created; if the screen is already open, the id is ignored.
        /// </summary>
        public unsafe int openBackupStateScreen(string p_sForceDisplayClientAutobackupId)
        {
            if (null == this.m_p_cBackupStateScreen)
            {
                this.m_p_cBackupStateScreen = new VELRINIXBackupStateForm();
                this.m_p_cBackupStateScreen.FormClosed += new FormClosedEventHandler(this.closedBackupStateScreen);
                if ((0 != this.m_pointLocation.X) || (0 != this.m_pointLocation.Y))
                {
                    this.m_p_cBackupStateScreen.setLocation(this.m_pointLocation);
                }
                else
                {
                    this.m_p_cBackupStateScreen.setLocation(new System.Drawing.Point(this.Location.X + ((this.Size.Width - this.m_p_cBackupStateScreen.Size.Width) / 2), this.Location.Y + ((this.Size.Height - this.m_p_cBackupStateScreen.Size.Height) / 2)));
                }
                this.m_p_cBackupStateScreen.setLoginData(this.m_p_cLoginData);
                this.m_p_cBackupStateScreen.setLoginSettings(this.m_p_cLoginSettings);
                this.m_p_cBackupStateScreen.setBackupSettings(this.m_p_cBackupSettings);
                this.m_p_cBackupStateScreen.setWidgetSettings(this.m_p_cWidgetSettings);
                this.m_p_cBackupStateScreen.setNoticeSettings(this.m_p_cNoticeSettings);
                this.m_p_cBackupStateScreen.setConnectSettings(this.m_p_cConnectSettings);
                this.m_p_cBackupStateScreen.setActiveTime(this.m_p_cActiveTime);
                this.m_p_cBackupStateScreen.setClientData(this.m_p_cClientData);
                this.m_p_cBackupStateScreen.setForceLogout(this.m_p_bForceLogout);
                this.m_p_cBackupStateScreen.setBackupHistoryList(this.m_p_cBackupHistoryList);
                this.m_p_cBackupStateScreen.setRestoreHistoryList(this.m_p_cRestoreHistoryList);
                this.m_p_cBackupStateScreen.setDeleteHistoryList(this.m_p_cDeleteHistoryList);
                this.m_p_cBackupStateScreen.setBackupManagement(this.m_p_cBackupManagement);
                this.m_p_cBackupStateScreen.setRestoreManagement(this.m_p_cRestoreManagement);
                this.m_p_cBackupStateScreen.setTmrBackup(this.tmrBackup);
                // A null id leaves the screen at whatever display it chooses by default. The
                // setter is not called with null.
                if (null != p_sForceDisplayClientAutobackupId)
                {
                    this.m_p_cBackupStateScreen.setForceDisplayClientAutobackupId(p_sForceDisplayClientAutobackupId);
                }
                this.m_p_cBackupStateScreen.showSelf();
            }
            else
            {
                // As with the other screens, activating an existing form does not refresh its data
                // or apply a new forced-display id.
                this.m_p_cBackupStateScreen.activateSelf();
            }
            return 0;
        }

        /// <summary>
        /// A parameterless shortcut that passes null, so no specific client autobackup is forced
        /// into view.
        /// </summary>
        public int openBackupStateScreen()
        {
            int num = this.openBackupStateScreen(null);
            return num;
        }

        /// <summary>
        /// Same teardown order as the other screens: detach the handler, closeSelf, dispose, then
        /// clear the field. Always returns 0.
        /// </summary>
        public int closeBackupStateScreen()
        {
            IDisposable disposable;
            if (null != this.m_p_cBackupStateScreen)
            {
                this.m_p_cBackupStateScreen.FormClosed -= new FormClosedEventHandler(this.closedBackupStateScreen);
                this.m_p_cBackupStateScreen.closeSelf();
                if (null != this.m_p_cBackupStateScreen)
                {
                    disposable = this.m_p_cBackupStateScreen;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    this.m_p_cBackupStateScreen = null;
                }
            }
            return 0;
        }

        /// <summary>
        /// An empty virtual hook that runs when the user closes the backup state screen.
        /// </summary>
        public virtual void closedBackupStateScreen(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the notice settings screen with the same single-instance, place, inject and show
        /// sequence as the backup settings screen. It returns 0.
        /// </summary>
        public unsafe int openNoticeSettingsScreen()
        {
            if (null == this.m_p_cNoticeSettingsScreen)
            {
                this.m_p_cNoticeSettingsScreen = new VELRINIXNoticeSettingsForm();
                this.m_p_cNoticeSettingsScreen.FormClosed += new FormClosedEventHandler(this.closedNoticeSettingsScreen);
                if ((0 != this.m_pointLocation.X) || (0 != this.m_pointLocation.Y))
                {
                    this.m_p_cNoticeSettingsScreen.setLocation(this.m_pointLocation);
                }
                else
                {
                    this.m_p_cNoticeSettingsScreen.setLocation(new System.Drawing.Point(this.Location.X + ((this.Size.Width - this.m_p_cNoticeSettingsScreen.Size.Width) / 2), this.Location.Y + ((this.Size.Height - this.m_p_cNoticeSettingsScreen.Size.Height) / 2)));
                }
                this.m_p_cNoticeSettingsScreen.setLoginData(this.m_p_cLoginData);
                this.m_p_cNoticeSettingsScreen.setLoginSettings(this.m_p_cLoginSettings);
                this.m_p_cNoticeSettingsScreen.setBackupSettings(this.m_p_cBackupSettings);
                this.m_p_cNoticeSettingsScreen.setWidgetSettings(this.m_p_cWidgetSettings);
                this.m_p_cNoticeSettingsScreen.setNoticeSettings(this.m_p_cNoticeSettings);
                this.m_p_cNoticeSettingsScreen.setConnectSettings(this.m_p_cConnectSettings);
                this.m_p_cNoticeSettingsScreen.setActiveTime(this.m_p_cActiveTime);
                this.m_p_cNoticeSettingsScreen.setClientData(this.m_p_cClientData);
                this.m_p_cNoticeSettingsScreen.setForceLogout(this.m_p_bForceLogout);
                this.m_p_cNoticeSettingsScreen.setBackupHistoryList(this.m_p_cBackupHistoryList);
                this.m_p_cNoticeSettingsScreen.setRestoreHistoryList(this.m_p_cRestoreHistoryList);
                this.m_p_cNoticeSettingsScreen.setDeleteHistoryList(this.m_p_cDeleteHistoryList);
                this.m_p_cNoticeSettingsScreen.setBackupManagement(this.m_p_cBackupManagement);
                this.m_p_cNoticeSettingsScreen.setRestoreManagement(this.m_p_cRestoreManagement);
                this.m_p_cNoticeSettingsScreen.setTmrBackup(this.tmrBackup);
                this.m_p_cNoticeSettingsScreen.showSelf();
            }
            else
            {
                this.m_p_cNoticeSettingsScreen.activateSelf();
            }
            // Like the backup settings screen, the tag area is hidden on both creation and
            // reactivation whenever the storage-only plan flag is set.
            if (m_bIsOemPlanStorageOnly)
            {
                this.m_p_cNoticeSettingsScreen.DonotDisplayTagArea();
            }
            return 0;
        }

        /// <summary>
        /// Detaches, closes, disposes and forgets the notice settings screen. If none is open it
        /// does nothing. It returns 0.
        /// </summary>
        public int closeNoticeSettingsScreen()
        {
            IDisposable disposable;
            if (null != this.m_p_cNoticeSettingsScreen)
            {
                this.m_p_cNoticeSettingsScreen.FormClosed -= new FormClosedEventHandler(this.closedNoticeSettingsScreen);
                this.m_p_cNoticeSettingsScreen.closeSelf();
                if (null != this.m_p_cNoticeSettingsScreen)
                {
                    disposable = this.m_p_cNoticeSettingsScreen;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    this.m_p_cNoticeSettingsScreen = null;
                }
            }
            return 0;
        }

        /// <summary>
        /// An empty virtual hook for a user-initiated close of the notice settings screen.
        /// </summary>
        public virtual void closedNoticeSettingsScreen(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the other settings screen or activates the open one, and returns 0. Unlike the
        /// backup and notice settings screens, it never hides a tag area.
        /// </summary>
        public unsafe int openOtherSettingsScreen()
        {
            if (null == this.m_p_cOtherSettingsScreen)
            {
                this.m_p_cOtherSettingsScreen = new VELRINIXOtherSettingsForm();
                this.m_p_cOtherSettingsScreen.FormClosed += new FormClosedEventHandler(this.closedOtherSettingsScreen);
                if ((0 != this.m_pointLocation.X) || (0 != this.m_pointLocation.Y))
                {
                    this.m_p_cOtherSettingsScreen.setLocation(this.m_pointLocation);
                }
                else
                {
                    this.m_p_cOtherSettingsScreen.setLocation(new System.Drawing.Point(this.Location.X + ((this.Size.Width - this.m_p_cOtherSettingsScreen.Size.Width) / 2), this.Location.Y + ((this.Size.Height - this.m_p_cOtherSettingsScreen.Size.Height) / 2)));
                }
                this.m_p_cOtherSettingsScreen.setLoginData(this.m_p_cLoginData);
                this.m_p_cOtherSettingsScreen.setLoginSettings(this.m_p_cLoginSettings);
                this.m_p_cOtherSettingsScreen.setBackupSettings(this.m_p_cBackupSettings);
                this.m_p_cOtherSettingsScreen.setWidgetSettings(this.m_p_cWidgetSettings);
                this.m_p_cOtherSettingsScreen.setNoticeSettings(this.m_p_cNoticeSettings);
                this.m_p_cOtherSettingsScreen.setConnectSettings(this.m_p_cConnectSettings);
                this.m_p_cOtherSettingsScreen.setActiveTime(this.m_p_cActiveTime);
                this.m_p_cOtherSettingsScreen.setClientData(this.m_p_cClientData);
                this.m_p_cOtherSettingsScreen.setForceLogout(this.m_p_bForceLogout);
                this.m_p_cOtherSettingsScreen.setBackupHistoryList(this.m_p_cBackupHistoryList);
                this.m_p_cOtherSettingsScreen.setRestoreHistoryList(this.m_p_cRestoreHistoryList);
                this.m_p_cOtherSettingsScreen.setDeleteHistoryList(this.m_p_cDeleteHistoryList);
                this.m_p_cOtherSettingsScreen.setBackupManagement(this.m_p_cBackupManagement);
                this.m_p_cOtherSettingsScreen.setRestoreManagement(this.m_p_cRestoreManagement);
                this.m_p_cOtherSettingsScreen.setTmrBackup(this.tmrBackup);
                this.m_p_cOtherSettingsScreen.showSelf();
            }
            else
            {
                this.m_p_cOtherSettingsScreen.activateSelf();
            }
            return 0;
        }

        /// <summary>
        /// Teardown for the other settings screen, following the same order and null rules as the
        /// rest of the file.
        /// </summary>
        public int closeOtherSettingsScreen()
        {
            IDisposable disposable;
            if (null != this.m_p_cOtherSettingsScreen)
            {
                this.m_p_cOtherSettingsScreen.FormClosed -= new FormClosedEventHandler(this.closedOtherSettingsScreen);
                this.m_p_cOtherSettingsScreen.closeSelf();
                if (null != this.m_p_cOtherSettingsScreen)
                {
                    disposable = this.m_p_cOtherSettingsScreen;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    this.m_p_cOtherSettingsScreen = null;
                }
            }
            return 0;
        }

        /// <summary>
        /// An empty virtual hook for a user-initiated close of the other settings screen.
        /// </summary>
        public virtual void closedOtherSettingsScreen(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Turns the list view selection into an object array and hands it, with the storage-only
        /// flag, to the object[] overload. The result of that overload is returned.
        /// </summary>
        public int openPreviewScreen(ListView.SelectedListViewItemCollection selectedItems, [MarshalAs(UnmanagedType.U1)] bool bIsOemPlanStorageOnly)
        {
            int num;
            object[] objArray = null;
            // With an empty selection the array stays null, so the other overload receives null
            // rather than a zero-length array.
            if (0 < selectedItems.Count)
            {
                objArray = new object[selectedItems.Count];
                for (num = 0; num < selectedItems.Count; num++)
                {
                    // Each selected item is cloned. The preview therefore works with copies that
                    // are detached from the list view, and later changes to the list do not reach
                    // it.
                    objArray[num] = selectedItems[num].Clone();
                }
            }
            num = this.openPreviewScreen(objArray, bIsOemPlanStorageOnly);
            return num;
        }

        /// <summary>
        /// Closes one preview window chosen by key and returns 0. An unknown key does nothing.
        /// Several preview windows can be open at once, one per key.
        /// </summary>
        public int closePreviewScreen(string sScreenKey)
        {
            if (this.m_pa_htPreviewScreenList.ContainsKey(sScreenKey))
            {
                // Matching uses exact runtime type equality, so a subclass of either form type
                // does not match. An entry of any other type skips the unhook and closeSelf steps
                // but is still disposed and removed below.
                if (typeof(VELRINIXPreviewForm) == this.m_pa_htPreviewScreenList[sScreenKey].GetType())
                {
                    ((VELRINIXPreviewForm)this.m_pa_htPreviewScreenList[sScreenKey]).FormClosed -= new FormClosedEventHandler(this.closedPreviewScreen);
                    ((VELRINIXPreviewForm)this.m_pa_htPreviewScreenList[sScreenKey]).closeSelf();
                }
                else if (typeof(VELRINIXFileDetailForm2) == this.m_pa_htPreviewScreenList[sScreenKey].GetType())
                {
                    (this.m_pa_htPreviewScreenList[sScreenKey] as VELRINIXFileDetailForm2).FormClosed -= new FormClosedEventHandler(this.closedPreviewScreen);
                    (this.m_pa_htPreviewScreenList[sScreenKey] as VELRINIXFileDetailForm2).closeSelf();
                }
                // The entry is read again after closeSelf. Only a non-null value that implements
                // IDisposable gets disposed.
                if (null != this.m_pa_htPreviewScreenList[sScreenKey])
                {
                    IDisposable disposable = this.m_pa_htPreviewScreenList[sScreenKey] as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    this.m_pa_htPreviewScreenList[sScreenKey] = null;
                }
                // The key is removed after its value is nulled. The same key can then be reused by
                // a later preview open.
                this.m_pa_htPreviewScreenList.Remove(sScreenKey);
            }
            return 0;
        }

        /// <summary>
        /// An empty virtual hook shared by both preview form types for a user-initiated close.
        /// </summary>
        public virtual void closedPreviewScreen(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the restore settings screen for one file and its restore point list, or activates
        /// the open one. Unlike most open methods it returns nothing. Both pointers are read only
        /// when a new form is built.
        /// </summary>
        public unsafe void openRestoreSettings2Screen(FileData* p_cFileData, RestorePointList* p_cRestorePointList)
        {
            string str = null;
            if (null == this.m_p_cRestoreSettings2Screen)
            {
                str = null;
                // The source path field depends on the login's storage area type. The security
                // space area reads FileData_getFromFilePathPtr, and every other area reads
                // FileData_getFromFilePath.
                if (VELRINIXStorageAreaType.SECURITY_SPACE == VELRINIXNative.VELRINIXCommon_getStorageAreaType(this.m_p_cLoginData))
                {
                    str = new string(VELRINIXNative.FileData_getFromFilePathPtr(p_cFileData));
                }
                else
                {
                    str = new string(VELRINIXNative.FileData_getFromFilePath(p_cFileData));
                }
                // The file id, chosen path, folder flag and restore point pointer go to the
                // constructor rather than to setters. They are fixed for the life of this form,
                // and a later call with a different file only activates it.
                this.m_p_cRestoreSettings2Screen = new VELRINIXRestoreSettings2Form(new string(VELRINIXNative.FileData_getFromFileId(p_cFileData)), str, VELRINIXNative.FileData_getFolderFlg(p_cFileData), p_cRestorePointList);
                this.m_p_cRestoreSettings2Screen.FormClosed += new FormClosedEventHandler(this.closedRestoreSettings2Screen);
                if ((0 != this.m_pointLocation.X) || (0 != this.m_pointLocation.Y))
                {
                    this.m_p_cRestoreSettings2Screen.setLocation(this.m_pointLocation);
                }
                else
                {
                    this.m_p_cRestoreSettings2Screen.setLocation(new System.Drawing.Point(this.Location.X + ((this.Size.Width - this.m_p_cRestoreSettings2Screen.Size.Width) / 2), this.Location.Y + ((this.Size.Height - this.m_p_cRestoreSettings2Screen.Size.Height) / 2)));
                }
                this.m_p_cRestoreSettings2Screen.setLoginData(this.m_p_cLoginData);
                this.m_p_cRestoreSettings2Screen.setLoginSettings(this.m_p_cLoginSettings);
                this.m_p_cRestoreSettings2Screen.setBackupSettings(this.m_p_cBackupSettings);
                this.m_p_cRestoreSettings2Screen.setWidgetSettings(this.m_p_cWidgetSettings);
                this.m_p_cRestoreSettings2Screen.setNoticeSettings(this.m_p_cNoticeSettings);
                this.m_p_cRestoreSettings2Screen.setConnectSettings(this.m_p_cConnectSettings);
                this.m_p_cRestoreSettings2Screen.setActiveTime(this.m_p_cActiveTime);
                this.m_p_cRestoreSettings2Screen.setClientData(this.m_p_cClientData);
                this.m_p_cRestoreSettings2Screen.setForceLogout(this.m_p_bForceLogout);
                this.m_p_cRestoreSettings2Screen.setBackupHistoryList(this.m_p_cBackupHistoryList);
                this.m_p_cRestoreSettings2Screen.setRestoreHistoryList(this.m_p_cRestoreHistoryList);
                this.m_p_cRestoreSettings2Screen.setDeleteHistoryList(this.m_p_cDeleteHistoryList);
                this.m_p_cRestoreSettings2Screen.setBackupManagement(this.m_p_cBackupManagement);
                this.m_p_cRestoreSettings2Screen.setRestoreManagement(this.m_p_cRestoreManagement);
                this.m_p_cRestoreSettings2Screen.setTmrBackup(this.tmrBackup);
                this.m_p_cRestoreSettings2Screen.showSelf();
            }
            else
            {
                // An open restore screen keeps the file it was created with, even when this call
                // passes a different file.
                this.m_p_cRestoreSettings2Screen.activateSelf();
            }
        }

        /// <summary>
        /// Teardown for the restore settings screen, in the same order as the others. It returns 0.
        /// </summary>
        public int closeRestoreSettings2Screen()
        {
            IDisposable disposable;
            if (null != this.m_p_cRestoreSettings2Screen)
            {
                this.m_p_cRestoreSettings2Screen.FormClosed -= new FormClosedEventHandler(this.closedRestoreSettings2Screen);
                this.m_p_cRestoreSettings2Screen.closeSelf();
                if (null != this.m_p_cRestoreSettings2Screen)
                {
                    disposable = this.m_p_cRestoreSettings2Screen;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    this.m_p_cRestoreSettings2Screen = null;
                }
            }
            return 0;
        }

        /// <summary>
        /// An empty virtual hook for a user-initiated close of the restore settings screen.
        /// </summary>
        public virtual void closedRestoreSettings2Screen(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the generation-download screen for a file and its restore point list, or activates
        /// the open one. The file's client-side path is worked out before the open check.
        /// </summary>
        public unsafe void openGenerationDownloadSettingsScreen(FileData* p_cFileData, RestorePointList* p_cRestorePointList)
        {
            string str;
            string[] strArray = null;
            str = null;
            strArray = null;
            // Converts the stored file path into a client path using the login data and both
            // backup folder lists. This runs on every call, even when the screen is already open
            // and the result is not used.
            strArray = VELRINIXCommon.convertFilePathToClientPath(p_cFileData, this.m_p_cLoginData, this.m_p_cAutobackupfolderList, this.m_p_cManualbackupfolderList);
            // Only the first element of the returned array is used as the source path. The method
            // expects at least one element.
            str = strArray[0];
            if (null == this.m_p_cGenerationDownloadSettingsScreen)
            {
                this.m_p_cGenerationDownloadSettingsScreen = new VELRINIXGenerationDownloadSettingsForm();
                this.m_p_cGenerationDownloadSettingsScreen.FormClosed += new FormClosedEventHandler(this.closedGenerationDownloadSettingsScreen);
                if ((0 != this.m_pointLocation.X) || (0 != this.m_pointLocation.Y))
                {
                    this.m_p_cGenerationDownloadSettingsScreen.setLocation(this.m_pointLocation);
                }
                else
                {
                    this.m_p_cGenerationDownloadSettingsScreen.setLocation(new System.Drawing.Point(this.Location.X + ((this.Size.Width - this.m_p_cGenerationDownloadSettingsScreen.Size.Width) / 2), this.Location.Y + ((this.Size.Height - this.m_p_cGenerationDownloadSettingsScreen.Size.Height) / 2)));
                }
                this.m_p_cGenerationDownloadSettingsScreen.setLoginData(this.m_p_cLoginData);
                this.m_p_cGenerationDownloadSettingsScreen.setLoginSettings(this.m_p_cLoginSettings);
                this.m_p_cGenerationDownloadSettingsScreen.setBackupSettings(this.m_p_cBackupSettings);
                this.m_p_cGenerationDownloadSettingsScreen.setWidgetSettings(this.m_p_cWidgetSettings);
                this.m_p_cGenerationDownloadSettingsScreen.setNoticeSettings(this.m_p_cNoticeSettings);
                this.m_p_cGenerationDownloadSettingsScreen.setConnectSettings(this.m_p_cConnectSettings);
                this.m_p_cGenerationDownloadSettingsScreen.setActiveTime(this.m_p_cActiveTime);
                this.m_p_cGenerationDownloadSettingsScreen.setClientData(this.m_p_cClientData);
                this.m_p_cGenerationDownloadSettingsScreen.setForceLogout(this.m_p_bForceLogout);
                this.m_p_cGenerationDownloadSettingsScreen.setBackupHistoryList(this.m_p_cBackupHistoryList);
                this.m_p_cGenerationDownloadSettingsScreen.setRestoreHistoryList(this.m_p_cRestoreHistoryList);
                this.m_p_cGenerationDownloadSettingsScreen.setDeleteHistoryList(this.m_p_cDeleteHistoryList);
                this.m_p_cGenerationDownloadSettingsScreen.setBackupManagement(this.m_p_cBackupManagement);
                this.m_p_cGenerationDownloadSettingsScreen.setRestoreManagement(this.m_p_cRestoreManagement);
                this.m_p_cGenerationDownloadSettingsScreen.setTmrBackup(this.tmrBackup);
                // The file-specific setters run after the shared ones and before showSelf, so the
                // form has its file id, path, folder flag and restore points before it first
                // appears.
                this.m_p_cGenerationDownloadSettingsScreen.setFromFileId(new string(VELRINIXNative.FileData_getFromFileId(p_cFileData)));
                this.m_p_cGenerationDownloadSettingsScreen.setFromFilePath(str);
                this.m_p_cGenerationDownloadSettingsScreen.setFolderFlg(VELRINIXNative.FileData_getFolderFlg(p_cFileData));
                this.m_p_cGenerationDownloadSettingsScreen.setRestorePointList(p_cRestorePointList);
                this.m_p_cGenerationDownloadSettingsScreen.showSelf();
            }
            else
            {
                // An already open screen keeps its original file and restore points. The path
                // computed above is discarded.
                this.m_p_cGenerationDownloadSettingsScreen.activateSelf();
            }
        }

        /// <summary>
        /// Teardown for the generation-download screen, which returns 0 and does nothing when none
        /// is open.
        /// </summary>
        public int closeGenerationDownloadSettingsScreen()
        {
            IDisposable disposable;
            if (null != this.m_p_cGenerationDownloadSettingsScreen)
            {
                this.m_p_cGenerationDownloadSettingsScreen.FormClosed -= new FormClosedEventHandler(this.closedGenerationDownloadSettingsScreen);
                this.m_p_cGenerationDownloadSettingsScreen.closeSelf();
                if (null != this.m_p_cGenerationDownloadSettingsScreen)
                {
                    disposable = this.m_p_cGenerationDownloadSettingsScreen;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    this.m_p_cGenerationDownloadSettingsScreen = null;
                }
            }
            return 0;
        }

        /// <summary>
        /// An empty virtual hook for a user-initiated close of the generation-download screen.
        /// </summary>
        public virtual void closedGenerationDownloadSettingsScreen(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// A variant of the generation-download screen that takes a list of generations instead of
        /// a restore point pointer. It has its own field, handler and close method, so it can be
        /// open at the same time as the first variant.
        /// </summary>
        public unsafe void openGenerationDownloadSettingsScreen2(FileData* p_cFileData, List<CGeneration> lstGeneration)
        {
            string str;
            string[] strArray = null;
            str = null;
            strArray = null;
            // Computes the client path the same way as the first variant, again on every call
            // whether or not a new form is created.
            strArray = VELRINIXCommon.convertFilePathToClientPath(p_cFileData, this.m_p_cLoginData, this.m_p_cAutobackupfolderList, this.m_p_cManualbackupfolderList);
            str = strArray[0];
            if (null == this.m_p_cGenerationDownloadSettingsScreen2)
            {
                this.m_p_cGenerationDownloadSettingsScreen2 = new VELRINIXGenerationDownloadSettingsForm2();
                this.m_p_cGenerationDownloadSettingsScreen2.FormClosed += new FormClosedEventHandler(this.closedGenerationDownloadSettingsScreen2);
                if ((0 != this.m_pointLocation.X) || (0 != this.m_pointLocation.Y))
                {
                    this.m_p_cGenerationDownloadSettingsScreen2.setLocation(this.m_pointLocation);
                }
                else
                {
                    this.m_p_cGenerationDownloadSettingsScreen2.setLocation(new System.Drawing.Point(this.Location.X + ((this.Size.Width - this.m_p_cGenerationDownloadSettingsScreen2.Size.Width) / 2), this.Location.Y + ((this.Size.Height - this.m_p_cGenerationDownloadSettingsScreen2.Size.Height) / 2)));
                }
                this.m_p_cGenerationDownloadSettingsScreen2.setLoginData(this.m_p_cLoginData);
                this.m_p_cGenerationDownloadSettingsScreen2.setLoginSettings(this.m_p_cLoginSettings);
                this.m_p_cGenerationDownloadSettingsScreen2.setBackupSettings(this.m_p_cBackupSettings);
                this.m_p_cGenerationDownloadSettingsScreen2.setWidgetSettings(this.m_p_cWidgetSettings);
                this.m_p_cGenerationDownloadSettingsScreen2.setNoticeSettings(this.m_p_cNoticeSettings);
                this.m_p_cGenerationDownloadSettingsScreen2.setConnectSettings(this.m_p_cConnectSettings);
                this.m_p_cGenerationDownloadSettingsScreen2.setActiveTime(this.m_p_cActiveTime);
                this.m_p_cGenerationDownloadSettingsScreen2.setClientData(this.m_p_cClientData);
                this.m_p_cGenerationDownloadSettingsScreen2.setForceLogout(this.m_p_bForceLogout);
                this.m_p_cGenerationDownloadSettingsScreen2.setBackupHistoryList(this.m_p_cBackupHistoryList);
                this.m_p_cGenerationDownloadSettingsScreen2.setRestoreHistoryList(this.m_p_cRestoreHistoryList);
                this.m_p_cGenerationDownloadSettingsScreen2.setDeleteHistoryList(this.m_p_cDeleteHistoryList);
                this.m_p_cGenerationDownloadSettingsScreen2.setBackupManagement(this.m_p_cBackupManagement);
                this.m_p_cGenerationDownloadSettingsScreen2.setRestoreManagement(this.m_p_cRestoreManagement);
                this.m_p_cGenerationDownloadSettingsScreen2.setTmrBackup(this.tmrBackup);
                this.m_p_cGenerationDownloadSettingsScreen2.setFromFileId(new string(VELRINIXNative.FileData_getFromFileId(p_cFileData)));
                this.m_p_cGenerationDownloadSettingsScreen2.setFromFilePath(str);
                this.m_p_cGenerationDownloadSettingsScreen2.setFolderFlg(VELRINIXNative.FileData_getFolderFlg(p_cFileData));
                // The generation list is handed over as the same List instance. Later changes the
                // caller makes to that list are visible to the form.
                this.m_p_cGenerationDownloadSettingsScreen2.setGenerationList(lstGeneration);
                this.m_p_cGenerationDownloadSettingsScreen2.showSelf();
            }
            else
            {
                // As with the other screens, reactivation ignores the new file and generation
                // list.
                this.m_p_cGenerationDownloadSettingsScreen2.activateSelf();
            }
        }

        /// <summary>
        /// Teardown for the second generation-download screen: detach, closeSelf, dispose, clear.
        /// It returns 0.
        /// </summary>
        public int closeGenerationDownloadSettingsScreen2()
        {
            IDisposable disposable;
            if (null != this.m_p_cGenerationDownloadSettingsScreen2)
            {
                this.m_p_cGenerationDownloadSettingsScreen2.FormClosed -= new FormClosedEventHandler(this.closedGenerationDownloadSettingsScreen2);
                this.m_p_cGenerationDownloadSettingsScreen2.closeSelf();
                if (null != this.m_p_cGenerationDownloadSettingsScreen2)
                {
                    disposable = this.m_p_cGenerationDownloadSettingsScreen2;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    this.m_p_cGenerationDownloadSettingsScreen2 = null;
                }
            }
            return 0;
        }

        /// <summary>
        /// An empty virtual hook for a user-initiated close of the second generation-download
        /// screen.
        /// </summary>
        public virtual void closedGenerationDownloadSettingsScreen2(object sender, FormClosedEventArgs e)
        {
        }
    }
}
