using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Data;
using Bratadex.FolderFileListData;
using VELRINIX.FBSPROP0230LinkData;


namespace VELRINIX
{
    public partial class FBSPROP0230 : VELRINIX.VELRINIXExForm
    {
        /// <summary>
        /// Frees the three static native buffers and nulls each pointer, so calling this again or
        /// before creation is a no-op. Each pointer is read into a local before freeing, and the
        /// field is cleared right after.
        /// </summary>
        public static unsafe void DestroySecurityFolderBuffer()
        {
            // Each buffer is handled on its own, so a partly created set (say, only the security
            // root) is still released and the other fields are left null.
            if (m_pSecurityRoot != null)
            {
                FileData* pSecurityRoot = m_pSecurityRoot;
                if (pSecurityRoot != null)
                {
                    // The FileData buffers go through DeleteFileData with the same second argument
                    // for both.
                    NativeMethods.DeleteFileData(pSecurityRoot, 1u);
                }
                // Clearing the field matters because CreateSecurityFolderBuffer only allocates
                // when the field is null; a freed but non-null pointer would be reused on the next
                // ShowDialog call.
                m_pSecurityRoot = null;
            }
            if (m_pSelfManualbackupFolder != null)
            {
                FileData* pSelfManualbackupFolder = m_pSelfManualbackupFolder;
                if (pSelfManualbackupFolder != null)
                {
                    NativeMethods.DeleteFileData(pSelfManualbackupFolder, 1u);
                }
                m_pSelfManualbackupFolder = null;
            }
            // The folder list is a FileList rather than a FileData, so it is released through
            // DeleteFileList instead of DeleteFileData.
            if (m_pManualbackupFolderList != null)
            {
                FileList* pManualbackupFolderList = m_pManualbackupFolderList;
                if (pManualbackupFolderList != null)
                {
                    NativeMethods.DeleteFileList(pManualbackupFolderList, 1u);
                }
                m_pManualbackupFolderList = null;
            }
        }

        /// <summary>
        /// Zeroes the native buffers in place without freeing them, so the pointers stay valid for
        /// reuse; a null buffer is skipped.
        /// </summary>
        public static unsafe void ResetSecurityFolderBuffer()
        {
            // The pointers keep their values here, so a later CreateSecurityFolderBuffer call
            // allocates nothing new and the zeroed buffers are used again.
            if (m_pManualbackupFolderList != null)
            {
                // The list has its own zeroing routine; the two FileData buffers share
                // SFolder_memset below.
                NativeMethods.SFilecount_memset((void*)m_pManualbackupFolderList);
            }
            if (m_pSelfManualbackupFolder != null)
            {
                NativeMethods.SFolder_memset((void*)m_pSelfManualbackupFolder);
            }
            if (m_pSecurityRoot != null)
            {
                NativeMethods.SFolder_memset((void*)m_pSecurityRoot);
            }
        }
        
