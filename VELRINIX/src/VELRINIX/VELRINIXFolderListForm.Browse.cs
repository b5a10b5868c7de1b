/*
 * Browses the online storage and the security space with background workers. Each DoWork method
 * makes blocking requests through send and related helpers, and a failure reaches
 * RunWorkerCompleted as an exception whose message is a numeric error code. Results travel to the
 * UI thread through ReportProgress as object arrays that carry native list and entry pointers. The
 * receiving handler owns those pointers and frees them, even when the window is already disposed.
 * The listed folder (m_p_cFileListFileData), the page, the list mode, the search keyword, the sort
 * fields and the history list with its index are shared state: workers get a copy of these in
 * their argument, and the UI handlers update them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// Browsing the online storage and the security space: the window's start, the trees, the
    /// file list with its pages, sort, views and breadcrumb, going back, forward and up, search,
    /// properties, tags, thumbnails and the window settings. Each worker throws its error code
    /// as the exception message, as the RunWorkerCompleted handlers read it.
    /// </summary>
    public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke
    {
        #region window

        /// <summary>
        /// Sets up the image lists, the breadcrumb and the nickname, gives the window its stored
        /// size and column widths (changes are stored from then on), and starts loading the online storage's and the security
        /// space's top folders.
        /// </summary>
        public unsafe void VELRINIXFolderListForm_Load(object sender, EventArgs e)
        {
            // Each collection and the default sort is set up only if it is still unset, so values
            // that already exist are kept.
            if (null == m_pa_historyList)
            {
                m_pa_historyList = new ArrayList();
            }
            if (null == m_pa_htPropertyScreenList)
            {
                m_pa_htPropertyScreenList = new Hashtable();
            }
            if (null == m_sSort)
            {
                m_sSort = "name";
                m_sOrder = "asc";
            }
            initTreeImageList(imlTreeSmall);
            initFileListImageList(imlFileListLarge, imlFileListSmall);
            initPankuzu(lblBreadcrumbParent, ttBreadcrumbParent, flpBreadcrumb, picBreadcrumb1, lblBreadcrumb1, ttBreadcrumb1, picBreadcrumb2, lblBreadcrumb2, ttBreadcrumb2, picBreadcrumb3, lblBreadcrumb3, ttBreadcrumb3, picBreadcrumb4, lblBreadcrumb4, ttBreadcrumb4, picBreadcrumb5, lblBreadcrumb5, ttBreadcrumb5, picBreadcrumb6, lblBreadcrumb6, ttBreadcrumb6);
            dispNickname(lblNickname);
            if (null == m_p_cWindowSettings)
            {
                // The stored settings are read once; later loads reuse the same struct.
                m_p_cWindowSettings = NativeSettingsStore.LoadWindowSettings();
            }
            applyWindowSettings();
            // Set only after the stored sizes have been applied.
            m_bWindowLoaded = true;
            // The navigation buttons stay off until the first page is loaded;
            // bwFileList_ProgressChanged sets them from the history and the folder path.
            btnNaviBack.Enabled = false;
            btnNaviForward.Enabled = false;
            btnNaviTop.Enabled = false;
            asyncRootFolders();
            // If the security space worker is already running, no second load is started. A
            // one-element array holding null gives loadSecurityRootFolders no node, so it reports
            // no progress.
            if (!bwGetManualSecuritySpace.IsBusy)
            {
                // These two fields are read when the security space tree is drawn in
                // bwGetManualSecuritySpaceFolders2_RunWorkerCompleted.
                lSelectMode = 0;
                bDispMode = true;
                bwGetManualSecuritySpace.RunWorkerAsync(new object[] { null });
            }
        }

        /// <summary>The stored window size and column widths; a value of 0 keeps the designer's.</summary>
        private unsafe void applyWindowSettings()
        {
            if (null == m_p_cWindowSettings)
            {
                return;
            }
            // Only positive stored values are applied; a value of 0 or below keeps the designer's
            // size.
            if (0 < m_p_cWindowSettings->WindowWidth)
            {
                Width = m_p_cWindowSettings->WindowWidth;
            }
            if (0 < m_p_cWindowSettings->WindowHeight)
            {
                Height = m_p_cWindowSettings->WindowHeight;
            }
            if (0 < m_p_cWindowSettings->ColumnName) clhFileName.Width = m_p_cWindowSettings->ColumnName;
            if (0 < m_p_cWindowSettings->ColumnName2) clhFileName2.Width = m_p_cWindowSettings->ColumnName2;
            if (0 < m_p_cWindowSettings->ColumnSize) clhFileSize.Width = m_p_cWindowSettings->ColumnSize;
            if (0 < m_p_cWindowSettings->ColumnSaveDate) clhSaveTime.Width = m_p_cWindowSettings->ColumnSaveDate;
            if (0 < m_p_cWindowSettings->ColumnSettingsInfo) clhSettingsInfo.Width = m_p_cWindowSettings->ColumnSettingsInfo;
            if (0 < m_p_cWindowSettings->ColumnIT) clhThumbNail.Width = m_p_cWindowSettings->ColumnIT;
        }

        private void DisposeComponents()
        {
            if (null != components)
            {
                components.Dispose();
            }
        }

        /// <summary>Shows the program's error for a code, and closes the window for the session codes.</summary>
        private unsafe void dispBrowseError(int iRet)
        {
            // 0 means success and shows nothing.
            if (0 == iRet)
            {
                return;
            }
            // The message for 9006 is skipped when the forced logout byte is 1; every other code,
            // and 9006 without that byte, is shown.
            if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
            {
                VELRINIXCommon.displayError(iRet);
            }
            // These three codes close the window as a logout whether or not a message was shown,
            // so 9006 with the byte set closes without a message.
            if (9006 == iRet || 1132 == iRet || 1133 == iRet)
            {
                closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
            }
        }

        #endregion

        #region requests

        private unsafe string sessionId()
        {
            return new string(Module1.getSessionId(m_p_cLoginData));
        }

        private unsafe string terminalAuthId()
        {
            // Without connection settings the request carries no terminal id.
            return (null == m_p_cConnectSettings) ? null : new string(Module1.getTerminalAuthId(m_p_cConnectSettings));
        }

        /// <summary>Sends a request and throws the error code of a reply that is not 200.</summary>
        private static CRequestResult send(CInterface cRequest)
        {
            // The call blocks until the reply is in, so it is made from worker DoWork methods.
            CRequestResult rr = cRequest.SyncRequest();
            int iRet = getRequestErrorCode(rr);
            if (0 != iRet)
            {
                // The code becomes the exception message; RunWorkerCompleted handlers turn it back
                // into a number with Convert.ToInt32.
                throw new Exception(iRet.ToString());
            }
            return rr;
        }

        private SortBy listSortBy()
        {
            switch (m_sSort)
            {
                // A null or unknown sort key falls back to sorting by name.
                case "save_time": return SortBy.SaveTime;
                case "modified_time": return SortBy.ModifiedTime;
                case "extension": return SortBy.Extension;
                default: return SortBy.Name;
            }
        }

        private OrderBy listOrderBy()
        {
            // Anything but "desc", null included, sorts ascending.
            return ("desc" == m_sOrder) ? OrderBy.Desc : OrderBy.Asc;
        }

        /// <summary>The folders (only) under a folder of the online storage, or its top folders for null.</summary>
        private unsafe FileList* requestFolders(string sParentFileId)
        {
            CInterfaceGetFileFolderList cRequest = new CInterfaceGetFileFolderList();
            cRequest.SessionId = sessionId();
            cRequest.TerminalAuthId = terminalAuthId();
            cRequest.ParentFileId = sParentFileId;
            // Tree folders are always asked for sorted by name, whatever the list's sort, with at
            // most 1000 per request.
            cRequest.SortBy = SortBy.Name;
            cRequest.Kind = Kind.Folder;
            cRequest.Limit = 1000;
            CRequestResult rr = send(cRequest);
            // The online storage conversion gets the login data; the security space conversion at
            // the end of requestSecurityFolders does not.
            return NativeDataFill.FileList_fromResponse(rr.XmlData as CFileFolderListRoot, m_p_cLoginData);
        }

        /// <summary>The folders (only) under a folder of the security space, or its top folders for null.</summary>
        private unsafe FileList* requestSecurityFolders(string sParentFileId)
        {
            CInterfaceGetSecurityFileFolderList cRequest = new CInterfaceGetSecurityFileFolderList();
            cRequest.SessionId = sessionId();
            cRequest.TerminalAuthId = terminalAuthId();
            cRequest.ParentFileId = sParentFileId;
            cRequest.SortBy = SortBy.Name;
            cRequest.Kind = Kind.Folder;
            cRequest.Limit = 1000;
            CRequestResult rr = send(cRequest);
            return NativeDataFill.FileList_fromResponse(rr.XmlData as CSecurityFileFolderListRoot);
        }

        /// <summary>
        /// One file or folder: from the online storage, or the security space when bSecurity is 1;
        /// -1 tries the online storage first and the security space when that has no such id.
        /// </summary>
        private unsafe FileData* requestFileData(string sFileId, int iSecurity)
        {
            // With 0 or -1 the online storage is asked first; with 1 that request is skipped.
            if (1 != iSecurity)
            {
                CInterfaceGetFileInfo cRequest = new CInterfaceGetFileInfo();
                cRequest.SessionId = sessionId();
                cRequest.TerminalAuthId = terminalAuthId();
                cRequest.FileId = sFileId;
                CRequestResult rr = cRequest.SyncRequest();
                // Only for -1, and only on a successful request that came back 404, does control
                // fall through to the security space. Otherwise any error is thrown here, a 404
                // included when iSecurity is 0.
                if (0 == iSecurity || !(RequestStatus.Success == rr.RequestStatus && 404 == rr.ResponseStatusCode))
                {
                    int iRet = getRequestErrorCode(rr);
                    if (0 != iRet)
                    {
                        throw new Exception(iRet.ToString());
                    }
                    return NativeDataFill.FileData_fromResponse(rr.XmlData as CFileInfoRoot, m_p_cLoginData);
                }
            }
            CInterfaceGetSecuritybackupFileInfo cSecurityRequest = new CInterfaceGetSecuritybackupFileInfo();
            cSecurityRequest.SessionId = sessionId();
            cSecurityRequest.TerminalAuthId = terminalAuthId();
            cSecurityRequest.FileId = sFileId;
            // Errors from the security space are thrown by send, so -1 gives up only after both
            // areas have failed.
            CRequestResult rrSecurity = send(cSecurityRequest);
            return NativeDataFill.FileData_fromResponse(rrSecurity.XmlData as CSecuritybackupFileInfoRoot);
        }

        #endregion

        #region trees

        /// <summary>Loads the online storage's top folders (my folder, group folder, backup ...).</summary>
        private unsafe void bwRootFolders_DoWork(object sender, DoWorkEventArgs e)
        {
            // The request comes before the old list is freed, so a failed request throws and
            // leaves the previous list in place.
            FileList* pList = requestFolders(null);
            if (null != m_p_cRootFolderList)
            {
                Module1.FileList_free(m_p_cRootFolderList, 1u);
            }
            m_p_cRootFolderList = pList;
            for (int i = 0; i < Module1.FileList_getCount(pList); i++)
            {
                FileData* p = Module1.FileList_getFileData(pList, i);
                // Only the first entry of type '1' and of type '2' is cloned, and only while none
                // is held yet. A reload keeps the earlier clones, which don't depend on the freed
                // list.
                if ('1' == p->FileType && null == m_p_cMyfolderData)
                {
                    m_p_cMyfolderData = Module1.cloneFileData(p);
                }
                else if ('2' == p->FileType && null == m_p_cGroupfolderData)
                {
                    m_p_cGroupfolderData = Module1.cloneFileData(p);
                }
            }
            // Runs after the list and the folder clones have been stored.
            SetGlobalParam();
        }

        /// <summary>Loads a folder's subfolders for the node being expanded.</summary>
        public unsafe void bwOnlineStorageFolderList_DoWork(object sender, DoWorkEventArgs e)
        {
            VELRINIXTreeNode node = (VELRINIXTreeNode)e.Argument;
            string sFileId = new string(Module1.FileId(node.getFileData()));
            // A failed request throws before any progress is reported, so no list reaches
            // showChildFolders.
            FileList* pList = requestFolders(sFileId);
            ((BackgroundWorker)sender).ReportProgress(100, new object[] { node, (IntPtr)pList });
        }

        public unsafe void bwOnlineStorageFolderList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            showChildFolders((object[])e.UserState);
        }

        public unsafe void bwSecuritySpaceFolderList_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker's thread id is stored globally before the request starts.
            VELRINIXCore.g_dwSecuritySpaceFolderListThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            VELRINIXTreeNode node = (VELRINIXTreeNode)e.Argument;
            string sFileId = new string(Module1.FileId(node.getFileData()));
            FileList* pList = requestSecurityFolders(sFileId);
            ((BackgroundWorker)sender).ReportProgress(100, new object[] { node, (IntPtr)pList });
        }

        public unsafe void bwSecuritySpaceFolderList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            showChildFolders((object[])e.UserState);
        }

        /// <summary>{ node, FileList* }: the node's "..." becomes its folders; the list is freed.</summary>
        private unsafe void showChildFolders(object[] aState)
        {
            VELRINIXTreeNode node = (VELRINIXTreeNode)aState[0];
            FileList* pList = (FileList*)(IntPtr)aState[1];
            // The list is freed whether or not the window still exists, so each list reported to
            // this method is freed here exactly once.
            if (!IsDisposed)
            {
                // Ends the loading icon that trvSecuritySpace_BeforeExpand started.
                hideLoadingTreeIcon(node);
                setChildFolderNodes(node, pList);
            }
            Module1.FileList_free(pList, 1u);
        }

        public void trvSecuritySpace_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            unsafe
            {
                VELRINIXTreeNode iNode = e.Node as VELRINIXTreeNode;
                // Only a node that still holds its placeholder child loads its folders; a node
                // already filled expands from the children it has.
                if (null != iNode && null != iNode.getFileData() && iNode.getChildDummyFlg())
                {
                    dispLoadingTreeIcon(iNode, new EventHandler(this.tmrDispLoadingTreeIcon_Tick));
                    asyncSecuritySpaceFolderList(iNode);
                }
            }
        }

        public void trvSecuritySpace_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Loads the security space's top folders; the argument is the node whose loading icon
        /// is hidden afterwards (none at the start).
        /// </summary>
        private unsafe void bwGetManualSecuritySpaceFolders_DoWork(object sender, DoWorkEventArgs e)
        {
            loadSecurityRootFolders(sender, e);
        }

        private unsafe void bwGetManualSecuritySpaceFolders2_DoWork(object sender, DoWorkEventArgs e)
        {
            loadSecurityRootFolders(sender, e);
        }

        private unsafe void bwGetAutoSecuritySpaceFolders_DoWork(object sender, DoWorkEventArgs e)
        {
            loadSecurityRootFolders(sender, e);
        }

        private unsafe void loadSecurityRootFolders(object sender, DoWorkEventArgs e)
        {
            object[] aArgs = e.Argument as object[];
            // A missing argument, an empty array or a null first element gives no node.
            VELRINIXTreeNode node = (null != aArgs && 0 < aArgs.Length) ? aArgs[0] as VELRINIXTreeNode : null;
            try
            {
                // The request comes first, so a failure keeps the previous root list.
                FileList* pList = requestSecurityFolders(null);
                if (null != m_p_cSecurityRootFolderList)
                {
                    Module1.FileList_free(m_p_cSecurityRootFolderList, 1u);
                }
                m_p_cSecurityRootFolderList = pList;
            }
            finally
            {
                // Progress is reported in the finally block, so the node's handler runs whether
                // the request succeeded or threw; an exception still goes on to
                // RunWorkerCompleted.
                if (null != node)
                {
                    ((BackgroundWorker)sender).ReportProgress(100, new object[] { -1, node });
                }
            }
        }

        private unsafe void bwGetManualSecuritySpaceFolders2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            int iRet = 0;
            if (null != e.Error)
            {
                // The message is the code that send threw as text.
                iRet = Convert.ToInt32(e.Error.Message);
            }
            else if (!e.Cancelled)
            {
                // A cancelled run leaves iRet at 0, so nothing is drawn and no error is shown.
                iRet = dispSecuritySpaceFolderList(trvSecuritySpace, lSelectMode, bDispMode);
            }
            dispBrowseError(iRet);
        }

        public unsafe void trvOnlineStorage_KeyDown(object sender, KeyEventArgs e)
        {
            treeKeyDown((VELRINIXTreeView)sender, e, false);
        }

        public unsafe void trvSecuritySpace_KeyDown(object sender, KeyEventArgs e)
        {
            treeKeyDown((VELRINIXTreeView)sender, e, true);
        }

        /// <summary>F5 reloads the list; Ctrl+C, Ctrl+X and Ctrl+V copy, cut and paste the selected folder.</summary>
        private unsafe void treeKeyDown(VELRINIXTreeView treeView, KeyEventArgs e, bool bSecurity)
        {
            int iRet = 0;
            VELRINIXTreeNode node = treeView.SelectedNode as VELRINIXTreeNode;
            if (Keys.F5 == e.KeyCode)
            {
                // F5 reloads the folder shown in the list, not the node selected in the tree, and
                // adds no history entry.
                iRet = asyncFileList(m_p_cFileListFileData, false);
            }
            else if (e.Control && null != node && null != node.getFileData())
            {
                if (Keys.C == e.KeyCode)
                {
                    iRet = bSecurity ? copyInSecuritySpace(treeView, node) : copyInOnlineStorage(treeView, node);
                }
                else if (Keys.X == e.KeyCode)
                {
                    iRet = bSecurity ? cutInSecuritySpace(treeView, node) : cutInOnlineStorage(treeView, node);
                }
                else if (Keys.V == e.KeyCode)
                {
                    iRet = bSecurity ? pasteInSecuritySpace(treeView, node) : pasteInOnlineStorage(treeView, node);
                }
            }
            // Codes from every branch go through dispBrowseError; 0 shows nothing.
            dispBrowseError(iRet);
        }

        #endregion

        #region file list

        public override unsafe int asyncFileList(FileData* p_cFileData, bool bAddHistoryFlg, int iNewDispMode)
        {
            // A null entry does nothing and reports success.
            if (null == p_cFileData)
            {
                return 0;
            }
            // Here the area is known from the entry itself, so 1 or 0 is passed.
            return startFileList(new string(Module1.FileId(p_cFileData)), Module1.isSecuritySpaceFile(p_cFileData, m_p_cLoginData) ? 1 : 0, bAddHistoryFlg, iNewDispMode);
        }

        public override unsafe int asyncFileList(FileData* p_cFileData, bool bAddHistoryFlg)
        {
            // View 0 keeps the current view.
            return asyncFileList(p_cFileData, bAddHistoryFlg, 0);
        }

        public override unsafe int asyncFileList(char* pa_chFileId, bool bAddHistoryFlg, int iNewDispMode)
        {
            if (null == pa_chFileId)
            {
                return 0;
            }
            // From an id alone the area can't be known: 1 is passed when the listed folder is in
            // the security space, otherwise -1. With -1, an id from the security space gets a 404
            // from the online storage and then comes from the security space.
            return startFileList(new string(pa_chFileId), Module1.isSecuritySpaceFile(m_p_cFileListFileData, m_p_cLoginData) ? 1 : -1, bAddHistoryFlg, iNewDispMode);
        }

        public override unsafe int asyncFileList(char* pa_chFileId, bool bAddHistoryFlg)
        {
            return asyncFileList(pa_chFileId, bAddHistoryFlg, 0);
        }

        /// <summary>
        /// Starts loading a page of a folder (or of the search within it): the worker gets the
        /// folder id, where it lives (1 security space, 0 online storage, -1 unknown), the history
        /// flag, the view (1 list, 2 icons, 0 unchanged), the mode, page, sort and keyword.
        /// </summary>
        private int startFileList(string sFileId, int iSecurity, bool bAddHistoryFlg, int iNewDispMode)
        {
            // A load already running means this call is dropped, not queued, and 0 is returned so
            // no error is shown.
            if (bwFileList.IsBusy)
            {
                return 0;
            }
            // The "retrieving" display is ended in bwFileList_ProgressChanged on both success and
            // failure.
            dispRetrieving(trvOnlineStorage, trvSecuritySpace, lvFileList, txtSearch, pnlSearch, scHeaderBodyFooter, slcBody, slcFooter, pnlRetrieving);
            // The array holds, in order: id, area, history flag, view, list mode, page, keyword.
            // The mode, page and keyword are copied now, so changes to those fields after the
            // start don't affect this run.
            bwFileList.RunWorkerAsync(new object[] { sFileId, iSecurity, bAddHistoryFlg, iNewDispMode, m_iFileListApiMode, m_lCurrentPage, m_strSearchKeyword });
            return 0;
        }

        public unsafe void bwFileList_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] aArgs = (object[])e.Argument;
            string sFileId = (string)aArgs[0];
            int iSecurity = (int)aArgs[1];
            int iApiMode = (int)aArgs[4];
            int lPage = (int)aArgs[5];
            string sKeyword = (string)aArgs[6];
            FileData* pFolder = null;
            FileList* pList = null;
            int iTotal;
            try
            {
                // The folder is fetched first so that its real area, not the iSecurity guess,
                // picks the request below.
                pFolder = requestFileData(sFileId, iSecurity);
                if (null == pFolder)
                {
                    // A folder that can't be converted counts as a network error.
                    throw new Exception(RETURNCODE_NETWORK_ERROR.ToString());
                }
                bool bSecurity = Module1.isSecuritySpaceFile(pFolder, m_p_cLoginData);
                CRequestResult rr;
                // Search is only used in the online storage; in the security space mode 2 falls
                // back to a plain listing and the keyword is ignored.
                if (2 == iApiMode && !bSecurity)
                {
                    CInterfaceFileSearch cSearch = new CInterfaceFileSearch();
                    cSearch.SessionId = sessionId();
                    cSearch.TerminalAuthId = terminalAuthId();
                    cSearch.Keyword = sKeyword;
                    cSearch.TargetFolderId = sFileId;
                    cSearch.SortBy = listSortBy();
                    cSearch.OrderBy = listOrderBy();
                    cSearch.Limit = FILE_LIST_PAGE_SIZE;
                    // Pages count from 1, so page 1 starts at offset 0 and page 3 at twice the
                    // page size.
                    cSearch.Offset = (lPage - 1) * FILE_LIST_PAGE_SIZE;
                    rr = send(cSearch);
                    pList = NativeDataFill.FileList_fromResponse(rr.XmlData as CFileSearchRoot, m_p_cLoginData);
                }
                else if (bSecurity)
                {
                    CInterfaceGetSecurityFileFolderList cSecurity = new CInterfaceGetSecurityFileFolderList();
                    cSecurity.SessionId = sessionId();
                    cSecurity.TerminalAuthId = terminalAuthId();
                    cSecurity.ParentFileId = sFileId;
                    cSecurity.SortBy = listSortBy();
                    cSecurity.OrderBy = listOrderBy();
                    cSecurity.Limit = FILE_LIST_PAGE_SIZE;
                    cSecurity.Offset = (lPage - 1) * FILE_LIST_PAGE_SIZE;
                    rr = send(cSecurity);
                    pList = NativeDataFill.FileList_fromResponse(rr.XmlData as CSecurityFileFolderListRoot);
                }
                else
                {
                    CInterfaceGetFileFolderList cList = new CInterfaceGetFileFolderList();
                    cList.SessionId = sessionId();
                    cList.TerminalAuthId = terminalAuthId();
                    cList.ParentFileId = sFileId;
                    cList.SortBy = listSortBy();
                    cList.OrderBy = listOrderBy();
                    cList.Limit = FILE_LIST_PAGE_SIZE;
                    cList.Offset = (lPage - 1) * FILE_LIST_PAGE_SIZE;
                    rr = send(cList);
                    pList = NativeDataFill.FileList_fromResponse(rr.XmlData as CFileFolderListRoot, m_p_cLoginData);
                }
                // When the reply carries no total (a negative value), the count of this page
                // stands in, which gives a single page below.
                iTotal = getResultAllCount(rr);
                if (iTotal < 0)
                {
                    iTotal = Module1.FileList_getCount(pList);
                }
            }
            catch
            {
                // The folder is freed, and a null state lets the progress handler end the
                // "retrieving" display before the exception moves on to RunWorkerCompleted.
                Module1.deleteFileData(pFolder, 1u);
                ((BackgroundWorker)sender).ReportProgress(0, null);
                throw;
            }
            ((BackgroundWorker)sender).ReportProgress(100, new object[] { (IntPtr)pFolder, (IntPtr)pList, iTotal, aArgs[2], aArgs[3], lPage });
        }

        /// <summary>
        /// Shows a loaded page: the folder becomes the listed folder (and a history entry), the
        /// entries fill the list, then the page numbers, breadcrumb and navigation buttons follow;
        /// the icon view fetches the thumbnails. A null state only ends the "retrieving" display.
        /// </summary>
        public unsafe void bwFileList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] aState = (object[])e.UserState;
            // A null state comes from the failure path of bwFileList_DoWork.
            if (null == aState)
            {
                if (!IsDisposed)
                {
                    hideRetrieving(trvOnlineStorage, trvSecuritySpace, lvFileList, txtSearch, pnlSearch, scHeaderBodyFooter, slcBody, slcFooter, pnlRetrieving);
                }
                return;
            }
            FileData* pFolder = (FileData*)(IntPtr)aState[0];
            FileList* pList = (FileList*)(IntPtr)aState[1];
            // A late result for a closed window is only freed.
            if (IsDisposed)
            {
                Module1.deleteFileData(pFolder, 1u);
                Module1.FileList_free(pList, 1u);
                return;
            }
            int iTotal = (int)aState[2];
            bool bAddHistoryFlg = (bool)aState[3];
            int iNewDispMode = (int)aState[4];

            if (null == m_p_cFileListFileData)
            {
                // The struct for the listed folder is allocated once and reused for every later
                // folder.
                m_p_cFileListFileData = Module1.newFileData();
            }
            // The old contents are released with 0u, keeping the struct, before the loaded
            // folder's fields are copied in.
            Module1.deleteFileData(m_p_cFileListFileData, 0u);
            *m_p_cFileListFileData = *pFolder;
            // Parent is detached from the source so that freeing the source with 1u doesn't
            // release the parent the copy now holds.
            pFolder->Parent = null;
            Module1.deleteFileData(pFolder, 1u);
            m_lCurrentPage = (int)aState[5];
            // Rounds up: a total of 0 still gives 1 page, and one entry more than a full page
            // gives 2.
            m_lLastPage = Math.Max(1, (iTotal + FILE_LIST_PAGE_SIZE - 1) / FILE_LIST_PAGE_SIZE);
            if (bAddHistoryFlg)
            {
                // Added after the listed folder was replaced, so the entry describes the new
                // folder.
                addHistory(m_p_cFileListFileData);
            }
            // View 1 sets details, 2 sets large icons, and any other value keeps the current view.
            if (1 == iNewDispMode)
            {
                lvFileList.View = View.Details;
            }
            else if (2 == iNewDispMode)
            {
                lvFileList.View = View.LargeIcon;
            }

            dispFileList(pList);
            // The list is freed right after the items are filled.
            Module1.FileList_free(pList, 1u);
            lblStatus.Text = "";

            txtCurrentPage.Text = m_lCurrentPage.ToString();
            lblLastPage.Text = m_lLastPage.ToString();
            // First and back work beyond page 1; next and last work before the last page.
            btnPagingFirst.Enabled = 1 < m_lCurrentPage;
            btnPagingBack.Enabled = 1 < m_lCurrentPage;
            btnPagingNext.Enabled = m_lCurrentPage < m_lLastPage;
            btnPagingLast.Enabled = m_lCurrentPage < m_lLastPage;
            dispPankuzu(m_p_cFileListFileData, lblBreadcrumbParent, ttBreadcrumbParent,
                new PictureBox[] { picBreadcrumb1, picBreadcrumb2, picBreadcrumb3, picBreadcrumb4, picBreadcrumb5, picBreadcrumb6 },
                new Label[] { lblBreadcrumb1, lblBreadcrumb2, lblBreadcrumb3, lblBreadcrumb4, lblBreadcrumb5, lblBreadcrumb6 },
                new ToolTip[] { ttBreadcrumb1, ttBreadcrumb2, ttBreadcrumb3, ttBreadcrumb4, ttBreadcrumb5, ttBreadcrumb6 });
            // Back works past the first history entry and forward before the last one; up works
            // when the folder's id path names a parent.
            btnNaviBack.Enabled = 0 < m_iDispHistoryIdx;
            btnNaviForward.Enabled = null != m_pa_historyList && m_iDispHistoryIdx < m_pa_historyList.Count - 1;
            btnNaviTop.Enabled = null != parentFileId(m_p_cFileListFileData);
            hideRetrieving(trvOnlineStorage, trvSecuritySpace, lvFileList, txtSearch, pnlSearch, scHeaderBodyFooter, slcBody, slcFooter, pnlRetrieving);
            // Thumbnails are fetched only in the large icon view, after the list is shown, for
            // this folder id and page.
            if (View.LargeIcon == lvFileList.View)
            {
                asyncFileListThumb(imlFileListLarge, imlFileListSmall, new string(Module1.FileId(m_p_cFileListFileData)), m_lCurrentPage, lvFileList.Items);
            }
        }

        /// <summary>The entries of a page as list items: name, size, save time, and the name again for the icon view's second column.</summary>
        private unsafe void dispFileList(FileList* pList)
        {
            lvFileList.BeginUpdate();
            // The old items are disposed before the list is cleared.
            foreach (ListViewItem old in lvFileList.Items)
            {
                ((VELRINIXListViewItem)old).Dispose();
            }
            lvFileList.Items.Clear();
            for (int i = 0; i < Module1.FileList_getCount(pList); i++)
            {
                FileData* p = Module1.FileList_getFileData(pList, i);
                VELRINIXListViewItem item = new VELRINIXListViewItem();
                item.setFileData(p);
                string sName = new string(p->Name);
                item.Text = sName;
                item.Name = new string(Module1.FileId(p));
                item.ImageKey = getImageKey(p);
                // The subitem order is: blank, size (blank for folders), save time, blank, name;
                // it has to match the list's columns.
                item.SubItems.Add("");
                item.SubItems.Add(('1' == p->FolderFlg) ? "" : formatFileSize(p->FileSize));
                item.SubItems.Add(new string(p->SaveTime));
                item.SubItems.Add("");
                item.SubItems.Add(sName);
                lvFileList.Items.Add(item);
            }
            lvFileList.EndUpdate();
        }

        /// <summary>A size as the list shows it: bytes up to 1 KB, then KB, MB and GB with one decimal.</summary>
        public static string formatFileSize(long llSize)
        {
            // Below 1024 the size is given in bytes, for example 1023 gives "1,023 B".
            if (llSize < 1024) return llSize.ToString("#,0") + " B";
            string[] aUnits = { "KB", "MB", "GB", "TB" };
            double dSize = llSize;
            int i = -1;
            // Divides until the value is under 1024 or the unit is TB. 1536 gives "1.5 KB" and
            // 1048576 gives "1.0 MB"; sizes past 1024 TB stay in TB.
            do
            {
                dSize /= 1024;
                i++;
            } while (dSize >= 1024 && i < aUnits.Length - 1);
            return dSize.ToString("#,0.0") + " " + aUnits[i];
        }

        /// <summary>The parent folder's id from the folder's path of ids, null for a top folder.</summary>
        private static unsafe string parentFileId(FileData* p_cFileData)
        {
            if (null == p_cFileData)
            {
                return null;
            }
            // Empty parts are dropped, so "/a/b/c" gives a, b and c, and the parent is b; "/a" has
            // no parent and gives null.
            string[] aIds = new string(p_cFileData->FileIdPath).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            return (2 <= aIds.Length) ? aIds[aIds.Length - 2] : null;
        }

        /// <summary>Shows a folder of the history (back and forward) from the area it was listed in, without a new history entry.</summary>
        private unsafe void gotoHistory(int iIdx)
        {
            // While a load runs, or for an index outside the history, nothing happens.
            if (bwFileListIsBusy() || null == m_pa_historyList || iIdx < 0 || iIdx >= m_pa_historyList.Count)
            {
                return;
            }
            m_iDispHistoryIdx = iIdx;
            // Search and page are reset, so a history entry always opens on page 1 of the plain
            // folder listing.
            m_strSearchKeyword = string.Empty;
            m_iFileListApiMode = (int)FILE_LIST_API_MODE.FILE_LIST_API_MODE_FOLDERCLICK;
            m_lCurrentPage = 1;
            object[] aEntry = (object[])m_pa_historyList[iIdx];
            // An entry holds { id, area }. Passing false adds no new entry, and 0 keeps the view.
            dispBrowseError(startFileList((string)aEntry[0], (int)aEntry[1], false, 0));
        }

        public void btnNaviBack_Click(object sender, EventArgs e)
        {
            gotoHistory(m_iDispHistoryIdx - 1);
        }

        public void btnNaviForward_Click(object sender, EventArgs e)
        {
            gotoHistory(m_iDispHistoryIdx + 1);
        }

        /// <summary>Goes up to the listed folder's parent.</summary>
        public unsafe void btnNaviTop_Click(object sender, EventArgs e)
        {
            string sParentId = parentFileId(m_p_cFileListFileData);
            if (null == sParentId)
            {
                return;
            }
            // The string is pinned so that its char pointer stays valid for the call inside the
            // block.
            fixed (char* p = sParentId)
            {
                dispBrowseError(gotoFileId(p, true));
            }
        }

        public unsafe void lblBreadcrumb1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            VELRINIXLinkLabel link = (VELRINIXLinkLabel)sender;
            // A disabled link does nothing.
            if (link.getLinkEnabled())
            {
                dispBrowseError(gotoFileId(link.getFileId(), true));
            }
        }

        /// <summary>The status line: how many entries are selected and the size of the selected files.</summary>
        public unsafe void lvFileList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            long llSize = 0;
            foreach (ListViewItem item in lvFileList.SelectedItems)
            {
                FileData* p = ((VELRINIXListViewItem)item).getFileData();
                // Folders and items without data add to the count but not to the size: two
                // 1024-byte files and a folder give 3 items and "2.0 KB".
                if (null != p && '1' != p->FolderFlg)
                {
                    llSize += p->FileSize;
                }
            }
            lblStatus.Text = (0 == lvFileList.SelectedItems.Count) ? "" : string.Format("{0}項目を選択　サイズ：{1}", lvFileList.SelectedItems.Count, formatFileSize(llSize));
        }

        /// <summary>A double-clicked folder is opened; a file is previewed.</summary>
        public unsafe void lvFileList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem hit = lvFileList.GetItemAt(e.X, e.Y);
            // Only a left double-click on an item opens it; a click on empty space does nothing.
            if (MouseButtons.Left == e.Button && null != hit)
            {
                openFileListItem((VELRINIXListViewItem)hit);
            }
        }

        private unsafe void openFileListItem(VELRINIXListViewItem item)
        {
            int iRet = 0;
            FileData* p = item.getFileData();
            if (null == p)
            {
                return;
            }
            if ('1' == p->FolderFlg)
            {
                // Opening a folder resets the mode, page and keyword, and adds a history entry.
                m_iFileListApiMode = (int)FILE_LIST_API_MODE.FILE_LIST_API_MODE_FOLDERCLICK;
                m_lCurrentPage = 1;
                m_strSearchKeyword = string.Empty;
                iRet = asyncFileList(p, true);
            }
            else
            {
                iRet = previewInFileList(lvFileList, m_bIsOemPlanStorageOnly);
            }
            dispBrowseError(iRet);
        }

        /// <summary>
        /// Enter opens the selected entry, Backspace goes up, F5 reloads, Delete deletes, Ctrl+A
        /// selects all, and Ctrl+C, Ctrl+X, Ctrl+V copy, cut and paste.
        /// </summary>
        public unsafe void lvFileList_KeyDown(object sender, KeyEventArgs e)
        {
            int iRet = 0;
            // Enter needs exactly one selected item. The checks run in order and only the first
            // match is handled.
            if (Keys.Enter == e.KeyCode && 1 == lvFileList.SelectedItems.Count)
            {
                openFileListItem((VELRINIXListViewItem)lvFileList.SelectedItems[0]);
            }
            else if (Keys.Back == e.KeyCode)
            {
                btnNaviTop_Click(sender, e);
            }
            else if (Keys.F5 == e.KeyCode)
            {
                iRet = asyncFileList(m_p_cFileListFileData, false);
            }
            else if (Keys.Delete == e.KeyCode && 0 < lvFileList.SelectedItems.Count)
            {
                iRet = deleteInFileList(lvFileList);
            }
            else if (e.Control && Keys.A == e.KeyCode)
            {
                iRet = allSelectedFileList(lvFileList);
            }
            else if (e.Control && Keys.C == e.KeyCode && 0 < lvFileList.SelectedItems.Count)
            {
                iRet = copyInFileList(lvFileList);
            }
            else if (e.Control && Keys.X == e.KeyCode && 0 < lvFileList.SelectedItems.Count)
            {
                iRet = cutInFileList(lvFileList);
            }
            else if (e.Control && Keys.V == e.KeyCode)
            {
                // Paste needs no selection; it targets the listed folder.
                iRet = pasteInFileList(m_p_cFileListFileData);
            }
            dispBrowseError(iRet);
        }

        #endregion

        #region properties and tags

        /// <summary>
        /// Re-reads each selected entry from the service (its size, dates and tags as they are
        /// now), then opens the property screen with the fresh entries.
        /// </summary>
        public unsafe void bwSize_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] items = (object[])((object[])e.Argument)[0];
            for (int i = 0; i < items.Length; i++)
            {
                VELRINIXListViewItem item = (VELRINIXListViewItem)items[i];
                // Each entry is refreshed in place in order. The first failure stops the rest, and
                // entries already refreshed keep their new data.
                int iRet = updateFileData(item.getFileData());
                if (0 != iRet)
                {
                    // Codes from 1 to 999 are mapped to a message id; any other code, negative or
                    // 1000 and above, becomes the network error code.
                    throw new Exception((0 < iRet && iRet < 1000 ? Module1.GetResponseMessageId(iRet, 0) : RETURNCODE_NETWORK_ERROR).ToString());
                }
            }
            ((BackgroundWorker)sender).ReportProgress(100, new object[] { -1, items });
        }

        /// <summary>
        /// Reads the tags of the selected entries (a single entry's tags are offered for editing)
        /// and opens the tag input screen with them.
        /// </summary>
        public unsafe void bwTag_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] items = (object[])((object[])e.Argument)[0];
            string sTags = null;
            // With more than one entry no tags are requested and null is passed on.
            if (1 == items.Length)
            {
                sTags = string.Join(",", requestTags(((VELRINIXListViewItem)items[0]).getFileData()).ToArray());
            }
            ((BackgroundWorker)sender).ReportProgress(100, new object[] { -1, items, sTags });
        }

        /// <summary>The tags of an entry of the online storage.</summary>
        private unsafe List<string> requestTags(FileData* p_cFileData)
        {
            List<string> lstTags = new List<string>();
            CInterfaceGetFileInfo cRequest = new CInterfaceGetFileInfo();
            cRequest.SessionId = sessionId();
            cRequest.TerminalAuthId = terminalAuthId();
            cRequest.FileId = new string(Module1.FileId(p_cFileData));
            CRequestResult rr = send(cRequest);
            CFileInfoRoot root = rr.XmlData as CFileInfoRoot;
            // A reply missing any level of the tag data gives an empty list; request errors were
            // already thrown by send.
            if (null != root && null != root.File && null != root.File.Tags && null != root.File.Tags.Tag)
            {
                foreach (CFileInfoFileTag tag in root.File.Tags.Tag)
                {
                    lstTags.Add(tag.TagName);
                }
            }
            return lstTags;
        }

        /// <summary>Sets the tags ("," separated) on each of the items; the list is then reloaded.</summary>
        public override int asyncTagSettings(object[] items, string sTags)
        {
            // A tag update already running means this one is dropped, and 0 is returned.
            if (bwTagSettings.IsBusy)
            {
                return 0;
            }
            bwTagSettings.RunWorkerAsync(new object[] { items, sTags });
            return 0;
        }

        public unsafe void bwTagSettings_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] aArgs = (object[])e.Argument;
            object[] items = (object[])aArgs[0];
            List<string> lstTags = new List<string>();
            // Null counts as empty. Tags are trimmed, and blanks and repeats are dropped in order,
            // so " a, b,a,," gives a and b.
            foreach (string sTag in ((string)aArgs[1] ?? "").Split(','))
            {
                if (0 < sTag.Trim().Length && !lstTags.Contains(sTag.Trim()))
                {
                    lstTags.Add(sTag.Trim());
                }
            }
            foreach (object item in items)
            {
                // Items may be tree nodes or list items.
                FileData* p = (item is VELRINIXTreeNode) ? ((VELRINIXTreeNode)item).getFileData() : ((VELRINIXListViewItem)item).getFileData();
                CInterfaceSetFileTag cRequest = new CInterfaceSetFileTag();
                cRequest.SessionId = sessionId();
                cRequest.TerminalAuthId = terminalAuthId();
                cRequest.FileId = new string(Module1.FileId(p));
                cRequest.TagList = lstTags;
                // The same tag list is sent for each entry. A failure stops the rest, while
                // entries already updated keep their new tags.
                send(cRequest);
            }
            // The reload is posted to the UI thread and happens only when every update succeeded.
            BeginInvoke((MethodInvoker)delegate { asyncFileList(m_p_cFileListFileData, false); });
        }

        #endregion

        #region thumbnails

        /// <summary>
        /// { large list, small list, folder id, page, items }: each image entry with a thumbnail
        /// address gets its own download (progress -1); the image lists are reset first (-2).
        /// </summary>
        public unsafe void bwFileListThumb_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] aArgs = (object[])e.Argument;
            object[] items = (object[])aArgs[4];
            BackgroundWorker bw = (BackgroundWorker)sender;
            foreach (object o in items)
            {
                // Either cancellation flag stops the loop before the next item and marks the run
                // cancelled.
                if (bw.CancellationPending || m_bThumbCancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                VELRINIXListViewItem item = (VELRINIXListViewItem)o;
                FileData* p = item.getFileData();
                if (null != p && 0 < new string(p->ThumbUrl).Length)
                {
                    // The started count goes up once for each reported entry;
                    // bwEachFileListThumb_ProgressChanged raises the completed count once for each
                    // result.
                    m_iEachFileListThumbStartedCount++;
                    // The state carries the -1 tag, both image lists, the folder id, the page and
                    // the item.
                    bw.ReportProgress(0, new object[] { -1, aArgs[0], aArgs[1], aArgs[2], aArgs[3], item });
                }
            }
        }

        /// <summary>{ large list, small list, folder id, page, item, all }: downloads one thumbnail.</summary>
        public unsafe void bwEachFileListThumb_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] aArgs = (object[])e.Argument;
            VELRINIXListViewItem item = (VELRINIXListViewItem)aArgs[4];
            // The image may be null; bwEachFileListThumb_ProgressChanged skips it.
            Image image = downloadThumbnail(item.getFileData());
            ((BackgroundWorker)sender).ReportProgress(100, new object[] { aArgs[0], aArgs[1], aArgs[2], item, image });
        }

        /// <summary>Puts the thumbnail in the image lists under the entry's id, when the same folder is still listed.</summary>
        public unsafe void bwEachFileListThumb_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] aState = (object[])e.UserState;
            // Counted before the checks, so skipped and failed downloads count as completed too.
            m_iEachFileListThumbCompletedCount++;
            Image image = (Image)aState[4];
            if (IsDisposed || null == image)
            {
                return;
            }
            VELRINIXListViewItem item = (VELRINIXListViewItem)aState[3];
            // A thumbnail for a folder that is no longer listed is dropped.
            if (null == m_p_cFileListFileData || (string)aState[2] != new string(Module1.FileId(m_p_cFileListFileData)))
            {
                return;
            }
            // Both lists get the same key, built from the entry's id.
            string sKey = "thumb:" + item.Name;
            ((ImageList)aState[0]).Images.Add(sKey, image);
            ((ImageList)aState[1]).Images.Add(sKey, image);
            // The item is looked up again by id in the current list, so an item that is no longer
            // shown gets no new icon.
            VELRINIXListViewItem listed = lvFileList.Items[item.Name] as VELRINIXListViewItem;
            if (null != listed)
            {
                listed.ImageKey = sKey;
            }
        }

        /// <summary>{ small list, nodes }: each folder node with a thumbnail address gets its own download (progress -1).</summary>
        public unsafe void bwThumb_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] aArgs = (object[])e.Argument;
            BackgroundWorker bw = (BackgroundWorker)sender;
            foreach (object o in (object[])aArgs[1])
            {
                VELRINIXTreeNode node = o as VELRINIXTreeNode;
                // Nodes without data or without a thumbnail address are skipped.
                if (null != node && null != node.getFileData() && 0 < new string(node.getFileData()->ThumbUrl).Length)
                {
                    m_iEachThumbStartedCount++;
                    bw.ReportProgress(0, new object[] { -1, aArgs[0], node });
                }
            }
        }

        /// <summary>{ small list, node, all }: downloads one node's thumbnail.</summary>
        public unsafe void bwEachThumb_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] aArgs = (object[])e.Argument;
            VELRINIXTreeNode node = (VELRINIXTreeNode)aArgs[1];
            Image image = downloadThumbnail(node.getFileData());
            ((BackgroundWorker)sender).ReportProgress(100, new object[] { aArgs[0], node, image });
        }

        public void bwEachThumb_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] aState = (object[])e.UserState;
            // Counted before the checks, as for the list's thumbnails.
            m_iEachThumbCompletedCount++;
            Image image = (Image)aState[2];
            if (IsDisposed || null == image)
            {
                return;
            }
            VELRINIXTreeNode node = (VELRINIXTreeNode)aState[1];
            // Tree thumbnails are keyed by the node's text, not by an id.
            string sKey = "thumb:" + node.Text;
            ((ImageList)aState[0]).Images.Add(sKey, image);
            node.ImageKey = sKey;
            node.SelectedImageKey = sKey;
        }

        /// <summary>The thumbnail at the entry's thumbnail address, or null when it can't be had.</summary>
        private unsafe Image downloadThumbnail(FileData* p_cFileData)
        {
            if (null == p_cFileData)
            {
                return null;
            }
            CInterfaceThumbUrlDownload cRequest = new CInterfaceThumbUrlDownload();
            cRequest.SessionId = sessionId();
            cRequest.TerminalAuthId = terminalAuthId();
            cRequest.ThumbUrl = new string(p_cFileData->ThumbUrl);
            CRequestResult rr = cRequest.SyncRequest();
            // An error code, no bytes or zero bytes give null instead of an exception.
            if (0 != getRequestErrorCode(rr) || null == rr.ByteData || 0 == rr.ByteData.Count)
            {
                return null;
            }
            try
            {
                using (MemoryStream ms = new MemoryStream(rr.ByteData.ToArray()))
                using (Image loaded = Image.FromStream(ms))
                {
                    // The copy drawn at the large list's size doesn't depend on the stream, which
                    // is closed when the using block ends.
                    return new Bitmap(loaded, imlFileListLarge.ImageSize);
                }
            }
            catch (ArgumentException)
            {
                // Only ArgumentException, which Image.FromStream throws for data that isn't an
                // image, is turned into null.
                return null;
            }
        }

        #endregion

        #region settings menu

        /// <summary>Opens the service's web pages (where the administrator settings are) in the browser.</summary>
        public void tmiAdminSettings_Click(object sender, EventArgs e)
        {
            launchIe(CInterface.Domain, null, null, null, null);
        }

        /// <summary>Shows the used and free space, as the tray icon's capacity item does.</summary>
        public unsafe void tmiStorageRemainingCapacity_Click(object sender, EventArgs e)
        {
            VELRINIXApp.showStorageCapacity(m_p_cLoginData, m_p_cConnectSettings);
        }

        public void tmiLogout_Click(object sender, EventArgs e)
        {
            asyncLogout();
        }

        /// <summary>Keeps the window settings and ends the session.</summary>
        public unsafe void bwLogout_DoWork(object sender, DoWorkEventArgs e)
        {
            // The window settings are saved only if they were loaded, and before the session ends.
            if (null != m_p_cWindowSettings)
            {
                Module1.saveWindowSettings(m_p_cWindowSettings);
            }
            Module1.LogoutForRelogin(m_p_cLoginData, '0');
        }

        #endregion
    }
}
