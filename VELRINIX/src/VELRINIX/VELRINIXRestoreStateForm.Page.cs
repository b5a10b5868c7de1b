/*
 * Fills one page of the restore history. dispScreen2 passes the history panel, the history list,
 * the requested offset and a row-text callback to VELRINIXHistoryPage.disp. It keeps the offset
 * that disp returns as the current page, then hides the processing screen.
 */
using System;

namespace VELRINIX
{
    public partial class VELRINIXRestoreStateForm
    {
        /// <summary>Builds the page of the restore history (start, end, restored item, destination, status).</summary>
        private unsafe int dispScreen2(int iOffset)
        {
            // The status array is created on the first page and sized to one page of rows, so
            // later page turns reuse it.
            if (null == this.m_p_chStatusList)
            {
                this.m_p_chStatusList = new char[VELRINIXHistoryPage.PAGE_ROWS];
            }
            this.iPageOffset = VELRINIXHistoryPage.disp(this.pnlHistoryList, this.m_p_cRestoreHistoryList, iOffset, new int[] { 0, 79, 158, 353 }, 548,
                new HistoryRowTexts(restoreHistoryRowTexts), new EventHandler(this.btnDetail_Click), this.m_p_chStatusList, this.lblCurrentPage, this.lblLastPage);
            hideProcessingScreen();
            return 0;
        }

        /// <summary>
        /// Gives disp the four texts of one row, in column order; new string(char*) reads each
        /// field up to its first null char.
        /// </summary>
        private static unsafe string[] restoreHistoryRowTexts(HistoryData* p)
        {
            return new string[] { new string(p->StartDate), new string(p->EndDate), new string(p->OrgFolderPath), new string(p->RestoreDestName) };
        }

        private void VELRINIXRestoreStateForm_Shown(object sender, EventArgs e)
        {
        }
    }
}
