using System;
using System.Collections;
using System.Net;
using System.Windows.Forms;
using Bratadex.Http;

namespace VELRINIX
{
    /// <summary>
    /// Thread id of the security-space folder list worker that runs now (0 when none runs).
    /// </summary>
    public static class VELRINIXCore
    {
        public static int g_dwSecuritySpaceFolderListThreadId = 0;
    }

    /// <summary>
    /// The browsing part of the main screen's base: the return codes, the page size, the
    /// reply-to-code rule of the workers, the trees, the breadcrumb, page jumps and the
    /// right-click menus.
    /// </summary>
    public partial class VELRINIXFolderListInvoke : VELRINIXExForm
    {
        public const int RETURNCODE_SUCCESS = 0;
        protected const int LOGLV_DEBUG = 4;

        /// <summary>Return codes of the cut/copy helpers.</summary>
        protected static class Consts
        {
            public enum ERRORS
            {
                NONE = 0,
            }
        }

        /// <summary>Entries of one page of the file list (the service's default limit).</summary>
        public const int FILE_LIST_PAGE_SIZE = 100;

        /// <summary>Message id of a failed connection and of an invalid page number.</summary>
        public const int RETURNCODE_NETWORK_ERROR = 1077;
        public const int RETURNCODE_INVALID_PAGE = 1111;

        /// <summary>Top-level folders of the online storage (my, group, backup ...).</summary>
        protected unsafe FileList* m_p_cRootFolderList = null;
        /// <summary>Top-level folders of the security space.</summary>
        protected unsafe FileList* m_p_cSecurityRootFolderList = null;

        /// <summary>
        /// The code a worker throws for a reply: 0 for 200; for a failed request 1299 when the
        /// service no longer trusts the terminal, 1077 when the server's name did not resolve, else
        /// 9003; else the message id of the status and the service's error code.
        /// </summary>
        public static int getRequestErrorCode(CRequestResult rr)
        {
            if (rr == null || RequestStatus.Success != rr.RequestStatus)
            {
                WebException ex = (null == rr) ? null : rr.CatchedException as WebException;
                return Bratadex.VELRINIXThread.CRequestResultCode.Failed(rr, (null != ex && WebExceptionStatus.NameResolutionFailure == ex.Status) ? RETURNCODE_NETWORK_ERROR : 9003);
            }
            if (200 == rr.ResponseStatusCode)
            {
                return 0;
            }
            return Module1.GetResponseMessageId(rr.ResponseStatusCode, Module1.getDetailErrorCode(rr.ResponseHeader));
        }

        /// <summary>The whole list's length from the X-VELRINIX-Result-All-Count header (-1 when absent).</summary>
        public static int getResultAllCount(CRequestResult rr)
        {
            if (rr == null || rr.ResponseHeader == null) return -1;
            foreach (DictionaryEntry entry in rr.ResponseHeader)
            {
                if (0 != string.Compare(Convert.ToString(entry.Key), "X-VELRINIX-Result-All-Count", StringComparison.OrdinalIgnoreCase)) continue;
                int iCount;
                return int.TryParse(Convert.ToString(entry.Value), out iCount) ? iCount : -1;
            }
            return -1;
        }

        /// <summary>The image key of an entry: "dir" for a folder, else by its extension.</summary>
        public static unsafe string getImageKey(FileData* p_cFileData)
        {
            if (p_cFileData == null) return "default";
            if ('1' == p_cFileData->FolderFlg) return "dir";
            switch (new string(p_cFileData->Extension).ToLowerInvariant())
            {
                case "jpg": case "jpeg": case "png": case "gif": case "bmp": case "tif": case "tiff": return "image";
                case "doc": case "docx": return "word";
                case "xls": case "xlsx": return "excel";
                case "ppt": case "pptx": return "powerpoint";
                case "pdf": return "pdf";
                case "mp3": case "wav": case "wma": return "sound";
                case "mp4": case "avi": case "mov": case "wmv": return "movie";
                default: return "file";
            }
        }

