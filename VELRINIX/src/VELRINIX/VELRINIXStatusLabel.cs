/*
 * A Panel holding a 20 by 20 icon and a bold label that shows one backup item's status. setStatus
 * picks an embedded icon, a text and a colour from the status code. It then appends a bracketed
 * note on a second line for each recognised error detail code. CBratadexEachBackup forwards
 * NM_EACHMSG_SITUATION messages here with the error char converted to its code, so '1' arrives as
 * 49. Both child controls are created once in the constructor and reused by every setStatus call.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public class VELRINIXStatusLabel : Panel
    {
        private PictureBox m_p_cImage;
        private Label m_p_cLabel;

        /// <summary>
        /// Code 7, 0 and any other value outside these have no branch in setStatus and clear the
        /// display.
        /// </summary>
        private const int STATUS_NOWRUNNING = 1;
        private const int STATUS_NOWUPLOADING = 2;
        private const int STATUS_NOWRESTORING = 3;
        private const int STATUS_COMPLETE = 4;
        private const int STATUS_IMPERFECTION = 5;
        private const int STATUS_WAITING = 6;
        private const int STATUS_NODIFFERENCE = 8;
        private const int STATUS_NOTEXECUTED = 9;

        /// <summary>
        /// iWidth and iHeight are the panel width and height; the label takes the width left after the
        /// icon and its 6-pixel margin.
        /// </summary>
        public VELRINIXStatusLabel(int iWidth, int iHeight)
        {
            // The flag is set only at the end, so a throw partway through disposes the base panel.
            bool initializeAbortFlag = false;
            try
            {
                m_p_cImage = null;
                m_p_cLabel = null;
                this.Size = new Size(iWidth, iHeight);
                m_p_cImage = new PictureBox();
                m_p_cImage.BackColor = Color.Transparent;
                m_p_cImage.Size = new Size(20, 20);
                m_p_cImage.Name = "lblStatusIcon";
                this.Controls.Add(m_p_cImage);
                // The icon sits at x 6, y 0 and the label to its right at x 26, y 6. Example:
                // iWidth 200 gives a label 200 - 20 - 6 = 174 pixels wide and 22 high.
                m_p_cImage.Location = new Point(6, 0);
                m_p_cLabel = new Label();
                m_p_cLabel.BackColor = Color.Transparent;
                m_p_cLabel.AutoSize = false;
                m_p_cLabel.Font = new Font("MS UI Gothic", 11, FontStyle.Bold, GraphicsUnit.Pixel, 128);
                m_p_cLabel.Name = "lblStatusName";
                // The width is derived from the icon's width, so the icon must already be sized
                // when this line runs.
                m_p_cLabel.Size = new Size(iWidth - m_p_cImage.Width - 6, 22);
                m_p_cLabel.TextAlign = ContentAlignment.TopLeft;
                this.Controls.Add(m_p_cLabel);
                m_p_cLabel.Location = new Point(m_p_cImage.Width + 6, 6);
                initializeAbortFlag = true;
            }
            finally
            {
                if (!initializeAbortFlag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Both children are in Controls, so base.Dispose disposes them; here the fields are only
        /// nulled, and setStatus after disposal throws NullReferenceException.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    m_p_cImage = null;
                    m_p_cLabel = null;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// iStatus is the status code, iErrorDetail the error detail code; each call loads a new Bitmap from the
        /// embedded resources.
        /// </summary>
        public void setStatus(int iStatus, int iErrorDetail)
        {
            // Codes 1 to 3 share the running icon and green text, 4 and 8 the complete icon and
            // orange, 5 and 6 blue, and 9 grey. GetManifestResourceStream returns null when no
            // resource has exactly that name, and constructing the Bitmap then throws.
            if (STATUS_NOWRUNNING == iStatus)
            {
                m_p_cImage.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnRunning.gif"));
                m_p_cLabel.Text = "実行中";
                m_p_cLabel.ForeColor = Color.FromArgb(0x52, 0xA9, 0x34);
            }
            else if (STATUS_NOWUPLOADING == iStatus)
            {
                m_p_cImage.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnRunning.gif"));
                m_p_cLabel.Text = "アップロード中";
                m_p_cLabel.ForeColor = Color.FromArgb(0x52, 0xA9, 0x34);
            }
            else if (STATUS_NOWRESTORING == iStatus)
            {
                m_p_cImage.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnRunning.gif"));
                m_p_cLabel.Text = "復元中";
                m_p_cLabel.ForeColor = Color.FromArgb(0x52, 0xA9, 0x34);
            }
            else if (STATUS_COMPLETE == iStatus)
            {
                m_p_cImage.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("iconComplete.png"));
                m_p_cLabel.Text = "完了";
                m_p_cLabel.ForeColor = Color.FromArgb(0xFF, 0x6F, 0x0D);
            }
            else if (STATUS_IMPERFECTION == iStatus)
            {
                m_p_cImage.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("iconImperfect.png"));
                m_p_cLabel.Text = "未完了";
                m_p_cLabel.ForeColor = Color.FromArgb(0x14, 0x7C, 0xA5);
            }
            else if (STATUS_WAITING == iStatus)
            {
                m_p_cImage.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("iconWaiting.png"));
                m_p_cLabel.Text = "待機中";
                m_p_cLabel.ForeColor = Color.FromArgb(0x14, 0x7C, 0xA5);
            }
            else if (STATUS_NODIFFERENCE == iStatus)
            {
                m_p_cImage.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("iconComplete.png"));
                m_p_cLabel.Text = "差分なし";
                m_p_cLabel.ForeColor = Color.FromArgb(0xFF, 0x6F, 0x0D);
            }
            else if (STATUS_NOTEXECUTED == iStatus)
            {
                m_p_cImage.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("iconImperfect.png"));
                m_p_cLabel.Text = "未実行";
                m_p_cLabel.ForeColor = Color.FromArgb(0x99, 0x99, 0x99);
            }
            else
            {
                // Unknown codes clear the icon and text, but a recognised error detail is still
                // appended, so setStatus(0, 49) leaves just a leading line break and the note.
                m_p_cImage.Image = null;
                m_p_cLabel.Text = "";
                m_p_cLabel.ForeColor = Color.Transparent;
            }
            // Detail codes 49 to 55 and 57 each add one note, while 0, 56 and any other value add
            // nothing. These match the char codes of '1' to '7' and '9' that ReportProgress casts
            // to int.
            if (iErrorDetail == 49)
            {
                m_p_cLabel.Text += "\r\n" + "(中断)";
            }
            else if (iErrorDetail == 50)
            {
                m_p_cLabel.Text += "\r\n" + "(容量不足)";
            }
            else if (iErrorDetail == 51)
            {
                m_p_cLabel.Text += "\r\n" + "(禁止文字検出)";
            }
            else if (iErrorDetail == 52)
            {
                m_p_cLabel.Text += "\r\n" + "(アクセス不可)";
            }
            else if (iErrorDetail == 53)
            {
                m_p_cLabel.Text += "\r\n" + "(通信エラー)";
            }
            else if (iErrorDetail == 54)
            {
                m_p_cLabel.Text += "\r\n" + "(メモリ不足)";
            }
            else if (iErrorDetail == 55)
            {
                m_p_cLabel.Text += "\r\n" + "(設定内容不正)";
            }
            else if (iErrorDetail == 57)
            {
                m_p_cLabel.Text += "\r\n" + "(不慮の事態)";
            }
        }

        /// <summary>
        /// Detail 0 matches no note, so this shows the status alone.
        /// </summary>
        public void setStatus(int iStatus)
        {
            setStatus(iStatus, 0);
        }
    }
}
