/*
 * Selection screen where each MS Office Online file waiting for update is marked for save or
 * delete. loadOfficeUpdateList turns the service's XML into a native FileList. The load worker
 * requests that XML off the UI thread and passes the list pointer as an IntPtr through
 * ReportProgress. The ProgressChanged handler stores the pointer in m_p_cFileList and builds one
 * row per file with two radio buttons. Each row's save button is kept in m_pa_htSwitchList under
 * the file's FileId. btnNext_Click writes the choices back into each entry's OfficeSaveType and
 * then opens either the save-folder screen or the confirmation screen.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXThread;

namespace VELRINIX
{
    public unsafe partial class VELRINIXOfficeFileSelectionForm
    {
        /// <summary>
        /// The files edited in MS Office Online that wait to be saved or deleted, as a FileList the
        /// next screens share: FileId is the file's unique id, Exclusion 1 marks a file whose
        /// editor is still open (it is left out of the update).
        /// </summary>
        public static FileList* loadOfficeUpdateList(string sXml)
        {
            // When parsing gives null, this method returns null, and the load worker turns that
            // into 1106.
            Bratadex.Xml.Data.Office.Update.List.Root cRoot = Bratadex.Xml.Parser.LoadOfficeUpdateList(sXml);
            if (null == cRoot)
            {
                return null;
            }
            // The list and each entry are native allocations made here.
            FileList* p_cFileList = NativeMemory.New<FileList>();
            // Missing Files or FileList gives an empty list rather than null, and the load worker
            // turns that into 1183.
            if (null != cRoot.Files && null != cRoot.Files.FileList)
            {
                foreach (Bratadex.Xml.Data.Office.Update.List.File cFile in cRoot.Files.FileList)
                {
                    FileData* p = NativeMemory.New<FileData>();
                    // UniqueId is preferred for FileId, falling back to FileId when it is empty,
                    // while FromFileId always keeps the server's FileId. For example, UniqueId ""
                    // and FileId "A" set both fields to "A".
                    NativeMemory.Set(p->FileId, NativeMemory.ID, string.IsNullOrEmpty(cFile.UniqueId) ? cFile.FileId : cFile.UniqueId);
                    NativeMemory.Set(p->FromFileId, NativeMemory.ID, cFile.FileId);
                    NativeMemory.Set(p->Name, NativeMemory.NAME, cFile.FileName);
                    NativeMemory.Set(p->FilePath, NativeMemory.PATH, cFile.FilePath);
                    NativeMemory.Set(p->SaveTime, NativeMemory.DATE, cFile.CreatedTime);
                    NativeMemory.Set(p->ModifiedTime, NativeMemory.DATE, cFile.ModifiedTime);
                    NativeMemory.Set(p->ThumbUrl, NativeMemory.PATH, cFile.ThumbUrl);
                    // Only the exact text "1" counts here and for SaveType. Any other value,
                    // including null, gives 0.
                    p->Exclusion = ("1" == cFile.Exclusion) ? 1 : 0;
                    p->OfficeSaveType = ("1" == cFile.SaveType) ? 1 : 0;
                    p->FolderFlg = '0';
                    p_cFileList->m_cItems.Add(p);
                }
            }
            return p_cFileList;
        }

        private void VELRINIXOfficeFileSelectionForm_Load(object sender, EventArgs e)
        {
            asyncGetOfficeFileList();
        }

        /// <summary>Reads the list of edited files; an empty list ends with 1183 (nothing to do).</summary>
        private void bwGetOfficeFileList_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            CInterfaceOffice cRequest = new CInterfaceOffice(CInterfaceOffice.Kind.UpdateList);
            cRequest.SessionId = new string(Module1.acxg(m_p_cLoginData));
            cRequest.TerminalAuthId = new string(Module1.ahvv(m_p_cConnectSettings));
            CRequestResult rr = cRequest.SyncRequest();
            int iRC = CRequestResultCode.Of(rr);
            if (0 != iRC)
            {
                throw new Exception(iRC.ToString());
            }
            FileList* p_cFileList = loadOfficeUpdateList(rr.XmlString);
            if (null == p_cFileList)
            {
                throw new Exception("1106");
            }
            if (0 == p_cFileList->getCount())
            {
                throw new Exception("1183");
            }
            // ReportProgress takes an object, so the native pointer crosses to the UI thread boxed
            // as an IntPtr.
            bw.ReportProgress(0, (IntPtr)p_cFileList);
        }

        /// <summary>One row per file: its name and a choice of save or delete.</summary>
        private void bwGetOfficeFileList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            // This replaces any earlier list pointer, switch table and lock flag, and the old rows
            // are cleared before the new ones are added.
            m_p_cFileList = (FileList*)((IntPtr)e.UserState).ToPointer();
            m_pa_htSwitchList = new Hashtable();
            m_bLockFileExists = false;
            pnlOfficeFileList.Controls.Clear();
            for (int i = 0; i < m_p_cFileList->getCount(); i++)
            {
                FileData* p = m_p_cFileList->getFileData(i);
                string sFileId = new string(p->FileId);
                Panel pnlRow = new Panel();
                // Rows are placed 30 pixels apart by index, with even rows tinted and odd rows
                // white.
                pnlRow.Location = new Point(0, i * 30);
                pnlRow.Size = new Size(480, 30);
                pnlRow.BackColor = (0 == i % 2) ? Color.FromArgb(238, 247, 248) : Color.White;
                Label lblName = new Label();
                lblName.ForeColor = Color.Black;
                lblName.AutoEllipsis = true;
                lblName.Location = new Point(5, 6);
                lblName.Size = new Size(300, 18);
                lblName.Text = new string(p->Name) + ((1 == p->Exclusion) ? "（編集中）" : "");
                RadioButton rdoSave = new RadioButton();
                rdoSave.ForeColor = Color.Black;
                rdoSave.Location = new Point(320, 5);
                rdoSave.Size = new Size(70, 20);
                rdoSave.Text = "保存";
                RadioButton rdoDelete = new RadioButton();
                rdoDelete.ForeColor = Color.Black;
                rdoDelete.Location = new Point(395, 5);
                rdoDelete.Size = new Size(70, 20);
                rdoDelete.Text = "削除";
                // Save is checked when OfficeSaveType is 0 and delete otherwise, so each row
                // starts with exactly one choice.
                rdoSave.Checked = (0 == p->OfficeSaveType);
                rdoDelete.Checked = !rdoSave.Checked;
                if (1 == p->Exclusion)
                {
                    // 編集画面が開いているファイルは今回の対象外
                    m_bLockFileExists = true;
                    // Disabled buttons are skipped by setAllSwitches and btnNext_Click, so these
                    // files keep the type read from the server.
                    rdoSave.Enabled = false;
                    rdoDelete.Enabled = false;
                }
                pnlRow.Controls.Add(lblName);
                pnlRow.Controls.Add(rdoSave);
                pnlRow.Controls.Add(rdoDelete);
                pnlOfficeFileList.Controls.Add(pnlRow);
                // The table is keyed by FileId, so two files with the same id leave only the later
                // row's button in it.
                m_pa_htSwitchList[sFileId] = rdoSave;
            }
        }

        private void btnSaveAll_Click(object sender, EventArgs e)
        {
            setAllSwitches(true);
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            setAllSwitches(false);
        }

        private void setAllSwitches(bool bSave)
        {
            // Nothing happens before the list has loaded.
            if (null == m_pa_htSwitchList)
            {
                return;
            }
            foreach (RadioButton rdoSave in m_pa_htSwitchList.Values)
            {
                if (rdoSave.Enabled)
                {
                    rdoSave.Checked = bSave;
                    // Setting Checked to false on a radio button does not check its sibling, so
                    // the other button in the same row panel is set to the opposite value
                    // explicitly.
                    foreach (Control c in rdoSave.Parent.Controls)
                    {
                        if (c is RadioButton && c != rdoSave)
                        {
                            ((RadioButton)c).Checked = !bSave;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The choices go into the list; files to save go on to the save-folder screen, a list of
        /// deletions alone straight to the confirmation.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Next does nothing before the list arrives.
            if (null == m_p_cFileList)
            {
                return;
            }
            bool bAnySave = false;
            for (int i = 0; i < m_p_cFileList->getCount(); i++)
            {
                FileData* p = m_p_cFileList->getFileData(i);
                RadioButton rdoSave = m_pa_htSwitchList[new string(p->FileId)] as RadioButton;
                if (null != rdoSave && rdoSave.Enabled)
                {
                    // A checked save button gives 0 and an unchecked one gives 1. Rows that are
                    // disabled or missing from the table keep their value.
                    p->OfficeSaveType = rdoSave.Checked ? 0 : 1;
                    // bAnySave becomes true if any enabled row is set to save. Rows marked save
                    // and delete give true and open the save-folder screen, while all-delete gives
                    // false and goes straight to the confirmation.
                    bAnySave |= rdoSave.Checked;
                }
            }
            if (bAnySave)
            {
                openOfficeSaveDestSpecScreen();
            }
            else
            {
                openOfficeConfirmExecutionScreen();
            }
            // After the next screen is opened, this one is hidden rather than closed.
            hideSelf();
        }
    }
}
