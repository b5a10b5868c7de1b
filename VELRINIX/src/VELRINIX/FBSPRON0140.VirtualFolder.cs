namespace VELRINIX
{
    public partial class FBSPRON0140
    {
        /// <summary>Makes the client-side manual-backup folder of the security space; 0 on success.</summary>
        private unsafe int makeVirtualManualbackupfolderData()
        {
            if (null != this.m_p_cVirtualManualbackupfolderData)
            {
                Module1.deleteFileData(this.m_p_cVirtualManualbackupfolderData, 1u);
            }
            this.m_p_cVirtualManualbackupfolderData = Module1.newVirtualManualbackupfolderData();
            return 0;
        }
    }
}
