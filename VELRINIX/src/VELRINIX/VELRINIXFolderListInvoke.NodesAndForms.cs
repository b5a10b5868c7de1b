/*
 * Keeps the file-list form's tree views, list view, history and child screens in step with file
 * operations, working on native FileData pointers through Module1 accessors. Item arrays of
 * VELRINIXTreeNode or VELRINIXListViewItem objects are resolved to FileData pointers and fanned
 * out to single-item helpers that find matching nodes or rows by comparing zero-terminated file
 * IDs. dispRetrieving and hideRetrieving must be called as a pair, because they share m_iFocusPos
 * to restore focus. Network-facing operations are virtual methods whose base bodies do nothing and
 * return 0, for a derived form to override. Form opening goes through openForm, which picks a
 * group, closes the group's other screens, then opens the requested one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using Bratadex.Form;

namespace VELRINIX
{
    public partial class VELRINIXFolderListInvoke : VELRINIXExForm
    {
        /// <summary>
        /// 右クリックメニュー表示可否チェック
        /// </summary>
        /// <param name="p_cParentFolderData">親フォルダのファイルデータ</param>
        /// <param name="selectedItems">選択状態オブジェクト</param>
        /// <param name="p_stRightClickMenuInfo">右クリックメニューのＩＮＦＯ情報</param>
        /// <param name="iItemType">アイテムタイプ</param>
        unsafe public void checkRightClickMenuEnabled(FileData* p_cParentFolderData, System.Windows.Forms.ListView.SelectedListViewItemCollection selectedItems, S_RIGHT_CLICK_MENU_INFO* p_stRightClickMenuInfo, int iItemType)
        {
            // Converts the selected list-view collection into a plain object array so that the
            // object[] overload of checkRightClickMenuEnabled can handle tree-node and list-item
            // selections the same way.
            int i;
            object[] items = null;

            // A null parent folder or a null selection/menu-info pointer ends the call silently,
            // leaving the menu info untouched.
            if (p_cParentFolderData == null)
            {
                return;
            }

            if (selectedItems == null || p_stRightClickMenuInfo == null)
            {
                return;
            }

            items = null;
            i = 0;

            // The array is sized to the selection count, so an empty selection passes an empty
            // array rather than null to the overload.
            items = new object[selectedItems.Count];
            for (i = 0; i < selectedItems.Count; i++)
            {
                items[i] = selectedItems[i];
            }
            // Selected items are copied in selection order, keeping the same indexes as
            // selectedItems when the overload walks them.
            this.checkRightClickMenuEnabled(p_cParentFolderData, items, p_stRightClickMenuInfo, iItemType);
        }

        /// <summary>
        ///　ファイル一覧履歴更新
        /// </summary>
        /// <param name="p_cFileData">対象ファイルデータ</param>
        unsafe public void addHistory(FileData* p_cFileData)
        {
            // Behaves like browser history: m_iDispHistoryIdx is the entry currently shown, and
            // entries after it are dropped before the new one is appended.
            int i = 0;

            // 末尾から現在位置まで履歴を削除

            for (i = m_pa_historyList.Count - 1; i > m_iDispHistoryIdx; i--)
            {
                // Discards forward entries. With 5 entries and index 2 (the user went back twice),
                // entries 4 and 3 are removed, leaving 3 before the add.
                m_pa_historyList.RemoveAt(i);
            }

            // 履歴の最大数を超える場合

            if (10 <= m_pa_historyList.Count)
            {
                // The list is capped at 10 entries. When it already holds 10 after trimming, the
                // oldest entry at index 0 is dropped so the add brings it back to 10.
                m_pa_historyList.RemoveAt(0);
            }

            // 履歴を加える
            m_pa_historyList.Add(new object[] { new String(Module1.FileId(p_cFileData)), Module1.isSecuritySpaceFile(p_cFileData, m_p_cLoginData) ? 1 : 0 });

            // Each entry is an object array of the file ID copied into a managed string plus 1 or
            // 0 for whether the file is in the security space. The index then points at the new
            // last entry, e.g. 3 after the 5-entry example above.
            m_iDispHistoryIdx = m_pa_historyList.Count - 1;
        }

        /// <summary>
        /// ファイルＩＤにジャンプ
        /// </summary>
        /// <param name="pa_chFileId">対象ファイルＩＤ</param>
        /// <param name="bAddHistoryFlg">履歴保存するかどうか</param>
        /// <returns>処理結果：０…正常、０以外…エラー</returns>
        unsafe public int gotoFileId(char* pa_chFileId, bool bAddHistoryFlg)
        {
            // Starts from 0, so when the background file-list worker is busy the method returns 0
            // without navigating, the same value as a successful request.
            int iRet = 0;

            if (true == this.bwFileListIsBusy())
            {
                return (iRet);
            }

            // デフォルトの新規ファイル一覧なので、検索キーワードは空文字を渡す。

            this.m_strSearchKeyword = string.Empty;

            // Search keyword, API mode 1 and page 1 are set before asyncFileList runs, so the
            // request is a plain folder listing from its first page rather than a continuation of
            // an earlier search or page.
            m_iFileListApiMode = 1;

            m_lCurrentPage = 1;

            // The two-argument overload forwards to the three-argument one with display mode 0.
            // Any non-zero code it returns is passed straight back to the caller.
            iRet = this.asyncFileList(pa_chFileId, bAddHistoryFlg);

            if (0 != iRet)
            {
                return (iRet);
            }

            // Reaching here means asyncFileList returned 0, so the OK code is returned.
            return ((int)eRetCode.OK);
        }

        /// <summary>
        /// 取得中表示
        /// </summary>
        /// <param name="tvOnlineStorage">オンラインストレージツリービュー</param>
        /// <param name="tvSecuritySpace">マイフォルダツリービュー</param>
        /// <param name="lvFileList">ファイル一覧リストビュー</param>
        /// <param name="txtSearch">検索条件テキストボックス</param>
        /// <param name="pnlSearch">検索条件フレーム</param>
        /// <param name="scHeader">ヘッダースプリットコンテナ</param>
        /// <param name="scBody">ボディースプリットコンテナ</param>
        /// <param name="scFooter">フッタースプリットコンテナ</param>
        /// <param name="pnlRetrieving">取得中メッセージ表示フレーム</param>
        public void dispRetrieving(VELRINIXTreeView tvOnlineStorage, VELRINIXTreeView tvSecuritySpace, VELRINIXListView lvFileList, TextBox txtSearch, Panel pnlSearch, SplitContainer scHeader, SplitContainer scBody, SplitContainer scFooter, Panel pnlRetrieving)
        {
            // Records which of the three main controls had focus (1 online storage tree, 2
            // security space tree, 3 file list, 0 none) so hideRetrieving can put focus back after
            // the controls are re-enabled.
            if (true == tvOnlineStorage.Focused)
            {
                this.m_iFocusPos = 1;
            }
            else if (true == tvSecuritySpace.Focused)
            {
                this.m_iFocusPos = 2;
            }
            else if (true == lvFileList.Focused)
            {
                this.m_iFocusPos = 3;
            }
            else
            {
                this.m_iFocusPos = 0;
            }

            ((System.Windows.Forms.TextBoxBase)txtSearch).BackColor = System.Drawing.SystemColors.Control;

            ((System.Windows.Forms.Control)pnlSearch).BackColor = System.Drawing.SystemColors.Control;

            ((System.Windows.Forms.TreeView)tvOnlineStorage).BackColor = System.Drawing.SystemColors.Control;

            ((System.Windows.Forms.TreeView)tvSecuritySpace).BackColor = System.Drawing.SystemColors.Control;

            // Disabling these panels and the list blocks user input while a retrieval runs; the
            // grey Control back colour set above marks the search box, search panel and both trees
            // as inactive.
            scHeader.Panel2.Enabled = false;

            scBody.Panel1.Enabled = false;

            lvFileList.Enabled = false;

            scFooter.Panel2.Enabled = false;

            // The retrieving panel is shown last, after the other controls are locked.
            pnlRetrieving.Visible = true;
        }

        /// <summary>
        /// 取得中クリア
        /// </summary>
        /// <param name="tvOnlineStorage">オンラインストレージツリービュー</param>
        /// <param name="tvSecuritySpace">マイフォルダツリービュー</param>
        /// <param name="lvFileList">ファイル一覧リストビュー</param>
        /// <param name="txtSearch">検索条件テキストボックス</param>
        /// <param name="pnlSearch">検索条件フレーム</param>
        /// <param name="scHeader">ヘッダースプリットコンテナ</param>
        /// <param name="scBody">ボディースプリットコンテナ</param>
        /// <param name="scFooter">フッタースプリットコンテナ</param>
        /// <param name="pnlRetrieving">取得中表示フレーム</param>
        public void hideRetrieving(VELRINIXTreeView tvOnlineStorage, VELRINIXTreeView tvSecuritySpace, VELRINIXListView lvFileList, TextBox txtSearch, Panel pnlSearch, SplitContainer scHeader, SplitContainer scBody, SplitContainer scFooter, Panel pnlRetrieving)
        {
            ((System.Windows.Forms.TextBoxBase)txtSearch).BackColor = System.Drawing.SystemColors.Window;

            ((System.Windows.Forms.Control)pnlSearch).BackColor = System.Drawing.SystemColors.Window;

            ((System.Windows.Forms.TreeView)tvOnlineStorage).BackColor = System.Drawing.SystemColors.Window;

            ((System.Windows.Forms.TreeView)tvSecuritySpace).BackColor = System.Drawing.SystemColors.Window;

            // Reverses dispRetrieving step by step: back colours return to Window, the same panels
            // and the list are enabled again, and the retrieving panel is hidden.
            scHeader.Panel2.Enabled = true;

            scBody.Panel1.Enabled = true;

            lvFileList.Enabled = true;

            scFooter.Panel2.Enabled = true;

            pnlRetrieving.Visible = false;

            // Focus can only be given to an enabled control, so it is restored after the
            // re-enabling above. With m_iFocusPos 0, or a value other than 1 to 3, focus is left
            // where it is.
            if (1 == m_iFocusPos)
            {
                tvOnlineStorage.Focus();
            }
            else if (2 == m_iFocusPos)
            {
                tvSecuritySpace.Focus();
            }
            else if (3 == m_iFocusPos)
            {
                lvFileList.Focus();
            }
        }

        /// <summary>
        /// ListViewItem削除
        /// </summary>
        /// <param name="lvFileList">ファイル一覧リストビュー</param>
        /// <param name="p_cFileData">対象ファイルデータ</param>
        unsafe public void deleteListViewItem(VELRINIXListView lvFileList, FileData* p_cFileData)
        {
            // Removes at most one list-view row, the one whose file ID equals the given file's ID.
            int i = 0;
            int lResult = 0;
            char* pPath, QueryStringPath;
            short accPath, accQueryStringPath;

            // A null list view or a null file pointer makes this a no-op.
            if (lvFileList == null)
            {
                return;
            }

            if (null == p_cFileData)
            {
                return;
            }

            // Scans from the last row to the first, so when two rows carry the same ID the later
            // one is removed. The backward walk also keeps indexes of unvisited rows valid after a
            // Remove.
            for (i = lvFileList.Items.Count - 1; 0 <= i; i--)
            {
                // Rows without file data, such as placeholder rows, are skipped before any pointer
                // is read.
                if (null == ((VELRINIXListViewItem)lvFileList.Items[i]).getFileData())
                {
                    continue;
                }

                // ファイル比較

                QueryStringPath = Module1.FileId(((VELRINIXListViewItem)lvFileList.Items[i]).getFileData());
                // Both IDs are read as zero-terminated UTF-16 strings through the Module1
                // accessor.
                pPath = Module1.FileId(p_cFileData);

                lResult = 0;

                // Compares the IDs character by character as signed 16-bit values until they
                // differ or both reach the terminator. For example, "ab" vs "ab" reaches 0
                // together and gives 0, while "ab" vs "ac" stops at 'b' < 'c' and gives -1. Only
                // equality is used here.
                while (true)
                {
                    accPath = *(short*)(pPath);
                    accQueryStringPath = *(short*)(QueryStringPath);
                    if (accPath < accQueryStringPath)
                    {
                        lResult = -1;
                        break;
                    }
                    else if (accPath > accQueryStringPath)
                    {
                        lResult = 1;
                        break;
                    }
                    else if (0x0 == accPath)
                    {
                        break;
                    }

                    pPath += 1;
                    QueryStringPath += 1;
                }

                // Any non-zero result means the IDs differ, so the scan moves to the next earlier
                // row.
                if (0 != lResult)
                {
                    continue;
                }

                // Stops after the first match, so a single file never removes more than one row.
                lvFileList.Items[i].Remove();
                break;
            }
        }

        /// <summary>
        /// ListViewItem削除
        /// </summary>
        /// <param name="lvFileList">ファイル一覧リストビュー</param>
        /// <param name="items">対象アイテム群</param>
        /// <param name="bOldFileData">古い情報にするかどうか</param>
        unsafe public void deleteListViewItem(VELRINIXListView lvFileList, object[] items, bool bOldFileData)
        {
            // Resolves each item to a FileData pointer, removes its list row, then re-stripes the
            // remaining rows.
            int i = 0;
            FileData* p_cFileData = null;
            int j;
            // Holds the band colour chosen for each row during re-striping.
            System.Drawing.Color itemBkColor = new System.Drawing.Color();

            if (lvFileList == null)
            {
                return;
            }

            // A null list or a null item array returns before anything is removed or re-coloured.
            if (items == null)
            {
                return;
            }

            itemBkColor = System.Drawing.SystemColors.Window;
            p_cFileData = null;
            j = 0;
            for (i = 0; i < items.Length; i++)
            {
                // Exact type checks are used, so an item of any other type, including a subclass
                // of these two types, is not matched by either branch.
                if (typeof(VELRINIXTreeNode) == items[i].GetType())
                {
                    // bOldFileData selects the item's previous file data, for when the row was
                    // added under an earlier state of the file (for example before a rename or
                    // move), so the lookup matches the ID the row still carries.
                    if (true == bOldFileData)
                    {
                        p_cFileData = ((VELRINIXTreeNode)items[i]).getOldFileData();
                    }
                    else
                    {
                        p_cFileData = ((VELRINIXTreeNode)items[i]).getFileData();
                    }
                }
                else if (typeof(VELRINIXListViewItem) == items[i].GetType())
                {
                    if (true == bOldFileData)
                    {
                        p_cFileData = ((VELRINIXListViewItem)items[i]).getOldFileData();
                    }
                    else
                    {
                        p_cFileData = ((VELRINIXListViewItem)items[i]).getFileData();
                    }
                }

                // Items without file data are skipped, as there is no ID to look up.
                if (null == p_cFileData)
                {
                    continue;
                }

                this.deleteListViewItem(lvFileList, p_cFileData);
            }

            // Removing rows shifts the indexes of those below, which breaks the alternating bands,
            // so in Details view every remaining row is re-coloured.
            if (System.Windows.Forms.View.Details == lvFileList.View)
            {
                for (i = 0; i < lvFileList.Items.Count; i++)
                {
                    // Even rows get light grey (242,242,242) and odd rows white. After deleting
                    // row 1 of 4, the rows left at indexes 0, 1 and 2 become grey, white and grey.
                    if (0 == i % 2)
                    {
                        itemBkColor = System.Drawing.Color.FromArgb(242, 242, 242);

                    }
                    else
                    {
                        itemBkColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    }
                    lvFileList.Items[i].BackColor = itemBkColor;

                    // Sub-items are coloured too, so every column of the row shows the same band
                    // colour.
                    for (j = 0; j < lvFileList.Items[i].SubItems.Count; j++)
                    {
                        lvFileList.Items[i].SubItems[j].BackColor = itemBkColor;
                    }
                }
            }
        }

        /// <summary>
        /// TreeNode追加
        /// </summary>
        /// <param name="treeView">対象ツリービュー</param>
        /// <param name="p_cParentFileData">親フォルダのファイルデータ</param>
        /// <param name="p_cFileData">対象ファイルデータ</param>
        unsafe public void addTreeNode(VELRINIXTreeView treeView, FileData* p_cParentFileData, FileData* p_cFileData)
        {
            // Adds a child node for a file under its parent's node in one tree view, unless the
            // node is already there.
            VELRINIXTreeNode pChildNode, pParentNode;
            string strTarget = null;
            int i = 0;
            int lResult = 0;
            char* pa_chImagePath, pa_chEndOfPath, pPath, QueryStringPath;
            short accPath, accQueryStringPath;
            bool bFindFileFlg = false;
            string[] pa_sPath = null;
            Regex ex = null;

            pParentNode = null;
            pChildNode = null;
            strTarget = null;
            ex = null;

            // A null tree, parent or file pointer makes this a no-op.
            if (treeView == null)
            {
                return;
            }

            if (null == p_cParentFileData)
            {
                return;
            }
            if (null == p_cFileData)
            {
                return;
            }

            pa_sPath = null;
            pParentNode = null;
            bFindFileFlg = false;
            i = 0;
            pChildNode = null;
            strTarget = null;
            ex = null;

            // Only files whose display flag character is '1' are added to the tree. Other files
            // are left to the list view alone.
            if ('1' == Module1.iDispFlg(p_cFileData))
            {
                // The parent's server path is converted to a client path list, and only its first
                // element is used to find the parent node.
                pa_sPath = VELRINIXCommon.convertFilePathToClientPath(p_cParentFileData, this.m_p_cLoginData, this.m_p_cAutobackupfolderList, this.m_p_cManualbackupfolderList);
                // The search starts from the children of the first root node, so the tree must
                // already have a root node.
                pParentNode = VELRINIXTreeView.findNode(treeView.Nodes[0].Nodes, pa_sPath[0], p_cParentFileData);

                // A parent still holding its dummy child has not loaded its real children yet. The
                // new child is not added then, because those children, this file included, will be
                // listed when the parent is expanded.
                if (null != pParentNode && false == pParentNode.getChildDummyFlg())
                {
                    // Becomes true when a child with the same file ID already exists, which keeps
                    // repeated calls from adding duplicates.
                    bFindFileFlg = false;

                    // 子アイテム走査

                    for (i = 0; i < pParentNode.Nodes.Count; i++)
                    {
                        // ファイル比較

                        pPath = Module1.FileId(p_cFileData);
                        // The file ID is read from both pointers on each pass, then compared with
                        // the same zero-terminated 16-bit walk as in deleteListViewItem.
                        QueryStringPath = Module1.FileId(((VELRINIXTreeNode)pParentNode.Nodes[i]).getFileData());

                        lResult = 0;
                        accQueryStringPath = 0;
                        accPath = 0;

                        // The comparison ends on the first differing character, or with 0 when
                        // both strings end together.
                        while (true)
                        {
                            accQueryStringPath = *(short*)(QueryStringPath);
                            accPath = *(short*)(pPath);
                            if (accQueryStringPath < accPath)
                            {
                                lResult = -1;
                                break;
                            }
                            else if (accQueryStringPath > accPath)
                            {
                                lResult = 1;
                                break;
                            }
                            else if (0x0 == accQueryStringPath)
                            {
                                break;
                            }

                            QueryStringPath += 1;
                            pPath += 1;
                        }

                        // An equal ID means the node is already present, so the search stops and
                        // nothing is added.
                        if (0 == lResult)
                        {
                            bFindFileFlg = true;
                            break;
                        }
                    }

                    // 候補に存在しなかった場合

                    if (false == bFindFileFlg)
                    {
                        // The image path's length is measured by walking to its terminator, since
                        // a raw char pointer carries no length.
                        pa_chImagePath = Module1.ImagePath(p_cFileData);
                        pa_chEndOfPath = pa_chImagePath;
                        // Stops at the first zero character. With an empty path the end pointer
                        // equals the start and the length is 0.
                        while (0x0 != *pa_chEndOfPath)
                        {
                            pa_chEndOfPath = pa_chEndOfPath + 1;
                        }

                        // A non-empty image path is turned into an image-list key, e.g.
                        // "/img/icon/pdf.png" becomes "pdf.png" after removing the prefix and then
                        // "pdf" after the regex drops the last extension.
                        if (0 < (pa_chEndOfPath - pa_chImagePath))
                        {
                            // The pattern matches a final dot followed by non-dot characters at
                            // the end, so "a.b.png" keeps "a.b" and a name with no dot is left as
                            // it is.
                            ex = new Regex(@"\.[^\.]+$");
                            strTarget = new String(Module1.ImagePath(p_cFileData)).Replace("/img/icon/", "");
                            strTarget = ex.Replace(strTarget, "");
                        }
                        else
                        {
                            // With no image path the node uses the "dir" key, the folder icon.
                            strTarget = "dir";
                        }

                        // The node name is the fixed string "addTreeNode1". The display text is
                        // the file name copied from native memory.
                        pChildNode = new VELRINIXTreeNode();
                        pChildNode.Name = "addTreeNode1";
                        pChildNode.Text = new String(Module1.FileName(p_cFileData));
                        pChildNode.ImageKey = strTarget;
                        // The same key is used when the node is selected, so the icon does not
                        // change on selection.
                        pChildNode.SelectedImageKey = pChildNode.ImageKey;

                        // Links the node to its FileData so later lookups, such as this method's
                        // duplicate check, can read its ID.
                        pChildNode.setFileData(p_cFileData);
                        // The "..." placeholder child makes the node show an expand marker. The
                        // dummy flag records that real children are not loaded yet.
                        pChildNode.Nodes.Add("...");
                        pChildNode.setChildDummyFlg(true);

                        // Appended at the end of the parent's child list, after existing children.
                        pParentNode.Nodes.Add(pChildNode);
                    }
                }
            }
        }

        /// <summary>
        /// TreeNode追加
        /// </summary>
        /// <param name="tvOnlineStorage">対象ツリービュー(オンラインストレージ)</param>
        /// <param name="tvSecuritySpace">対象ツリービュー(マイフォルダ)</param>
        /// <param name="p_cParentFileData">親フォルダのファイルデータ</param>
        /// <param name="items">対象アイテム群</param>
        unsafe public void addTreeNode(VELRINIXTreeView tvOnlineStorage, VELRINIXTreeView tvSecuritySpace, FileData* p_cParentFileData, object[] items)
        {
            // Adds a tree node for each item, routing each file to the tree that owns it.
            int i = 0;
            FileData* p_cFileData = null;
            VELRINIXTreeView treeView = null;

            // Both trees, the parent pointer and the item array must be non-null, or nothing is
            // added.
            if (tvOnlineStorage == null)
            {
                return;
            }

            if (tvSecuritySpace == null)
            {
                return;
            }

            if (null == p_cParentFileData)
            {
                return;
            }

            if (null == items)
            {
                return;
            }

            p_cFileData = null;
            for (i = 0; i < items.Length; i++)
            {
                // Only exact VELRINIXTreeNode and VELRINIXListViewItem instances are read for file
                // data.
                if (typeof(VELRINIXTreeNode) == items[i].GetType())
                {
                    p_cFileData = ((VELRINIXTreeNode)items[i]).getFileData();
                }
                else if (typeof(VELRINIXListViewItem) == items[i].GetType())
                {
                    p_cFileData = ((VELRINIXListViewItem)items[i]).getFileData();
                }

                // Items without file data are skipped.
                if (null == p_cFileData)
                {
                    continue;
                }

                // マイフォルダのファイルの場合

                if (true == Module1.flsd_is_mystorage(p_cFileData, this.m_p_cLoginData))
                {
                    // Files that flsd_is_mystorage reports as the user's own storage go to the
                    // security space tree.
                    treeView = tvSecuritySpace;
                }
                // オンラインストレージのファイルの場合
                else
                {
                    // Every other file goes to the online storage tree.
                    treeView = tvOnlineStorage;
                }

                // The same parent pointer is used for every item, so all items must be children of
                // that one parent.
                this.addTreeNode(treeView, p_cParentFileData, p_cFileData);
            }
        }

        /// <summary>
        /// TreeNode削除
        /// </summary>
        /// <param name="treeView">対象ツリービュー</param>
        /// <param name="p_cFileData">対象ファイルデータ</param>
        unsafe public void deleteTreeNode(VELRINIXTreeView treeView, FileData* p_cFileData)
        {
            // Removes the tree node that represents a given file, when it is shown in the tree.
            VELRINIXTreeNode pDelNode;
            string[] pa_sPath = null;

            pDelNode = null;

            // A null tree or a null file pointer makes this a no-op.
            if (treeView == null)
            {
                return;
            }

            if (null == p_cFileData)
            {
                return;
            }

            pa_sPath = null;
            pDelNode = null;

            // Only files with display flag '1' ever get tree nodes from addTreeNode, so only those
            // are looked up.
            if ('1' == Module1.iDispFlg(p_cFileData))
            {
                // Unlike addTreeNode, the path is built from the file itself, so the search finds
                // the file's own node rather than its parent.
                pa_sPath = VELRINIXCommon.convertFilePathToClientPath(p_cFileData, this.m_p_cLoginData, this.m_p_cAutobackupfolderList, this.m_p_cManualbackupfolderList);
                // The search starts under the first root node's children. The first client-path
                // element is the search key.
                pDelNode = VELRINIXTreeView.findNode(treeView.Nodes[0].Nodes, pa_sPath[0], p_cFileData);


                // When the file was never shown, or its parent's children were not loaded, no node
                // is found and nothing is removed.
                if (null != pDelNode)
                {
                    pDelNode.Remove();
                }
            }
        }

        /// <summary>
        /// TreeNode削除
        /// </summary>
        /// <param name="tvOnlineStorage">対象ツリービュー(オンラインストレージ)</param>
        /// <param name="tvSecuritySpace">対象ツリービュー(マイフォルダ)</param>
        /// <param name="items">対象アイテム群</param>
        /// <param name="bOldFileData">古い状況にするかどうか</param>
        unsafe public void deleteTreeNode(VELRINIXTreeView tvOnlineStorage, VELRINIXTreeView tvSecuritySpace, object[] items, bool bOldFileData)
        {
            // Removes a tree node for each item, picking the tree the same way addTreeNode does.
            int i = 0;
            FileData* p_cFileData = null;
            VELRINIXTreeView treeView = null;

            if (tvOnlineStorage == null)
            {
                return;
            }

            if (tvSecuritySpace == null)
            {
                return;
            }

            // Null trees or a null item array end the call before any node is touched.
            if (items == null)
            {
                return;
            }

            p_cFileData = null;
            // Items are processed in array order, each resolved to file data as in the list-view
            // overload.
            for (i = 0; i < items.Length; i++)
            {
                if (typeof(VELRINIXTreeNode) == items[i].GetType())
                {
                    if (true == bOldFileData)
                    {
                        p_cFileData = ((VELRINIXTreeNode)items[i]).getOldFileData();
                    }
                    else
                    {
                        p_cFileData = ((VELRINIXTreeNode)items[i]).getFileData();
                    }
                }
                else if (typeof(VELRINIXListViewItem) == items[i].GetType())
                {
                    if (true == bOldFileData)
                    {
                        p_cFileData = ((VELRINIXListViewItem)items[i]).getOldFileData();
                    }
                    else
                    {
                        p_cFileData = ((VELRINIXListViewItem)items[i]).getFileData();
                    }
                }
                // Items without file data are skipped.
                if (null == p_cFileData)
                {
                    continue;
                }

                // マイフォルダのファイルの場合

                if (true == Module1.flsd_is_mystorage(p_cFileData, this.m_p_cLoginData))
                {
                    // Security space files are removed from that tree and all others from the
                    // online storage tree. With bOldFileData, the check runs on the old data,
                    // which decides where the node sat before the change.
                    treeView = tvSecuritySpace;
                }
                // オンラインストレージのファイルの場合
                else
                {
                    treeView = tvOnlineStorage;
                }

                // Each file is removed through the single-file overload, which matches the node by
                // the chosen file data's client path.
                this.deleteTreeNode(treeView, p_cFileData);
            }
        }

        /// <summary>
        /// 非同期で、ログアウトを行う。
        /// </summary>
        virtual public void asyncLogout()
        {
        }

        /// <summary>
        /// 非同期でオンラインストレージフォルダ一覧を獲得する。(ツリービュー)
        /// </summary>
        /// <param name="treeNode">親ノード</param>
        virtual public void asyncOnlineStorageFolderList(VELRINIXTreeNode treeNode)
        {
        }

        /// <summary>
        /// 非同期でマイフォルダ一覧を獲得する。(ツリービュー)
        /// </summary>
        /// <param name="treeNode">親ノード</param>
        virtual public void asyncSecuritySpaceFolderList(VELRINIXTreeNode treeNode)
        {
        }

        /// <summary>
        /// 非同期でファイル一覧を獲得する。(リストビュー)
        /// </summary>
        /// <param name="pa_chFileId">ファイルＩＤ</param>
        /// <param name="bAddHistoryFlg">履歴保存するかどうか</param>
        /// <param name="iNewDispMode">画面モード(1:ツリー　2:一覧　3:上書き)</param>
        /// <returns>０：正常終了　０以外：エラー</returns>
        unsafe virtual public int asyncFileList(char* pa_chFileId, bool bAddHistoryFlg, int iNewDispMode)
        {
            // The base implementation starts no request and returns 0. A derived form overrides it
            // to fetch the list.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期でファイル一覧を獲得する。(リストビュー)
        /// </summary>
        /// <param name="pa_chFileId">ファイルＩＤ</param>
        /// <param name="bAddHistoryFlg">履歴保存するかどうか</param>
        /// <returns>０：正常終了　０以外：エラー</returns>
        unsafe virtual public int asyncFileList(char* pa_chFileId, bool bAddHistoryFlg)
        {
            // Passes 0 as the display mode, a value separate from the 1 to 3 modes listed in the
            // summary, and returns the override's result unchanged.
            int iRet = this.asyncFileList(pa_chFileId, bAddHistoryFlg, 0);
            return (iRet);
        }

        /// <summary>
        /// 非同期でファイル一覧を獲得する。(リストビュー)
        /// </summary>
        /// <param name="p_cFileData">対象ファイルデータ</param>
        /// <param name="bAddHistoryFlg">履歴保存するかどうか</param>
        /// <param name="iNewDispMode">画面モード(1:ツリー　2:一覧　3:上書き)</param>
        /// <returns>０：正常終了　１０以上：ユーザーエラー　０未満：インターフェースエラー　０以外：エラー</returns>
        unsafe virtual public int asyncFileList(FileData* p_cFileData, bool bAddHistoryFlg, int iNewDispMode)
        {
            // The base implementation does nothing and returns 0. Callers such as gotoFileId see 0
            // as success.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期でファイル一覧を獲得する。(リストビュー)
        /// </summary>
        /// <param name="p_cFileData">対象ファイルデータ</param>
        /// <param name="bAddHistoryFlg">履歴保存するかどうか</param>
        /// <returns>０：正常終了　１０以上：ユーザーエラー　０未満：インターフェースエラー　０以外：エラー</returns>
        unsafe virtual public int asyncFileList(FileData* p_cFileData, bool bAddHistoryFlg)
        {
            // Same forwarding as the file-ID overload, with display mode 0.
            int iRet = this.asyncFileList(p_cFileData, bAddHistoryFlg, 0);
            return (iRet);
        }

        /// <summary>
        /// 非同期でファイルアップロード(リストビューにドラッグアンドドロップ)
        /// </summary>
        /// <param name="a_sPathList">Ｄ＆ＤしたファイルのPath群</param>
        /// <param name="p_cToFileData">転送先ファイルデータ</param>
        /// <param name="sTags">タグ</param>
        /// <param name="iToControl">転送先コントロール</param>
        /// <returns>処理結果</returns>
        unsafe virtual public int asyncUpload(String[] a_sPathList, FileData* p_cToFileData, string sTags, int iToControl)
        {
            // The base implementation uploads nothing and returns 0, meaning success. The same
            // holds for the move, delete, rename and tag stubs that follow.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期でドラッグアンドドロップでのファイル移動を行う。
        /// </summary>
        /// <param name="dropItems">ドラッグアイテム群</param>
        /// <param name="p_cFromFileData">移動元ファイルデータ</param>
        /// <param name="p_cToFileData">移動先ファイルデータ</param>
        /// <param name="iFromControl">移動元コントロール</param>
        /// <param name="iToControl">移動先コントロール</param>
        /// <param name="iEndFlg">終了通知フラグ</param>
        /// <returns></returns>
        unsafe virtual public int asyncMove(object[] dropItems, FileData* p_cFromFileData, FileData* p_cToFileData, int iFromControl, int iToControl, int iEndFlg)
        {
            // Returns 0 without moving anything. The end-notify flag is unused in this base
            // version.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期で削除を行う。
        /// </summary>
        /// <param name="items">ドラッグアイテム群</param>
        /// <param name="p_cParentFileData">親フォルダのファイルデータ</param>
        /// <param name="iFromControl">移動元コントロール</param>
        /// <returns></returns>
        unsafe virtual public int asyncDelete(object[] items, FileData* p_cParentFileData, int iFromControl)
        {
            // Returns 0 without deleting anything on the server. The node and row helpers above
            // are the local side that updates the views.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期でファイル(ディレクトリ)名の変更を行う。
        /// </summary>
        /// <param name="item">リネームアイテム</param>
        /// <param name="sFileName">変更後のファイル名</param>
        /// <param name="iFromControl">変更元コントロール</param>
        /// <returns></returns>
        virtual public int asyncRename(object item, string sFileName, int iFromControl)
        {
            // Returns 0. Rename handling is left to overrides.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期でファイルタグ設定を行う。
        /// </summary>
        /// <param name="items">対象アイテム群</param>
        /// <param name="sTags">設定するタグ</param>
        /// <returns></returns>
        virtual public int asyncTagSettings(object[] items, string sTags)
        {
            // Returns 0 without applying tags.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期でダウンロードを行う。
        /// </summary>
        /// <param name="items">対象アイテム群</param>
        /// <param name="sDownloadPath">保存場所のローカルパス</param>
        /// <param name="nGenerationNumber">世代数。現在世代の場合は-1。非世代の場合も-1。</param>
        /// <param name="nFileSize">ダウンロードファイルのサイズ。世代フォルダの先祖にあたるファイル・フォルダのサイズ。非世代の場合は-1。</param>
        /// <returns></returns>
        virtual public int asyncDownload(ListView.SelectedListViewItemCollection items, string sDownloadPath, int nGenerationNumber, int nFileSize)
        {
            // The base implementation downloads nothing and returns 0, whatever generation number
            // or size is passed.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        ///  非同期でダウンロードを行う。
        /// </summary>
        /// <param name="p_cBaseFileData">ダウンロードの起点になるファイルデータ。基本的には世代フォルダを指定。非世代もしくは世代スタートポイントが設定されていない場合はnullを入れること。</param>
        /// <param name="items">対象アイテム群</param>
        /// <param name="sDownloadPath">保存場所のローカルパス</param>
        /// <param name="p_sTargetDate">復元基準日時 "YYYY/MM/DD hh:mm:ss" 世代でない場合またはp_cBaseFileDataがnullの場合はnull</param>
        /// <returns></returns>
        unsafe virtual public int asyncDownload(FileData* p_cBaseFileData, ListView.SelectedListViewItemCollection items, string sDownloadPath, string p_sTargetDate)
        {
            // Returns 0. The target date string is not parsed here.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期でフォルダ作成
        /// </summary>
        /// <param name="p_cParentFileData">親フォルダのファイルデータ</param>
        /// <param name="iFromControl">移動元コントロール</param>
        /// <param name="sFileName">対象ファイル名</param>
        /// <returns></returns>
        unsafe virtual public int asyncCreateFolder(FileData* p_cParentFileData, int iFromControl, string sFileName)
        {
            // Returns 0 without creating a folder.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期でファイル同期フォルダ情報変更
        /// </summary>
        /// <param name="nUpdateType">情報種類　0:追加　1:削除</param>
        /// <param name="p_cParentFileData">親フォルダのファイルデータ</param>
        /// <param name="sFileId">対象ファイルＩＤ</param>
        /// <param name="sFolderName">対象ファイル名</param>
        /// <param name="item">対象Itemオブジェクト</param>
        /// <returns></returns>
        unsafe virtual public int asyncUpdateSyncFolderList(int nUpdateType, FileData* p_cParentFileData, string sFileId, string sFolderName, object item)
        {
            // Returns 0. The update type (0 add, 1 delete) is only acted on by overrides.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期で復元ポイントの算出を行う。
        /// </summary>
        /// <param name="p_cFileData">対象ファイルデータ</param>
        /// <param name="iProcMode">処理モード</param>
        /// <returns></returns>
        unsafe virtual public int asyncLoadRestorePoint(FileData* p_cFileData, int iProcMode)
        {
            // Returns 0 without computing restore points.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期で世代一覧の算出を行う。
        /// </summary>
        /// <param name="p_cFileData">親フォルダのファイルデータ</param>
        /// <returns></returns>
        unsafe virtual public int asyncLoadGeneration(FileData* p_cFileData)
        {
            // Returns 0 without loading generations.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期でサイズ情報の算出を行う。
        /// </summary>
        /// <param name="items">対象クリックアイテム群</param>
        /// <returns></returns>
        virtual public int asyncSize(ListView.SelectedListViewItemCollection items)
        {
            // Returns 0 without computing sizes.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期でタグ情報の算出を行う。
        /// </summary>
        /// <param name="items">対象クリックアイテム群</param>
        /// <returns></returns>
        virtual public int asyncTag(ListView.SelectedListViewItemCollection items)
        {
            // Returns 0 without loading tags.
            int iRet = 0;
            return (iRet);
        }

        /// <summary>
        /// 非同期でファイル一覧画像の獲得する。(リストビュー) 
        /// </summary>
        /// <param name="imlLarge">大サムネイル一覧</param>
        /// <param name="imlSmall">小サムネイル一覧</param>
        /// <param name="sFileId">対象ファイルＩＤ</param>
        /// <param name="iPage">取得するページ番号</param>
        /// <param name="items">対象リストビューアイテム群</param>
        virtual public void asyncFileListThumb(ImageList imlLarge, ImageList imlSmall, string sFileId, int iPage, ListView.ListViewItemCollection items)
        {
        }

        /// <summary>
        /// 非同期でファイル一覧画像の獲得する。(リストビュー) 
        /// </summary>
        /// <param name="imlLarge">大サムネイル一覧</param>
        /// <param name="imlSmall">小サムネイル一覧</param>
        /// <param name="sFileId">対象ファイルＩＤ</param>
        /// <param name="iPage">取得するページ番号</param>
        /// <param name="item">対象リストビューアイテム</param>
        /// <param name="bRetrieveAll">１ページ目も取得するかどうか</param>
        virtual public void asyncEachFileListThumb(ImageList imlLarge, ImageList imlSmall, string sFileId, int iPage, VELRINIXListViewItem item, bool bRetrieveAll)
        {
        }

        /// <summary>
        /// 非同期でサムネイルの獲得する。(ツリービュー)
        /// </summary>
        /// <param name="imlSmall">小サムネイル一覧</param>
        /// <param name="items">対象ツリービュー群</param>
        virtual public void asyncThumb(ImageList imlSmall, TreeNodeCollection items)
        {
        }

        /// <summary>
        /// 非同期でサムネイルの獲得する。(ツリービュー)
        /// </summary>
        /// <param name="imlSmall">小サムネイル一覧</param>
        /// <param name="node">対象ノード</param>
        /// <param name="bRetrieveAll">全サイズ取得フラグ</param>
        virtual public void asyncEachThumb(ImageList imlSmall, VELRINIXTreeNode node, bool bRetrieveAll)
        {
        }

        /// <summary>
        /// 非同期でエラー表示を行う。
        /// </summary>
        /// <param name="iRC">エラーコード</param>
        virtual public void asyncDispError(int iRC)
        {
        }

        /// <summary>
        /// フォーム表示
        /// </summary>
        /// <remarks>
        /// iFormGroup
        /// 　1　メイン
        /// 　2　検索画面
        /// 　3　文書編集画面
        /// </remarks>
        /// <param name="iFormGroup">フォームグループ</param>
        /// <param name="iFormId">フォームＩＤ</param>
        /// <returns>０：正常終了　０以外：エラー</returns>
        public int openForm(int iFormGroup, int iFormId)
        {
            // Picks the handler by form group: groups 1 to 4 go to openFormA to openFormD, and any
            // other value, including 0 or a negative number, goes to openFormZ.
            int iRet = 0;
            // Group 1 goes to the overload of openFormA that passes null for both force-display
            // IDs.
            if (1 == iFormGroup)
            {
                iRet = this.openFormA(iFormId);
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else if (2 == iFormGroup)
            {
                iRet = this.openFormB(iFormId);
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else if (3 == iFormGroup)
            {
                iRet = this.openFormC(iFormId);
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else if (4 == iFormGroup)
            {
                iRet = this.openFormD(iFormId);
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else
            {
                // With the base bodies shown, group Z only runs closeAllFormZ, which returns 0, so
                // no form opens.
                iRet = this.openFormZ(iFormId);
                if (0 != iRet)
                {
                    return (iRet);
                }
            }

            // A non-zero code from the group handler is returned early, so reaching here means the
            // handler returned 0.
            return (0);
        }

        /// <summary>
        /// フォーム（グループ：メイン）表示
        /// </summary>
        /// <param name="iFormId">フォームＩＤ</param>
        /// <param name="p_sForceDisplayClientAutobackupId">強制表示するバックアップＩＤ</param>
        /// <param name="p_sForceDisplayClientRestoreId">強制表示する復元ＩＤ</param>
        /// <returns>０：正常終了　０以外：エラー</returns>
        public int openFormA(int iFormId, string p_sForceDisplayClientAutobackupId, string p_sForceDisplayClientRestoreId)
        {
            // Works in three stages: close each main-group screen other than the requested one,
            // close every form managed by CMyNumberFormManager, then open the requested screen.
            // Any non-zero close or open result is returned at once.
            int iRet = 0;

            // The manager is created locally just to call CloseAll on it.
            CMyNumberFormManager p_cFormManager = null;

            // Closing a screen that is not open still returns OK, so each check only matters when
            // that screen is showing.
            if ((int)eFormType.ABOUT != iFormId)
            {
                iRet = this.closeAboutScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }

            if ((int)eFormType.LOCAL_SETTINGS_BACKUP != iFormId)
            {
                iRet = this.closeBackupSettingsScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }

            // The backup state screen is closed in both branches, so even when BACKUP is requested
            // it is closed and opened again, letting the new force-display ID take effect.
            if ((int)eFormType.BACKUP != iFormId)
            {
                iRet = this.closeBackupStateScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else
            {
                // Closing here means the BACKUP request below always builds its screen afresh.
                iRet = this.closeBackupStateScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }


            if ((int)eFormType.UPDATE_WARN_NOTIFICATION != iFormId)
            {
                iRet = this.closeNoticeSettingsScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }

            if ((int)eFormType.LOCAL_SETTINGS != iFormId)
            {
                iRet = this.closeOtherSettingsScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }

            // Like the backup state screen, the restore state screen is closed whether or not it
            // is requested, so a RESTORE request reopens it with the given ID.
            if ((int)eFormType.RESTORE != iFormId)
            {
                iRet = this.closeRestoreStateScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else
            {
                // Closing here means the RESTORE request below always builds its screen afresh.
                iRet = this.closeRestoreStateScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }

            // The delete state screen is also always closed, so a DELETE request reopens it.
            if ((int)eFormType.DELETE != iFormId)
            {
                iRet = this.closeDeleteStateScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else
            {
                // Closing here means the DELETE request below always builds its screen afresh.
                iRet = this.closeDeleteStateScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }

            if ((int)eFormType.AUTODELETELIST != iFormId)
            {
                iRet = this.closeAutoDeleteListScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }


            // Kept open only when FBSPRON0200 is the requested form.
            if ((int)eFormType.FBSPRON0200 != iFormId)
            {
                iRet = this.closeVELRINIXProN0200Screen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            // Runs for every form ID, so the manager's forms are closed before any main-group
            // screen opens, including when one of the MYNUMBERPROP forms is requested.
            p_cFormManager = new CMyNumberFormManager();
            p_cFormManager.CloseAll();


            // Only one screen is opened. An ID matching none of the branches, after all the
            // closing above, still ends with OK and leaves nothing open.
            if ((int)eFormType.ABOUT == iFormId)
            {
                iRet = this.openAboutScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else if ((int)eFormType.LOCAL_SETTINGS_BACKUP == iFormId)
            {
                iRet = this.openBackupSettingsScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else if ((int)eFormType.BACKUP == iFormId)
            {
                iRet = this.openBackupStateScreen(p_sForceDisplayClientAutobackupId);
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else if ((int)eFormType.UPDATE_WARN_NOTIFICATION == iFormId)
            {
                iRet = this.openNoticeSettingsScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else if ((int)eFormType.LOCAL_SETTINGS == iFormId)
            {
                iRet = this.openOtherSettingsScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else if ((int)eFormType.RESTORE == iFormId)
            {
                iRet = this.openRestoreStateScreen(p_sForceDisplayClientRestoreId);
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else if ((int)eFormType.DELETE == iFormId)
            {
                // The delete state screen receives the restore force-display ID, since this method
                // takes only a backup ID and a restore ID.
                iRet = this.openDeleteStateScreen(p_sForceDisplayClientRestoreId);
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else if ((int)eFormType.AUTODELETELIST == iFormId)
            {
                iRet = openAutoDeleteListScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else if ((int)eFormType.FBSPRON0200 == iFormId)
            {
                iRet = this.openVELRINIXProN0200Screen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else if ((int)FormId.MYNUMBERPROP0010 == iFormId)
            {
                // These two IDs come from the FormId enumeration rather than eFormType, so they
                // are compared against a separate set of values.
                iRet = this.openMyNumberProp0010Screen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }
            else if ((int)FormId.MYNUMBERPROP0030 == iFormId)
            {
                iRet = this.openMyNumberProp0030Screen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }

            // Only reached when every close and open call returned 0.
            iRet = (int)eRetCode.OK;

            return (iRet);
        }

        /// <summary>
        /// フォーム（グループ：メイン）表示
        /// </summary>
        /// <param name="iFormId">フォームＩＤ</param>
        /// <returns>０：正常終了　０以外：エラー</returns>
        public int openFormA(int iFormId)
        {
            // Opens without forcing a particular backup or restore entry into view.
            int iRet = this.openFormA(iFormId, null, null);
            return (iRet);
        }

        /// <summary>
        /// フォーム（グループ：検索画面）表示
        /// </summary>
        /// <param name="iFormId">フォームＩＤ</param>
        /// <returns>０：正常終了　０以外：エラー</returns>
        public int openFormB(int iFormId)
        {
            int iRet = 0;

            // closeAllFormB always returns 0 here, so this check never stops the open.
            iRet = this.closeAllFormB();
            if (0 != iRet)
            {
                return (iRet);
            }

            // SEARCH is the only ID handled. Other IDs return 0 after the close step.
            if ((int)eFormType.SEARCH == iFormId)
            {
                iRet = this.openAdvancedSearchScreen();
                if (0 != iRet)
                {
                    return (iRet);
                }
            }

            // openAdvancedSearchScreen always returns OK here, so this path always ends in 0.
            return (0);
        }

        /// <summary>
        /// フォーム（グループ：Ｃ）表示
        /// </summary>
        /// <param name="iFormId">フォームＩＤ</param>
        /// <returns>０：正常終了　０以外：エラー</returns>
        public int openFormC(int iFormId)
        {
            int iRet = 0;

            // Group C only closes its forms and opens nothing. Both steps return 0 here.
            iRet = this.closeAllFormC();
            if (0 != iRet)
            {
                return (iRet);
            }

            return (0);
        }

        /// <summary>
        /// Opens group D forms using up to three untyped parameters, which are cast to string where
        /// used. A non-string argument throws InvalidCastException at the cast, while null passes
        /// through as a null string.
        /// </summary>
        public int openFormD(int iFormId, object p_oParam1, object p_oParam2, object p_oParam3)
        {
            int iRet = 0;

            iRet = this.closeAllFormD();
            if (0 != iRet)
            {
                return (iRet);
            }

            if ((int)eFormType.OFFICE_NEW == iFormId)
            {
                // OFFICE_NEW uses only the first parameter.
                iRet = this.openOfficeNewScreen((string)p_oParam1);

                if (0 != iRet)
                {
                    return (iRet);
                }

            }
            else if ((int)eFormType.EXCLUSIVE_CHECK == iFormId)
            {
                // EXCLUSIVE_CHECK uses the first two parameters. Other IDs open nothing and return
                // 0.
                iRet = this.openOfficeExclusiveControlScreen((string)p_oParam1, (string)p_oParam2);

                if (0 != iRet)
                {
                    return (iRet);
                }
            }

            return (0);
        }

        /// <summary>
        /// The shorter openFormD overloads fill the missing parameters with null and forward to the
        /// four-parameter version.
        /// </summary>
        public int openFormD(int iFormId, object p_oParam1, object p_oParam2)
        {
            int iRet = this.openFormD(iFormId, p_oParam1, p_oParam2, null);
            return iRet;
        }

        public int openFormD(int iFormId, object p_oParam1)
        {
            int iRet = this.openFormD(iFormId, p_oParam1, null, null);
            return iRet;
        }

        public int openFormD(int iFormId)
        {
            int iRet = this.openFormD(iFormId, null, null, null);
            return iRet;
        }

        /// <summary>
        /// フォーム（グループ：Ｚ）表示
        /// </summary>
        /// <param name="iFormId">フォームＩＤ</param>
        /// <returns>０：正常終了　０以外：エラー</returns>
        public int openFormZ(int iFormId)
        {
            int iRet = 0;
            // closeAllFormZ always returns 0 here, so group Z requests end with 0.
            iRet = this.closeAllFormZ();
            if (0 != iRet)
            {
                return (iRet);
            }

            return (0);
        }

        /// <summary>
        /// メイングループフォームの全クローズ
        /// </summary>
        /// <returns>処理結果</returns>
        public int closeAllFormA()
        {
            // Closes main-group screens one by one in a fixed order, returning the first non-zero
            // result and skipping the closes after it.
            int iRet = 0;

            iRet = this.closeAboutScreen();
            if (0 != iRet)
            {
                return (iRet);
            }

            iRet = this.closeBackupSettingsScreen();
            if (0 != iRet)
            {
                return (iRet);
            }

            iRet = this.closeBackupStateScreen();
            if (0 != iRet)
            {
                return (iRet);
            }


            iRet = this.closeNoticeSettingsScreen();
            if (0 != iRet)
            {
                return (iRet);
            }

            iRet = this.closeOtherSettingsScreen();
            if (0 != iRet)
            {
                return (iRet);
            }

            iRet = this.closeRestoreStateScreen();
            if (0 != iRet)
            {
                return (iRet);
            }

            iRet = this.closeAutoDeleteListScreen();
            if (0 != iRet)
            {
                return (iRet);
            }

            // Only reached when every close returned 0.
            iRet = (int)eRetCode.OK;

            return (iRet);
        }

        /// <summary>
        /// 検索画面グループフォームの全クローズ
        /// </summary>
        /// <returns>処理結果</returns>
        public int closeAllFormB()
        {
            int iRet = 0;

            // No group B forms are tracked in this base version, so the result is always 0.
            iRet = 0;

            return (iRet);
        }

        /// <summary>
        /// 文書編集画面グループフォームの全クローズ
        /// </summary>
        /// <returns>処理結果</returns>
        public int closeAllFormC()
        {
            int iRet = 0;

            // Always 0. There are no group C forms to close here.
            iRet = 0;

            return (iRet);
        }

        /// <summary>
        /// Closes group D forms before one opens. This base version has none and always returns 0.
        /// </summary>
        public int closeAllFormD()
        {
            int iRet = 0;

            iRet = 0;

            return (iRet);
        }

        /// <summary>
        /// Ｚグループフォームの全クローズ
        /// </summary>
        /// <returns>処理結果</returns>
        public int closeAllFormZ()
        {
            int iRet = 0;

            // Always 0. There are no group Z forms to close here.
            iRet = 0;

            return (iRet);
        }

        /// <summary>
        /// バージョン情報画面表示
        /// </summary>
        /// <returns>０：正常終了　０以外：エラー</returns>
        unsafe public int openAboutScreen()
        {
            int iRet = 0;

            // Keeps a single About screen: a null field means none is open, so one is built, and
            // otherwise the existing one is brought to the front.
            if (null == this.m_p_cAboutScreen)
            {
                ////////////////////////////////////////////////////////
                // バージョン情報画面作成
                ////////////////////////////////////////////////////////
                this.m_p_cAboutScreen = new VELRINIXAboutForm();
                // The FormClosed handler lets this form learn when the user closes the screen.
                // closeAboutScreen removes it before closing from code.
                this.m_p_cAboutScreen.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.closedAboutScreen);

                // 子フォームの位置を調整

                if (0 != this.m_pointLocation.X || 0 != this.m_pointLocation.Y)
                {
                    // 座標が指定されている場合は、そのままの座標を使用する。

                    this.m_p_cAboutScreen.setLocation(m_pointLocation);
                }
                else
                {
                    // 指定されていない場合は、サイズから自動的に計算

                    Point p_cPoint = new Point(0, 0);
                    // Centres the screen over this form when m_pointLocation is (0,0). A form at
                    // (100,100) sized 800x600 with a 400x300 screen gives (300,250).
                    p_cPoint.X = Location.X + ((Size.Width - m_p_cAboutScreen.Size.Width) / 2);
                    p_cPoint.Y = Location.Y + ((Size.Height - m_p_cAboutScreen.Size.Height) / 2);
                    this.m_p_cAboutScreen.setLocation(p_cPoint);
                }

                // All shared settings, history lists and managers are handed over before showSelf,
                // so the screen has them from its first display.
                m_p_cAboutScreen.setLoginData(this.m_p_cLoginData);
                m_p_cAboutScreen.setLoginSettings(this.m_p_cLoginSettings);
                m_p_cAboutScreen.setBackupSettings(this.m_p_cBackupSettings);
                m_p_cAboutScreen.setWidgetSettings(this.m_p_cWidgetSettings);
                m_p_cAboutScreen.setNoticeSettings(this.m_p_cNoticeSettings);
                m_p_cAboutScreen.setConnectSettings(this.m_p_cConnectSettings);
                m_p_cAboutScreen.setActiveTime(this.m_p_cActiveTime);
                m_p_cAboutScreen.setClientData(this.m_p_cClientData);
                m_p_cAboutScreen.setForceLogout(this.m_p_bForceLogout);

                m_p_cAboutScreen.setBackupHistoryList(this.m_p_cBackupHistoryList);
                m_p_cAboutScreen.setRestoreHistoryList(this.m_p_cRestoreHistoryList);
                m_p_cAboutScreen.setDeleteHistoryList(this.m_p_cDeleteHistoryList);

                m_p_cAboutScreen.setBackupManagement(this.m_p_cBackupManagement);
                m_p_cAboutScreen.setRestoreManagement(this.m_p_cRestoreManagement);

                // The backup timer is passed to the screen as well.
                m_p_cAboutScreen.setTmrBackup(this.tmrBackup);

                // Showing happens last, once the position and all data have been set.
                this.m_p_cAboutScreen.showSelf();
            }
            else
            {
                // A second open request reuses the existing instance rather than creating another.
                this.m_p_cAboutScreen.activateSelf();
            }

            iRet = (int)eRetCode.OK;
            return (iRet);
        }

        /// <summary>
        /// バージョン情報画面クローズ
        /// </summary>
        /// <returns>０：正常終了　０以外：エラー</returns>
        public int closeAboutScreen()
        {
            int iRet = 0;
            if (null != this.m_p_cAboutScreen)
            {
                // Removing the handler first keeps closedAboutScreen from running for this close
                // from code.
                this.m_p_cAboutScreen.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.closedAboutScreen);

                // The screen's own close routine runs before the object is disposed.
                m_p_cAboutScreen.closeSelf();

                if (null != this.m_p_cAboutScreen)
                {
                    ((System.IDisposable)(this.m_p_cAboutScreen)).Dispose();
                    // Disposing and clearing the field makes the next openAboutScreen build a new
                    // instance. Calling this again when no screen is open does nothing and returns
                    // OK.
                    this.m_p_cAboutScreen = null;
                }

            }

            iRet = (int)eRetCode.OK;
            return (iRet);
        }

        /// <summary>
        /// バージョン情報画面クローズ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">システムアクション情報</param>
        virtual public void closedAboutScreen(object sender, FormClosedEventArgs e)
        {
            // The base handler only checks whether this form is already disposed. Overrides add
            // their work after that check.
            if (this.IsDisposed)
            {
                return;
            }
        }

        /// <summary>
        /// 詳細検索画面表示
        /// </summary>
        /// <returns>０：正常終了　０以外：エラー</returns>
        public int openAdvancedSearchScreen()
        {
            int iRet = 0;

            // This base version opens nothing and returns OK, so SEARCH requests through openFormB
            // succeed without showing a screen.
            iRet = (int)eRetCode.OK;

            return (iRet);
        }

        /// <summary>
        /// 詳細検索画面クローズ
        /// </summary>
        /// <returns>処理結果</returns>
        public int closeAdvancedSearchScreen()
        {
            int iRet = 0;

            // Nothing is tracked to close here, so the result is always OK.
            iRet = (int)eRetCode.OK;


            return (iRet);
        }

        /// <summary>
        /// 詳細検索画面クローズ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">システムアクション情報</param>
        virtual public void closedAdvancedSearchScreen(object sender, FormClosedEventArgs e)
        {
            // Same disposed-form check as closedAboutScreen, for overrides to build on.
            if (this.IsDisposed)
            {
                return;
            }
        }
    }
}
