/*
 * Runs the folder list form's file commands: cutting a tree node, and cutting, copying,
 * previewing, renaming, tagging, deleting, downloading, showing properties, restoring and
 * generation-downloading list view items, plus creating a folder. Cut and copy store their
 * selection in shared fields: the source control ID, the cut-or-copy type, the parent file data
 * and an array of cloned items. Each call first releases the previous array, so it replaces the
 * last selection. The other commands pass the selected items, or only the first one, to
 * screen-opening or asynchronous helpers. A nonzero helper result is returned as is; otherwise
 * each command returns Consts.ERRORS.NONE, including when nothing is selected.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Windows.Forms;
using System.Media;
using System.Timers;

namespace VELRINIX
{
    public partial class VELRINIXFolderListInvoke : VELRINIXExForm
    {
        /// <summary>
        /// Stored in m_iSourceControl by cutInSecuritySpace so the shared selection records that it
        /// came from the tree view.
        /// </summary>
        private const Int32 TARGET_TREE_VIEW = 2;                   // ツリービューのコントロールID
        /// <summary>
        /// Stored in m_iSourceControl by the list view cut and copy, and passed to the rename,
        /// delete and create-folder screens to name the list view as the caller.
        /// </summary>
        private const Int32 TARGET_LIST_VIEW = 3;                   // リストビューのコントロールID
        /// <summary>
        /// The two source types are written to m_iSourceType, so that one field tells a held cut
        /// selection from a copy.
        /// </summary>
        private const Int32 SOURCETYPE_CUT = 1;                     // 切り取り
        private const Int32 SOURCETYPE_COPY = 2;                    // コピー
        /// <summary>
        /// Passed to asyncLoadRestorePoint by restoreInFileList, while generationDownloadInFileList
        /// passes the generation value instead.
        /// </summary>
        private const Int32 RESTORE_ACTION_RESTORE = 1;             // 復元
        private const Int32 RESTORE_ACTION_GENERATION_LOAD = 2;     // 世代ダウンロード

        /// <summary>
        /// セキュリティ空間領域をカットする
        /// </summary>
        /// <param name="treeView">コントロールのオブジェクト</param>
        /// <param name="treeNode">選択中のノードのオブジェクト</param>
        /// <returns>処理結果値</returns>
        unsafe public Int32 cutInSecuritySpace(VELRINIXTreeView treeView, VELRINIXTreeNode treeNode)
        {
            // これから答えを返す
            Int32 iResult = 0;

            // A null node changes no shared field, and the method still returns NONE.
            if (null != treeNode)
            {
                // コントロールの指定
                m_iSourceControl = TARGET_TREE_VIEW;

                // 転送先ファイル情報の指定
                if ((null != treeNode.Parent) &&
                    (null != ((VELRINIXTreeNode)treeNode.Parent).getFileData()))
                {
                    // The parent's file data is used only when the parent exists and carries file
                    // data; a root node, or a parent without data, takes the other branch.
                    Module1.actb(m_p_cSourceParentFileData, ((VELRINIXTreeNode)treeNode.Parent).getFileData());
                }
                else
                {
                    // m_p_cSourceParentFileData is passed to Module1.actc instead of being left
                    // holding data from an earlier cut or copy.
                    Module1.actc(m_p_cSourceParentFileData);
                }

                // 切り取り/コピー領域の種類の変更
                m_iSourceType = SOURCETYPE_CUT;

                // 切り取り/コピーファイル一覧の解放
                releaseSourceFileList();

                // 切り取り/コピーファイル一覧の割り当て
                m_a_oSourceFileList = new object[1];

                // 切り取り/コピーファイル一覧オブジェクトの複写
                m_a_oSourceFileList[0] = treeNode.Clone();

                // 切り取り/コピーファイル一覧ファイル情報のセット
                ((VELRINIXTreeNode)m_a_oSourceFileList[0]).setFileData(treeNode.getFileData());
                
                // Called only after the one-element selection array is filled.
                Module1.ahec();
            }

            // The result does not depend on whether a node was given.
            iResult = (Int32)Consts.ERRORS.NONE;

            return iResult;
        }
        /// <summary>
        /// ファイル一覧をコピーする
        /// </summary>
        /// <param name="listView">コントロールのオブジェクト</param>
        /// <returns>処理結果値</returns>
        unsafe public Int32 copyInFileList(VELRINIXListView listView)
        {
            Int32 i;                                                    // ループカウンタ
            Int32 iResult = 0;

            i = 0;

            // With no selected items every shared field keeps its earlier cut or copy.
            if (0 < listView.SelectedItems.Count)
            {
                // コントロールの指定
                m_iSourceControl = TARGET_LIST_VIEW;

                // 転送先ファイル情報をここにコピーします。
                Module1.actb(m_p_cSourceParentFileData, m_p_cFileListFileData);

                // 切り取り/コピー領域の種類の変更
                m_iSourceType = SOURCETYPE_COPY;

                // 切り取り/コピーファイル一覧の解放
                releaseSourceFileList();

                // 切り取り/コピーファイル一覧の割り当て
                m_a_oSourceFileList = new object[listView.SelectedItems.Count];

                // 切り取り/コピーファイル一覧オブジェクトの複写

                for (i = 0; i < listView.SelectedItems.Count; i++)
                {
                    // The clone is stored rather than the live item, so the stored selection stays
                    // the same when the list view later changes its items.
                    m_a_oSourceFileList[i] = listView.SelectedItems[i].Clone();
                }

                // 切り取り/コピーファイル一覧ファイル情報のセット

                for (i = 0; i < listView.SelectedItems.Count; i++)
                {
                    ((VELRINIXListViewItem)m_a_oSourceFileList[i]).setFileData(((VELRINIXListViewItem)listView.SelectedItems[i]).getFileData());
                }

                // Runs after both loops, once each clone at index i has the file data of selected
                // item i.
                Module1.ahec();
            }

            // Returns NONE for an empty selection as well as after a copy.
            iResult = (Int32)Consts.ERRORS.NONE;

            return iResult;
        }
        
        /// <summary>
        /// ファイル一覧をカットする
        /// </summary>
        /// <param name="listView">コントロールのオブジェクト</param>
        /// <returns>処理結果値</returns>
        unsafe public Int32 cutInFileList(VELRINIXListView listView)
        {
            Int32 i;                                                    // ループカウンタ
            Int32 iResult = 0;

            i = 0;

            // Same steps as copyInFileList, except that m_iSourceType becomes SOURCETYPE_CUT, so
            // the two can be told apart only by that field.
            if (0 < listView.SelectedItems.Count)
            {
                // コントロールの指定
                m_iSourceControl = TARGET_LIST_VIEW;

                // 転送先ファイル情報のセット
                Module1.actb(m_p_cSourceParentFileData, m_p_cFileListFileData);

                // 切り取り/コピー領域の種類の変更
                m_iSourceType = SOURCETYPE_CUT;

                // 切り取り/コピーファイル一覧の解放
                releaseSourceFileList();

                // 切り取り/コピーファイル一覧の割り当て
                m_a_oSourceFileList = new object[listView.SelectedItems.Count];

                // 切り取り/コピーファイル一覧オブジェクトの複写

                for (i = 0; i < listView.SelectedItems.Count; i++)
                {
                    // For three selected items the array has length 3 and indexes 0 to 2, matching
                    // SelectedItems one to one.
                    m_a_oSourceFileList[i] = listView.SelectedItems[i].Clone();
                }

                // 切り取り/コピーファイル一覧ファイル情報のセット

                for (i = 0; i < listView.SelectedItems.Count; i++)
                {
                    ((VELRINIXListViewItem)m_a_oSourceFileList[i]).setFileData(((VELRINIXListViewItem)listView.SelectedItems[i]).getFileData());
                }

                // Called after the cloned items have their file data, as in the copy path.
                Module1.ahec();
            }

            iResult = (Int32)Consts.ERRORS.NONE;

            return iResult;
        }

        /// <summary>
        /// ファイル一覧をプレビューする
        /// </summary>
        /// <param name="listView">コントロールのオブジェクト</param>
        /// <param name="bIsOemPlanStorageOnly">OEMプラン専用ストレージプラン</param>
        /// <returns>処理結果値</returns>
        public Int32 previewInFileList(VELRINIXListView listView, bool bIsOemPlanStorageOnly)
        {
            Int32 iResult = (Int32)Consts.ERRORS.NONE;

            // The whole SelectedItems collection, not clones, goes to openPreviewScreen together
            // with the storage-plan flag.
            if (0 < listView.SelectedItems.Count)
            {
                iResult = openPreviewScreen(listView.SelectedItems, bIsOemPlanStorageOnly);
                if (0 != iResult)
                {
                    return iResult;
                }
            }

            // Reached on an empty selection or a zero preview result, so both give NONE.
            iResult = (Int32)Consts.ERRORS.NONE;

            return iResult;
        }

        /// <summary>
        /// ファイル一覧で名前を変更する
        /// </summary>
        /// <param name="listView">コントロールのオブジェクト</param>
        /// <returns>処理結果値</returns>
        unsafe public Int32 renameInFileList(VELRINIXListView listView)
        {
            Int32 iResult = (Int32)Consts.ERRORS.NONE;

            // Only the first selected item is renamed, even when several are selected.
            if (0 < listView.SelectedItems.Count)
            {
                // 変更前ファイル名を渡す
                iResult = openRenameScreen(listView.SelectedItems[0], new string(Module1.acpl(((VELRINIXListViewItem)listView.SelectedItems[0]).getFileData())), TARGET_LIST_VIEW);
                // The current name comes from Module1.acpl on the item's file data and is copied
                // into a new managed string before the screen opens.
                if (0 != iResult)
                {
                    return iResult;
                }
            }

            iResult = (Int32)Consts.ERRORS.NONE;

            return iResult;
        }

        /// <summary>
        /// ファイル一覧でタグを変更する
        /// </summary>
        /// <param name="listView">コントロールのオブジェクト</param>
        /// <returns>処理結果値</returns>
        public Int32 tagSettingsInFileList(VELRINIXListView listView)
        {
            Int32 iResult = (Int32)Consts.ERRORS.NONE;

            if (0 < listView.SelectedItems.Count)
            {
                // All selected items are passed to asyncTag at once, not one call per item.
                iResult = asyncTag(listView.SelectedItems);
                if (0 != iResult)
                {
                    return iResult;
                }
            }

            iResult = (Int32)Consts.ERRORS.NONE;

            return iResult;
        }

        /// <summary>
        /// ファイル一覧で削除する
        /// </summary>
        /// <param name="listView">コントロールのオブジェクト</param>
        /// <returns>処理結果値</returns>
        unsafe public Int32 deleteInFileList(VELRINIXListView listView)
        {
            Int32 iResult = (Int32)Consts.ERRORS.NONE;

            object[] objects = null;
            Int32 i;

            objects = null;

            // Deletion works on clones in a local array and leaves the shared cut/copy fields
            // unchanged.
            if (0 < listView.SelectedItems.Count)
            {
                objects = new object[listView.SelectedItems.Count];

                for (i = 0; i < listView.SelectedItems.Count; i++)
                {
                    objects[i] = listView.SelectedItems[i].Clone();
                }

                // The current list file data goes with the clones, together with the list view ID.
                iResult = openDeleteConfirmScreen(objects, m_p_cFileListFileData, TARGET_LIST_VIEW);
                if (0 != iResult)
                {
                    return iResult;
                }
            }

            iResult = (Int32)Consts.ERRORS.NONE;

            return iResult;
        }

        /// <summary>
        /// ファイル一覧でダウンロードする
        /// </summary>
        /// <param name="listView">コントロールのオブジェクト</param>
        /// <param name="p_cBaseFileData">フォルダ一覧ファイル情報領域</param>
        /// <returns>処理結果値</returns>
        unsafe public Int32 downloadInFileList(VELRINIXListView listView, FileData* p_cBaseFileData)
        {
            Int32 iResult = (Int32)Consts.ERRORS.NONE;

            FolderBrowserDialog dialog = null;                      // フォルダ選択ダイアログ

            dialog = null;

            // The dialog is created only when something is selected, so an empty selection shows
            // no dialog.
            if (0 < listView.SelectedItems.Count)
            {
                dialog = new FolderBrowserDialog();
                dialog.Description = "ダウンロード先フォルダを指定してください。";
                // Rooted at the desktop, and ShowNewFolderButton is false, so the user can only
                // pick an existing folder.
                dialog.RootFolder = Environment.SpecialFolder.Desktop;
                dialog.ShowNewFolderButton = false;

                // If the dialog is cancelled, no download starts and the method returns NONE.
                if (DialogResult.OK == dialog.ShowDialog(this))
                {
                    // The chosen path, the folder-list base data and the literal "NO_PARAM" are
                    // passed with the whole selection.
                    iResult = asyncDownload(p_cBaseFileData, listView.SelectedItems, dialog.SelectedPath, "NO_PARAM");
                    if (0 != iResult)
                    {
                        return iResult;
                    }
                }
            }

            iResult = (Int32)Consts.ERRORS.NONE;

            return iResult;
        }

        /// <summary>
        /// ファイル一覧でプロパティを表示する
        /// </summary>
        /// <param name="listView">コントロールのオブジェクト</param>
        /// <returns>処理結果値</returns>
        public Int32 propertyInFileList(VELRINIXListView listView)
        {
            Int32 iResult = 0;

            if (0 < listView.SelectedItems.Count)
            {
                // The value returned by openPropertyScreen is not checked, so this method returns
                // NONE in every case.
                openPropertyScreen(listView.SelectedItems);
            }

            iResult = (Int32)Consts.ERRORS.NONE;

            return iResult;
        }

        /// <summary>
        /// ファイル一覧で復元する
        /// </summary>
        /// <param name="listView">コントロールのオブジェクト</param>
        /// <returns>処理結果値</returns>
        unsafe public Int32 restoreInFileList(VELRINIXListView listView)
        {
            Int32 iResult = 0;

            if (0 < listView.SelectedItems.Count)
            {
                // Only the first selected item's file data is restored, with the restore action
                // code.
                iResult = asyncLoadRestorePoint(((VELRINIXListViewItem)listView.SelectedItems[0]).getFileData(), RESTORE_ACTION_RESTORE);
                if (0 != iResult)
                {
                    return iResult;
                }
            }

            iResult = (Int32)Consts.ERRORS.NONE;

            return iResult;
        }

        /// <summary>
        /// ファイル一覧で世代ダウンロード
        /// </summary>
        /// <param name="listView">コントロールのオブジェクト</param>
        /// <returns>処理結果値</returns>
        unsafe public Int32 generationDownloadInFileList(VELRINIXListView listView)
        {
            Int32 iResult = (Int32)Consts.ERRORS.NONE;

            if (0 < listView.SelectedItems.Count)
            {
                // The branch depends on the character Module1.acsi returns for the current list
                // data: '1' or '2' goes to asyncLoadGeneration, and any other value goes to
                // asyncLoadRestorePoint.
                if (('1' == Module1.acsi(m_p_cFileListFileData))
                    || ('2' == Module1.acsi(m_p_cFileListFileData)))
                {
                    iResult = asyncLoadGeneration(((VELRINIXListViewItem)listView.SelectedItems[0]).getFileData());
                }
                else
                {
                    // Passes the generation-download action code, where restoreInFileList passes
                    // the restore code.
                    iResult = asyncLoadRestorePoint(((VELRINIXListViewItem)listView.SelectedItems[0]).getFileData(), RESTORE_ACTION_GENERATION_LOAD);
                }
                if (0 != iResult)
                {
                    return iResult;
                }
            }

            iResult = (Int32)Consts.ERRORS.NONE;

            return iResult;
        }

        /// <summary>
        /// ユーザー指定のファイル一覧にフォルダを作る
        /// </summary>
        /// <param name="p_cFileData">フォルダ名を指定したファイル情報</param>
        /// <returns>処理結果値</returns>
        unsafe public Int32 createFolderInFileList(FileData* p_cFileData)
        {
            char* newFolderName;                            // 新しいフォルダ名
            Int32 iResult = 0;
            char* p;
            UInt32 size;

            // A null pointer skips the screen and returns NONE.
            if (null != p_cFileData)
            {
                p = Module1.acoz(p_cFileData);
                newFolderName = p;
                // Walks to the terminating zero character to measure the name held in the file
                // data.
                while (0 != *newFolderName)
                {
                    newFolderName++;
                }
                // Pointer subtraction gives a count of characters, not bytes; for "abc" followed
                // by zero the pointer moves three times and size is 3.
                size = (UInt32)(newFolderName - p);
                // An empty name, where the first character is already zero, gives size 0, so no
                // folder screen opens.
                if (0 != size)
                {
                    // ユーザー指定のファイル一覧にフォルダを作る
                    iResult = openCreateFolderScreen(p_cFileData, TARGET_LIST_VIEW);
                    if (0 != iResult)
                    {
                        return iResult;
                    }
                }
            }

            iResult = (Int32)Consts.ERRORS.NONE;

            return iResult;
        }
    }
}
