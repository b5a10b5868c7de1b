/*
 * Sets up a background worker that reports progress and supports cancellation, and attaches its
 * work, progress and completion handlers in the constructor. It also holds a looping flag that
 * starts false. IsBusy reports whether a move is running by asking the worker held by the owning
 * form, not this object's own worker.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

public partial class CAfxMove
{
    #region メンバ

    private Form m_frmTarget;                   // 所属するフォーム
    private int m_nPasteTargetCtrl;             // コントロール
    private System.ComponentModel.BackgroundWorker @m_bwMove;
    public Boolean m_bMoveLooping;          // 移動中のループ中

    #endregion メンバ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CAfxMove()
    {
        this.m_bwMove = new System.ComponentModel.BackgroundWorker();
        this.m_bwMove.WorkerReportsProgress = true;
        this.m_bwMove.WorkerSupportsCancellation = true;
        this.m_bwMove.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwMove_DoWork);
        this.m_bwMove.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwMove_ProgressChanged);
        this.m_bwMove.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwMove_RunWorkerCompleted);

        // The looping flag starts cleared for each new instance.
        m_bMoveLooping = false;
    }

    /// <summary>
    /// 移動が動作中？
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public Boolean IsBusy()
    {
        BackgroundWorker bwMove = null;

        VELRINIX.VELRINIXFolderListForm sf = null;

        // With no owning form there is no worker to ask, so the move is reported as not busy.
        if (this.m_frmTarget == null)
        { 
            return false; 
        }

        // The cast throws InvalidCastException if the owning form is not a VELRINIXFolderListForm;
        // the worker checked is the form's, not m_bwMove.
        sf = (VELRINIX.VELRINIXFolderListForm)this.m_frmTarget;
        
        bwMove = sf.bwMove;

        // A form whose worker is not yet created also counts as not busy, rather than throwing on
        // the IsBusy read.
        if (bwMove == null)
        { 
            return false; 
        }

        return bwMove.IsBusy;
    }
}
