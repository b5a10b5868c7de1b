/*
 * A bordered, fixed-size label that holds detail, edit and cancel CImageButton children and
 * exposes each through a getter. CGridRow.Layout sizes the label, stacks the three buttons and
 * turns their clicks into row commands.
 */
using System.Drawing;
using System.Management;
using System.Windows;
using System.Windows.Forms;

namespace Bratadex
{
	public class CGridCellCommand5 : Label
	{
		private CImageButton m_btnDetail;
		private CImageButton m_btnEdit;
		private CImageButton m_btnCancel;

		public CGridCellCommand5()
		{
			// bDone is set only after every child is created and added, so an exception part-way
			// leaves it false and the label disposes itself in finally.
			bool bDone = false;
			try
			{
				AutoSize = false;

				BorderStyle = BorderStyle.FixedSingle;

				Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, 128);

				TextAlign = ContentAlignment.MiddleLeft;

				m_btnDetail = new CImageButton("imgBtnDetSm.png", "imgBtnDetSmOv.png");
				m_btnEdit = new CImageButton("imgBtnEdtSm.png", "imgBtnEdtSmOv.png");
				m_btnCancel = new CImageButton("imgBtnCancSm.png", "imgBtnCancSmOv.png");

				Controls.Add(m_btnDetail);
				Controls.Add(m_btnEdit);
				Controls.Add(m_btnCancel);

				bDone = true;
			}
			finally
			{
				if (!bDone)
				{
					this.Dispose(true);
				}
			}
		}

		public CImageButton DetailButton
		{
			get
			{
				CImageButton btn;
				btn = m_btnDetail;
				return btn;
			}
		}

		public CImageButton EditButton
		{
			get
			{
				CImageButton btn;
				btn = m_btnEdit;
				return btn;
			}
		}

		public CImageButton CancelButton
		{
			get
			{
				CImageButton btn;
				btn = m_btnCancel;
				return btn;
			}
		}
	}
}
