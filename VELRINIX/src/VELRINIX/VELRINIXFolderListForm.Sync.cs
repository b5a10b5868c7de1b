using System;
using System.ComponentModel;

namespace VELRINIX
{
    public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke
    {
        /// <summary>
        /// A sync folder was created (1), changed (2), deleted or left (3): the change is handed to
        /// bwSyncFolder, which has the list shown read again so that it shows the folder as the
        /// service now holds it.
        /// </summary>
        public override unsafe int asyncUpdateSyncFolderList(int nUpdateType, FileData* p_cParentFileData, string sFileId, string sFolderName, object item)
        {
            if (null == p_cParentFileData || bwSyncFolder.IsBusy)
            {
                return 0;
            }
            bwSyncFolder.RunWorkerAsync(new object[] { nUpdateType, (IntPtr)p_cParentFileData, sFileId, sFolderName, item });
            return 0;
        }

        public void bwSyncFolder_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            if (bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            bw.ReportProgress(0, e.Argument);
        }

        public unsafe void bwSyncFolder_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            object[] arrArgument = (object[])e.UserState;
            asyncFileList((FileData*)(IntPtr)arrArgument[1], false);
        }
    }
}
