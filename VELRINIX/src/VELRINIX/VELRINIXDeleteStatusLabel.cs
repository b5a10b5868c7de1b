/*
 * Builds a fixed-size panel with a 20×20 icon at the left and a bold label filling the rest of the
 * width. setStatus(int) forwards to its two-argument overload with 0. Disposal clears both child
 * references, then lets the base Panel dispose its child controls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXDeleteStatusLabel : Panel
	{
		protected PictureBox m_p_cImage;
		protected Label m_p_cLabel;

		public VELRINIXDeleteStatusLabel(int width, int height)
		{
			// Stays false if any step below throws, so the finally disposes the half-built panel
			// and any controls already added to it.
			bool constructed = false;
			try {
				this.m_p_cImage = null;
				this.m_p_cLabel = null;
				this.Size = new Size(width, height);
				this.m_p_cImage = new PictureBox();
				this.m_p_cImage.BackColor = Color.Transparent;
				this.m_p_cImage.Size = new Size(20, 20);
				this.m_p_cImage.Name = "lblStatusIcon";
				this.Controls.Add(this.m_p_cImage);
				this.m_p_cImage.Location = new Point(6, 0);
				this.m_p_cLabel = new Label();
				this.m_p_cLabel.BackColor = Color.Transparent;
				this.m_p_cLabel.AutoSize = false;
				this.m_p_cLabel.Font = new Font("MS UI Gothic", 11f, FontStyle.Bold, GraphicsUnit.Pixel, 128);
				this.m_p_cLabel.Name = "lblStatusName";
				// The label fills the rest of the width: for width 200 it is 200 - 20 - 6 = 174
				// pixels wide, placed at x 26, where the icon (x 6, width 20) ends.
				this.m_p_cLabel.Size = new Size(width - this.m_p_cImage.Width - 6, 22);
				this.m_p_cLabel.TextAlign = ContentAlignment.TopLeft;
				this.Controls.Add(this.m_p_cLabel);
				this.m_p_cLabel.Location = new Point(this.m_p_cImage.Width + 6, 6);
				constructed = true;
			}
			finally {
				if (!constructed) {
					base.Dispose(true);
				}
			}
		}

		private void ReleaseControls()
		{
			this.m_p_cImage = null;
			this.m_p_cLabel = null;
		}

		public void setStatus(int status)
		{
			this.setStatus(status, 0);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				// The finally ensures base disposal still runs if clearing the fields throws.
				try {
					ReleaseControls();
				} finally {
					base.Dispose(disposing);
				}
			} else {
				base.Dispose(disposing);
			}
		}
	}
}
