/*
 * Shows the saved detail of one finished delete run. The constructor stores the history record
 * pointer, the mode and the autobackup id, and sets up paging and 100 status label slots. When the
 * detail worker completes, its handler either draws the list with dispFileList or shows the error
 * code carried in the exception. dispHistoryData replaces the native file list and the two status
 * arrays with those loaded for the record, sums the file sizes and fills the summary labels.
 * dispFileList then draws up to 100 rows from m_iOffset using those arrays, and
 * autobackupCompleted switches the mode to '4' and raises both completion events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Bratadex.VELRINIXBackup;

namespace VELRINIX
{
    /// <summary>
    /// The constructor and the detail list of VELRINIXDeleteState2Form. The deletes themselves run in
    /// the backup (diff delete, VELRINIXBackupState2Form); this form shows a finished one (mode '4')
    /// from its saved detail.
    /// </summary>
    public partial class VELRINIXDeleteState2Form
    {
        /// <summary>
        /// Rows are spaced by this many pixels: row 3 of a page starts at y 72, with its name label
        /// 4 pixels lower at 76.
        /// </summary>
        private const int ROW_HEIGHT = 24;

        public unsafe VELRINIXDeleteState2Form(HistoryData* p_cHistoryData, char chMode)
        {
            try
            {
                InitializeComponent();
                this.m_p_cHistoryData = p_cHistoryData;
                this.m_chMode = chMode;
                this.m_p_sClientAutobackupId = new string(Module1.acuq(p_cHistoryData));
                this.m_iFormGroup = 2;
                this.m_iPage = 1;
                this.m_iOffset = 0;
                // Stays -1 until dispFileList copies m_lFilteringStatusIndex into it.
                this.m_lDisplayFilteringStatusIndex = -1;
                // Both arrays have one slot per row of a 100-row page.
                this.m_pa_lblStatusList = new VELRINIXDeleteDetailStatusLabel[100];
                this.m_pa_pbSituationList = new ProgressBar[100];
                this.m_AfxBackup = new CBratadexBackup();
                this.m_AfxEachBackup = new CBratadexEachBackup();
                this.btnListPrev.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBack.png"));
                this.btnListPrev.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBackOver.png"));
                this.btnListNext.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNext.png"));
                this.btnListNext.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNextOver.png"));
                this.btnBack.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                this.btnBack.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
            }
            catch (Exception)
            {
                // A failure anywhere above disposes the partly built form and rethrows to the
                // caller.
                base.Dispose(true);
                throw;
            }
        }

        private int asyncAutobackup()
        {
            return 0;
        }

        private unsafe bool checkServerFileExists(char* pa_chFileId)
        {
            return true;
        }

        private void setFilteringStatusAndErrorStatus()
        {
        }

        private void bwAutobackup_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bwAutobackup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void bwAutobackupEnd_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void tmrBackup_Tick(object sender, EventArgs e)
        {
            this.tmrBackup.Enabled = false;
        }

        private void autobackupCompleted()
        {
            this.m_chMode = '4';
            // Each event is raised only if it has subscribers, BackupCompleted before
            // BackupManagementCallback.
            if (null != this.BackupCompleted)
            {
                this.BackupCompleted(this, EventArgs.Empty);
            }
            if (null != this.BackupManagementCallback)
            {
                this.BackupManagementCallback(this, EventArgs.Empty);
            }
        }

        private void bwAutobackupHistoryDetail_DoWork(object sender, DoWorkEventArgs e)
        {
            ((BackgroundWorker)sender).ReportProgress(0, new object[] { -1 });
        }

        private void bwAutobackupHistoryDetail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker can finish after the form was closed; returning here keeps the handler
            // off disposed controls.
            if (this.IsDisposed)
            {
                return;
            }
            if (null != e.Error)
            {
                hideProcessingScreen();
                // The exception message is expected to hold a numeric error code.
                VELRINIXCommon.displayError(Convert.ToInt32(e.Error.Message));
                return;
            }
            dispFileList();
        }

        /// <summary>Loads the deleted files of the entry (its saved detail) and the labels.</summary>
        private unsafe int dispHistoryData(HistoryData* p_cHistoryData)
        {
            List<int> lstStatus = new List<int>();
            List<int> lstErrorStatus = new List<int>();
            // The new detail is loaded before the old list is released; this call also fills
            // lstStatus and lstErrorStatus.
            BackupFileList* p_cList = VELRINIXBackupEngine.loadBackupDetail(new string(p_cHistoryData->ClientAutobackupId), lstStatus, lstErrorStatus);
            if (null != this.m_p_cBackupFileList)
            {
                Module1.deleteBackupFileList(this.m_p_cBackupFileList, 1);
            }
            Module1.free(this.m_pa_iStatusList);
            Module1.free(this.m_pa_iErrorStatusList);
            this.m_p_cBackupFileList = p_cList;
            // The file count comes from lstStatus, so lstErrorStatus and the loaded list must hold
            // at least that many entries for the loop below.
            this.m_lFileCount = lstStatus.Count;
            // At least one int is allocated, so a record with no files still gets 4-byte buffers
            // and a count of 0.
            this.m_pa_iStatusList = (int*)NativeMemory.Alloc(Math.Max(1, this.m_lFileCount) * sizeof(int));
            this.m_pa_iErrorStatusList = (int*)NativeMemory.Alloc(Math.Max(1, this.m_lFileCount) * sizeof(int));
            this.m_lSumFileSize = 0;
            for (int i = 0; i < this.m_lFileCount; i++)
            {
                this.m_pa_iStatusList[i] = lstStatus[i];
                this.m_pa_iErrorStatusList[i] = lstErrorStatus[i];
                this.m_lSumFileSize += Module1.getBackupFileData(p_cList, i)->FileSize;
            }
            this.lblBackupStartAt.Text = new string(p_cHistoryData->StartDate);
            this.lblBackupEndAt.Text = new string(p_cHistoryData->EndDate);
            this.lblFromFolder.Text = new string(p_cHistoryData->BackupFolder);
            this.lblBackupFileCount.Text = this.m_lFileCount + "ファイル";
            // A total of 1234567 shows as 1,234,567バイト.
            this.lblBackupFileSizeText.Text = this.m_lSumFileSize.ToString("#,0") + "バイト";
            return 0;
        }

        /// <summary>Draws the current page (100 rows) of the deleted files.</summary>
        public unsafe void dispFileList()
        {
            this.pnlHistoryDetailList.SuspendLayout();
            // The previous page's controls are removed before the new rows are added, with layout
            // suspended until all are placed.
            this.pnlHistoryDetailList.Controls.Clear();
            int iRow = 0;
            // Stops at the end of the files or after 100 rows: offset 200 with 250 files draws 50
            // rows, and a null list draws none.
            for (int i = this.m_iOffset; null != this.m_p_cBackupFileList && i < this.m_lFileCount && iRow < 100; i++, iRow++)
            {
                VELRINIXLabel lblName = new VELRINIXLabel();
                lblName.BorderStyle = BorderStyle.None;
                lblName.ReadOnly = true;
                lblName.BackColor = System.Drawing.Color.White;
                lblName.Text = new string(Module1.getBackupFileData(this.m_p_cBackupFileList, i)->FilePath);
                lblName.Location = new System.Drawing.Point(4, iRow * ROW_HEIGHT + 4);
                // The name leaves 160 pixels on the right, where the 120-pixel status label sits
                // 150 pixels from the panel edge.
                lblName.Size = new System.Drawing.Size(this.pnlHistoryDetailList.Width - 160, 16);
                VELRINIXDeleteDetailStatusLabel lblState = new VELRINIXDeleteDetailStatusLabel(120, ROW_HEIGHT);
                lblState.Location = new System.Drawing.Point(this.pnlHistoryDetailList.Width - 150, iRow * ROW_HEIGHT);
                lblState.setStatus(this.m_pa_iStatusList[i], this.m_pa_iErrorStatusList[i]);
                this.pnlHistoryDetailList.Controls.Add(lblName);
                this.pnlHistoryDetailList.Controls.Add(lblState);
                this.m_pa_lblStatusList[iRow] = lblState;
            }
            this.pnlHistoryDetailList.ResumeLayout();
            // Rounds up to whole pages with a floor of one: 250 files give 3 pages, and 0 files
            // give 1.
            this.m_iAllPage = Math.Max(1, (this.m_lFileCount + 99) / 100);
            // m_iPage is not changed here; it shows whatever page number the caller set.
            this.lblPage.Text = this.m_iPage + "/" + this.m_iAllPage;
            this.m_lDisplayFilteringStatusIndex = this.m_lFilteringStatusIndex;
            hideProcessingScreen();
        }
    }
}
