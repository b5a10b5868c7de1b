using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// Opening the screens of other parts from the main screen (My Number, sync folders,
    /// auto-delete notices): one window of each kind, placed like the other sub-screens and
    /// handed the login state; a second call brings the open one to the front. The matching
    /// closed* handlers are in VELRINIXFolderListForm.ClosedScreens.cs and
    /// VELRINIXFolderListInvoke.DownloadAndOfficeScreens.cs.
    /// </summary>
    public partial class VELRINIXFolderListInvoke : VELRINIXExForm
    {
        /// <summary>Places a sub-screen at the last position, or centred on this window.</summary>
        protected unsafe void prepareSubScreen(VELRINIXExForm screen)
        {
            if (0 != m_pointLocation.X || 0 != m_pointLocation.Y)
            {
                screen.setLocation(m_pointLocation);
            }
            else
            {
                screen.setLocation(new Point(Location.X + (Size.Width - screen.Size.Width) / 2, Location.Y + (Size.Height - screen.Size.Height) / 2));
            }
            screen.setLoginData(m_p_cLoginData);
            screen.setLoginSettings(m_p_cLoginSettings);
            screen.setBackupSettings(m_p_cBackupSettings);
            screen.setWidgetSettings(m_p_cWidgetSettings);
            screen.setNoticeSettings(m_p_cNoticeSettings);
            screen.setConnectSettings(m_p_cConnectSettings);
            screen.setActiveTime(m_p_cActiveTime);
            screen.setClientData(m_p_cClientData);
            screen.setForceLogout(m_p_bForceLogout);
            screen.setBackupHistoryList(m_p_cBackupHistoryList);
            screen.setRestoreHistoryList(m_p_cRestoreHistoryList);
            screen.setDeleteHistoryList(m_p_cDeleteHistoryList);
            screen.setBackupManagement(m_p_cBackupManagement);
            screen.setRestoreManagement(m_p_cRestoreManagement);
            screen.setTmrBackup(tmrBackup);
        }

        /// <summary>The My Number handling-rights screen.</summary>
        public unsafe int openMyNumberProp0010Screen()
        {
            if (null == m_p_cProp0010)
            {
                m_p_cProp0010 = new FBSPROP0010();
                m_p_cProp0010.FormClosed += new FormClosedEventHandler(this.closedVELRINIXProp0010Screen);
                prepareSubScreen(m_p_cProp0010);
                m_p_cProp0010.Show1(new string(Module1.getSessionId(m_p_cLoginData)), new string(Module1.getTerminalAuthId(m_p_cConnectSettings)), null);
            }
            else
            {
                m_p_cProp0010.activateSelf();
            }
            return (int)eRetCode.OK;
        }

        /// <summary>The My Number collection-request screen.</summary>
        public unsafe int openMyNumberProp0030Screen()
        {
            if (null == m_p_cProp0030)
            {
                m_p_cProp0030 = new FBSPROP0030();
                m_p_cProp0030.FormClosed += new FormClosedEventHandler(this.closedVELRINIXProp0030Screen);
                prepareSubScreen(m_p_cProp0030);
                m_p_cProp0030.Show1(new string(Module1.getSessionId(m_p_cLoginData)), new string(Module1.getTerminalAuthId(m_p_cConnectSettings)), null);
            }
            else
            {
                m_p_cProp0030.activateSelf();
            }
            return (int)eRetCode.OK;
        }

        /// <summary>
        /// The sync-folder screen in the mode of iFormId (83 new, 84 edit, 85 delete, 86 detail)
        /// for the right-clicked entry item (null for a new folder).
        /// </summary>
        public unsafe int openVELRINIXProM0000Screen(int iFormId, object item)
        {
            if (null == m_p_cProM0000)
            {
                m_p_cProM0000 = new FBSPROM0000();
                m_p_cProM0000.Item = item;
                m_p_cProM0000.setIsOemPlanStorageOnly(m_bIsOemPlanStorageOnly);
                m_p_cProM0000.FormClosed += new FormClosedEventHandler(this.closedVELRINIXProM0000Screen);
                prepareSubScreen(m_p_cProM0000);
                VELRINIXListViewItem listItem = item as VELRINIXListViewItem;
                m_p_cProM0000.Show1(iFormId, (null == listItem) ? null : listItem.getFileData(), this);
            }
            else
            {
                m_p_cProM0000.activateSelf();
            }
            return (int)eRetCode.OK;
        }

        /// <summary>The auto-delete notice address screen.</summary>
        public int openVELRINIXProN0200Screen()
        {
            if (null == m_p_cProN0200)
            {
                m_p_cProN0200 = new FBSPRON0200();
                m_p_cProN0200.FormClosed += new FormClosedEventHandler(this.closedVELRINIXProN0200Screen);
                prepareSubScreen(m_p_cProN0200);
                m_p_cProN0200.Show1(this);
            }
            else
            {
                m_p_cProN0200.activateSelf();
            }
            return (int)eRetCode.OK;
        }
    }
}
