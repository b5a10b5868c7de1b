/*
 * Maps a delete status code to an icon resource, a label text and a label color, then may add a
 * reason line. A status outside 1, 4, 5, 6 and 9 empties the text and removes the image. The
 * reason line depends only on errorStatus, so it is added even to an empty text.
 */
using System.Drawing;

namespace VELRINIX
{
	public partial class VELRINIXDeleteStatusLabel
	{
		/// <summary>
		/// The status icon and text of a delete (1 running, 4 completed, 5 not completed, 6 waiting,
		/// 9 not executed), with the reason line for the error char codes as VELRINIXStatusLabel shows them.
		/// </summary>
		public void setStatus(int status, int errorStatus)
		{
			// Stays null for an unknown status, which clears the image below.
			string sImage = null;
			switch (status)
			{
				case 1:
					sImage = "icnRunning.gif";
					this.m_p_cLabel.Text = "削除中";
					this.m_p_cLabel.ForeColor = Color.FromArgb(0x52, 0xA9, 0x34);
					break;
				case 4:
					sImage = "iconComplete.png";
					this.m_p_cLabel.Text = "完了";
					this.m_p_cLabel.ForeColor = Color.FromArgb(0xFF, 0x6F, 0x0D);
					break;
				case 5:
					sImage = "iconImperfect.png";
					this.m_p_cLabel.Text = "未完了";
					this.m_p_cLabel.ForeColor = Color.FromArgb(0x14, 0x7C, 0xA5);
					break;
				case 6:
					sImage = "iconWaiting.png";
					this.m_p_cLabel.Text = "待機中";
					this.m_p_cLabel.ForeColor = Color.FromArgb(0x14, 0x7C, 0xA5);
					break;
				case 9:
					sImage = "iconImperfect.png";
					this.m_p_cLabel.Text = "未実行";
					this.m_p_cLabel.ForeColor = Color.FromArgb(0x99, 0x99, 0x99);
					break;
				default:
					this.m_p_cLabel.Text = "";
					break;
			}
			// The icon is read anew from the assembly's embedded resources on each call.
			this.m_p_cImage.Image = (null == sImage) ? null : new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(sImage));
			// Only 49, 53 and 57 add a line after "\r\n"; any other value leaves the text as the
			// status set it.
			if (49 == errorStatus)
			{
				this.m_p_cLabel.Text += "\r\n" + "(中断)";
			}
			else if (53 == errorStatus)
			{
				this.m_p_cLabel.Text += "\r\n" + "(通信エラー)";
			}
			else if (57 == errorStatus)
			{
				this.m_p_cLabel.Text += "\r\n" + "(不慮の事態)";
			}
		}
	}
}
