using System;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke
    {
        /// <summary>
        /// Opens the sync folder screens through their host: 83 new, 84 change, 85 delete,
        /// 86 detail of the selected folder. An open host is only brought to the front.
        /// </summary>
        public unsafe int openVELRINIXProM0000Screen(int iFormId, VELRINIXListViewItem item)
        {
            if (null != m_p_cProM0000)
            {
                m_p_cProM0000.activateSelf();
                return 0;
            }
            m_p_cProM0000 = new FBSPROM0000();
            m_p_cProM0000.FormClosed += new FormClosedEventHandler(closedVELRINIXProM0000Screen);
            m_p_cProM0000.Item = item;
            m_p_cProM0000.setLoginData(m_p_cLoginData);
            m_p_cProM0000.setConnectSettings(m_p_cConnectSettings);
            m_p_cProM0000.setClientData(m_p_cClientData);
            m_p_cProM0000.Show1(iFormId, (null == item) ? null : item.getFileData(), this);
            return 0;
        }

        /// <summary>
        /// A sync folder was created, changed, deleted or left: the list shown is read again so
        /// that it shows the folder as the service now holds it.
        /// </summary>
        public override unsafe int asyncUpdateSyncFolderList(int nUpdateType, FileData* p_cParentFileData, string sFileId, string sFolderName, object item)
        {
            if (null == p_cParentFileData)
            {
                return 0;
            }
            return asyncFileList(p_cParentFileData, false);
        }
    }
}