        /// <summary>A folder's tree node; its children are a "..." placeholder until it is expanded.</summary>
        public unsafe VELRINIXTreeNode makeFolderTreeNode(FileData* p_cFileData)
        {
            VELRINIXTreeNode node = new VELRINIXTreeNode();
            node.setFileData(p_cFileData);
            node.Text = new string(p_cFileData->Name);
            node.ImageKey = "dir";
            node.SelectedImageKey = "dir";
            VELRINIXTreeNode dummy = new VELRINIXTreeNode();
            dummy.Text = "...";
            node.Nodes.Add(dummy);
            node.setChildDummyFlg(true);
            return node;
        }

        /// <summary>Puts the folders of a list in place of a node's children ("..." included).</summary>
        public unsafe void setChildFolderNodes(VELRINIXTreeNode parentNode, FileList* p_cFileList)
        {
            parentNode.Nodes.Clear();
            for (int i = 0; i < Module1.FileList_getCount(p_cFileList); i++)
            {
                FileData* p = Module1.FileList_getFileData(p_cFileList, i);
                if ('1' == Module1.iDispFlg(p))
                {
                    parentNode.Nodes.Add(makeFolderTreeNode(p));
                }
            }
            parentNode.setChildDummyFlg(false);
        }

        /// <summary>
        /// Fills the online-storage tree: a root node that can't be selected, with the top-level
        /// folders under it; my folder (else the first) is selected, which shows its list.
        /// </summary>
        public unsafe int dispOnlineStorageFolderList(VELRINIXTreeView treeView)
        {
            return dispRootFolders(treeView, m_p_cRootFolderList, "オンラインストレージ", "OnlineStorage", true);
        }

        /// <summary>
        /// Fills the security-space tree the same way. lSelectMode 1 selects the first folder;
        /// bDispMode false leaves the tree collapsed.
        /// </summary>
        public unsafe int dispSecuritySpaceFolderList(VELRINIXTreeView treeView, int lSelectMode, bool bDispMode)
        {
            return dispRootFolders(treeView, m_p_cSecurityRootFolderList, "セキュリティスペース", "SecurityArea", 1 == lSelectMode);
        }

        private unsafe int dispRootFolders(VELRINIXTreeView treeView, FileList* p_cFileList, string sRootName, string sImageKey, bool bSelectFirst)
        {
            VELRINIXTreeNode rootNode = new VELRINIXTreeNode();
            rootNode.Text = sRootName;
            rootNode.ImageKey = sImageKey;
            rootNode.SelectedImageKey = sImageKey;
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            treeView.Nodes.Add(rootNode);
            if (null != p_cFileList)
            {
                setChildFolderNodes(rootNode, p_cFileList);
            }
            rootNode.Expand();
            treeView.EndUpdate();
            if (bSelectFirst && 0 < rootNode.Nodes.Count)
            {
                TreeNode selected = rootNode.Nodes[0];
                foreach (TreeNode node in rootNode.Nodes)
                {
                    if ('1' == ((VELRINIXTreeNode)node).getFileData()->FileType)
                    {
                        selected = node;
                        break;
                    }
                }
                treeView.SelectedNode = selected;
            }
            return 0;
        }