        /// <summary>
        /// Opens the dialog in file-registration mode (lCallFlg 2). Returns false without showing
        /// anything when the session id is empty or buffer or account setup fails. Returns true
        /// after the modal dialog closes.
        /// </summary>
        public unsafe bool ShowDialog1(string strSessionId, string strTerminalAuthId)
        {
            bool result;
            string strRootAccountId = null;
            string strLoginAccountId = null;
            // A null or empty session id returns false before any field is written, so a rejected
            // call leaves the previous dialog state as it was.
            if (string.IsNullOrEmpty(strSessionId))
            {
                result = false;
            }
            else
            {
                // The session and terminal ids are stored on the form because every listing
                // request and every list item download reads them from these fields.
                m_strSessionId = strSessionId;
                m_strTerminalAuthId = strTerminalAuthId;
                // lCallFlg selects the mode: 2 shows the file-register button and file rules; 3
                // (ShowDialog2) shows the folder/file register button and mode-3 rules.
                lCallFlg = 2;
                // Mode 2 has no relation-file count; ShowDialog2 stores the caller's count
                // instead. m_lstRelationFile is not assigned on this path.
                m_nRelationFile = 0;
                // The three native pointers are taken from CParam on every call, so they describe
                // the login at the time the dialog opens, not one from an earlier opening.
                m_pConnnectSettings = Bratadex.VELRINIX.CParam.m_p_cConnectSettings;
                m_pLoginData = Bratadex.VELRINIX.CParam.m_p_cLoginData;
                m_pClientData = Bratadex.VELRINIX.CParam.m_p_cClientData;
                // The native buffers must exist before the dialog opens, because security-area
                // navigation hands m_pSecurityRoot and m_pManualbackupFolderList to native code.
                if (!CreateSecurityFolderBuffer())
                {
                    result = false;
                }
                else
                {
                    // The account ids are copied out of the native login data; the root account id
                    // is later used to filter manual-backup folders.
                    strRootAccountId = new string(m_pLoginData->acRootAccountId);
                    strLoginAccountId = new string(m_pLoginData->acLoginAccountId);
                    // The dialog is shown only when CreateSelfAccountDictionary succeeds; on
                    // failure the native buffers created above stay allocated and false is
                    // returned.
                    if (!m_ClientPath.CreateSelfAccountDictionary(strRootAccountId, strLoginAccountId))
                    {
                        result = false;
                    }
                    else
                    {
                        // ShowDialog blocks until the form closes. The true result only says the
                        // dialog was shown; data chosen in the search screen, if any, is read back
                        // through GetSelectDatas.
                        ShowDialog();
                        result = true;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Same as ShowDialog1 but in folder/file registration mode (lCallFlg 3) with the
        /// employee's already registered files, which DuplicatedFileId checks against.
        /// </summary>
        public unsafe bool ShowDialog2(string strSessionId, string strTerminalAuthId, int nRelationFile, List<CEmployeeRelationFile> lstRelationFile)
        {
            bool result;
            string strRootAccountId = null;
            string strLoginAccountId = null;
            // The same empty-session check as ShowDialog1 returns false before any state changes.
            if (string.IsNullOrEmpty(strSessionId))
            {
                result = false;
            }
            else
            {
                m_strSessionId = strSessionId;
                m_strTerminalAuthId = strTerminalAuthId;
                // Mode 3 switches the register button, the list-view item mode and the selection
                // rules to the folder/file variants.
                lCallFlg = 3;
                // The caller's count of relation files is kept next to the list stored further
                // down.
                m_nRelationFile = nRelationFile;
                m_pConnnectSettings = Bratadex.VELRINIX.CParam.m_p_cConnectSettings;
                m_pLoginData = Bratadex.VELRINIX.CParam.m_p_cLoginData;
                m_pClientData = Bratadex.VELRINIX.CParam.m_p_cClientData;
                // The buffers are needed for the same reason as in ShowDialog1: security-area
                // navigation hands them to native code.
                if (!CreateSecurityFolderBuffer())
                {
                    result = false;
                }
                else
                {
                    // The list reference itself is kept, not a copy, so DuplicatedFileId sees any
                    // later change the caller makes to it. It is stored only after buffer creation
                    // succeeds.
                    m_lstRelationFile = lstRelationFile;
                    strRootAccountId = new string(m_pLoginData->acRootAccountId);
                    strLoginAccountId = new string(m_pLoginData->acLoginAccountId);
                    // The account dictionary is built from the same two ids as in ShowDialog1; a
                    // failure keeps the dialog closed and returns false.
                    if (!m_ClientPath.CreateSelfAccountDictionary(strRootAccountId, strLoginAccountId))
                    {
                        result = false;
                    }
                    else
                    {
                        ShowDialog();
                        result = true;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Jumps to a folder chosen from the search screen. Any empty argument aborts the move. The
        /// listing request uses the root flag that ComposeLinkDataList set just before.
        /// </summary>
        public void MoveTo(string strFileId, string strFilePath, string strFileIdPath)
        {
            // The three arguments are checked one by one and any empty one returns before anything
            // changes. Only strFileId is used to request the listing; the path strings matter to
            // ComposeLinkDataList, which runs before this method.
            if (string.IsNullOrEmpty(strFileId))
            {
                return;
            }
            if (string.IsNullOrEmpty(strFilePath))
            {
                return;
            }
            if (string.IsNullOrEmpty(strFileIdPath))
            {
                return;
            }
            // strPageMoveFileId is what Sub_btnPagingClick re-requests when the user pages inside
            // this folder, so it must name the folder being opened.
            this.strPageMoveFileId = strFileId;
            // Every paging and register button is disabled until the new listing arrives.
            this.btnPagingLast.Enabled = false;
            this.btnPagingNext.Enabled = false;
            this.btnPagingForword.Enabled = false;
            this.btnPagingFirst.Enabled = false;
            this.btnPagingLast.Enabled = false;
            this.btnPagingNext.Enabled = false;
            this.btnPagingForword.Enabled = false;
            this.btnPagingFirst.Enabled = false;
            this.btnSelectFileReg.Enabled = false;
            this.btnSelectFolderFileReg.Enabled = false;
            // The old list view is removed at once, so the previous folder's items are gone while
            // the request is running.
            if (this.lstFileList.Controls.Count != 0)
            {
                this.lstFileList.Controls.Clear();
            }
            // A new folder always starts on page 1 with an unknown total.
            this.lPageOffset = 0;
            this.m_nResultAllCount = 0;
            // lClickRoot was set by ComposeLinkDataList. Value 1 routes to the security request,
            // which shows the processing screen itself; otherwise the online request is made with
            // bDisp true, so it shows the screen and uses handler 1.
            if (1 == this.lClickRoot)
            {
                this.RequestSecurityDirInfo2(strFileId, false);
                return;
            }
            this.RequestOnlineDirInfo(strFileId, true, false);
        }
        
        /// <summary>
        /// Fills one breadcrumb entry. The three fixed root names get no file id and a FileType of
        /// "1" (online) or "3" (security). Any other id becomes an ordinary folder with FileType
        /// "9". A folder-type string that does not parse leaves ld.FileFolderType unchanged.
        /// </summary>
        public void ComposeLinkData(string strFileId, string strFileFolderType, string strName, string strFilePath, CFBSPROP0230LinkData ld)
        {
            string[] astrRootName = null;
            // A null target is ignored, so callers must create the entry before passing it in.
            if (ld == null)
            {
                return;
            }
            // These three names are the display names of the synthetic root entries, the same
            // strings compared in MoveOnRelativePath and the double-click handler.
            astrRootName = new string[3];
            astrRootName[0] = "オンラインストレージ";
            astrRootName[1] = "セキュリティ領域(フォルダ)";
            astrRootName[2] = "手動バックアップ";
            // A null strFileId compares unequal to each root name, so it falls through to the
            // ordinary-folder case and ends up with a null FileId and FileType "9".
            if (string.Compare(strFileId, astrRootName[0]) == 0)
            {
                // Root entries get FileFolderType 0 and no file id or path, which makes
                // SetLastPathNode match them by Name instead of by id.
                ld.FileFolderType = 0;
                ld.FileId = null;
                ld.Name = astrRootName[0];
                ld.FileType = "1";
                ld.FilePath = null;
                return;
            }
            if (string.Compare(strFileId, astrRootName[1]) == 0)
            {
                ld.FileFolderType = 0;
                ld.FileId = null;
                ld.Name = astrRootName[1];
                ld.FileType = "3";
                ld.FilePath = null;
                return;
            }
            // The manual-backup root also gets FileType "3", so the two security roots differ only
            // by Name; MoveOnRelativePath tells them apart by that name.
            if (string.Compare(strFileId, astrRootName[2]) == 0)
            {
                ld.FileFolderType = 0;
                ld.FileId = null;
                ld.Name = astrRootName[2];
                ld.FileType = "3";
                ld.FilePath = null;
                return;
            }
            // The folder type arrives as a string. ComposeLinkDataList passes "1" or "3"; a null
            // or non-numeric string fails TryParse and the earlier value on ld is kept.
            int fileFolderType = 0;
            if (int.TryParse(strFileFolderType, out fileFolderType))
            {
                ld.FileFolderType = fileFolderType;
            }
            // FileId holds the id node of this entry, which is what SetLastPathNode later compares
            // when the user returns to it.
            ld.FileId = strFileId;
            ld.Name = strName;
            // Every non-root entry is marked with FileType "9" whatever the area, while
            // FileFolderType carries the "1" or "3" passed in.
            ld.FileType = "9";
            ld.FilePath = strFilePath;
        }
        
        /// <summary>
        /// Rebuilds the breadcrumb list from a search result's path and id path. Both strings must
        /// start with "//", since the first two characters are dropped, and split on '/' into node
        /// lists of equal length. Also sets lClickRoot: 1 under the security folder, 0 otherwise.
        /// </summary>
        public void ComposeLinkDataList(string strFilePath, string strFileIdPath, List<CFBSPROP0230LinkData> lstLd)
        {
            string[] astrName = null;
            string strManualBackupPath = null;
            string strOnlineRootPath = null;
            string strBasePath = null;
            string strSecurityRootPath = null;
            string strSyncPath = null;
            string[] astrPathNodes = null;
            string[] astrIdNodes = null;
            string strGroupPath = null;
            string strNodePath = null;
            string strMyFolderPath = null;
            string strIdPath = null;
            string strFileFolderType = null;
            string strPath = null;
            string strNodeId = null;
            string strNodeName = null;
            // Indices 0 to 2 are the breadcrumb root names handed to ComposeLinkData; indices 3 to
            // 8 are the path prefixes that strFilePath is tested against.
            astrName = new string[]
            {
                "オンラインストレージ",
                "セキュリティ領域(フォルダ)",
                "手動バックアップ",
                "//オンラインストレージ",
                "//セキュリティフォルダ",
                "//セキュリティフォルダ/【手動バックアップ】",
                "//契約者間同期フォルダ",
                "//グループフォルダ",
                "//マイフォルダ"
            };
            strOnlineRootPath = astrName[3];
            strSecurityRootPath = astrName[4];
            strManualBackupPath = astrName[5];
            strSyncPath = astrName[6];
            strGroupPath = astrName[7];
            strMyFolderPath = astrName[8];
            // The caller's list is cleared in place, so the same List instance is refilled; when
            // called from the search-close handler that instance is m_LinkList, the list
            // LayoutPankuzu draws.
            lstLd.Clear();
            // nStartIndex is the first split node that becomes a breadcrumb entry, and strBasePath
            // is the path text each entry's FilePath is built on.
            int nStartIndex = 0;
            strBasePath = null;
            // Order matters: the manual-backup prefix also starts with the security-folder prefix,
            // so it must be tested first.
            if (strFilePath.IndexOf(strManualBackupPath) == 0)
            {
                CFBSPROP0230LinkData linkData = new CFBSPROP0230LinkData();
                // The manual-backup trail starts with two synthetic roots: the security area, then
                // the manual-backup root.
                this.ComposeLinkData(astrName[1], null, null, null, linkData);
                lstLd.Add(linkData);
                linkData = new CFBSPROP0230LinkData();
                this.ComposeLinkData(astrName[2], null, null, null, linkData);
                lstLd.Add(linkData);
                // nStartIndex skips the leading path nodes that the synthetic root entries above
                // already stand for. Example: "//セキュリティフォルダ/【手動バックアップ】/A" splits to three nodes,
                // and only "A" (index 2) is added.
                nStartIndex = 2;
                strBasePath = strManualBackupPath;
                this.lClickRoot = 1;
            }
            else if (strFilePath.IndexOf(strSecurityRootPath) == 0)
            {
                CFBSPROP0230LinkData linkData2 = new CFBSPROP0230LinkData();
                this.ComposeLinkData(astrName[1], null, null, null, linkData2);
                lstLd.Add(linkData2);
                nStartIndex = 1;
                strBasePath = strSecurityRootPath;
                this.lClickRoot = 1;
            }
            else if (strFilePath.IndexOf(strSyncPath) == 0)
            {
                CFBSPROP0230LinkData linkData3 = new CFBSPROP0230LinkData();
                this.ComposeLinkData(astrName[0], null, null, null, linkData3);
                lstLd.Add(linkData3);
                nStartIndex = 0;
                // Sync, group and my-folder paths keep their first node as a breadcrumb entry, so
                // the built path starts from an empty base and gains "//" at index 0.
                strBasePath = "";
                this.lClickRoot = 0;
            }
            else if (strFilePath.IndexOf(strGroupPath) == 0)
            {
                CFBSPROP0230LinkData linkData4 = new CFBSPROP0230LinkData();
                this.ComposeLinkData(astrName[0], null, null, null, linkData4);
                lstLd.Add(linkData4);
                nStartIndex = 0;
                strBasePath = "";
                this.lClickRoot = 0;
            }
            else if (strFilePath.IndexOf(strMyFolderPath) == 0)
            {
                CFBSPROP0230LinkData linkData5 = new CFBSPROP0230LinkData();
                this.ComposeLinkData(astrName[0], null, null, null, linkData5);
                lstLd.Add(linkData5);
                nStartIndex = 0;
                strBasePath = "";
                this.lClickRoot = 0;
            }
            else
            {
                CFBSPROP0230LinkData linkData6 = new CFBSPROP0230LinkData();
                this.ComposeLinkData(astrName[0], null, null, null, linkData6);
                lstLd.Add(linkData6);
                nStartIndex = 1;
                strBasePath = strOnlineRootPath;
                this.lClickRoot = 0;
            }
            // Substring(2) drops the leading "//" so the first split node is a name, not an empty
            // string; a string shorter than two characters would throw here.
            strPath = strFilePath.Substring(2);
            strIdPath = strFileIdPath.Substring(2);
            char[] separator = new char[]
            {
                '/'
            };
            // Both strings are split on '/' the same way, so node i of the path and node i of the
            // id path describe the same folder.
            astrPathNodes = strPath.Split(separator);
            char[] separator2 = new char[]
            {
                '/'
            };
            astrIdNodes = strIdPath.Split(separator2);
            // The type for every node entry is "3" for anything under the security folder, manual
            // backup included since its prefix starts with the security one, and "1" otherwise.
            strFileFolderType = "1";
            if (strFilePath.IndexOf(strSecurityRootPath) == 0)
            {
                strFileFolderType = "3";
            }
            // strNodePath grows by one node per loop pass, so each entry's FilePath is the full
            // path up to and including itself.
            strNodePath = strBasePath;
            int nNodeCount = astrPathNodes.Length;
            for (int i = nStartIndex; i < nNodeCount; i++)
            {
                // astrIdNodes is indexed with the path's node count, so an id path with fewer
                // segments than the file path throws here.
                strNodeId = astrIdNodes[i];
                strNodeName = astrPathNodes[i];
                // Index 0 is reached only when nStartIndex is 0, that is for sync, group and
                // my-folder paths; with an empty base this yields "//" plus the first node, and
                // later nodes are joined with "/".
                if (i == 0)
                {
                    strNodePath = strNodePath + "//" + strNodeName;
                }
                else
                {
                    strNodePath = strNodePath + "/" + strNodeName;
                }
                CFBSPROP0230LinkData linkData7 = new CFBSPROP0230LinkData();
                // Each node entry goes through ComposeLinkData, so a node whose id equals a root
                // name is turned into that root entry.
                this.ComposeLinkData(strNodeId, strFileFolderType, strNodeName, strNodePath, linkData7);
                lstLd.Add(linkData7);
            }
            // Focus moves to the hidden dummy text box so no breadcrumb link or button keeps focus
            // after the relayout.
            this.txtDummy.Focus();
            // LayoutPankuzu draws m_LinkList, so the trail must be complete before this call.
            this.LayoutPankuzu();
        }
        
        /// <summary>
        /// Resets the breadcrumb to one visible marker at (8,8) with no labels, as shown at the top
        /// level.
        /// </summary>
        public void InitPankuzu()
        {
            // At the top level the trail is empty, so the "…" parent label is hidden.
            this.lblBreadcrumbParent.Visible = false;
            // Only the first marker is shown, at the same (8,8) origin that LayoutPankuzu uses
            // when the trail has fewer than seven entries.
            Point point = new Point(8, 8);
            this.picBreadcrumb1.Location = point;
            this.picBreadcrumb1.Visible = true;
            this.picBreadcrumb2.Visible = false;
            this.picBreadcrumb3.Visible = false;
            this.picBreadcrumb4.Visible = false;
            this.picBreadcrumb5.Visible = false;
            this.picBreadcrumb6.Visible = false;
            this.lblBreadcrumb1.Visible = false;
            this.lblBreadcrumb2.Visible = false;
            this.lblBreadcrumb3.Visible = false;
            this.lblBreadcrumb4.Visible = false;
            this.lblBreadcrumb5.Visible = false;
            this.lblBreadcrumb6.Visible = false;
            // Links are switched off so a click on a blank label does nothing;
            // lblBreadcrumb_LinkClicked returns when the label's link is disabled.
            this.lblBreadcrumb1.setLinkEnabled(false);
            this.lblBreadcrumb2.setLinkEnabled(false);
            this.lblBreadcrumb3.setLinkEnabled(false);
            this.lblBreadcrumb4.setLinkEnabled(false);
            this.lblBreadcrumb5.setLinkEnabled(false);
            this.lblBreadcrumb6.setLinkEnabled(false);
            // The empty text matters: btnUpReturn_Click treats an unlinked, empty first label as
            // already being at the top level.
            this.lblBreadcrumb1.Text = "";
            this.lblBreadcrumb2.Text = "";
            this.lblBreadcrumb3.Text = "";
            this.lblBreadcrumb4.Text = "";
            this.lblBreadcrumb5.Text = "";
            this.lblBreadcrumb6.Text = "";
        }
        
        /// <summary>
        /// Derives page count and last page from m_nResultAllCount at 100 items per page. Example:
        /// 250 items gives 3 pages and lLastPage 2; 200 gives 2 and 1. An empty result still shows
        /// "1/1", with the page box disabled and lLastPage 0.
        /// </summary>
        public void InitPaging()
        {
            int nAllCount = 0;
            nAllCount = this.m_nResultAllCount;
            // A zero total is handled apart so the page box is disabled and both counters stay at
            // 0.
            if (0 != nAllCount)
            {
                // Integer division counts full pages; the remainder check below adds one page for
                // a partial last page.
                this.lPageCount = nAllCount / 100;
                this.lLastPage = this.lPageCount - 1;
                // The page box can be edited only when there is at least one result to page
                // through.
                this.txtCurrentPage.Enabled = true;
                if (nAllCount % 100 != 0)
                {
                    this.lPageCount++;
                    this.lLastPage++;
                }
            }
            else
            {
                this.lPageCount = 0;
                this.lLastPage = 0;
                this.txtCurrentPage.Enabled = false;
            }
            // The label never shows 0 pages; lLastPage stays 0, so btnPagingNext_Click refuses to
            // go past the only page.
            if (0 == this.lPageCount)
            {
                this.lPageCount = 1;
            }
            // lPageOffset is zero-based, while the box and label show one-based pages.
            this.txtCurrentPage.Text = Convert.ToString(this.lPageOffset + 1);
            this.lblLastPage.Text = Convert.ToString(this.lPageCount);
        }
        
        /// <summary>
        /// Fetches one 100-item page of an online folder; an empty id is used for the online root.
        /// bDisp shows the processing screen and picks handler 1; otherwise handler 2 is used and
        /// the caller is expected to have shown the screen. Any request still running is cancelled
        /// and replaced, so only the newest request stays referenced.
        /// </summary>
        public void RequestOnlineDirInfo(string strFileId, bool bDisp, bool bPaging)
        {
            // bReFreshFlg records that this form put up the processing screen, so dispScreen, the
            // root builders or CancelAsync hide it and clear the flag.
            if (true == bDisp)
            {
                this.bReFreshFlg = true;
                base.dispProcessingScreen("取得中", true);
            }
            // The running request is cancelled before the field is overwritten, since after that
            // this form no longer holds a reference through which to cancel it.
            if (this.m_GetOnlineDirInfo != null && this.m_GetOnlineDirInfo.IsAsyncBusy())
            {
                this.m_GetOnlineDirInfo.AsyncCancel();
            }
            // A new request object is built for every listing, so the handler attached below
            // belongs to this request only.
            this.m_GetOnlineDirInfo = new Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList();
            this.m_GetOnlineDirInfo.SessionId = this.m_strSessionId;
            this.m_GetOnlineDirInfo.TerminalAuthId = this.m_strTerminalAuthId;
            // Handler 1 is paired with requests that showed the processing screen here, handler 2
            // with requests whose caller showed it.
            if (bDisp)
            {
                this.m_GetOnlineDirInfo.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.m_GetOnlineDirInfo_AsyncRequestRetrieved1);
            }
            else
            {
                this.m_GetOnlineDirInfo.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.m_GetOnlineDirInfo_AsyncRequestRetrieved2);
            }
            // An empty id is what RequestSecurityDirInfo2 passes for a security root entry.
            this.m_GetOnlineDirInfo.ParentFileId = strFileId;
            this.m_GetOnlineDirInfo.OrderBy = Bratadex.Http.VELRINIX.OrderBy.Asc;
            this.m_GetOnlineDirInfo.SortBy = Bratadex.Http.VELRINIX.SortBy.Default;
            // The page size of 100 matches InitPaging's division and the 100-row cap in
            // dispFileList.
            this.m_GetOnlineDirInfo.Limit = 100;
            // Offset counts items, not pages: page index 2 asks for items from 200.
            this.m_GetOnlineDirInfo.Offset = this.lPageOffset * 100;
            this.m_GetOnlineDirInfo.Kind = Bratadex.Http.VELRINIX.Kind.All;
            // The filter flags are the same on every listing this form makes; paging and folder
            // moves change only ParentFileId and Offset.
            this.m_GetOnlineDirInfo.SecretDisable = 1;
            this.m_GetOnlineDirInfo.ViewOnlyDisable = 0;
            this.m_GetOnlineDirInfo.FilePlacementViewOnlyDisable = 0;
            this.m_GetOnlineDirInfo.FtpDisable = 0;
            this.m_GetOnlineDirInfo.SyncRootDisable = 0;
            this.m_GetOnlineDirInfo.SyncStopDisable = 1;
            this.m_GetOnlineDirInfo.SyncWithdrawalDisable = 1;
            this.m_GetOnlineDirInfo.SyncPlanfreeDisable = 1;
            // A cancel flagged by CancelAsync was for the request replaced here, not for this one.
            this.bRootCancelFlg = false;
            // The call returns at once; the listing arrives later through the handler attached
            // above.
            this.m_GetOnlineDirInfo.AsyncRequest();
        }
        
        /// <summary>
        /// Fetches one 100-item page of a security-area folder. If a cancel was flagged by
        /// CancelAsync, the flag is consumed and this request is still sent.
        /// </summary>
        public void RequestSecurityDirInfo1(string strFileId, bool bPaging)
        {
            // As in the online request, a running security request is cancelled before its field
            // is replaced.
            if (this.m_GetSecurityDirInfo != null && this.m_GetSecurityDirInfo.IsAsyncBusy())
            {
                this.m_GetSecurityDirInfo.AsyncCancel();
            }
            this.m_GetSecurityDirInfo = new Bratadex.Http.VELRINIX.CInterfaceGetSecurityFileFolderList();
            this.m_GetSecurityDirInfo.SessionId = this.m_strSessionId;
            this.m_GetSecurityDirInfo.TerminalAuthId = this.m_strTerminalAuthId;
            // One handler is used for every security listing; the processing screen has already
            // been shown by RequestSecurityDirInfo2.
            this.m_GetSecurityDirInfo.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.m_GetSecurityDirInfo_AsyncRequestRetrieved);
            this.m_GetSecurityDirInfo.ParentFileId = strFileId;
            this.m_GetSecurityDirInfo.OrderBy = Bratadex.Http.VELRINIX.OrderBy.Asc;
            this.m_GetSecurityDirInfo.SortBy = Bratadex.Http.VELRINIX.SortBy.Default;
            this.m_GetSecurityDirInfo.Limit = 100;
            // The offset is an item count. Example: lPageOffset 1 asks for items from 100.
            this.m_GetSecurityDirInfo.Offset = this.lPageOffset * 100;
            this.m_GetSecurityDirInfo.Kind = Bratadex.Http.VELRINIX.Kind.All;
            // Both date bounds are sent empty on every request.
            this.m_GetSecurityDirInfo.FromDatetime = "";
            this.m_GetSecurityDirInfo.ToDatetime = "";
            if (this.bSecurityCancelFlg)
            {
                this.bSecurityCancelFlg = false;
            }
            // The result comes back through m_GetSecurityDirInfo_AsyncRequestRetrieved attached
            // above.
            this.m_GetSecurityDirInfo.AsyncRequest();
        }
        
        /// <summary>
        /// Shows the processing screen and clears the list, then requests the folder. An empty id
        /// (a security root entry) is sent through the online request instead.
        /// </summary>
        public void RequestSecurityDirInfo2(string strFileId, bool bPaging)
        {
            // The processing screen is shown here for both branches, which is why the online
            // request below is made with bDisp false.
            this.bReFreshFlg = true;
            base.dispProcessingScreen("取得中", true);
            // The list view of the previous folder is removed before the request goes out.
            if (this.lstFileList.Controls.Count != 0)
            {
                this.lstFileList.Controls.Clear();
            }
            // Passing bDisp false keeps RequestOnlineDirInfo from showing the screen a second time
            // and selects its handler 2.
            if (string.IsNullOrEmpty(strFileId))
            {
                this.RequestOnlineDirInfo(strFileId, false, bPaging);
                return;
            }
            this.RequestSecurityDirInfo1(strFileId, bPaging);
        }
        
        /// <summary>
        /// Converts the last security-folder response into list rows. A null response gives an
        /// empty list. Folders with FileType "3" are always left out, and in mode 3 also those with
        /// FileType "d". Files are all kept.
        /// </summary>
        public List<CFolderFileListData> CreateSecurityDataList()
        {
            List<CFolderFileListData> lstData = null;
            lstData = new List<CFolderFileListData>();
            List<CFolderFileListData> lstResult;
            // A null response yields an empty list, never null, so callers can count and index the
            // result directly.
            if (this.m_xmlSecurityDir == null)
            {
                lstResult = lstData;
            }
            else
            {
                // Folders and files are read separately, each guarded against a missing container
                // or a missing list.
                if (this.m_xmlSecurityDir.Folders != null && this.m_xmlSecurityDir.Folders.Folder != null)
                {
                    int nFolderCount = this.m_xmlSecurityDir.Folders.Folder.Count;
                    for (int i = 0; i < nFolderCount; i++)
                    {
                        var folder = this.m_xmlSecurityDir.Folders.Folder[i];
                        // FileType is compared with ==, which for strings is value equality.
                        // Example: a folder with FileType "d" is kept in mode 2 but left out in
                        // mode 3.
                        if ("3" != folder.FileType)
                        {
                            if (3 != this.lCallFlg || "d" != folder.FileType)
                            {
                                CFolderFileListData folderData = new CFolderFileListData(folder);
                                lstData.Add(folderData);
                            }
                        }
                    }
                }
                if (this.m_xmlSecurityDir.Files != null && this.m_xmlSecurityDir.Files.File != null)
                {
                    // Files are not filtered here; mode 2's extension and size rules are applied
                    // later in the selection and draw handlers.
                    int nFileCount = this.m_xmlSecurityDir.Files.File.Count;
                    for (int j = 0; j < nFileCount; j++)
                    {
                        var file = this.m_xmlSecurityDir.Files.File[j];
                        CFolderFileListData fileData = new CFolderFileListData(file);
                        lstData.Add(fileData);
                    }
                }
                // Folders come before files in the result, each group in the order of the
                // response.
                lstResult = lstData;
            }
            return lstResult;
        }
        
        /// <summary>
        /// Returns true when the employee's registered files already contain this file id. Null or
        /// no relation files gives false.
        /// </summary>
        public bool DuplicatedFileId(string strFileId)
        {
            bool bDuplicated = false;
            int nCount = 0;
            string strRelationFileId = null;
            CEmployeeRelationFile relationFile = null;
            // A null list leaves nCount at 0 so the loop is skipped and false is returned.
            if (this.m_lstRelationFile != null)
            {
                nCount = this.m_lstRelationFile.Count;
            }
            for (int i = 0; i < nCount; i++)
            {
                relationFile = this.m_lstRelationFile[i];
                strRelationFileId = relationFile.FileId;
                // string.Compare returns 0 for two nulls, so a relation file with no id matches a
                // null strFileId. The first match ends the scan.
                if (string.Compare(strRelationFileId, strFileId) == 0)
                {
                    bDuplicated = true;
                    break;
                }
            }
            return bDuplicated;
        }
        
        /// <summary>
        /// Shows the top level: the online storage and security area entries only, with an empty
        /// breadcrumb and paging fixed at 1/1. m_lstGetAllList is rebuilt to match the items,
        /// because the double-click handler looks entries up in it.
        /// </summary>
        public void MoveToRoot()
        {
            FBSPROP0230_ListViewItem onlineItem = null;
            FBSPROP0230_ListViewItem securityItem = null;
            // The trail is emptied so the top level has no breadcrumb entries; a null m_LinkList
            // is left alone.
            if (null != this.m_LinkList && 0 != this.m_LinkList.Count)
            {
                this.m_LinkList.Clear();
            }
            this.InitPankuzu();
            // Mode 2 shows only the file register button; any other mode shows only the
            // folder/file one. Both start disabled until a selection passes the rules.
            if (2 == this.lCallFlg)
            {
                this.btnSelectFileReg.Enabled = false;
                this.btnSelectFileReg.Visible = true;
                this.btnSelectFolderFileReg.Visible = false;
            }
            else
            {
                this.btnSelectFileReg.Visible = false;
                this.btnSelectFolderFileReg.Enabled = false;
                this.btnSelectFolderFileReg.Visible = true;
            }
            // The up button is disabled because the top level has no parent.
            this.btnUpReturn.Enabled = false;
            this.btnPagingFirst.Enabled = false;
            this.btnPagingForword.Enabled = false;
            this.btnPagingLast.Enabled = false;
            this.btnPagingNext.Enabled = false;
            // The top level is built locally with no paging, so the label shows 1 page and the
            // page box is disabled.
            this.txtCurrentPage.Text = Convert.ToString(this.lPageOffset + 1);
            this.txtCurrentPage.Enabled = false;
            this.lblLastPage.Text = Convert.ToString(1);
            this.lstFileList.Controls.Clear();
            // A new list view is created on every visit because the panel was cleared; mode 2 and
            // mode 3 use different item modes.
            FBSPROP0230_ListView listView;
            if (this.lCallFlg == 2)
            {
                listView = new FBSPROP0230_ListView(ListViewItemFor.MyNumberFileOrIdentityFile, this.imgFileLarge);
            }
            else
            {
                listView = new FBSPROP0230_ListView(ListViewItemFor.RelationFileFolder, this.imgFileLarge);
            }
            listView.Width = this.lstFileList.Width;
            listView.Height = this.lstFileList.Height;
            // These three handlers are attached to every list view this form creates, here, in
            // MoveToSecurityRoot and in dispFileList.
            listView.MouseDoubleClick += new MouseEventHandler(this.Lv_OnMouseDoubleClick);
            listView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.Lv_OnItemSelectionChanged);
            // OwnerDraw makes the list view raise DrawItem, so Lv_OnDrawItem paints each item.
            listView.OwnerDraw = true;
            listView.DrawItem += new DrawListViewItemEventHandler(this.Lv_OnDrawItem);
            // m_lstGetAllList is replaced with a list holding exactly the two root rows, so the
            // selection handler and the double-click lookup only see what is on screen.
            this.m_lstGetAllList.Clear();
            this.m_lstGetAllList = new List<CFolderFileListData>();
            onlineItem = new FBSPROP0230_ListViewItem(0, 1, "オンラインストレージ", 0);
            listView.Items.Add(onlineItem);
            this.m_lstGetAllList.Add(onlineItem.FolderFile);
            securityItem = new FBSPROP0230_ListViewItem(1, 3, "セキュリティ領域(フォルダ)", 1);
            listView.Items.Add(securityItem);
            this.m_lstGetAllList.Add(securityItem.FolderFile);
            this.lstFileList.Controls.Add(listView);
            // The screen is hidden only when this form showed it, as recorded in bReFreshFlg.
            if (this.bReFreshFlg)
            {
                base.hideProcessingScreen();
                this.bReFreshFlg = false;
            }
        }
        
        /// <summary>
        /// Shows the security area's single manual-backup entry. The breadcrumb is left as it is;
        /// callers update it through SetLastPathNode.
        /// </summary>
        public void MoveToSecurityRoot()
        {
            FBSPROP0230_ListViewItem item = null;
            // Button visibility follows the same mode rule as MoveToRoot, with the visible button
            // disabled.
            if (2 == this.lCallFlg)
            {
                this.btnSelectFileReg.Enabled = false;
                this.btnSelectFileReg.Visible = true;
                this.btnSelectFolderFileReg.Visible = false;
            }
            else
            {
                this.btnSelectFileReg.Visible = false;
                this.btnSelectFolderFileReg.Enabled = false;
                this.btnSelectFolderFileReg.Visible = true;
            }
            // The security root is built locally, so paging is disabled and fixed at page 1 of 1.
            this.btnPagingFirst.Enabled = false;
            this.btnPagingForword.Enabled = false;
            this.btnPagingLast.Enabled = false;
            this.btnPagingNext.Enabled = false;
            this.txtCurrentPage.Text = Convert.ToString(this.lPageOffset + 1);
            this.txtCurrentPage.Enabled = false;
            this.lblLastPage.Text = Convert.ToString(1);
            this.lstFileList.Controls.Clear();
            FBSPROP0230_ListView listView;
            if (this.lCallFlg == 2)
            {
                listView = new FBSPROP0230_ListView(ListViewItemFor.MyNumberFileOrIdentityFile, this.imgFileLarge);
            }
            else
            {
                listView = new FBSPROP0230_ListView(ListViewItemFor.RelationFileFolder, this.imgFileLarge);
            }
            listView.Width = this.lstFileList.Width;
            listView.Height = this.lstFileList.Height;
            listView.MouseDoubleClick += new MouseEventHandler(this.Lv_OnMouseDoubleClick);
            listView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.Lv_OnItemSelectionChanged);
            listView.OwnerDraw = true;
            listView.DrawItem += new DrawListViewItemEventHandler(this.Lv_OnDrawItem);
            // The only item carries the manual-backup root name, which Lv_OnMouseDoubleClick
            // matches by name to open the cached manual-backup list.
            item = new FBSPROP0230_ListViewItem(0, 3, "手動バックアップ", 5);
            listView.Items.Add(item);
            this.lstFileList.Controls.Add(listView);
            // m_lstGetAllList is rebuilt to hold just this row, matching what the view shows.
            this.m_lstGetAllList.Clear();
            this.m_lstGetAllList = new List<CFolderFileListData>();
            this.m_lstGetAllList.Add(item.FolderFile);
            if (this.bReFreshFlg)
            {
                base.hideProcessingScreen();
                this.bReFreshFlg = false;
            }
        }
        
        /// <summary>
        /// Lists the cached manual-backup folders locally without a server request, then pages and
        /// draws them. The processing screen is hidden whatever bReFreshFlg says.
        /// </summary>
        public unsafe void MoveToManualbackupFolder()
        {
            // The list is rebuilt from the native cache rather than requested, so no processing
            // screen is needed afterwards.
            this.m_lstGetAllList.Clear();
            this.m_lstGetAllList = new List<CFolderFileListData>();
            // Rows come from the static native list m_pManualbackupFolderList, filtered to the
            // logged-in root account.
            this.CreateManualBackupFolderDataList(this.m_lstGetAllList, m_pManualbackupFolderList);
            // The total is the local row count. Example: 150 folders give InitPaging 2 pages and
            // lLastPage 1.
            this.m_nResultAllCount = this.m_lstGetAllList.Count;
            this.lPageOffset = 0;
            // The flag is cleared before dispScreen, so dispScreen does not hide the screen a
            // second time.
            this.bReFreshFlg = false;
            base.hideProcessingScreen();
            this.InitPaging();
            this.dispScreen();
        }

        /// <summary>
        /// Moves to a breadcrumb entry. The argument is 1..6 for the six labels, from last to
        /// first, or -1 for the parent of the current entry. It is mapped to an index in
        /// m_LinkList. SetLastPathNode then cuts the list at that entry and re-adds it.
        /// </summary>
        public void MoveOnRelativePath(int nLastIndexOfPathNode)
        {
            CFBSPROP0230LinkData linkData = null;
            string strName = null;
            string strFileId = null;
            int nIndex = 0;
            int count = 0;
            string strFileType = null;
            string strFilePath = null;
            // count is read before any trimming, so every index below refers to the trail as it is
            // displayed.
            count = this.m_LinkList.Count;
            if (-1 == nLastIndexOfPathNode)
            {
                // -1 means the entry before the last: with 4 entries, index 4 - 1 - 1 = 2.
                nIndex = count + nLastIndexOfPathNode - 1;
            }
            else if (6 < count)
            {
                // With more than six entries the labels show the last six. Example: 8 entries,
                // label 1 (argument 6) maps to index 8 - 6 = 2.
                nIndex = count - nLastIndexOfPathNode;
            }
            else
            {
                // With six or fewer entries, label 1 maps to index 0, label 2 to index 1, and so
                // on, so clicking a label beyond the list's length would index past its end.
                nIndex = 6 - nLastIndexOfPathNode;
            }
            // The entry's fields are copied out first, because SetLastPathNode removes this entry
            // and everything after it from m_LinkList.
            linkData = this.m_LinkList[nIndex];
            int fileFolderType = linkData.FileFolderType;
            strFileId = linkData.FileId;
            strFilePath = linkData.FilePath;
            strFileType = linkData.FileType;
            strName = linkData.Name;
            // strPageMoveFileId is updated so paging after the move re-requests this entry's
            // folder; root entries set it to their empty id.
            this.strPageMoveFileId = strFileId;
            if (this.lstFileList.Controls.Count != 0)
            {
                this.lstFileList.Controls.Clear();
            }
            // SetLastPathNode re-adds the chosen entry as the last one, so LayoutPankuzu draws it
            // as the current, unlinked label.
            this.SetLastPathNode(fileFolderType, strFileId, strFilePath, strFileType, strName);
            // Routing uses the current lClickRoot, which is set when the area was entered and is
            // not changed by breadcrumb moves.
            if (1 == this.lClickRoot)
            {
                // Root entries have no file id, so they are recognised by name and rebuilt locally
                // instead of being requested.
                if (string.Compare(strName, "セキュリティ領域(フォルダ)") == 0 || string.Compare(strName, "手動バックアップ") == 0)
                {
                    if (string.Compare(strName, "セキュリティ領域(フォルダ)") == 0)
                    {
                        // The flag is cleared and the screen hidden before MoveToSecurityRoot, as
                        // in the double-click handler, since that method only hides the screen
                        // when the flag is set.
                        this.bReFreshFlg = false;
                        base.hideProcessingScreen();
                        this.MoveToSecurityRoot();
                    }
                    else
                    {
                        // The cached list is shown directly; this path does not check whether it
                        // is empty.
                        this.MoveToManualbackupFolder();
                    }
                }
                else
                {
                    // A folder reached through the breadcrumb always opens on page 1 with an
                    // unknown total.
                    this.lPageOffset = 0;
                    this.m_nResultAllCount = 0;
                    this.RequestSecurityDirInfo2(strFileId, false);
                }
            }
            else
            {
                this.lPageOffset = 0;
                this.m_nResultAllCount = 0;
                this.RequestOnlineDirInfo(strFileId, true, false);
            }
        }
        
        /// <summary>
        /// Reports the first busy background task: 1 worker, 3 folder fetch, 4 online listing, 5
        /// security listing, 0 none. Handlers use any non-zero value to ignore input or cancel
        /// first.
        /// </summary>
        public int GetBusyThreadIndex()
        {
            int result;
            // The checks run in a fixed order and the first busy task wins. Example: with the
            // worker and a folder fetch both running, 1 is returned. The value 2 is never
            // returned.
            if (this.bwProp0230Worker != null && this.bwProp0230Worker.IsBusy)
            {
                result = 1;
            }
            else if (this.m_GetFolders != null && this.m_GetFolders.IsBusy())
            {
                result = 3;
            }
            else if (this.m_GetOnlineDirInfo != null && this.m_GetOnlineDirInfo.IsAsyncBusy())
            {
                result = 4;
            }
            else if (this.m_GetSecurityDirInfo != null && this.m_GetSecurityDirInfo.IsAsyncBusy())
            {
                result = 5;
            }
            else
            {
                result = 0;
            }
            return result;
        }
        
        /// <summary>
        /// Lays out up to six breadcrumb labels for the last six entries of m_LinkList. Every label
        /// but the last is a link. Names over 10 characters are cut with an ellipsis and shown in
        /// full as a tooltip. The row wraps once, 13 pixels down, when an item would end at x ≥
        /// 400. With seven or more entries the "…" parent label is shown and items start at x=28
        /// instead of 8.
        /// </summary>
        public void LayoutPankuzu()
        {
            CLinkControl[] links = null;
            int nX = 0;
            int nY = 0;
            CFBSPROP0230LinkData linkData = null;
            int nStartIndex = 0;
            string strText = null;
            string strToolTip = null;
            // Each CLinkControl bundles a marker, its label and the label's tooltip so they can be
            // handled by position.
            links = new CLinkControl[6];
            links[0] = new CLinkControl(this.picBreadcrumb1, this.lblBreadcrumb1, this.ttlblBreadcrumb1);
            links[1] = new CLinkControl(this.picBreadcrumb2, this.lblBreadcrumb2, this.ttlblBreadcrumb2);
            links[2] = new CLinkControl(this.picBreadcrumb3, this.lblBreadcrumb3, this.ttlblBreadcrumb3);
            links[3] = new CLinkControl(this.picBreadcrumb4, this.lblBreadcrumb4, this.ttlblBreadcrumb4);
            links[4] = new CLinkControl(this.picBreadcrumb5, this.lblBreadcrumb5, this.ttlblBreadcrumb5);
            links[5] = new CLinkControl(this.picBreadcrumb6, this.lblBreadcrumb6, this.ttlblBreadcrumb6);
            // Reset pass: every label is emptied and unlinked and only the first marker and label
            // stay visible, so positions past the trail's end keep this state.
            for (int i = 0; i < 6; i++)
            {
                links[i].Label.Text = "";
                links[i].ToolTip.SetToolTip(links[i].Label, "");
                links[i].Marker.Visible = (i == 0);
                links[i].Label.Visible = (i == 0);
                links[i].Label.setLinkEnabled(false);
            }
            // count is the full trail length, used both for the start index and for the
            // seven-entry threshold.
            int count = this.m_LinkList.Count;
            // Example: 9 entries gives start index 3, so entries 3..8 fill labels 1..6.
            nStartIndex = this.m_LinkList.Count - 6;
            if (nStartIndex < 0)
            {
                nStartIndex = 0;
            }
            nX = 0;
            nY = 0;
            // Seven or more entries means the oldest ones are cut off, so the "…" parent label is
            // shown at the left and items start to its right at x 28.
            if (count >= 7)
            {
                this.lblBreadcrumbParent.Visible = true;
                nX = 28;
                nY = 8;
            }
            else
            {
                this.lblBreadcrumbParent.Visible = false;
                nX = 8;
                nY = 8;
            }
            bool bWrapped = false;
            for (int j = 0; j < 6; j++)
            {
                // With fewer than six entries the loop stops early, leaving the remaining labels
                // as reset above.
                if (nStartIndex + j >= count)
                {
                    break;
                }
                linkData = this.m_LinkList[nStartIndex + j];
                strText = null;
                strToolTip = null;
                // Example: a 12-character name is shown as its first 10 characters plus "…", with
                // the whole name in the tooltip; a 10-character name is shown whole with an empty
                // tooltip.
                if (10 < linkData.Name.Length)
                {
                    strText = linkData.Name.Substring(0, 10) + "…";
                    strToolTip = linkData.Name;
                }
                else
                {
                    strText = linkData.Name;
                    strToolTip = "";
                }
                // Any drawn entry enables the up button; with an empty trail the button keeps
                // whatever state the caller left.
                this.btnUpReturn.Enabled = true;
                if (j > 0)
                {
                    // Each new entry makes the previous label a link; the last label stays plain
                    // because it is the current folder.
                    links[j - 1].Label.setLinkEnabled(true);
                }
                // The current entry is first drawn as plain text; it becomes a link only if
                // another entry follows it.
                links[j].Marker.Visible = true;
                links[j].Label.Visible = true;
                links[j].Label.setLinkEnabled(false);
                links[j].Label.Text = strText;
                links[j].ToolTip.SetToolTip(links[j].Label, strToolTip);
                // Wrapping is checked only until it has happened once, so at most two rows are
                // used.
                if (!bWrapped)
                {
                    // The marker width plus 1 matches the 1-pixel gap added after each marker
                    // further down.
                    int nMarkerWidth = links[j].Marker.Width + 1;
                    int nLabelWidth = links[j].Label.Width;
                    int nRight = nX + nMarkerWidth + nLabelWidth;
                    // Example: an item starting at x 300 with an 11-pixel marker and a 95-pixel
                    // label ends at 300 + 12 + 95 = 407, so it moves to the next row.
                    if (nRight >= 400)
                    {
                        // The second row starts at the same x as the first, 28 when the parent
                        // label is shown and 8 otherwise.
                        if (7 <= count)
                        {
                            nX = 28;
                            nY += 13;
                        }
                        else
                        {
                            nX = 8;
                            nY += 13;
                        }
                        bWrapped = true;
                    }
                }
                // The marker goes at the current position and the label right after it; each is
                // followed by a 1-pixel gap.
                Point location = new Point(nX, nY);
                links[j].Marker.Location = location;
                nX += links[j].Marker.Width + 1;
                Point location2 = new Point(nX, nY);
                links[j].Label.Location = location2;
                nX += links[j].Label.Width + 1;
            }
        }
        
        /// <summary>
        /// Reloads the 15 icons from embedded resources in a fixed order. ImageIndex values on list
        /// items depend on this order, which matches the key names set in InitializeComponent.
        /// </summary>
        public void CreateImageList()
        {
            // Without an image list there is nothing to fill, so the call does nothing.
            if (this.imgFileLarge == null)
            {
                return;
            }
            // Clearing first means the list ends with exactly the 15 icons, which dispFileList
            // uses as its base count.
            this.imgFileLarge.Images.Clear();
            // Each icon is read from an embedded manifest resource by its exact name, so a renamed
            // resource breaks loading here.
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnOnlineStorage.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSecurityArea.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMyFolder.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnGroupFolder.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderRoot.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualBackupFolder.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFolder.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFile.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnExcel.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnWord.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPdf.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPowerpoint.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMovie.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSound.png")));
            this.imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnImage.png")));
        }
        
        /// <summary>
        /// Makes the given entry the last breadcrumb entry. An existing entry with the same id is
        /// matched, or by name when its id is empty. It and everything after it are removed, then
        /// the new entry is appended, so going back trims the trail instead of duplicating it.
        /// </summary>
        public void SetLastPathNode(int nFileFolderType, string strFileId, string strFilePath, string strFileType, string strName)
        {
            CFBSPROP0230LinkData newLinkData = null;
            CFBSPROP0230LinkData linkData = null;
            int nCount = 0;
            int nFoundIndex = 0;
            // nCount is the trail length before trimming and sets how many entries RemoveRange
            // drops.
            nCount = this.m_LinkList.Count;
            nFoundIndex = -1;
            // On an empty trail there is nothing to match, so the new entry becomes the only one.
            if (nCount != 0)
            {
                for (int i = 0; i < nCount; i++)
                {
                    linkData = this.m_LinkList[i];
                    if (linkData != null)
                    {
                        // Entries without an id, the roots, are matched by name and others by id;
                        // the first match ends the search.
                        if (string.IsNullOrEmpty(linkData.FileId))
                        {
                            if (string.Compare(strName, linkData.Name) == 0)
                            {
                                nFoundIndex = this.m_LinkList.IndexOf(linkData);
                                break;
                            }
                        }
                        else
                        {
                            if (string.Compare(strFileId, linkData.FileId) == 0)
                            {
                                nFoundIndex = this.m_LinkList.IndexOf(linkData);
                                break;
                            }
                        }
                    }
                }
                // Example: trail [online, A, B, C] and a move to A found at index 1 removes 3
                // entries, and appending A gives [online, A].
                if (-1 != nFoundIndex)
                {
                    // The found entry is removed too and re-added below with the values passed in.
                    this.m_LinkList.RemoveRange(nFoundIndex, nCount - nFoundIndex);
                }
            }
            newLinkData = new CFBSPROP0230LinkData();
            newLinkData.FileFolderType = nFileFolderType;
            newLinkData.FileId = strFileId;
            newLinkData.FilePath = strFilePath;
            newLinkData.FileType = strFileType;
            newLinkData.Name = strName;
            this.m_LinkList.Add(newLinkData);
            // Focus goes to the hidden text box before relayout, as in ComposeLinkDataList.
            this.txtDummy.Focus();
            this.LayoutPankuzu();
        }
        
        /// <summary>
        /// Cancels running listing requests and records which ones were cancelled through the
        /// cancel flags, then hides the processing screen if shown.
        /// </summary>
        public void CancelAsync()
        {
            // Flags are set only for requests that are actually running; RequestOnlineDirInfo and
            // RequestSecurityDirInfo1 clear them when the next request starts.
            if (this.m_GetOnlineDirInfo != null && this.m_GetOnlineDirInfo.IsAsyncBusy())
            {
                this.bRootCancelFlg = true;
                this.m_GetOnlineDirInfo.AsyncCancel();
            }
            // Only the two listing requests are cancelled here. A running m_GetFolders fetch or
            // worker keeps going, so GetBusyThreadIndex can still be non-zero afterwards.
            if (this.m_GetSecurityDirInfo != null && this.m_GetSecurityDirInfo.IsAsyncBusy())
            {
                this.bSecurityCancelFlg = true;
                this.m_GetSecurityDirInfo.AsyncCancel();
            }
            // The screen is hidden only if this form showed it, and the flag is cleared so it is
            // not hidden twice.
            if (true == this.bReFreshFlg)
            {
                this.bReFreshFlg = false;
                base.hideProcessingScreen();
            }
        }

        /// <summary>
        /// Adds one row per native manual-backup entry owned by the logged-in root account,
        /// skipping null entries. Null arguments add nothing.
        /// </summary>
        public unsafe void CreateManualBackupFolderDataList(List<CFolderFileListData> lstData, FileList* pFileList)
        {
            if (lstData == null)
            {
                return;
            }
            if (pFileList == null)
            {
                return;
            }
            // The entry count and each entry come from the native list through NativeMethods, by
            // index.
            int nCount = NativeMethods.SFileCount_GetFileCount(pFileList);
            // The logged-in root account id is read once and compared against each entry's own
            // root account id.
            string strRootAccountId = new string(this.m_pLoginData->acRootAccountId);
            for (int i = 0; i < nCount; i++)
            {
                // A null entry for an index is skipped rather than ending the loop.
                FileData* pFileData = NativeMethods.SFileCount_GetPathOfspecifiedIndex(pFileList, i);
                if (pFileData == null)
                {
                    continue;
                }
                string strFileRootAccountId = new string(pFileData->acRootAccountID);
                // Entries owned by any other root account are skipped.
                if (string.Compare(strFileRootAccountId, strRootAccountId) != 0)
                {
                    continue;
                }
                // Each row is built straight from the native entry, in the list's index order.
                CFolderFileListData folderFileListData = new CFolderFileListData(pFileData);
                lstData.Add(folderFileListData);
            }
        }

        /// <summary>
        /// Double-click handler. Cancels any running request first, then resolves the clicked item
        /// either to one of the three fixed root names (online storage, security area, manual
        /// backup) or to an entry of m_lstGetAllList by file id. Items not found there are ignored.
        /// Files (folder type 2 or 4) never navigate. Only folders reach the breadcrumb and listing
        /// code.
        /// </summary>
        public unsafe void Lv_OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            string strFileId = null;
            string strMoveFileId = null;
            string strName = null;
            string strFileType = null;
            string strFilePath = null;
            CFolderFileListData folderFileListData = null;
            // Running listings are cancelled before the click is resolved, even when the click
            // then turns out to hit no item.
            if (this.GetBusyThreadIndex() != 0)
            {
                this.CancelAsync();
            }
            FBSPROP0230_ListView listView = sender as FBSPROP0230_ListView;
            Point location = e.Location;
            // HitTest at the mouse position yields null over empty space, and the cast yields null
            // for any other item type; both end the handler.
            FBSPROP0230_ListViewItem listViewItem = (listView.HitTest(location).Item as FBSPROP0230_ListViewItem);
            if (listViewItem == null)
            {
                return;
            }
            // Every value starts empty so root items get empty ids and paths.
            strFileId = string.Empty;
            strFilePath = string.Empty;
            strFileType = string.Empty;
            strName = string.Empty;
            // nFileFolderType stays 0 for the root items, so they pass the file check further
            // down.
            int nFileFolderType = 0;
            // Work on a local copy so the dialog's root flag is only changed once the click is
            // known to navigate; an unknown item or a file leaves lClickRoot untouched.
            int lClickRoot = this.lClickRoot;
            strMoveFileId = string.Empty;
            // Sub-item 2 carries the file id, or the root display name for the synthetic root
            // items, which is why the comparisons below test it against the root names.
            if (listViewItem.SubItems[2].Text.Length != 0)
            {
                strFileId = listViewItem.SubItems[2].Text;
            }
            // The online storage root switches to the online area (lClickRoot 0) with FileType
            // "1".
            if (string.Compare(strFileId, "オンラインストレージ") == 0)
            {
                strName = "オンラインストレージ";
                // Root entries have no server file id; an empty id makes SetLastPathNode match
                // them by name instead of by id.
                strFileId = string.Empty;
                strFileType = "1";
                lClickRoot = 0;
                strMoveFileId = string.Empty;
            }
            else if (string.Compare(strFileId, "セキュリティ領域(フォルダ)") == 0)
            {
                strName = "セキュリティ領域(フォルダ)";
                strFileId = string.Empty;
                strFileType = "3";
                lClickRoot = 1;
                strMoveFileId = string.Empty;
            }
            else
            {
                // The manual-backup root is also in the security area with FileType "3"; it
                // differs from the security root only by name.
                if (string.Compare(strFileId, "手動バックアップ") == 0)
                {
                    strName = "手動バックアップ";
                    strFileId = string.Empty;
                    strFileType = "3";
                    lClickRoot = 1;
                    strMoveFileId = string.Empty;
                }
                else
                {
                    // Any other item is looked up in m_lstGetAllList by file id, and the first
                    // match supplies all the navigation data.
                    bool bFound = false;
                    int count = this.m_lstGetAllList.Count;
                    for (int i = 0; i < count; i++)
                    {
                        folderFileListData = this.m_lstGetAllList[i];
                        if (string.Compare(folderFileListData.FileId, strFileId) == 0)
                        {
                            nFileFolderType = folderFileListData.FileFolderType;
                            strFileId = folderFileListData.FileId;
                            strFilePath = folderFileListData.FilePath;
                            strFileType = folderFileListData.FileType;
                            strName = folderFileListData.FolderName;
                            strMoveFileId = strFileId;
                            bFound = true;
                            break;
                        }
                    }
                    // An item not found in the list returns before any state of the form is
                    // changed.
                    if (!bFound)
                    {
                        return;
                    }
                }
            }
            // Folder types 2 and 4 are treated as files here and in the selection and draw
            // handlers, so double-clicking a file does nothing.
            if (nFileFolderType == 2 || nFileFolderType == 4)
            {
                return;
            }
            // Commit the root choice before SetLastPathNode and the requests below, since paging
            // and breadcrumb moves read this field to choose online or security requests.
            this.lClickRoot = lClickRoot;
            this.strPageMoveFileId = strMoveFileId;
            // LayoutPankuzu, reached through SetLastPathNode below, enables the up button again
            // whenever the trail has entries.
            this.btnUpReturn.Enabled = false;
            // Paging and register buttons stay disabled until the new listing is shown; dispScreen
            // and the root builders set them again.
            this.btnPagingLast.Enabled = false;
            this.btnPagingNext.Enabled = false;
            this.btnPagingForword.Enabled = false;
            this.btnPagingFirst.Enabled = false;
            this.btnPagingLast.Enabled = false;
            this.btnPagingNext.Enabled = false;
            this.btnPagingForword.Enabled = false;
            this.btnPagingFirst.Enabled = false;
            this.btnSelectFileReg.Enabled = false;
            this.btnSelectFolderFileReg.Enabled = false;
            if (this.lstFileList.Controls.Count != 0)
            {
                this.lstFileList.Controls.Clear();
            }
            // The branch reads the committed lClickRoot, so it follows the area of the item just
            // clicked.
            if (this.lClickRoot == 1)
            {
                // In the security area the trail is updated before the local or requested listing
                // is chosen.
                this.SetLastPathNode(nFileFolderType, strFileId, strFilePath, strFileType, strName);
                if (string.Compare(strName, "セキュリティ領域(フォルダ)") == 0 || string.Compare(strName, "手動バックアップ") == 0)
                {
                    // The screen is shown before the cache check; each branch below either hides
                    // it or leaves it for the fetch's completion handler.
                    this.bReFreshFlg = true;
                    base.dispProcessingScreen("取得中", true);
                    if (string.Compare(strName, "セキュリティ領域(フォルダ)") == 0)
                    {
                        // The manual-backup folder list is fetched once through m_GetFolders.
                        // While it is empty a fetch is started, unless one is already running, and
                        // the processing screen stays up until its completion handler. Otherwise
                        // the cached list is shown straight away.
                        if (this.m_GetFolders.IsEmpty(m_pManualbackupFolderList))
                        {
                            if (!this.m_GetFolders.IsBusy())
                            {
                                // The fetch is given the native connection, client and login data
                                // together with m_pSecurityRoot; its result arrives through
                                // m_GetFolders_OnAsyncRequestRetrieved, attached in the
                                // constructor.
                                this.m_GetFolders.AsyncRequest(this.m_pConnnectSettings, this.m_pClientData, this.m_pLoginData, m_pSecurityRoot);
                            }
                        }
                        else
                        {
                            // MoveToSecurityRoot only hides the processing screen when bReFreshFlg
                            // is set, so the flag is cleared and the screen hidden here first.
                            this.bReFreshFlg = false;
                            base.hideProcessingScreen();
                            this.MoveToSecurityRoot();
                        }
                    }
                    else
                    {
                        // Opening the manual-backup root follows the same pattern: fetch when the
                        // cache is empty and no fetch is running, otherwise list the cache.
                        if (this.m_GetFolders.IsEmpty(m_pManualbackupFolderList))
                        {
                            if (!this.m_GetFolders.IsBusy())
                            {
                                this.m_GetFolders.AsyncRequest(this.m_pConnnectSettings, this.m_pClientData, this.m_pLoginData, m_pSecurityRoot);
                            }
                        }
                        else
                        {
                            // MoveToManualbackupFolder hides the processing screen itself and
                            // clears the flag.
                            this.MoveToManualbackupFolder();
                        }
                    }
                }
                else
                {
                    // An ordinary security folder opens on page 1 and is requested from the
                    // server, which also shows the processing screen.
                    this.lPageOffset = 0;
                    this.m_nResultAllCount = 0;
                    this.RequestSecurityDirInfo2(strFileId, false);
                }
            }
            else
            {
                // In the online area the trail is updated first, then the folder is requested from
                // page 1 with the processing screen shown.
                this.SetLastPathNode(nFileFolderType, strFileId, strFilePath, strFileType, strName);
                this.lPageOffset = 0;
                this.m_nResultAllCount = 0;
                this.RequestOnlineDirInfo(strFileId, true, false);
            }
        }
        
        /// <summary>
        /// Selection handler. Enables the register button only when every selected item passes the
        /// mode's rules. It returns on the first item that fails, leaving SelectFlg set only on the
        /// items checked before it. Nothing changes while any background request is busy.
        /// </summary>
        public void Lv_OnItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            int nZeroSize = 0;
            bool bTrue = true;
            CFolderFileListData folderFile = null;
            string extension = null;
            int nSelectedCount = 0;
            bool bSubFolder = false;
            FBSPROP0230_ListView listView = null;
            FBSPROP0230_ListViewItem listViewItem = null;
            CFolderFileListData listData = null;
            // The handler also returns while any task runs, so the register button keeps its state
            // and no SelectFlg changes.
            if (this.GetBusyThreadIndex() != 0)
            {
                return;
            }
            listView = (sender as FBSPROP0230_ListView);
            // With nothing selected, the mode's register button is shown disabled.
            if (listView.SelectedItems.Count == 0)
            {
                if (this.lCallFlg == 2)
                {
                    this.btnSelectFileReg.Enabled = false;
                    this.btnSelectFileReg.Visible = true;
                    this.btnSelectFolderFileReg.Visible = false;
                    return;
                }
                this.btnSelectFileReg.Visible = false;
                this.btnSelectFolderFileReg.Enabled = false;
                this.btnSelectFolderFileReg.Visible = true;
                return;
            }
            else
            {
                // Clear every SelectFlg first, so the flags mark only the current selection.
                int count = this.m_lstGetAllList.Count;
                for (int i = 0; i < count; i++)
                {
                    listData = this.m_lstGetAllList[i];
                    listData.SelectFlg = 0;
                }
                bSubFolder = false;
                nSelectedCount = listView.SelectedItems.Count;
                // Items are checked in SelectedItems order; once one fails, the button is disabled
                // and the rest are not checked.
                for (int j = 0; j < nSelectedCount; j++)
                {
                    listViewItem = (listView.SelectedItems[j] as FBSPROP0230_ListViewItem);
                    folderFile = listViewItem.FolderFile;
                    // A StorageSubFolder of "6" blocks registration in both modes.
                    bSubFolder = (string.Compare(folderFile.StorageSubFolder, "6") == 0);
                    // Mode 2 (ShowDialog1) registers files only. A file qualifies if its extension
                    // is one of the listed image, Office, pdf or txt types (any case) and its size
                    // is non-zero. Folders in this mode leave the button state unchanged.
                    if (this.lCallFlg == 2)
                    {
                        // Folders skip every mode-2 rule, yet still get SelectFlg 1 below.
                        if (folderFile.FileFolderType == 2 || folderFile.FileFolderType == 4)
                        {
                            if (bSubFolder)
                            {
                                this.btnSelectFileReg.Enabled = false;
                                return;
                            }
                            extension = folderFile.Extension;
                            // Keep this extension list in step with the one in Lv_OnDrawItem,
                            // which greys out the same files the user is told cannot be
                            // registered.
                            if (string.Compare("jpeg", extension, true) != 0 && string.Compare("jpg", extension, true) != 0 && string.Compare("gif", extension, true) != 0 && string.Compare("png", extension, true) != 0 && string.Compare("doc", extension, true) != 0 && string.Compare("docx", extension, true) != 0 && string.Compare("ppt", extension, true) != 0 && string.Compare("pptx", extension, true) != 0 && string.Compare("xls", extension, true) != 0 && string.Compare("xlsx", extension, true) != 0 && string.Compare("pdf", extension, true) != 0 && string.Compare("txt", extension, true) != 0)
                            {
                                this.btnSelectFileReg.Enabled = false;
                                return;
                            }
                            else
                            {
                                // Example: a zero-byte "a.pdf" passes the extension test but
                                // disables the button here.
                                if (folderFile.FileSize == nZeroSize)
                                {
                                    this.btnSelectFileReg.Enabled = false;
                                    return;
                                }
                                else
                                {
                                    // The button is enabled after each passing file, but a later
                                    // failing item still disables it and returns.
                                    this.btnSelectFileReg.Enabled = true;
                                }
                            }
                        }
                    }
                    else if (this.lCallFlg == 3)
                    {
                        // Mode 3 (ShowDialog2) registers a folder or file. The listed FileType
                        // values, a parent FileType of "8", or a "6" sub-folder all disable the
                        // button and stop the scan.
                        if ("1" == folderFile.FileType || "2" == folderFile.FileType || "3" == folderFile.FileType || "4" == folderFile.FileType || "5" == folderFile.FileType || "7" == folderFile.FileType || "a" == folderFile.FileType || "b" == folderFile.FileType || "c" == folderFile.FileType || "d" == folderFile.FileType || "8" == folderFile.ParentFileType || bTrue == bSubFolder)
                        {
                            this.btnSelectFolderFileReg.Enabled = false;
                            return;
                        }
                        // Passing items enable the button; any later failing item returns with it
                        // disabled.
                        this.btnSelectFolderFileReg.Enabled = true;
                    }
                    // Only items that got past every rule reach this line and are marked.
                    folderFile.SelectFlg = 1;
                }
                return;
            }
        }
        
        /// <summary>
        /// Owner-draw for large-icon view. Centres the icon in the item bounds over a 1-pixel grey
        /// frame, shortens names over 7 characters with an ellipsis, and greys items that mode 2
        /// cannot register. Details view is not painted at all.
        /// </summary>
        public void Lv_OnDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            int nZeroSize = 0;
            FBSPROP0230_ListViewItem listViewItem = null;
            ListView listView = sender as ListView;
            // Details view gets no painting at all, default or custom.
            if (listView.View == View.Details)
            {
                e.DrawDefault = false;
                return;
            }
            if (listView.View != View.LargeIcon)
            {
                return;
            }
            // Only FBSPROP0230_ListViewItem items are drawn, since their FolderFile supplies the
            // name and the greying rules.
            listViewItem = (e.Item as FBSPROP0230_ListViewItem);
            CFolderFileListData folderFile = listViewItem.FolderFile;
            // Example: bounds x=100, width 80, image width 32 gives x = 100 + (80-32)/2 = 124.
            int x = listViewItem.Bounds.Location.X + (listViewItem.Bounds.Size.Width - listView.LargeImageList.ImageSize.Width) / 2;
            // The icon sits 2 pixels below the top of the item bounds.
            int y = listViewItem.Bounds.Location.Y + 2;
            int nBorder = 1;
            // The frame is the image size plus one border on each side. Example: a 32×32 icon gets
            // a 34×34 frame.
            int width = listView.LargeImageList.ImageSize.Width + nBorder * 2;
            int height = listView.LargeImageList.ImageSize.Height + nBorder * 2;
            float fTextX = listViewItem.Bounds.Location.X + listViewItem.Bounds.Width / 2;
            // The 21-pixel gap places the name below the icon; fTextX is the item's horizontal
            // centre because the text is drawn centre-aligned.
            float fTextY = y + listView.LargeImageList.ImageSize.Height + 21;
            string text = null;
            // Example: a 9-character name is drawn as its first 7 characters plus "…".
            if (7 < folderFile.Name.Length)
            {
                text = folderFile.Name.Substring(0, 7) + "…";
            }
            else
            {
                text = folderFile.Name;
            }
            string s = text;
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            SizeF sizeF = e.Graphics.MeasureString(s, listViewItem.Font, 1000, stringFormat);
            RectangleF bounds = e.Bounds;
            Color backColor = Color.White;
            // Background priority: selected, then enabled white, then the control colour for a
            // disabled view.
            if (listViewItem.Selected)
            {
                backColor = SystemColors.MenuHighlight;
            }
            else if (listView.Enabled)
            {
                backColor = Color.White;
            }
            else
            {
                backColor = SystemColors.Control;
            }
            Color foreColor = Color.Black;
            // Selected items use the highlight text colour; others keep the item's own fore
            // colour.
            if (listViewItem.Selected)
            {
                foreColor = SystemColors.HighlightText;
            }
            else
            {
                foreColor = listViewItem.ForeColor;
            }
            // Same extension and zero-size rules as Lv_OnItemSelectionChanged, so the grey
            // background matches what cannot be selected for registration.
            if (this.lCallFlg == 2)
            {
                if (folderFile.FileFolderType == 2 || folderFile.FileFolderType == 4)
                {
                    string extension = folderFile.Extension;
                    if (string.Compare("jpeg", extension, true) != 0 && string.Compare("jpg", extension, true) != 0 && string.Compare("gif", extension, true) != 0 && string.Compare("png", extension, true) != 0 && string.Compare("doc", extension, true) != 0 && string.Compare("docx", extension, true) != 0 && string.Compare("ppt", extension, true) != 0 && string.Compare("pptx", extension, true) != 0 && string.Compare("xls", extension, true) != 0 && string.Compare("xlsx", extension, true) != 0 && string.Compare("pdf", extension, true) != 0 && string.Compare("txt", extension, true) != 0)
                    {
                        backColor = SystemColors.ControlDark;
                        foreColor = SystemColors.InactiveCaptionText;
                    }
                    // The zero-size test runs on its own, so an allowed extension is still greyed
                    // when the file is empty.
                    if (folderFile.FileSize == nZeroSize)
                    {
                        backColor = SystemColors.ControlDark;
                        foreColor = SystemColors.InactiveCaptionText;
                    }
                }
            }
            // DrawDefault false means only the painting below is shown.
            e.DrawDefault = false;
            e.Graphics.FillRectangle(new SolidBrush(backColor), bounds);
            Color imageBackColor = Color.FromArgb(204, 204, 204);
            // The grey frame is drawn one pixel up and left of the image, so a 1-pixel border
            // shows around it.
            e.Graphics.FillRectangle(new SolidBrush(imageBackColor), x - nBorder, y - nBorder, width, height);
            // The image is picked from the large image list by the item's ImageIndex.
            e.Graphics.DrawImage(listView.LargeImageList.Images[listViewItem.ImageIndex], x, y);
            // The name is drawn centred on fTextX and fTextY with the centring format built above.
            e.Graphics.DrawString(s, listViewItem.Font, new SolidBrush(foreColor), fTextX, fTextY, stringFormat);
        }

