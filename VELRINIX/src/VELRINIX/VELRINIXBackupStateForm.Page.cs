/*
 * Draws one page of backup history rows through the shared VELRINIXHistoryPage.disp and stores the
 * page offset it returns. It passes the column positions, a row-text callback and the detail
 * button handler. backupHistoryRowTexts turns each HistoryData record into five column strings.
 */
using System;
using System.ComponentModel;

namespace VELRINIX
{
    public partial class VELRINIXBackupStateForm
    {
        /// <summary>Builds the page of the backup history (start, end, source folder, files, size, status).</summary>
        private unsafe int dispScreen2(int iOffset)
        {
            // The status buffer is allocated once, sized to one page of rows, and reused on later
            // pages.
            if (null == m_p_chStatusList)
            {
                m_p_chStatusList = new char[VELRINIXHistoryPage.PAGE_ROWS];
            }
            this.iPageOffset = VELRINIXHistoryPage.disp(this.pnlHistoryList, m_p_cBackupHistoryList, iOffset, new int[] { 0, 71, 142, 374, 453 }, 502,
                new HistoryRowTexts(backupHistoryRowTexts), new EventHandler(this.btnDetail_Click), m_p_chStatusList, this.lblCurrentPage, this.lblLastPage);
            hideProcessingScreen();
            return 0;
        }

        private static unsafe string[] backupHistoryRowTexts(HistoryData* p)
        {
            // The size column is looked up by the record's autobackup id rather than read from the
            // record.
            return new string[] { new string(p->StartDate), new string(p->EndDate), new string(p->BackupFolder), p->FileCount.ToString(),
                VELRINIXBackupEngine.detailSizeText(new string(p->ClientAutobackupId), true) };
        }

        private void bwFileDetail_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void VELRINIXBackupStateForm_Shown(object sender, EventArgs e)
        {
        }
    }
}
