using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>The texts of one history row, column by column (the status column excluded).</summary>
    public unsafe delegate string[] HistoryRowTexts(HistoryData* p_cHistoryData);

    /// <summary>
    /// Draws one page (100 entries) of a backup, restore or delete history into the list panel of
    /// the history screens (dispScreen2): one row per entry with its texts, a status label and a
    /// detail button whose Tag is the row within the page.
    /// </summary>
    public static unsafe class VELRINIXHistoryPage
    {
        public const int PAGE_ROWS = 100;
        private const int ROW_HEIGHT = 34;

        /// <summary>
        /// Fills the panel and pa_chStatusList (each shown entry's status char, ' ' for the others);
        /// returns the page offset actually shown (kept within the pages there are).
        /// </summary>
        public static int disp(Panel pnlHistoryList, HistoryList* p_cHistoryList, int iPageOffset, int[] aiColumnX, int iStatusX, HistoryRowTexts rowTexts, EventHandler detailClick, char[] pa_chStatusList, Label lblCurrentPage, Label lblLastPage)
        {
            int iCount = (null == p_cHistoryList) ? 0 : p_cHistoryList->getCount();
            int iLastPage = Math.Max(1, (iCount + PAGE_ROWS - 1) / PAGE_ROWS);
            iPageOffset = Math.Max(0, Math.Min(iPageOffset, iLastPage - 1));
            pnlHistoryList.SuspendLayout();
            pnlHistoryList.Controls.Clear();
            for (int iRow = 0; iRow < PAGE_ROWS; iRow++)
            {
                int iIndex = iPageOffset * PAGE_ROWS + iRow;
                pa_chStatusList[iRow] = ' ';
                if (iIndex >= iCount)
                {
                    continue;
                }
                HistoryData* p_cHistoryData = p_cHistoryList->getHistoryData(iIndex);
                pa_chStatusList[iRow] = p_cHistoryData->Status;
                string[] asTexts = rowTexts(p_cHistoryData);
                for (int i = 0; i < asTexts.Length && i < aiColumnX.Length; i++)
                {
                    Label lbl = new Label();
                    lbl.AutoSize = false;
                    lbl.AutoEllipsis = true;
                    lbl.Text = asTexts[i];
                    lbl.Location = new Point(aiColumnX[i], iRow * ROW_HEIGHT + 8);
                    lbl.Size = new Size(((i + 1 < aiColumnX.Length) ? aiColumnX[i + 1] : iStatusX) - aiColumnX[i] - 2, 16);
                    pnlHistoryList.Controls.Add(lbl);
                }
                VELRINIXStatusLabel lblStatus = new VELRINIXStatusLabel(120, 30);
                lblStatus.Location = new Point(iStatusX, iRow * ROW_HEIGHT + 2);
                lblStatus.setStatus(('0' == p_cHistoryData->Status) ? 1 : ('1' == p_cHistoryData->Status) ? 4 : 5, ('2' == p_cHistoryData->Status) ? p_cHistoryData->ErrorCode : 0);
                pnlHistoryList.Controls.Add(lblStatus);
                Button btnDetail = new Button();
                btnDetail.Text = "詳細";
                btnDetail.Tag = iRow;
                btnDetail.Location = new Point(iStatusX + 124, iRow * ROW_HEIGHT + 4);
                btnDetail.Size = new Size(50, 24);
                btnDetail.Click += detailClick;
                pnlHistoryList.Controls.Add(btnDetail);
            }
            pnlHistoryList.ResumeLayout();
            lblCurrentPage.Text = (iPageOffset + 1).ToString();
            lblLastPage.Text = iLastPage.ToString();
            return iPageOffset;
        }
    }
}
