/*
 * A bordered, fixed-size label that holds three CImageButton children (detail, edit, delete) and
 * exposes them through read-only properties. It does no positioning of its own: CGridRow.Layout
 * centres and stacks the buttons and wires their Click events.
 */
using System.Drawing;
using System.Management;
using System.Windows;
using System.Windows.Forms;

namespace Bratadex
{
	public class CGridCellCommand4 : Label
	{
		private CImageButton m_btnDetail;
		private CImageButton m_btnEdit;
		private CImageButton m_btnDelete;

		public CGridCellCommand4()
		{
			// If any step throws, bDone stays false and the finally block disposes the partly
			// built label before the exception reaches the caller.
			bool bDone = false;
			try
			{
				AutoSize = false;

				BorderStyle = BorderStyle.FixedSingle;

				Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, 128);

				TextAlign = ContentAlignment.MiddleLeft;

				m_btnDetail = new CImageButton("imgBtnDetSm.png", "imgBtnDetSmOv.png");
				m_btnEdit = new CImageButton("imgBtnEdtSm.png", "imgBtnEdtSmOv.png");
				m_btnDelete = new CImageButton("imgBtnDelSm.png", "imgBtnDelSmOv.png");

				Controls.Add(m_btnDetail);
				Controls.Add(m_btnEdit);
				Controls.Add(m_btnDelete);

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

		public CImageButton DeleteButton
		{
			get
			{
				CImageButton btn;
				btn = m_btnDelete;
				return btn;
			}
		}
	}
}