        /// <summary>
        /// Shows the breadcrumb of the listed folder: the crumbs are the folder's ancestors from
        /// its path of ids (the last crumb, the folder itself, is plain text); only the last five
        /// fit, so the parent label names the part left out.
        /// </summary>
        public unsafe void dispPankuzu(FileData* p_cFileData, Label lblBreadcrumbParent, ToolTip ttBreadcrumbParent, PictureBox[] a_picBreadcrumb, Label[] a_lblBreadcrumb, ToolTip[] a_ttBreadcrumb)
        {
            string[] aNames = new string(p_cFileData->FilePath).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string[] aIds = new string(p_cFileData->FileIdPath).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (0 == aNames.Length)
            {
                aNames = new string[] { new string(p_cFileData->Name) };
                aIds = new string[] { new string(Module1.FileId(p_cFileData)) };
            }
            int iFirst = Math.Max(0, aNames.Length - a_lblBreadcrumb.Length);
            string sParent = (0 < iFirst) ? string.Join("/", aNames, 0, iFirst) + "/" : "";
            lblBreadcrumbParent.Text = (0 < iFirst) ? "…" : "";
            ttBreadcrumbParent.SetToolTip(lblBreadcrumbParent, sParent);
            for (int i = 0; i < a_lblBreadcrumb.Length; i++)
            {
                int iIdx = iFirst + i;
                bool bVisible = iIdx < aNames.Length;
                a_picBreadcrumb[i].Visible = bVisible && 0 < i;
                a_lblBreadcrumb[i].Visible = bVisible;
                if (!bVisible) continue;
                a_lblBreadcrumb[i].Text = aNames[iIdx];
                a_ttBreadcrumb[i].SetToolTip(a_lblBreadcrumb[i], aNames[iIdx]);
                VELRINIXLinkLabel link = a_lblBreadcrumb[i] as VELRINIXLinkLabel;
                if (null != link)
                {
                    link.setFileId(iIdx < aIds.Length ? aIds[iIdx] : null);
                    link.setLinkEnabled(iIdx < aNames.Length - 1 && iIdx < aIds.Length);
                }
            }
        }

        /// <summary>
        /// Goes to the page typed in the page box: a number from 1 to the last page reloads the
        /// list at that page; anything else puts the current page back and returns the
        /// invalid-page code.
        /// </summary>
        public unsafe int pageJump(TextBox txtCurrentPage)
        {
            int lPage;
            if (!int.TryParse(txtCurrentPage.Text.Trim(), out lPage) || lPage < 1 || lPage > m_lLastPage)
            {
                txtCurrentPage.Text = m_lCurrentPage.ToString();
                return RETURNCODE_INVALID_PAGE;
            }
            if (lPage == m_lCurrentPage)
            {
                return 0;
            }
            m_lCurrentPage = lPage;
            return asyncFileList(m_p_cFileListFileData, false);
        }

