using System;
using System.Windows.Forms;
using VELRINIX;

public partial class CAfxDragDropMove
{
    #region パブリック・メソッド

    /// <summary>
    /// Runs the move of the dropped entries after the drop's message loop has finished: the
    /// form's one-second timer calls DragDropMove once. nDragDropTargetCtrl is the control
    /// dropped on: 1 online storage tree, 2 security space tree, 3 list.
    /// </summary>
    public void DelayStart(System.Windows.Forms.Form frmTarget, int nDragDropTargetCtrl)
    {
        VELRINIXFolderListForm frmFolderList = (VELRINIXFolderListForm)frmTarget;

        if (m_frmTarget != frmTarget)
        {
            frmFolderList.tmrDragDropMove.Tick += new EventHandler(tmrDragDropMove_Tick);
        }
        m_frmTarget = frmTarget;
        m_nDragDropTargetCtrl = nDragDropTargetCtrl;
        frmFolderList.tmrDragDropMove.Enabled = true;
    }

    #endregion

    #region プライベート・メソッド

    /// <summary>
    /// Moves the dragged entries of the form into the drop target and clears them.
    /// </summary>
    private unsafe void DragDropMove()
    {
        VELRINIXFolderListForm frmFolderList = (VELRINIXFolderListForm)m_frmTarget;
        object[] dropItems = frmFolderList.m_dropItems;

        if (null == dropItems || 0 == dropItems.Length)
        {
            return;
        }

        m_bMoveLooping = true;
        try
        {
            frmFolderList.asyncMove(dropItems, frmFolderList.m_p_cFileListFileData, GetToFileData(), frmFolderList.m_iDropSourceControl, m_nDragDropTargetCtrl, 1);
        }
        finally
        {
            frmFolderList.m_dropItems = null;
            m_bMoveLooping = false;
        }
    }

    #endregion
}
