/*
 * Confirmation screen for the MS Office Online update. On load it lists the files that will be
 * changed, and its update worker signs in and sends the changes. The list worker runs off the UI
 * thread and passes each row as an object array through ReportProgress. The ProgressChanged
 * handler adds one label per report, in the order received. Both workers walk m_p_cFileList and
 * skip entries whose Exclusion is 1, so the list shown matches the files sent. The update worker
 * reports failures as exceptions whose message is a result code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXThread;

namespace VELRINIX
{
    public partial class VELRINIXOfficeConfirmExecutionForm
    {
        /// <summary>How long the update worker waits for the Office sign-in page.</summary>
        private const int OFFICE_SIGNIN_TIMEOUT = 30000;

        private void VELRINIXOfficeConfirmExecutionForm_Load(object sender, System.EventArgs e)
        {
            this.asyncGetOfficeFileList();
        }

        /// <summary>Hands each file of the list, with what is to be done, to the list panel.</summary>
        private unsafe void bwGetOfficeFileList_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            // A null list gives an empty panel with no reports.
            if (null == this.m_p_cFileList)
            {
                return;
            }
            for (int i = 0; i < this.m_p_cFileList->getCount(); i++)
            {
                FileData* p = this.m_p_cFileList->getFileData(i);
                // Files still open in an editor are neither shown nor sent.
                if (1 == p->Exclusion)
                {
                    continue;
                }
                string sAction;
                // OfficeSaveType 1 is shown as a deletion, and any other value as a save.
                if (1 == p->OfficeSaveType)
                {
                    sAction = "削除";
                }
                else
                {
                    string sDest = new string(p->SaveDestFilePath);
                    // The save destination is shown when it is set, otherwise the file's own path.
                    // For example, an empty SaveDestFilePath with path X shows 保存：X.
                    sAction = "保存：" + ((0 < sDest.Length) ? sDest : new string(p->FilePath));
                }
                // The handler reads only index 1, the name, and index 2, the action.
                bw.ReportProgress(0, new object[] { i, new string(p->Name), sAction });
            }
        }

        private void bwGetOfficeFileList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            object[] UserState = (object[])e.UserState;
            // The row number is the count of labels already in the panel. Rows therefore stack 24
            // pixels apart and alternate colour: row 0 at y 0 is tinted and row 1 at y 24 is
            // white.
            int iRow = this.pnlOfficeFileList.Controls.Count;
            Label lblRow = new Label();
            lblRow.AutoEllipsis = true;
            lblRow.ForeColor = Color.Black;
            lblRow.BackColor = (0 == iRow % 2) ? Color.FromArgb(238, 247, 248) : Color.White;
            lblRow.Location = new Point(0, iRow * 24);
            lblRow.Size = new Size(this.pnlOfficeFileList.Width - 20, 24);
            lblRow.TextAlign = ContentAlignment.MiddleLeft;
            lblRow.Text = (string)UserState[1] + "　（" + (string)UserState[2] + "）";
            this.pnlOfficeFileList.Controls.Add(lblRow);
        }

        /// <summary>
        /// Signs in to MS Office Online (the service takes the edited content from there), then
        /// saves or deletes every file of the list that is not being edited.
        /// </summary>
        private unsafe void bwUpdateOfficeFile_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            string sSessionId = new string(Module1.acxg(this.m_p_cLoginData));
            string sTerminalAuthId = new string(Module1.ahvv(this.m_p_cConnectSettings));

            CInterfaceOffice cToken = new CInterfaceOffice(CInterfaceOffice.Kind.ContextToken);
            cToken.SessionId = sSessionId;
            cToken.TerminalAuthId = sTerminalAuthId;
            // A failed token request stops the worker before anything is updated.
            CRequestResult rr = cToken.SyncRequest();
            int iRC = CRequestResultCode.Of(rr);
            if (0 != iRC)
            {
                throw new Exception(iRC.ToString());
            }
            COfficeRoot cRoot = rr.XmlData as COfficeRoot;
            // Sign-in runs only when the reply holds a non-empty context token. Otherwise the
            // update is sent directly.
            if (null != cRoot && !string.IsNullOrEmpty(cRoot.ContextToken))
            {
                VELRINIXOffice cOffice = new VELRINIXOffice();
                // signIn gets the worker and waits up to OFFICE_SIGNIN_TIMEOUT, which is 30000 ms.
                // A false result is thrown as 1106.
                if (!cOffice.signIn(bw, cRoot.ContextToken, OFFICE_SIGNIN_TIMEOUT))
                {
                    throw new Exception("1106");
                }
            }

            CInterfaceOffice cUpdate = new CInterfaceOffice(CInterfaceOffice.Kind.Update);
            cUpdate.SessionId = sSessionId;
            cUpdate.TerminalAuthId = sTerminalAuthId;
            // A null list still sends the update request, with no entries.
            if (null != this.m_p_cFileList)
            {
                for (int i = 0; i < this.m_p_cFileList->getCount(); i++)
                {
                    FileData* p = this.m_p_cFileList->getFileData(i);
                    if (1 == p->Exclusion)
                    {
                        continue;
                    }
                    // Each entry carries FileId, the save type as its number text (for example 1
                    // becomes "1"), and SaveDestFileId.
                    cUpdate.AddUpdate(new string(p->FileId), p->OfficeSaveType.ToString(), new string(p->SaveDestFileId));
                }
            }
            // Every entry goes in this one request, so its single result code covers the whole
            // batch.
            rr = cUpdate.SyncRequest();
            iRC = CRequestResultCode.Of(rr);
            if (0 != iRC)
            {
                throw new Exception(iRC.ToString());
            }
        }
    }
}
