using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXFolderListInvoke : VELRINIXExForm
    {
        /// <summary>
        /// The auto-delete setting of the right-clicked folder or files (copies of the list items);
        /// a second call brings the open screen to the front. closedVELRINIXProN0160Screen reads
        /// the list again when the setting was changed.
        /// </summary>
        public int openVELRINIXProN0160Screen(object[] a_oSelectedItems)
        {
            if (null == m_p_cProN0160)
            {
                m_p_cProN0160 = new FBSPRON0160();
                m_p_cProN0160.FormClosed += new FormClosedEventHandler(this.closedVELRINIXProN0160Screen);
                prepareSubScreen(m_p_cProN0160);
                m_p_cProN0160.SetItems(a_oSelectedItems);
                m_p_cProN0160.showSelf();
            }
            else
            {
                m_p_cProN0160.activateSelf();
            }
            return (int)eRetCode.OK;
        }
    }
}