        /// <summary>
        /// Any exception during construction disposes the partially built form in the finally block
        /// before propagating.
        /// </summary>
        public unsafe FBSPROP0230()
        {
            bool bInitialized = false;
            try
            {
                this.InitializeComponent();
                // The folder fetcher and its completion handler are set up once per form, so every
                // security-area fetch reports back to this instance.
                this.m_GetFolders = new FBSPROP0230_GetFolders();
                this.m_GetFolders.AsyncRequestRetrieved += new FBSPROP0230_GetFoldersEventHandler(this.m_GetFolders_OnAsyncRequestRetrieved);
                // Mode 0 and the top area stay in place until ShowDialog1 or ShowDialog2 sets the
                // mode.
                this.lClickRoot = 0;
                this.lCallFlg = 0;
                this.lPageOffset = 0;
                this.m_nResultAllCount = 0;
                this.bReFreshFlg = false;
                this.bRootCancelFlg = false;
                this.bSecurityCancelFlg = false;
                this.bDownlodCancelFlg = false;
                this.bSecurityDownlodCancelFlg = false;
                this.bThumbUrlDownlodCancelFlg = false;
                this.lLastPage = 0;
                this.lPageCount = 0;
                this.m_p_cProp0231 = null;
                this.m_LinkList = null;
                this.ReturnData = null;
                this.m_lstGetAllList = null;
                this.m_LinkList = null;
                this.ReturnData = null;
                this.m_pConnnectSettings = null;
                this.m_pLoginData = null;
                this.m_pClientData = null;
                this.strPageMoveFileId = null;
                // Button images are loaded from embedded manifest resources by name; a missing
                // resource throws and reaches the finally block below.
                this.btnPagingFirst.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingFirst.png"));
                this.btnPagingFirst.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingFirstOver.png"));
                this.btnPagingForword.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBack.png"));
                this.btnPagingForword.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBackOver.png"));
                this.btnPagingNext.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNext.png"));
                this.btnPagingNext.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNextOver.png"));
                this.btnPagingLast.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingLast.png"));
                this.btnPagingLast.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingLastOver.png"));
                this.btnClose.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClSm.png"));
                this.btnClose.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClSmOv.png"));
                this.btnSelectFileReg.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRgtSelFl.png"));
                this.btnSelectFileReg.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRgtSelFlOv.png"));
                this.btnSelectFolderFileReg.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRgtSelFlFd.png"));
                this.btnSelectFolderFileReg.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRgtSelFlFdOv.png"));
                this.btnSearchFile.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSelSrchBkFl.png"));
                this.btnSearchFile.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSelSrchBkFlOv.png"));
                this.btnUpReturn.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnBkToTp.png"));
                this.btnUpReturn.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnBkToTpOv.png"));
                // An empty row list is ready before any handler can run, so the first Clear in
                // MoveToRoot has a list to work on.
                this.m_lstGetAllList = new List<CFolderFileListData>();
                // ShowDialog1 and ShowDialog2 use m_ClientPath to build the account dictionary.
                this.m_ClientPath = new ClientPath();
                bInitialized = true;
            }
            finally
            {
                // bInitialized is only set after every step succeeded, so a throw from
                // InitializeComponent or a missing resource stream lands here.
                if (!bInitialized)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Disposing the form also frees the static native security-folder buffers, which are
        /// shared by every instance of this class.
        /// </summary>
        private void FBSPROP0230_Dispose()
        {
            // components owns the tooltips and the image list, which were created with it in
            // InitializeComponent.
            if (this.components != null)
            {
                IDisposable disposable = this.components;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            DestroySecurityFolderBuffer();
        }
        
        /// <summary>
        /// Builds and positions every control, wires its events and adds it to the form.
        /// btnSelectFileReg and btnSelectFolderFileReg share the location (724,532), so only one is
        /// visible at a time. The placeholder label texts and breadcrumb positions are overwritten
        /// at runtime by LayoutPankuzu and InitPaging. imgFileLarge's key names 0 to 14 follow the
        /// order CreateImageList uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(VELRINIX.FBSPROP0230));
            this.panel1 = new Panel();
            this.lblTitle = new Label();
            this.lblMessage1 = new Label();
            this.pnlBreadcrum = new Panel();
            this.picBreadcrumb6 = new PictureBox();
            this.picBreadcrumb4 = new PictureBox();
            this.picBreadcrumb5 = new PictureBox();
            this.picBreadcrumb3 = new PictureBox();
            this.picBreadcrumb1 = new PictureBox();
            this.picBreadcrumb2 = new PictureBox();
            this.lblBreadcrumbParent = new Label();
            this.lblBreadcrumb6 = new VELRINIX.VELRINIXLinkLabel();
            this.lblBreadcrumb4 = new VELRINIX.VELRINIXLinkLabel();
            this.lblBreadcrumb5 = new VELRINIX.VELRINIXLinkLabel();
            this.lblBreadcrumb3 = new VELRINIX.VELRINIXLinkLabel();
            this.lblBreadcrumb1 = new VELRINIX.VELRINIXLinkLabel();
            this.lblBreadcrumb2 = new VELRINIX.VELRINIXLinkLabel();
            this.btnUpReturn = new VELRINIX.VELRINIXImageLabelButton();
            this.btnPagingLast = new VELRINIX.VELRINIXImageLabelButton();
            this.btnPagingNext = new VELRINIX.VELRINIXImageLabelButton();
            this.btnPagingForword = new VELRINIX.VELRINIXImageLabelButton();
            this.btnPagingFirst = new VELRINIX.VELRINIXImageLabelButton();
            this.txtCurrentPage = new TextBox();
            this.lblPageSeparator = new Label();
            this.lblLastPage = new Label();
            this.lstFileList = new Panel();
            this.btnSearchFile = new VELRINIX.VELRINIXImageButton();
            this.ttlblBreadcrumbParent = new ToolTip(this.components);
            this.ttlblBreadcrumb1 = new ToolTip(this.components);
            this.ttlblBreadcrumb2 = new ToolTip(this.components);
            this.ttlblBreadcrumb3 = new ToolTip(this.components);
            this.ttlblBreadcrumb4 = new ToolTip(this.components);
            this.ttlblBreadcrumb5 = new ToolTip(this.components);
            this.ttlblBreadcrumb6 = new ToolTip(this.components);
            this.btnClose = new VELRINIX.VELRINIXImageButton();
            this.btnSelectFileReg = new VELRINIX.VELRINIXImageButton();
            this.btnSelectFolderFileReg = new VELRINIX.VELRINIXImageButton();
            this.bwProp0230Worker = new BackgroundWorker();
            this.imgFileLarge = new ImageList(this.components);
            this.txtDummy = new TextBox();
            this.lblAttention = new Label();
            this.picAttention = new PictureBox();
            this.panel1.SuspendLayout();
            this.pnlBreadcrum.SuspendLayout();
            ((ISupportInitialize)this.picBreadcrumb6).BeginInit();
            ((ISupportInitialize)this.picBreadcrumb4).BeginInit();
            ((ISupportInitialize)this.picBreadcrumb5).BeginInit();
            ((ISupportInitialize)this.picBreadcrumb3).BeginInit();
            ((ISupportInitialize)this.picBreadcrumb1).BeginInit();
            ((ISupportInitialize)this.picBreadcrumb2).BeginInit();
            ((ISupportInitialize)this.picAttention).BeginInit();
            base.SuspendLayout();

            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImage = ((Image)componentResourceManager.GetObject("panel1.BackgroundImage"));
            this.panel1.Controls.Add(this.picAttention);
            this.panel1.Controls.Add(this.lblAttention);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.lblMessage1);
            this.panel1.Controls.Add(this.pnlBreadcrum);
            this.panel1.Controls.Add(this.btnUpReturn);
            this.panel1.Controls.Add(this.btnPagingLast);
            this.panel1.Controls.Add(this.btnPagingNext);
            this.panel1.Controls.Add(this.btnPagingForword);
            this.panel1.Controls.Add(this.btnPagingFirst);
            this.panel1.Controls.Add(this.txtCurrentPage);
            this.panel1.Controls.Add(this.lblPageSeparator);
            this.panel1.Controls.Add(this.lblLastPage);
            this.panel1.Controls.Add(this.lstFileList);
            this.panel1.Controls.Add(this.btnSearchFile);
            this.panel1.Location = new Point(64, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(816, 500);
            this.panel1.TabIndex = 0;
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblTitle.Location = new Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(69, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "ファイル登録";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMessage1.AutoSize = true;
            this.lblMessage1.BackColor = Color.Transparent;
            this.lblMessage1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.lblMessage1.Location = new Point(21, 37);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new Size(183, 12);
            this.lblMessage1.TabIndex = 2;
            this.lblMessage1.Text = "登録したいファイルを選択してください。";
            this.lblMessage1.TextAlign = ContentAlignment.MiddleLeft;
            this.pnlBreadcrum.BackColor = Color.White;
            this.pnlBreadcrum.Controls.Add(this.picBreadcrumb6);
            this.pnlBreadcrum.Controls.Add(this.picBreadcrumb4);
            this.pnlBreadcrum.Controls.Add(this.picBreadcrumb5);
            this.pnlBreadcrum.Controls.Add(this.picBreadcrumb3);
            this.pnlBreadcrum.Controls.Add(this.picBreadcrumb1);
            this.pnlBreadcrum.Controls.Add(this.picBreadcrumb2);
            this.pnlBreadcrum.Controls.Add(this.lblBreadcrumbParent);
            this.pnlBreadcrum.Controls.Add(this.lblBreadcrumb6);
            this.pnlBreadcrum.Controls.Add(this.lblBreadcrumb4);
            this.pnlBreadcrum.Controls.Add(this.lblBreadcrumb5);
            this.pnlBreadcrum.Controls.Add(this.lblBreadcrumb3);
            this.pnlBreadcrum.Controls.Add(this.lblBreadcrumb1);
            this.pnlBreadcrum.Controls.Add(this.lblBreadcrumb2);
            this.pnlBreadcrum.Location = new Point(32, 57);
            this.pnlBreadcrum.Name = "pnlBreadcrum";
            this.pnlBreadcrum.Size = new Size(600, 40);
            this.pnlBreadcrum.TabIndex = 2;
            this.picBreadcrumb6.Image = ((Image)componentResourceManager.GetObject("picBreadcrumb6.Image"));
            this.picBreadcrumb6.Location = new Point(240, 21);
            this.picBreadcrumb6.Name = "picBreadcrumb6";
            this.picBreadcrumb6.Size = new Size(11, 11);
            this.picBreadcrumb6.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picBreadcrumb6.TabIndex = 202;
            this.picBreadcrumb6.TabStop = false;
            this.picBreadcrumb4.Image = ((Image)componentResourceManager.GetObject("picBreadcrumb4.Image"));
            this.picBreadcrumb4.InitialImage = ((Image)componentResourceManager.GetObject("picBreadcrumb4.InitialImage"));
            this.picBreadcrumb4.Location = new Point(28, 21);
            this.picBreadcrumb4.Name = "picBreadcrumb4";
            this.picBreadcrumb4.Size = new Size(11, 11);
            this.picBreadcrumb4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picBreadcrumb4.TabIndex = 199;
            this.picBreadcrumb4.TabStop = false;
            this.picBreadcrumb5.Image = ((Image)componentResourceManager.GetObject("picBreadcrumb5.Image"));
            this.picBreadcrumb5.Location = new Point(134, 21);
            this.picBreadcrumb5.Name = "picBreadcrumb5";
            this.picBreadcrumb5.Size = new Size(11, 11);
            this.picBreadcrumb5.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picBreadcrumb5.TabIndex = 200;
            this.picBreadcrumb5.TabStop = false;
            this.picBreadcrumb3.Image = ((Image)componentResourceManager.GetObject("picBreadcrumb3.Image"));
            this.picBreadcrumb3.Location = new Point(240, 8);
            this.picBreadcrumb3.Name = "picBreadcrumb3";
            this.picBreadcrumb3.Size = new Size(11, 11);
            this.picBreadcrumb3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picBreadcrumb3.TabIndex = 196;
            this.picBreadcrumb3.TabStop = false;
            this.picBreadcrumb1.Image = ((Image)componentResourceManager.GetObject("picBreadcrumb1.Image"));
            this.picBreadcrumb1.InitialImage = ((Image)componentResourceManager.GetObject("picBreadcrumb1.InitialImage"));
            this.picBreadcrumb1.Location = new Point(28, 8);
            this.picBreadcrumb1.Name = "picBreadcrumb1";
            this.picBreadcrumb1.Size = new Size(11, 11);
            this.picBreadcrumb1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picBreadcrumb1.TabIndex = 193;
            this.picBreadcrumb1.TabStop = false;
            this.picBreadcrumb2.Image = ((Image)componentResourceManager.GetObject("picBreadcrumb2.Image"));
            this.picBreadcrumb2.Location = new Point(134, 8);
            this.picBreadcrumb2.Name = "picBreadcrumb2";
            this.picBreadcrumb2.Size = new Size(11, 11);
            this.picBreadcrumb2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picBreadcrumb2.TabIndex = 194;
            this.picBreadcrumb2.TabStop = false;
            this.lblBreadcrumbParent.AutoSize = true;
            this.lblBreadcrumbParent.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblBreadcrumbParent.Location = new Point(8, 7);
            this.lblBreadcrumbParent.Margin = new Padding(0);
            this.lblBreadcrumbParent.Name = "lblBreadcrumbParent";
            this.lblBreadcrumbParent.Size = new Size(17, 12);
            this.lblBreadcrumbParent.TabIndex = 0;
            this.lblBreadcrumbParent.Text = "…";
            this.lblBreadcrumb6.AutoSize = true;
            this.lblBreadcrumb6.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblBreadcrumb6.LinkColor = Color.FromArgb(12, 67, 186);
            this.lblBreadcrumb6.Location = new Point(251, 20);
            this.lblBreadcrumb6.Margin = new Padding(0);
            this.lblBreadcrumb6.Name = "lblBreadcrumb6";
            this.lblBreadcrumb6.Size = new Size(95, 12);
            this.lblBreadcrumb6.TabIndex = 1;
            this.lblBreadcrumb6.TabStop = true;
            this.lblBreadcrumb6.Text = "123456789012345";
            this.lblBreadcrumb6.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblBreadcrumb_LinkClicked);
            this.lblBreadcrumb4.AutoSize = true;
            this.lblBreadcrumb4.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblBreadcrumb4.LinkColor = Color.FromArgb(12, 67, 186);
            this.lblBreadcrumb4.Location = new Point(39, 20);
            this.lblBreadcrumb4.Margin = new Padding(0);
            this.lblBreadcrumb4.Name = "lblBreadcrumb4";
            this.lblBreadcrumb4.Size = new Size(95, 12);
            this.lblBreadcrumb4.TabIndex = 5;
            this.lblBreadcrumb4.TabStop = true;
            this.lblBreadcrumb4.Text = "123456789012345";
            this.lblBreadcrumb4.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblBreadcrumb_LinkClicked);
            this.lblBreadcrumb5.AutoSize = true;
            this.lblBreadcrumb5.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblBreadcrumb5.LinkColor = Color.FromArgb(12, 67, 186);
            this.lblBreadcrumb5.Location = new Point(145, 20);
            this.lblBreadcrumb5.Margin = new Padding(0);
            this.lblBreadcrumb5.Name = "lblBreadcrumb5";
            this.lblBreadcrumb5.Size = new Size(95, 12);
            this.lblBreadcrumb5.TabIndex = 3;
            this.lblBreadcrumb5.TabStop = true;
            this.lblBreadcrumb5.Text = "123456789012345";
            this.lblBreadcrumb5.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblBreadcrumb_LinkClicked);
            this.lblBreadcrumb3.AutoSize = true;
            this.lblBreadcrumb3.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblBreadcrumb3.LinkColor = Color.FromArgb(12, 67, 186);
            this.lblBreadcrumb3.Location = new Point(251, 7);
            this.lblBreadcrumb3.Margin = new Padding(0);
            this.lblBreadcrumb3.Name = "lblBreadcrumb3";
            this.lblBreadcrumb3.Size = new Size(95, 12);
            this.lblBreadcrumb3.TabIndex = 0;
            this.lblBreadcrumb3.TabStop = true;
            this.lblBreadcrumb3.Text = "123456789012345";
            this.lblBreadcrumb3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblBreadcrumb_LinkClicked);
            this.lblBreadcrumb1.AutoSize = true;
            this.lblBreadcrumb1.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblBreadcrumb1.LinkColor = Color.FromArgb(12, 67, 186);
            this.lblBreadcrumb1.Location = new Point(39, 7);
            this.lblBreadcrumb1.Margin = new Padding(0);
            this.lblBreadcrumb1.Name = "lblBreadcrumb1";
            this.lblBreadcrumb1.Size = new Size(95, 12);
            this.lblBreadcrumb1.TabIndex = 4;
            this.lblBreadcrumb1.TabStop = true;
            this.lblBreadcrumb1.Text = "123456789012345";
            this.lblBreadcrumb1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblBreadcrumb_LinkClicked);
            this.lblBreadcrumb2.AutoSize = true;
            this.lblBreadcrumb2.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblBreadcrumb2.LinkColor = Color.FromArgb(12, 67, 186);
            this.lblBreadcrumb2.Location = new Point(145, 7);
            this.lblBreadcrumb2.Margin = new Padding(0);
            this.lblBreadcrumb2.Name = "lblBreadcrumb2";
            this.lblBreadcrumb2.Size = new Size(95, 12);
            this.lblBreadcrumb2.TabIndex = 2;
            this.lblBreadcrumb2.TabStop = true;
            this.lblBreadcrumb2.Text = "123456789012345";
            this.lblBreadcrumb2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblBreadcrumb_LinkClicked);
            this.btnUpReturn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnUpReturn.BackColor = Color.Transparent;
            this.btnUpReturn.Cursor = Cursors.Hand;
            this.btnUpReturn.FlatStyle = FlatStyle.Flat;
            this.btnUpReturn.Image = ((Image)componentResourceManager.GetObject("btnUpReturn.Image"));
            this.btnUpReturn.ImageHover = null;
            this.btnUpReturn.ImageInvalid = null;
            this.btnUpReturn.ImageNormal = null;
            this.btnUpReturn.Location = new Point(32, 467);
            this.btnUpReturn.Margin = new Padding(0);
            this.btnUpReturn.Name = "btnUpReturn";
            this.btnUpReturn.Size = new Size(132, 24);
            this.btnUpReturn.TabIndex = 1;
            this.btnUpReturn.TextAlign = ContentAlignment.MiddleCenter;
            this.btnUpReturn.Click += new EventHandler(this.btnUpReturn_Click);
            this.btnPagingLast.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnPagingLast.BackColor = Color.Transparent;
            this.btnPagingLast.Cursor = Cursors.Hand;
            this.btnPagingLast.FlatStyle = FlatStyle.Flat;
            this.btnPagingLast.Image = ((Image)componentResourceManager.GetObject("btnPagingLast.Image"));
            this.btnPagingLast.ImageHover = null;
            this.btnPagingLast.ImageInvalid = null;
            this.btnPagingLast.ImageNormal = null;
            this.btnPagingLast.Location = new Point(725, 467);
            this.btnPagingLast.Margin = new Padding(0);
            this.btnPagingLast.Name = "btnPagingLast";
            this.btnPagingLast.Size = new Size(73, 25);
            this.btnPagingLast.TabIndex = 5;
            this.btnPagingLast.Click += new EventHandler(this.btnPagingLast_Click);
            this.btnPagingNext.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnPagingNext.BackColor = Color.Transparent;
            this.btnPagingNext.Cursor = Cursors.Hand;
            this.btnPagingNext.FlatStyle = FlatStyle.Flat;
            this.btnPagingNext.Image = ((Image)componentResourceManager.GetObject("btnPagingNext.Image"));
            this.btnPagingNext.ImageHover = null;
            this.btnPagingNext.ImageInvalid = null;
            this.btnPagingNext.ImageNormal = null;
            this.btnPagingNext.Location = new Point(668, 467);
            this.btnPagingNext.Margin = new Padding(0);
            this.btnPagingNext.Name = "btnPagingNext";
            this.btnPagingNext.Size = new Size(53, 25);
            this.btnPagingNext.TabIndex = 4;
            this.btnPagingNext.Click += new EventHandler(this.btnPagingNext_Click);
            this.btnPagingForword.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnPagingForword.BackColor = Color.Transparent;
            this.btnPagingForword.Cursor = Cursors.Hand;
            this.btnPagingForword.FlatStyle = FlatStyle.Flat;
            this.btnPagingForword.Image = ((Image)componentResourceManager.GetObject("btnPagingForword.Image"));
            this.btnPagingForword.ImageHover = null;
            this.btnPagingForword.ImageInvalid = null;
            this.btnPagingForword.ImageNormal = null;
            this.btnPagingForword.Location = new Point(516, 467);
            this.btnPagingForword.Margin = new Padding(0);
            this.btnPagingForword.Name = "btnPagingForword";
            this.btnPagingForword.Size = new Size(53, 25);
            this.btnPagingForword.TabIndex = 3;
            this.btnPagingForword.Click += new EventHandler(this.btnPagingForword_Click);
            this.btnPagingFirst.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnPagingFirst.BackColor = Color.Transparent;
            this.btnPagingFirst.Cursor = Cursors.Hand;
            this.btnPagingFirst.FlatStyle = FlatStyle.Flat;
            this.btnPagingFirst.Image = ((Image)componentResourceManager.GetObject("btnPagingFirst.Image"));
            this.btnPagingFirst.ImageHover = null;
            this.btnPagingFirst.ImageInvalid = null;
            this.btnPagingFirst.ImageNormal = null;
            this.btnPagingFirst.Location = new Point(438, 467);
            this.btnPagingFirst.Margin = new Padding(0);
            this.btnPagingFirst.Name = "btnPagingFirst";
            this.btnPagingFirst.Size = new Size(73, 25);
            this.btnPagingFirst.TabIndex = 2;
            this.btnPagingFirst.Click += new EventHandler(this.btnPagingFirst_Click);
            this.txtCurrentPage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.txtCurrentPage.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtCurrentPage.Location = new Point(574, 470);
            this.txtCurrentPage.MaxLength = 4;
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new Size(32, 19);
            this.txtCurrentPage.TabIndex = 8;
            this.txtCurrentPage.TextAlign = HorizontalAlignment.Center;
            this.txtCurrentPage.KeyDown += new KeyEventHandler(this.txtCurrentPage_KeyDown);
            this.txtCurrentPage.Leave += new EventHandler(this.txtCurrentPage_Leave);
            this.lblPageSeparator.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.lblPageSeparator.AutoSize = true;
            this.lblPageSeparator.BackColor = Color.Transparent;
            this.lblPageSeparator.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblPageSeparator.Location = new Point(610, 474);
            this.lblPageSeparator.Name = "lblPageSeparator";
            this.lblPageSeparator.Size = new Size(17, 12);
            this.lblPageSeparator.TabIndex = 6;
            this.lblPageSeparator.Text = "／";
            this.lblLastPage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.lblLastPage.AutoSize = true;
            this.lblLastPage.BackColor = Color.Transparent;
            this.lblLastPage.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblLastPage.Location = new Point(632, 473);
            this.lblLastPage.Name = "lblLastPage";
            this.lblLastPage.Size = new Size(29, 12);
            this.lblLastPage.TabIndex = 7;
            this.lblLastPage.Text = "9999";
            this.lstFileList.BackColor = Color.White;
            this.lstFileList.BorderStyle = BorderStyle.FixedSingle;
            this.lstFileList.Location = new Point(31, 99);
            this.lstFileList.Name = "lstFileList";
            this.lstFileList.Size = new Size(762, 356);
            this.lstFileList.TabIndex = 9;

            this.btnSearchFile.AutoSize = true;
            this.btnSearchFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSearchFile.BackColor = Color.Transparent;
            this.btnSearchFile.Cursor = Cursors.Hand;
            this.btnSearchFile.FlatAppearance.BorderSize = 0;
            this.btnSearchFile.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSearchFile.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSearchFile.FlatStyle = FlatStyle.Flat;
            this.btnSearchFile.Image = ((Image)componentResourceManager.GetObject("btnSearchFile.Image"));
            this.btnSearchFile.ImageHover = null;
            this.btnSearchFile.ImageInvalid = null;
            this.btnSearchFile.ImageNormal = null;
            this.btnSearchFile.Location = new Point(623, 8);
            this.btnSearchFile.Margin = new Padding(0);
            this.btnSearchFile.Name = "btnSearchFile";
            this.btnSearchFile.Size = new Size(178, 43);
            this.btnSearchFile.TabIndex = 0;
            this.btnSearchFile.UseVisualStyleBackColor = false;
            this.btnSearchFile.Click += new EventHandler(this.btnSearchFile_Click);
            this.btnClose.AutoSize = true;
            this.btnClose.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Image = ((Image)componentResourceManager.GetObject("btnClose.Image"));
            this.btnClose.ImageHover = null;
            this.btnClose.ImageInvalid = null;
            this.btnClose.ImageNormal = null;
            this.btnClose.Location = new Point(60, 532);
            this.btnClose.Margin = new Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(138, 43);
            this.btnClose.TabIndex = 91;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnSelectFileReg.AutoSize = true;
            this.btnSelectFileReg.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSelectFileReg.BackColor = Color.Transparent;
            this.btnSelectFileReg.Cursor = Cursors.Hand;
            this.btnSelectFileReg.FlatAppearance.BorderSize = 0;
            this.btnSelectFileReg.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSelectFileReg.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSelectFileReg.FlatStyle = FlatStyle.Flat;
            this.btnSelectFileReg.Image = ((Image)componentResourceManager.GetObject("btnSelectFileReg.Image"));
            this.btnSelectFileReg.ImageHover = null;
            this.btnSelectFileReg.ImageInvalid = null;
            this.btnSelectFileReg.ImageNormal = null;
            this.btnSelectFileReg.Location = new Point(724, 532);
            this.btnSelectFileReg.Margin = new Padding(0);
            this.btnSelectFileReg.Name = "btnSelectFileReg";
            this.btnSelectFileReg.Size = new Size(158, 43);
            this.btnSelectFileReg.TabIndex = 92;
            this.btnSelectFileReg.UseVisualStyleBackColor = false;
            this.btnSelectFileReg.Click += new EventHandler(this.btnSelectFileReg_Click);
            this.btnSelectFolderFileReg.AutoSize = true;
            this.btnSelectFolderFileReg.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSelectFolderFileReg.BackColor = Color.Transparent;
            this.btnSelectFolderFileReg.Cursor = Cursors.Hand;
            this.btnSelectFolderFileReg.FlatAppearance.BorderSize = 0;
            this.btnSelectFolderFileReg.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSelectFolderFileReg.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSelectFolderFileReg.FlatStyle = FlatStyle.Flat;
            this.btnSelectFolderFileReg.Image = ((Image)componentResourceManager.GetObject("btnSelectFolderFileReg.Image"));
            this.btnSelectFolderFileReg.ImageHover = null;
            this.btnSelectFolderFileReg.ImageInvalid = null;
            this.btnSelectFolderFileReg.ImageNormal = null;
            this.btnSelectFolderFileReg.Location = new Point(724, 532);
            this.btnSelectFolderFileReg.Margin = new Padding(0);
            this.btnSelectFolderFileReg.Name = "btnSelectFolderFileReg";
            this.btnSelectFolderFileReg.Size = new Size(158, 43);
            this.btnSelectFolderFileReg.TabIndex = 93;
            this.btnSelectFolderFileReg.UseVisualStyleBackColor = false;
            this.btnSelectFolderFileReg.Click += new EventHandler(this.btnSelectFolderFileReg_Click);
            this.bwProp0230Worker.WorkerSupportsCancellation = true;
            this.bwProp0230Worker.DoWork += new DoWorkEventHandler(this.bwProp0230Disp_DoWork);
            this.bwProp0230Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwProp0230Disp_RunWorkerCompleted);
            this.imgFileLarge.ImageStream = ((ImageListStreamer)componentResourceManager.GetObject("imgFileLarge.ImageStream"));
            this.imgFileLarge.TransparentColor = Color.Transparent;
            this.imgFileLarge.Images.SetKeyName(0, "icnOnlineStorage.png");
            this.imgFileLarge.Images.SetKeyName(1, "icnSecurityArea.png");
            this.imgFileLarge.Images.SetKeyName(2, "icnMyFolder.png");
            this.imgFileLarge.Images.SetKeyName(3, "icnGroupFolder.png");
            this.imgFileLarge.Images.SetKeyName(4, "icnSyncFolderRoot.png");
            this.imgFileLarge.Images.SetKeyName(5, "icnManualBackupFolder.png");
            this.imgFileLarge.Images.SetKeyName(6, "icnFolder.png");
            this.imgFileLarge.Images.SetKeyName(7, "icnFile.png");
            this.imgFileLarge.Images.SetKeyName(8, "icnExcel.png");
            this.imgFileLarge.Images.SetKeyName(9, "icnWord.png");
            this.imgFileLarge.Images.SetKeyName(10, "icnPdf.png");
            this.imgFileLarge.Images.SetKeyName(11, "icnPowerpoint.png");
            this.imgFileLarge.Images.SetKeyName(12, "icnMovie.png");
            this.imgFileLarge.Images.SetKeyName(13, "icnSound.png");
            this.imgFileLarge.Images.SetKeyName(14, "icnImage.png");
            this.txtDummy.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.txtDummy.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtDummy.Location = new Point(73, 504);
            this.txtDummy.MaxLength = 4;
            this.txtDummy.Name = "txtDummy";
            this.txtDummy.Size = new Size(10, 19);
            this.txtDummy.TabIndex = 0;
            this.txtDummy.TextAlign = HorizontalAlignment.Center;
            this.lblAttention.AutoSize = true;
            this.lblAttention.ForeColor = Color.Red;
            this.lblAttention.Location = new Point(201, 37);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.Size = new Size(241, 12);
            this.lblAttention.TabIndex = 10;
            this.lblAttention.Text = "※背景が      (灰色)のファイルは登録できません。";
            this.picAttention.BackColor = Color.DarkGray;
            this.picAttention.Location = new Point(253, 34);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new Size(16, 16);
            this.picAttention.TabIndex = 11;
            this.picAttention.TabStop = false;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.WhiteSmoke;
            this.BackgroundImage = ((Image)componentResourceManager.GetObject("$this.BackgroundImage"));
            base.ClientSize = new Size(944, 602);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnSelectFolderFileReg);
            base.Controls.Add(this.btnSelectFileReg);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.txtDummy);
            base.Name = "FBSPROP0230";
            base.ShowIcon = true;

            base.Load += new EventHandler(this.FBSPROP0230Form_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlBreadcrum.ResumeLayout(false);
            this.pnlBreadcrum.PerformLayout();
            ((ISupportInitialize)this.picBreadcrumb6).EndInit();
            ((ISupportInitialize)this.picBreadcrumb4).EndInit();
            ((ISupportInitialize)this.picBreadcrumb5).EndInit();
            ((ISupportInitialize)this.picBreadcrumb3).EndInit();
            ((ISupportInitialize)this.picBreadcrumb1).EndInit();
            ((ISupportInitialize)this.picBreadcrumb2).EndInit();
            ((ISupportInitialize)this.picAttention).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// Returns the data picked in the search screen, or null when nothing was set.
        /// </summary>
        public object[] GetSelectDatas()
        {
            // ReturnData is set only by SetSelectDatas when the search screen closes with selected
            // data.
            return this.ReturnData;
        }
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Running listings are cancelled before the dialog closes itself.
            this.CancelAsync();
            this.closeSelf(false, 9999, false);
        }
        
        /// <summary>
        /// Moves to the parent of the current folder when any breadcrumb label is a link, that is
        /// when there are at least two entries. With a single non-empty entry it goes back to the
        /// top level.
        /// </summary>
        private void btnUpReturn_Click(object sender, EventArgs e)
        {
            bool bTrue = true;
            // The label states are read before anything changes, since the moves below rebuild the
            // breadcrumb.
            int nFirstTextLength = this.lblBreadcrumb1.Text.Length;
            bool linkEnabled = this.lblBreadcrumb1.getLinkEnabled();
            bool linkEnabled2 = this.lblBreadcrumb2.getLinkEnabled();
            bool linkEnabled3 = this.lblBreadcrumb3.getLinkEnabled();
            bool linkEnabled4 = this.lblBreadcrumb4.getLinkEnabled();
            bool linkEnabled5 = this.lblBreadcrumb5.getLinkEnabled();
            bool linkEnabled6 = this.lblBreadcrumb6.getLinkEnabled();
            // Paging resets before the move so the parent opens on page 1.
            this.lPageOffset = 0;
            this.m_nResultAllCount = 0;
            // Running work is cancelled before the move, unlike the paging buttons, which ignore
            // the click instead.
            if (this.GetBusyThreadIndex() != 0)
            {
                this.CancelAsync();
            }
            this.btnUpReturn.Enabled = false;
            // A linked label means at least two entries, and -1 selects the entry before the last.
            if (bTrue == linkEnabled || bTrue == linkEnabled2 || bTrue == linkEnabled3 || bTrue == linkEnabled4 || bTrue == linkEnabled5 || bTrue == linkEnabled6)
            {
                this.MoveOnRelativePath(-1);
                return;
            }
            // With no link and an empty first label the top level is already showing, so nothing
            // happens.
            if (0 != nFirstTextLength)
            {
                this.MoveToRoot();
            }
        }
        
        /// <summary>
        /// Ignored while any request runs; otherwise hides this dialog and opens the search screen,
        /// whose close handler decides what to show next.
        /// </summary>
        private void btnSearchFile_Click(object sender, EventArgs e)
        {
            // A click while any task runs is ignored outright.
            if (this.GetBusyThreadIndex() != 0)
            {
                return;
            }
            this.CancelAsync();
            // This dialog is hidden, not closed, while the search screen is open;
            // closedVELRINIXProp0231Screen brings it back or closes it.
            base.Hide();
            this.openMyNumberProp0231Screen(FormStyle.AlradyRead | FormStyle.AlradyDeleted | FormStyle.AllowedForMyNumber3x | FormStyle.ViewAll | FormStyle.Image);
        }

        private void btnPagingFirst_Click(object sender, EventArgs e)
        {
            if (this.GetBusyThreadIndex() != 0)
            {
                return;
            }
            // The folder in strPageMoveFileId is re-requested from page 1.
            this.lPageOffset = 0;
            this.Sub_btnPagingClick();
        }

        /// <summary>
        /// Moves back a page unless already on page 1.
        /// </summary>
        private void btnPagingForword_Click(object sender, EventArgs e)
        {
            if (this.GetBusyThreadIndex() != 0)
            {
                return;
            }
            // Example: on page 1 lPageOffset is 0, 0 - 1 is negative, and the click is ignored.
            if (0 > this.lPageOffset - 1)
            {
                return;
            }
            this.lPageOffset--;
            this.Sub_btnPagingClick();
        }
        
        private void btnPagingNext_Click(object sender, EventArgs e)
        {
            if (this.GetBusyThreadIndex() != 0)
            {
                return;
            }
            // Moves forward a page unless the next page would pass lLastPage.
            if (this.lLastPage < this.lPageOffset + 1)
            {
                return;
            }
            this.lPageOffset++;
            this.Sub_btnPagingClick();
        }
        
        private void btnPagingLast_Click(object sender, EventArgs e)
        {
            if (this.GetBusyThreadIndex() != 0)
            {
                return;
            }
            // lLastPage is zero-based, so it can be used as the offset directly.
            this.lPageOffset = this.lLastPage;
            this.Sub_btnPagingClick();
        }
        
        /// <summary>
        /// Maps the clicked label to its position from the end (label 1 → 6 … label 6 → 1) for
        /// MoveOnRelativePath. Disabled labels, which includes the current folder, do nothing
        /// beyond cancelling running requests.
        /// </summary>
        private void lblBreadcrumb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            VELRINIX.VELRINIXLinkLabel linkLabel = null;
            // Running work is cancelled even when the clicked label turns out to be disabled.
            if (this.GetBusyThreadIndex() != 0)
            {
                this.CancelAsync();
            }
            linkLabel = (sender as VELRINIX.VELRINIXLinkLabel);
            int nLastIndexOfPathNode = 0;
            bool linkEnabled = linkLabel.getLinkEnabled();
            nLastIndexOfPathNode = 0;
            // Label 1 is the oldest shown entry, so it gets the largest distance from the end.
            if (linkLabel == this.lblBreadcrumb1)
            {
                nLastIndexOfPathNode = 6;
            }
            if (linkLabel == this.lblBreadcrumb2)
            {
                nLastIndexOfPathNode = 5;
            }
            if (linkLabel == this.lblBreadcrumb3)
            {
                nLastIndexOfPathNode = 4;
            }
            if (linkLabel == this.lblBreadcrumb4)
            {
                nLastIndexOfPathNode = 3;
            }
            if (linkLabel == this.lblBreadcrumb5)
            {
                nLastIndexOfPathNode = 2;
            }
            if (linkLabel == this.lblBreadcrumb6)
            {
                nLastIndexOfPathNode = 1;
            }
            // A disabled label, including the current folder's, stops here.
            if (!linkEnabled)
            {
                return;
            }
            this.MoveOnRelativePath(nLastIndexOfPathNode);
        }
        
        private void txtCurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            int nErrorCode = 0;
            // Enter in the page box jumps to that page. On a non-zero error code the box shows the
            // current page again and the error is reported.
            if (Keys.Return == e.KeyCode && 0 < this.txtCurrentPage.Text.Length)
            {
                // pageJump returns 0 on success; any other code is treated as an error.
                nErrorCode = this.pageJump();
                if (0 != nErrorCode)
                {
                    // The box is reset to the current one-based page before the error is reported.
                    this.txtCurrentPage.Text = Convert.ToString(this.lPageOffset + 1);
                    this.Prop0230Error_Common1(nErrorCode);
                    return;
                }
            }
        }
        
        /// <summary>
        /// Shows the current page of m_lstGetAllList and sets the paging buttons. First/back are
        /// off on page 1, and last/next are off when the current page equals lPageCount.
        /// </summary>
        private void dispScreen()
        {
            // The page box and total are refreshed from the paging fields before the list is
            // drawn.
            this.txtCurrentPage.Text = Convert.ToString(this.lPageOffset + 1);
            this.lblLastPage.Text = Convert.ToString(this.lPageCount);
            // The register button is shown disabled until a selection passes the mode's rules.
            if (2 == this.lCallFlg)
            {
                this.btnSelectFileReg.Enabled = false;
                this.btnSelectFileReg.Visible = true;
                this.btnSelectFolderFileReg.Visible = false;
            }
            else
            {
                this.btnSelectFileReg.Visible = false;
                this.btnSelectFolderFileReg.Enabled = false;
                this.btnSelectFolderFileReg.Visible = true;
            }
            // On page 1 the first and back buttons are disabled.
            if (this.lPageOffset + 1 == 1)
            {
                this.btnPagingFirst.Enabled = false;
                this.btnPagingForword.Enabled = false;
            }
            else
            {
                this.btnPagingFirst.Enabled = true;
                this.btnPagingForword.Enabled = true;
            }
            // Example: lPageCount 3 and lPageOffset 2 disable next and last; with a single page
            // both pairs are disabled.
            if (this.lPageOffset + 1 == this.lPageCount)
            {
                this.btnPagingLast.Enabled = false;
                this.btnPagingNext.Enabled = false;
            }
            else
            {
                this.btnPagingLast.Enabled = true;
                this.btnPagingNext.Enabled = true;
            }
            this.dispFileList(this.lstFileList, this.m_lstGetAllList);
            // The screen is hidden only if this form showed it.
            if (this.bReFreshFlg)
            {
                base.hideProcessingScreen();
                this.bReFreshFlg = false;
            }
        }
        
        /// <summary>
        /// Rebuilds the list view for up to 100 rows of m_lstGetAllList and starts each row's
        /// download. Rows always come from the start of that list, not from lPageOffset, and
        /// ListData only supplies the count.
        /// </summary>
        private void dispFileList(Panel lvFileList, List<CFolderFileListData> ListData)
        {
            FBSPROP0230_ListViewItem listViewItem = null;
            CFolderFileListData folderFileListData = null;
            // The panel holds one list view at a time, so the old one is removed first.
            if (lvFileList.Controls.Count != 0)
            {
                lvFileList.Controls.Clear();
            }
            int nDataCount = 0;
            int count = this.imgFileLarge.Images.Count;
            // An image list grown past the 15 base icons is reset to them before the new view is
            // built.
            if (count > 15)
            {
                this.CreateImageList();
            }
            FBSPROP0230_ListView listView;
            if (this.lCallFlg == 2)
            {
                listView = new FBSPROP0230_ListView(ListViewItemFor.MyNumberFileOrIdentityFile, this.imgFileLarge);
            }
            else
            {
                listView = new FBSPROP0230_ListView(ListViewItemFor.RelationFileFolder, this.imgFileLarge);
            }
            listView.Width = this.lstFileList.Width;
            listView.Height = this.lstFileList.Height;
            listView.MouseDoubleClick += new MouseEventHandler(this.Lv_OnMouseDoubleClick);
            listView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.Lv_OnItemSelectionChanged);
            listView.OwnerDraw = true;
            listView.DrawItem += new DrawListViewItemEventHandler(this.Lv_OnDrawItem);
            // The view is added to the panel before items are added and their downloads started.
            lvFileList.Controls.Add(listView);
            nDataCount = ListData.Count;
            // At most 100 rows are added, the page size used by every listing request.
            for (int i = 0; i < 100; i++)
            {
                if (i >= nDataCount)
                {
                    break;
                }
                folderFileListData = this.m_lstGetAllList[i];
                // Each item gets its row index within the view.
                listViewItem = new FBSPROP0230_ListViewItem(i, folderFileListData);
                listView.Items.Add(listViewItem);
                // Each item's download is given the session credentials, the view and the shared
                // image list.
                listViewItem.Download(this.m_strSessionId, this.m_strTerminalAuthId, listView, this.imgFileLarge);
            }
            // Focus moves to the hidden text box so no list item or button keeps focus after the
            // rebuild.
            this.txtDummy.Focus();
        }

        /// <summary>
        /// Shows the error unless it is a forced logout (9006) with the logout flag already set.
        /// Codes 9006, 1132 and 1133 then close this dialog.
        /// </summary>
        private unsafe void Prop0230Error_Common1(int lErrorCode)
        {
            // The forced-logout flag is read as one byte through the pointer; only the value 1
            // suppresses the message for 9006.
            if (9006 != lErrorCode || 1 != *((byte*)m_p_bForceLogout))
            {
                VELRINIXCommon.displayError(lErrorCode);
            }
            // The three codes close the dialog with the same closeSelf arguments; any other code
            // only shows its message.
            if (9006 == lErrorCode)
            {
                this.closeSelf(true, 5);
                return;
            }
            if (1132 == lErrorCode)
            {
                this.closeSelf(true, 5);
                return;
            }
            if (1133 == lErrorCode)
            {
                this.closeSelf(true, 5);
            }
        }

        /// <summary>
        /// Search screen closed. Depending on its parent-close flag and form id, this dialog closes
        /// (passing on selected data when the parent stays open) or navigates to the folder that
        /// was double-clicked there. The search form is always disposed afterwards.
        /// </summary>
        private void closedVELRINIXProp0231Screen(object sender, FormClosedEventArgs e)
        {
            // Once this dialog is disposed nothing else runs, including disposal of the search
            // form.
            if (base.IsDisposed)
            {
                return;
            }

            // The dialog takes over the search form's position so it reappears where that form
            // was.
            this.Location = this.m_p_cProp0231.Location;
            this.setLocation(this.m_p_cProp0231.Location);

            // The search form's parent-close flag and form id together decide the branch below.
            bool parentClose = this.m_p_cProp0231.getParentClose();
            int openFormId = this.m_p_cProp0231.getOpenFormId();
            if (parentClose && 9999 == openFormId)
            {
                this.closeSelf(true, openFormId, false);
            }
            else if (!parentClose && 9999 == openFormId)
            {
                // Selected data is stored before closing, so GetSelectDatas returns it afterwards.
                var selectDatas = this.m_p_cProp0231.GetSelectDatas();
                if (selectDatas != null)
                {
                    this.SetSelectDatas(selectDatas);
                }
                this.closeSelf(true, openFormId, false);
            }
            else if (parentClose && 0 == openFormId)
            {
                this.closeSelf(true, 9999, false);
            }
            else
            {
                // Any other combination reopens this dialog and, if an item was double-clicked
                // there, navigates to it.
                FBSPROP0231_DoubleClickedItemData dblClickedItemData = null;
                if (this.m_p_cProp0231.DblClickedItemData != null)
                {
                    dblClickedItemData = this.m_p_cProp0231.DblClickedItemData;
                    string fileId = dblClickedItemData.FileId;
                    string filePath = dblClickedItemData.FilePath;
                    string fileIdPath = dblClickedItemData.FileIdPath;
                    // The breadcrumb must be built before MoveTo, since ComposeLinkDataList sets
                    // the lClickRoot that MoveTo uses to pick the request.
                    this.ComposeLinkDataList(filePath, fileIdPath, this.m_LinkList);
                    this.MoveTo(fileId, filePath, fileIdPath);
                }
                // The dialog is activated again even when no item was double-clicked.
                base.activateSelf();
            }
            // The search form is disposed and the field cleared, so the next search opens a fresh
            // form.
            if (null != this.m_p_cProp0231)
            {
                IDisposable disposable = this.m_p_cProp0231;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
                this.m_p_cProp0231 = null;
            }
        }
        
        /// <summary>
        /// The worker only waits 500 ms; its completion handler shows the top level.
        /// </summary>
        private void bwProp0230Disp_DoWork(object sender, DoWorkEventArgs e)
        {
            // The sleep runs on the worker thread, so the form stays responsive.
            System.Threading.Thread.Sleep(500);
        }

        private void bwProp0230Disp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A completion arriving after the form is disposed is ignored.
            if (base.IsDisposed)
            {
                return;
            }
            int nErrorCode = 0;
            if (null != e.Error)
            {
                // Errors from the worker carry their numeric code in the exception message; a
                // non-numeric message would throw here.
                nErrorCode = Convert.ToInt32(e.Error.Message);
                this.Prop0230Error_Common1(nErrorCode);
            }
            else
            {
                // A cancelled run shows nothing; only a clean finish builds the top level.
                if (!e.Cancelled)
                {
                    this.MoveToRoot();
                }
            }
        }
        
        private void SetSelectDatas(object[] SetData)
        {
            // The array reference is stored as given.
            this.ReturnData = SetData;
        }
        
        /// <summary>
        /// Re-requests the folder remembered in strPageMoveFileId with the new lPageOffset, using
        /// the online or security request by lClickRoot.
        /// </summary>
        private void Sub_btnPagingClick()
        {
            // The current list view is removed before the page request is sent.
            if (this.lstFileList.Controls.Count != 0)
            {
                this.lstFileList.Controls.Clear();
            }
            // lClickRoot 0 re-requests through the online listing with the processing screen;
            // otherwise RequestSecurityDirInfo2 shows the screen and routes the request.
            if (0 == this.lClickRoot)
            {
                this.RequestOnlineDirInfo(this.strPageMoveFileId, true, true);
                return;
            }
            this.RequestSecurityDirInfo2(this.strPageMoveFileId, true);
        }

        /// <summary>
        /// Disposes native and managed resources on explicit dispose, and always runs the base
        /// dispose even if cleanup throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing true, the try returns after FBSPROP0230_Dispose and the finally still
            // runs base.Dispose(true); base.Dispose(false) below is reached only when disposing is
            // false.
            if (disposing)
            {
                try
                {
                    this.FBSPROP0230_Dispose();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        /// <summary>
        /// 0 for the online area, 1 for the security area; it picks the request used by paging,
        /// breadcrumb moves and MoveTo.
        /// </summary>
        private int lClickRoot;

        /// <summary>
        /// 0 after construction, then 2 (ShowDialog1) or 3 (ShowDialog2); it selects buttons, item
        /// modes and selection rules.
        /// </summary>
        private int lCallFlg;

        /// <summary>
        /// Zero-based page index; requests send it times 100 as the item offset.
        /// </summary>
        private int lPageOffset;

        /// <summary>
        /// Total pages as set by InitPaging, at least 1 after that call.
        /// </summary>
        private int lPageCount;

        /// <summary>
        /// True while this form has the processing screen up, so the screen is hidden once and by
        /// the right code.
        /// </summary>
        private bool bReFreshFlg;

        private bool bbwProp0230Securityflg;

        /// <summary>
        /// Set by CancelAsync when an online request is cancelled and cleared when the next online
        /// request starts.
        /// </summary>
        private bool bRootCancelFlg;

        /// <summary>
        /// Set by CancelAsync when a security request is cancelled and cleared when the next
        /// security request starts.
        /// </summary>
        private bool bSecurityCancelFlg;

        private bool bDownlodCancelFlg;

        private bool bSecurityDownlodCancelFlg;

        private bool bThumbUrlDownlodCancelFlg;

        /// <summary>
        /// Zero-based index of the last page; btnPagingLast_Click uses it as the offset.
        /// </summary>
        private int lLastPage;

        /// <summary>
        /// File id of the folder being shown, re-requested by paging; empty for root entries.
        /// </summary>
        private string strPageMoveFileId;

        /// <summary>
        /// The open search form, disposed and cleared when it closes.
        /// </summary>
        private FBSPROP0231 m_p_cProp0231;

        /// <summary>
        /// Breadcrumb trail from the root to the current folder; the last entry is the current
        /// folder.
        /// </summary>
        private List<CFBSPROP0230LinkData> m_LinkList;

        /// <summary>
        /// Data picked in the search screen, or null when none was passed back.
        /// </summary>
        private object[] ReturnData;

        /// <summary>
        /// Rows of the current listing; the double-click and selection handlers look items up here.
        /// </summary>
        private List<CFolderFileListData> m_lstGetAllList;

        /// <summary>
        /// Static, so one set of native buffers is shared by every instance and freed when any
        /// instance is disposed.
        /// </summary>
        public static unsafe FileData* m_pSecurityRoot;

        /// <summary>
        /// Allocated, zeroed and freed together with the other two buffers.
        /// </summary>
        public static unsafe FileData* m_pSelfManualbackupFolder;

        /// <summary>
        /// Cached manual-backup folders; while m_GetFolders reports it empty the double-click
        /// handler starts a fetch, otherwise the folders are listed locally.
        /// </summary>
        public static unsafe FileList* m_pManualbackupFolderList;

        private Panel panel1;

        private Label lblTitle;

        private Label lblMessage1;

        private Panel pnlBreadcrum;

        private PictureBox picBreadcrumb1;

        private PictureBox picBreadcrumb2;

        private PictureBox picBreadcrumb3;

        private PictureBox picBreadcrumb4;

        private PictureBox picBreadcrumb5;

        private PictureBox picBreadcrumb6;

        /// <summary>
        /// The "…" label shown when the trail has seven or more entries.
        /// </summary>
        private Label lblBreadcrumbParent;

        private VELRINIX.VELRINIXLinkLabel lblBreadcrumb1;

        private VELRINIX.VELRINIXLinkLabel lblBreadcrumb2;

        private VELRINIX.VELRINIXLinkLabel lblBreadcrumb3;

        private VELRINIX.VELRINIXLinkLabel lblBreadcrumb4;

        private VELRINIX.VELRINIXLinkLabel lblBreadcrumb5;

        private VELRINIX.VELRINIXLinkLabel lblBreadcrumb6;

        private ToolTip ttlblBreadcrumbParent;

        private ToolTip ttlblBreadcrumb1;

        private ToolTip ttlblBreadcrumb2;

        private ToolTip ttlblBreadcrumb3;

        private ToolTip ttlblBreadcrumb4;

        private ToolTip ttlblBreadcrumb5;

        private ToolTip ttlblBreadcrumb6;

        /// <summary>
        /// Panel that hosts one list view at a time, replaced on every listing.
        /// </summary>
        private Panel lstFileList;

        /// <summary>
        /// Editable page box limited to four characters; Enter jumps through pageJump.
        /// </summary>
        private TextBox txtCurrentPage;

        private Label lblPageSeparator;

        private Label lblLastPage;

        private VELRINIX.VELRINIXImageLabelButton btnPagingLast;

        private VELRINIX.VELRINIXImageLabelButton btnPagingNext;

        private VELRINIX.VELRINIXImageLabelButton btnPagingForword;

        private VELRINIX.VELRINIXImageLabelButton btnPagingFirst;

        /// <summary>
        /// Moves to the parent entry, or to the top level when the trail has a single entry.
        /// </summary>
        private VELRINIX.VELRINIXImageLabelButton btnUpReturn;

        private VELRINIX.VELRINIXImageButton btnSearchFile;

        private VELRINIX.VELRINIXImageButton btnClose;

        private VELRINIX.VELRINIXImageButton btnSelectFileReg;

        private VELRINIX.VELRINIXImageButton btnSelectFolderFileReg;

        /// <summary>
        /// Its DoWork only sleeps; its completion shows the top level or reports an error code.
        /// </summary>
        private BackgroundWorker bwProp0230Worker;

        /// <summary>
        /// Holds the 15 base icons in the fixed order that item ImageIndex values rely on.
        /// </summary>
        private ImageList imgFileLarge;

        private IContainer components;

        /// <summary>
        /// Fetches the security-area folder data and reports back to
        /// m_GetFolders_OnAsyncRequestRetrieved.
        /// </summary>
        private FBSPROP0230_GetFolders m_GetFolders;

        /// <summary>
        /// The current online listing request, replaced on each listing.
        /// </summary>
        private Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList m_GetOnlineDirInfo;

        /// <summary>
        /// The current security listing request, replaced on each listing.
        /// </summary>
        private Bratadex.Http.VELRINIX.CInterfaceGetSecurityFileFolderList m_GetSecurityDirInfo;

        private Bratadex.Http.ResponseData.CFileFolderListRoot m_xmlOnlineDir;

        /// <summary>
        /// Last security listing response; CreateSecurityDataList turns it into rows and treats
        /// null as empty.
        /// </summary>
        private Bratadex.Http.ResponseData.CSecurityFileFolderListRoot m_xmlSecurityDir;

        private string m_strSessionId;

        private string m_strTerminalAuthId;

        /// <summary>
        /// Files already registered for the employee, passed to ShowDialog2 and searched by
        /// DuplicatedFileId.
        /// </summary>
        private List<CEmployeeRelationFile> m_lstRelationFile;

        private int m_nRelationFile;

        /// <summary>
        /// Native connection settings taken from CParam when the dialog opens and passed to the
        /// folder fetch.
        /// </summary>
        private unsafe ConnectSettings* m_pConnnectSettings;

        /// <summary>
        /// Native login data; its root and login account ids are read for the account dictionary
        /// and the manual-backup filter.
        /// </summary>
        private unsafe LoginData* m_pLoginData;

        private unsafe ClientData* m_pClientData;

        /// <summary>
        /// Total items reported for the current folder, 0 while unknown; InitPaging derives the
        /// page counts from it.
        /// </summary>
        private int m_nResultAllCount;

        private ClientPath m_ClientPath;

        /// <summary>
        /// Hidden focus sink used after breadcrumb and list rebuilds.
        /// </summary>
        private TextBox txtDummy;

        /// <summary>
        /// Grey swatch placed inside the attention text to show the background of files that cannot
        /// be registered.
        /// </summary>
        private PictureBox picAttention;

        private Label lblAttention;
    }
}
