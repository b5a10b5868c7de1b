/*
 * Fills tree nodes with their sub folders in the background. CreateThreadSafeParam packs the node
 * and its folder id on the UI thread. A BackgroundWorker's DoWork then fetches the native folder
 * list with the session and terminal ids. ReportProgress carries the node and the list pointer
 * back to the UI thread, where addFolderNodes builds the child nodes. The plain and security
 * workers differ only in the flag passed to NativeFolderTree.GetFolders.
 */
using System;
using System.ComponentModel;

namespace VELRINIX
{
    public partial class FBSPRON0140
    {
        /// <summary>The node to fill and its folder id, taken on the UI thread.</summary>
        private unsafe object[] CreateThreadSafeParam(VELRINIXTreeNode treeNode)
        {
            // A node without file data gets a null folder id.
            FileData* p_cFileData = treeNode.getFileData();
            return new object[] { treeNode, (p_cFileData == null) ? null : NativeMemory.OrNullString(Module1.getFileId(p_cFileData)) };
        }

        private unsafe void bwFolderList_DoWork(object sender, DoWorkEventArgs e)
        {
            this.reportFolders((BackgroundWorker)sender, (object[])e.Argument, false);
        }

        private unsafe void bwSecurityFolderList_DoWork(object sender, DoWorkEventArgs e)
        {
            this.reportFolders((BackgroundWorker)sender, (object[])e.Argument, true);
        }

        /// <summary>Lists the sub folders of the node's folder and hands them to the UI thread.</summary>
        private unsafe void reportFolders(BackgroundWorker bw, object[] p_sParams, bool bSecurity)
        {
            FileList* p_cFileList = NativeFolderTree.GetFolders((string)p_sParams[1],
                new string(Module1.getSessionId(Bratadex.VELRINIX.CParam.m_p_cLoginData)),
                new string(Module1.getTerminalAuthId(Bratadex.VELRINIX.CParam.m_p_cConnectSettings)), bSecurity);
            // The native list pointer crosses to the UI thread boxed as an IntPtr beside its node,
            // in the same two-slot order as the parameters.
            bw.ReportProgress(0, new object[] { p_sParams[0], (IntPtr)p_cFileList });
        }

        private void bwFolderList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.addFolderNodes(e);
        }

        private void bwSecurityFolderList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.addFolderNodes(e);
        }

        private unsafe void addFolderNodes(ProgressChangedEventArgs e)
        {
            object[] p_oResult = (object[])e.UserState;
            VELRINIXTreeNode treeNode = (VELRINIXTreeNode)p_oResult[0];
            FileList* p_cFileList = (FileList*)(IntPtr)p_oResult[1];
            // If the form is already disposed, no node takes the list, so it is handed to
            // FileList_free here instead.
            if (this.IsDisposed)
            {
                Module1.FileList_free(p_cFileList, 1u);
                return;
            }
            // The loading icon comes off before the child nodes are added, with isAllowedFolder
            // passed along.
            this.hideLoadingTreeIcon(treeNode);
            NativeFolderTree.AddFolderNodes(treeNode, p_cFileList, this.isAllowedFolder);
        }
    }
}
