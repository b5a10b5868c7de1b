using System;
using System.ComponentModel;

public partial class CAfxMove
{
    // The worker's events are those of the owning form's move worker: the move runs through the
    // same DoWork, progress and completion as a drag move.

    private void bwMove_DoWork(object sender, DoWorkEventArgs e)
    {
        ((VELRINIX.VELRINIXFolderListForm)this.m_frmTarget).bwMove_DoWork(sender, e);
    }

    private void bwMove_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        ((VELRINIX.VELRINIXFolderListForm)this.m_frmTarget).bwMove_ProgressChanged(sender, e);
    }

    private void bwMove_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        ((VELRINIX.VELRINIXFolderListForm)this.m_frmTarget).bwMove_RunWorkerCompleted(sender, e);
    }
}
