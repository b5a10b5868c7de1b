/*
 * Fills the delete history page and clears the tracked child form when it is disposed. dispScreen2
 * hands the service's history list, the column x positions and the row text builder to
 * VELRINIXHistoryPage.disp, and keeps the offset it returns in iPageOffset.
 */
using System;
using System.ComponentModel;

namespace VELRINIX
{
    public partial class VELRINIXDeleteStateForm
    {
        /// <summary>Builds the page of the delete history (start, end, source folder, files, size, status).</summary>
        private unsafe int dispScreen2(int iOffset)
        {
            if (null == m_p_chStatusList)
            {
                // The status buffer is created on the first page build only and reused for every
                // later page.
                m_p_chStatusList = new char[VELRINIXHistoryPage.PAGE_ROWS];
            }
            // The int array holds the x position of each of the five columns, in the order
            // deleteHistoryRowTexts returns the texts.
            iPageOffset = VELRINIXHistoryPage.disp(pnlHistoryList, DeleteStateService.getInstance().getHistoryList(), iOffset, new int[] { 0, 71, 142, 374, 513 }, 562,
                new HistoryRowTexts(deleteHistoryRowTexts), new EventHandler(btnDetail_Click), m_p_chStatusList, lblCurrentPage, lblLastPage);
            hideProcessingScreen();
            // The result is 0 on every path.
            return 0;
        }

        private static unsafe string[] deleteHistoryRowTexts(HistoryData* p)
        {
            // The texts follow the column order: start, end, folder, file count, then the size
            // text built from the entry's client id.
            return new string[] { new string(p->StartDate), new string(p->EndDate), new string(p->BackupFolder), p->FileCount.ToString(),
                VELRINIXBackupEngine.detailSizeText(new string(p->ClientAutobackupId), false) };
        }

        private void disposedDeleteState2(object sender, EventArgs e)
        {
            // Only the form currently tracked is cleared, so disposing an older form leaves a
            // newer reference in place.
            if (m_p_cVisibleForm == sender)
            {
                m_p_cVisibleForm = null;
            }
        }

        private void bwFileDetail_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void VELRINIXDeleteStateForm_Shown(object sender, EventArgs e)
        {
        }
    }
}