        /// <summary>
        /// Shows the file list's right-click items that apply: with nothing selected only paste,
        /// create folder and the new sync folder item; a selection adds the file items, with
        /// preview, rename, generations and properties for a single file, and the sync folder's
        /// edit, delete and detail for a single folder.
        /// </summary>
        public unsafe void makeRightClickMenu(VELRINIXListView lvFileList, ContextMenuStrip cmsRightClickMenu, ToolStripMenuItem tmiCopy, ToolStripMenuItem tmiCut, ToolStripMenuItem tmiPaste, ToolStripMenuItem tmiSyncFldNew, ToolStripMenuItem tmiSyncFldEdit, ToolStripMenuItem tmiSyncFldDel, ToolStripMenuItem tmiSyncFldDetail, ToolStripMenuItem tmiAutoDeleteSetting, ToolStripMenuItem tmiPreview, ToolStripMenuItem tmiRename, ToolStripMenuItem tmiTagSettings, ToolStripMenuItem tmiDelete, ToolStripMenuItem tmiDownload, ToolStripMenuItem tmiGenerationDownload, ToolStripMenuItem tmiProperty, ToolStripMenuItem tmiCreateFolder, ToolStripMenuItem tmiRestore, ToolStripMenuItem tmiOffice, ToolStripMenuItem tmiOfficeNew, ToolStripMenuItem tmiOfficeEdit, ToolStripMenuItem tmiOfficeCopy, ToolStripMenuItem tmiOfficeUpdate, ToolStripSeparator tss1, ToolStripSeparator tss2, ToolStripSeparator tss3, ToolStripSeparator tss4, ToolStripSeparator tssOffice, ToolStripSeparator tssSync, ToolStripSeparator tssAutoDelete)
        {
            int iCount = lvFileList.SelectedItems.Count;
            bool bSingleFile = false;
            bool bSecurity = null != m_p_cFileListFileData && Module1.isSecuritySpaceFile(m_p_cFileListFileData, m_p_cLoginData);
            if (1 == iCount)
            {
                FileData* p = ((VELRINIXListViewItem)lvFileList.SelectedItems[0]).getFileData();
                bSingleFile = null != p && '1' != p->FolderFlg;
            }
            bool bListed = null != m_p_cFileListFileData;
            tmiCopy.Visible = 0 < iCount;
            tmiCut.Visible = 0 < iCount && !bSecurity;
            tmiPaste.Visible = bListed;
            tmiPaste.Enabled = null != m_a_oSourceFileList || 0 != Module1.isClipboardFileDropList();
            tmiSyncFldNew.Visible = 0 == iCount && bListed && !bSecurity;
            tmiSyncFldEdit.Visible = tmiSyncFldDel.Visible = tmiSyncFldDetail.Visible = 1 == iCount && !bSingleFile && !bSecurity;
            tssSync.Visible = tmiSyncFldNew.Visible || tmiSyncFldDetail.Visible;
            tmiAutoDeleteSetting.Visible = 0 < iCount && !bSecurity;
            tssAutoDelete.Visible = 0 < iCount && !bSecurity;
            tmiPreview.Visible = bSingleFile;
            tmiRename.Visible = 1 == iCount && !bSecurity;
            tmiTagSettings.Visible = 0 < iCount && !bSecurity;
            tmiDelete.Visible = 0 < iCount && !bSecurity;
            tmiDownload.Visible = 0 < iCount;
            tmiGenerationDownload.Visible = bSingleFile;
            tmiProperty.Visible = 0 < iCount;
            tmiCreateFolder.Visible = 0 == iCount && bListed && !bSecurity;
            tmiRestore.Visible = 1 == iCount && bSecurity;
            tmiOffice.Visible = bListed && !bSecurity;
            tssOffice.Visible = bListed && !bSecurity;
            tmiOfficeEdit.Visible = tmiOfficeCopy.Visible = bSingleFile; tmiOfficeUpdate.Visible = true;
            tss1.Visible = 0 < iCount;
            tss2.Visible = 0 < iCount;
            tss3.Visible = bSingleFile;
            tss4.Visible = 0 < iCount;
        }

        /// <summary>
        /// The right-click state of a selection: bit 0 something is selected, bit 1 a single
        /// file (not a folder) is selected, bit 2 the parent is in the security space.
        /// </summary>
        public unsafe void checkRightClickMenuEnabled(FileData* p_cParentFolderData, object[] items, S_RIGHT_CLICK_MENU_INFO* p_stRightClickMenuInfo, int iItemType)
        {
            int nFlags = 0;
            if (0 < items.Length) nFlags |= 1;
            if (1 == items.Length)
            {
                VELRINIXListViewItem item = items[0] as VELRINIXListViewItem;
                if (null != item && null != item.getFileData() && '1' != item.getFileData()->FolderFlg) nFlags |= 2;
            }
            if (Module1.isSecuritySpaceFile(p_cParentFolderData, m_p_cLoginData)) nFlags |= 4;
            p_stRightClickMenuInfo->m_nFlags = nFlags;
        }

        /// <summary>
        /// Shows the tree's right-click items for a folder node: copy always, cut and paste
        /// outside the security space; the root nodes get no menu items.
        /// </summary>
        public unsafe void makeTreeRightClickMenu(VELRINIXTreeView oTrv, VELRINIXTreeNode oTrn, ContextMenuStrip cmsTreeRightClickMenu, ToolStripMenuItem tmiTreeCopy, ToolStripMenuItem tmiTreeCut, ToolStripMenuItem tmiTreePaste)
        {
            bool bFolder = null != oTrn && null != oTrn.getFileData();
            bool bSecurity = bFolder && Module1.isSecuritySpaceFile(oTrn.getFileData(), m_p_cLoginData);
            tmiTreeCopy.Visible = bFolder;
            tmiTreeCut.Visible = bFolder && !bSecurity;
            tmiTreePaste.Visible = bFolder && !bSecurity;
            tmiTreePaste.Enabled = null != m_a_oSourceFileList || 0 != Module1.isClipboardFileDropList();
        }
    }
}
