/*
 * Builds and updates the list of files whose save folder is being chosen. The Load handler walks
 * m_p_cFileList and skips entries with a nonzero OfficeSaveType or an Exclusion of 1. For each
 * remaining entry it adds a row panel with the name, the current save folder and a button for that
 * file, and keeps the folder label in m_pa_htSaveDestList under the file id. When the folder
 * selection screen closes, its result either closes this screen or writes the chosen folder id and
 * path into the matching FileData entries, refreshes their labels and shows this screen again.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXOfficeSaveDestSpecForm
    {
        /// <summary>
        /// One row per file to save: its name, the folder it goes into (where it is until another
        /// is chosen) and a button to choose the folder for that file alone.
        /// </summary>
        private unsafe void VELRINIXOfficeSaveDestSpecForm_Load(object sender, EventArgs e)
        {
            // The table is rebuilt on each load, so it holds only labels of the rows made now,
            // keyed by the same file id the row's button carries.
            m_pa_htSaveDestList = new Hashtable();
            pnlOfficeFileList.Controls.Clear();
            if (null == m_p_cFileList)
            {
                return;
            }
            int iRow = 0;
            for (int i = 0; i < m_p_cFileList->getCount(); i++)
            {
                FileData* p = m_p_cFileList->getFileData(i);
                // The closing handler applies the same filter, so each row shown corresponds to an
                // entry it can update.
                if (0 != p->OfficeSaveType || 1 == p->Exclusion)
                {
                    continue;
                }
                string sUniqueId = new string(p->FileId);
                Panel pnlRow = new Panel();
                // iRow counts only shown rows, so skipped entries leave no gaps: the third shown
                // row sits at y = 88 and is tinted because 2 % 2 is 0.
                pnlRow.Location = new Point(0, iRow * 44);
                pnlRow.Size = new Size(480, 44);
                pnlRow.BackColor = (0 == iRow % 2) ? Color.FromArgb(238, 247, 248) : Color.White;
                Label lblName = new Label();
                lblName.ForeColor = Color.Black;
                lblName.AutoEllipsis = true;
                lblName.Location = new Point(5, 2);
                lblName.Size = new Size(370, 18);
                lblName.Text = new string(p->Name);
                Label lblDest = new Label();
                lblDest.ForeColor = Color.DimGray;
                lblDest.BackColor = pnlRow.BackColor;
                lblDest.AutoEllipsis = true;
                lblDest.Location = new Point(5, 22);
                lblDest.Size = new Size(370, 18);
                lblDest.Text = "保存先：" + saveDestText(p);
                VELRINIXImageButton btnEachSaveDestSpec = new VELRINIXImageButton();
                btnEachSaveDestSpec.Location = new Point(380, 8);
                btnEachSaveDestSpec.Size = new Size(90, 28);
                btnEachSaveDestSpec.Text = "保存先指定";
                btnEachSaveDestSpec.ForeColor = Color.Black;
                btnEachSaveDestSpec.setParam1(sUniqueId);
                btnEachSaveDestSpec.Click += new EventHandler(this.btnEachSaveDestSpec_Click);
                pnlRow.Controls.Add(lblName);
                pnlRow.Controls.Add(lblDest);
                pnlRow.Controls.Add(btnEachSaveDestSpec);
                pnlOfficeFileList.Controls.Add(pnlRow);
                m_pa_htSaveDestList[sUniqueId] = lblDest;
                iRow++;
            }
        }

        /// <summary>
        /// An empty SaveDestFilePath means no folder has been chosen yet, so the file's own
        /// FilePath is shown instead.
        /// </summary>
        private static unsafe string saveDestText(FileData* p)
        {
            string sDest = new string(p->SaveDestFilePath);
            return (0 < sDest.Length) ? sDest : new string(p->FilePath);
        }

        /// <summary>
        /// The folder chosen (for every file, or for the one file whose button was used) becomes
        /// the save folder in the list; this screen shows again.
        /// </summary>
        private unsafe void closedOfficeFolderSelectionScreen(object sender, FormClosedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            VELRINIXOfficeFolderSelectionForm cScreen = m_p_cOfficeFolderSelectionScreen;
            // The field is cleared first, so the closed screen is held only by the local, which is
            // disposed at the end of the handler.
            m_p_cOfficeFolderSelectionScreen = null;
            m_pointLocation = cScreen.getLocation();
            if (cScreen.getParentClose())
            {
                // A nonzero open form id is passed on to closeSelf; with 0 the overload without it
                // is used.
                if (0 != cScreen.getOpenFormId())
                {
                    this.closeSelf(true, cScreen.getOpenFormId());
                }
                else
                {
                    this.closeSelf(true);
                }
            }
            else
            {
                if (cScreen.getSaveDestSpecFlg() && null != m_p_cFileList)
                {
                    string sUniqueId = cScreen.getUniqueId();
                    for (int i = 0; i < m_p_cFileList->getCount(); i++)
                    {
                        FileData* p = m_p_cFileList->getFileData(i);
                        if (0 != p->OfficeSaveType || 1 == p->Exclusion)
                        {
                            continue;
                        }
                        // A null unique id means the folder was chosen for every file, so each
                        // listed entry is set; otherwise only the entry whose FileId matches.
                        if (null == sUniqueId || sUniqueId == new string(p->FileId))
                        {
                            NativeMemory.Set(p->SaveDestFileId, NativeMemory.ID, cScreen.getSaveDestFileId());
                            NativeMemory.Set(p->SaveDestFilePath, NativeMemory.PATH, cScreen.getSaveDestFilePath());
                            // The table may lack a label, for example after Load returned early
                            // with no list, so the lookup allows null and the label update is
                            // skipped.
                            Label lblDest = (null == m_pa_htSaveDestList) ? null : m_pa_htSaveDestList[new string(p->FileId)] as Label;
                            if (null != lblDest)
                            {
                                lblDest.Text = "保存先：" + saveDestText(p);
                            }
                        }
                    }
                }
                this.showSelf();
            }
            ((IDisposable)cScreen).Dispose();
        }
    }
}
