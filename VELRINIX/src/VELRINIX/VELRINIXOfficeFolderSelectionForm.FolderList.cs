/*
 * Loads the sub folders of a tree node on a BackgroundWorker and attaches them to the node on the
 * UI thread. asyncSecurityFolderList starts a worker whose DoWork calls
 * NativeFolderTree.GetFolders with true, and bwFolderList_DoWork makes the same call with false.
 * Both pack the node and the native FileList pointer into ReportProgress. The shared
 * bwFolderList_ProgressChanged unpacks them, hides the node's loading icon and adds the folder
 * nodes filtered by isAllowedFolder, or frees the list if the form is gone.
 * makeVirtualManualbackupfolderData replaces the held manual-backup folder data with a new block.
 */
using System;
using System.ComponentModel;

namespace VELRINIX
{
    public partial class VELRINIXOfficeFolderSelectionForm
    {
        /// <summary>Makes the client-side manual-backup folder of the security space; 0 on success.</summary>
        private unsafe int makeVirtualManualbackupfolderData()
        {
            // Any earlier block is freed before the field is overwritten, so a repeated call does
            // not leave the old one unreferenced; the method always returns 0.
            if (null != this.m_p_cVirtualManualbackupfolderData)
            {
                Module1.deleteFileData(this.m_p_cVirtualManualbackupfolderData, 1u);
            }
            this.m_p_cVirtualManualbackupfolderData = Module1.newVirtualManualbackupfolderData();
            return 0;
        }

        private void asyncSecurityFolderList(VELRINIXTreeNode treeNode)
        {
            // A new worker is made on each call and the field points to the latest one; progress
            // reporting is switched on because the folder list travels through ProgressChanged,
            // not through e.Result.
            this.bwSecurityFolderList = new BackgroundWorker();
            this.bwSecurityFolderList.WorkerReportsProgress = true;
            this.bwSecurityFolderList.WorkerSupportsCancellation = true;
            this.bwSecurityFolderList.DoWork += new DoWorkEventHandler(this.bwSecurityFolderList_DoWork);
            this.bwSecurityFolderList.ProgressChanged += new ProgressChangedEventHandler(this.bwFolderList_ProgressChanged);
            this.bwSecurityFolderList.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwSecurityFolderList_RunWorkerCompleted);
            this.bwSecurityFolderList.RunWorkerAsync(treeNode);
        }

        /// <summary>Lists the sub folders of the node (the worker's argument) and hands them to the UI thread.</summary>
        private unsafe void bwFolderList_DoWork(object sender, DoWorkEventArgs e)
        {
            VELRINIXTreeNode treeNode = (VELRINIXTreeNode)e.Argument;
            FileList* p_cFileList = NativeFolderTree.GetFolders(treeNode.getFileData(), false);
            ((BackgroundWorker)sender).ReportProgress(0, new object[] { treeNode, (IntPtr)p_cFileList });
        }

        private unsafe void bwSecurityFolderList_DoWork(object sender, DoWorkEventArgs e)
        {
            VELRINIXTreeNode treeNode = (VELRINIXTreeNode)e.Argument;
            FileList* p_cFileList = NativeFolderTree.GetFolders(treeNode.getFileData(), true);
            ((BackgroundWorker)sender).ReportProgress(0, new object[] { treeNode, (IntPtr)p_cFileList });
        }

        private unsafe void bwFolderList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] p_oResult = (object[])e.UserState;
            VELRINIXTreeNode treeNode = (VELRINIXTreeNode)p_oResult[0];
            // A pointer cannot be boxed, so DoWork stored it as an IntPtr in the object array, and
            // it is cast back here.
            FileList* p_cFileList = (FileList*)(IntPtr)p_oResult[1];
            // When the form was disposed while the worker ran, no tree takes the list, so it is
            // freed here instead.
            if (this.IsDisposed)
            {
                Module1.FileList_free(p_cFileList, 1u);
                return;
            }
            this.hideLoadingTreeIcon(treeNode);
            NativeFolderTree.AddFolderNodes(treeNode, p_cFileList, this.isAllowedFolder);
        }
    }
}
