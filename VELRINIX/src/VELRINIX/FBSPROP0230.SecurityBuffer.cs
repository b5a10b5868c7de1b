namespace VELRINIX
{
    public partial class FBSPROP0230
    {
        /// <summary>
        /// Allocates the empty security-folder buffers (security root, own manual-backup folder and
        /// the manual-backup folder list) that are not there yet; DestroySecurityFolderBuffer frees them.
        /// </summary>
        public static unsafe bool CreateSecurityFolderBuffer()
        {
            if (m_pSecurityRoot == null) m_pSecurityRoot = Module1.newFileData();
            if (m_pSelfManualbackupFolder == null) m_pSelfManualbackupFolder = Module1.newFileData();
            if (m_pManualbackupFolderList == null) m_pManualbackupFolderList = NativeMemory.New<FileList>();
            return true;
        }
    }
}
