using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace VELRINIX {
    /// <summary>
    /// お知らせ表示フォーム: the controls made from the notice data, and the background image download.
    /// </summary>
    public unsafe partial class VELRINIXNoticeForm {

        /// <summary>
        /// Builds the form from the notice: the image (a link when the notice has one), the
        /// "don't show again" box when the notice asks for it and the form was not opened from the
        /// menu, and the buttons the notice's URLs and function call for.
        /// </summary>
        private void makeComponent()
        {
            int iButtonLeft = 8;
            SuspendLayout();

            m_picImage = new PictureBox();
            m_picImage.Location = new Point(0, 0);
            m_picImage.Size = new Size(ClientSize.Width, 200);
            m_picImage.SizeMode = PictureBoxSizeMode.Zoom;
            m_picImage.BackColor = Color.White;
            if (null != Module1.adag(m_p_cNoticeData)) {
                m_picImage.Cursor = Cursors.Hand;
                m_picImage.Click += new EventHandler(picImage_Click);
            }
            Controls.Add(m_picImage);

            if (!m_bIsCalledFromContextMenu && Module1.adam(m_p_cNoticeData)) {
                m_p_chkNext = new CheckBox();
                m_p_chkNext.Text = "次回以降表示しない";
                m_p_chkNext.Location = new Point(8, 204);
                m_p_chkNext.AutoSize = true;
                Controls.Add(m_p_chkNext);
            }

            if (0 < new string(Module1.acze(m_p_cNoticeData)).Length) {
                iButtonLeft = addButton("プラン変更", iButtonLeft, btnChangePlan_Click);
            }
            if (null != Module1.adag(m_p_cNoticeData)) {
                iButtonLeft = addButton("詳細", iButtonLeft, btnSharePage_Click);
            }
            if ('2' == VELRINIXNoticeData.getFunc(m_p_cNoticeData)) {
                iButtonLeft = addButton("アップデート", iButtonLeft, btnUpdate_Click);
            }
            addButton("OK", ClientSize.Width - 88, btnOK_Click);
            FormClosing += new FormClosingEventHandler(saveHiddenNotice);

            ResumeLayout(true);
        }

        private int addButton(string strText, int iLeft, EventHandler handler)
        {
            Button btn = new Button();
            btn.Text = strText;
            btn.Location = new Point(iLeft, 226);
            btn.Size = new Size(80, 24);
            btn.Click += handler;
            Controls.Add(btn);
            return iLeft + 84;
        }

        /// <summary>
        /// Ids of the notices whose "don't show again" box was checked, one a line, kept in the data
        /// folder so the next start doesn't show them either. A notice without the box is marked
        /// too when it is closed, but for this session's list only.
        /// </summary>
        private static string HiddenNoticeFile
        {
            get { return System.IO.Path.Combine(Module1.DataFolder, "HiddenNotices.txt"); }
        }

        public static bool isNoticeHidden(string strId)
        {
            return System.IO.File.Exists(HiddenNoticeFile) && Array.IndexOf(System.IO.File.ReadAllLines(HiddenNoticeFile), strId) >= 0;
        }

        private void saveHiddenNotice(object sender, FormClosingEventArgs e)
        {
            string strId = new string(VELRINIXNoticeData.getId(m_p_cNoticeData));
            if (m_p_cNoticeData->DoNotShowAgain && Module1.adam(m_p_cNoticeData) && !isNoticeHidden(strId)) {
                System.IO.Directory.CreateDirectory(Module1.DataFolder);
                System.IO.File.AppendAllText(HiddenNoticeFile, strId + Environment.NewLine);
            }
        }

        /// <summary>
        /// Downloads the background image; a failure is reported as error code 1106.
        /// </summary>
        private void bwImage_DoWork(object sender, DoWorkEventArgs e)
        {
            string strUrl = new string(Module1.adae(m_p_cNoticeData));
            byte[] abImage = null;

            try {
                using (WebClient cClient = new WebClient()) {
                    abImage = cClient.DownloadData(strUrl);
                }
            } catch (WebException) {
                throw new Exception("1106");
            }
            if (bwImage.CancellationPending) {
                e.Cancel = true;
                return;
            }
            m_p_cBinaryData = NativeDataFill.BinaryData_fromBody(abImage);
        }
    }
}
