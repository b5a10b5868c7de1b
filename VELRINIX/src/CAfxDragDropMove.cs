/*
 * Finds the drop target of a drag-and-drop move inside the folder list form and runs the move when
 * the form's timer fires. GetToFileData reads m_nDragDropTargetCtrl to pick a control on the form
 * and returns the FileData pointer of that control's current selection. It returns null when a
 * tree has no selected node. The tick handler switches the timer off before calling DragDropMove.
 * Both methods cast m_frmTarget to VELRINIXFolderListForm, so that field must hold such a form
 * before either runs.
 */
using System;
using System.Windows.Forms;
using VELRINIX;

public partial class CAfxDragDropMove
{

    #region フィールド

    private System.Windows.Forms.Form m_frmTarget;
    private int m_nDragDropTargetCtrl;

    public bool m_bMoveLooping;

    #endregion

    #region コンストラクタ

    public CAfxDragDropMove()
    {

        m_bMoveLooping = false;

    }

    #endregion

    #region パブリック・メソッド

    /// <summary>
    /// ドラッグアンドドロップ移動先情報のFileData構造体を返す
    /// </summary>
    /// <returns>戻り値 ドラッグアンドドロップ移動先情報のFileData構造体</returns>
    public unsafe FileData* GetToFileData()
    {

        FileData* ptrFileData = null;
        VELRINIXFolderListForm frmFolderList = null;

        // m_frmTarget must be an VELRINIXFolderListForm or this cast throws.
        frmFolderList = (VELRINIXFolderListForm)m_frmTarget;

        VELRINIXTreeView tvw = null;
        VELRINIXListView lst = null;
        VELRINIXTreeNode tnSelect = null;

        ptrFileData = null;

        // 1 picks the online storage tree, 2 the security space tree and 3 the file list; any
        // other value skips every case and null is returned.
        switch (m_nDragDropTargetCtrl)
        {

            case 1:
                tvw = frmFolderList.trvOnlineStorage;
                tnSelect = (VELRINIXTreeNode)tvw.SelectedNode;
                if (null == tnSelect)
                {
                    return null;
                }
                ptrFileData = tnSelect.getFileData();
                break;

            case 2:
                tvw = frmFolderList.trvSecuritySpace;
                tnSelect = (VELRINIXTreeNode)tvw.SelectedNode;
                if (null == tnSelect)
                {
                    return null;
                }
                ptrFileData = tnSelect.getFileData();
                break;

            case 3:
                lst = frmFolderList.lvFileList;
                if (0 < lst.SelectedItems.Count)
                {
                    ptrFileData = ((VELRINIXListViewItem)lst.SelectedItems[0]).getFileData();
                }
                else
                {
                    // With no list item selected, the form's own m_p_cFileListFileData pointer is
                    // used as the target instead.
                    ptrFileData = frmFolderList.m_p_cFileListFileData;
                }
                break;

        }

        return ptrFileData;

    }

    #endregion

    #region プライベート・メソッド

    private void tmrDragDropMove_Tick(object sender, EventArgs e)
    {

        VELRINIXFolderListForm frmFolderList = null;

        frmFolderList = (VELRINIXFolderListForm)m_frmTarget;

        if (!frmFolderList.tmrDragDropMove.Enabled)
        {
            return;
        }

        // Disabling before the move means this tick starts at most one DragDropMove; the timer
        // must be re-enabled for another.
        frmFolderList.tmrDragDropMove.Enabled = false;

        DragDropMove();

    }

    #endregion

}
