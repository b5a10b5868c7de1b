/*
 * Header label for one grid column: it shows the given text at the given width and carries the
 * Type the caller pairs with that column's cells, read back through CellType.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace Bratadex
{
  /// <summary>
  /// 表のヘッダ用ラベル
  /// </summary>
  public class CGridColumn : Label
  {
    public Type m_typCell;

    public Type CellType
    {
      get { return m_typCell; }
    }

    public CGridColumn(int nCol, string strText, int nWidth, Type typCell)
      : base()
    {
      bool bInitialized = false;
      try
      {
        this.Text = strText;
        this.Width = nWidth;
        this.BackColor = Color.FromArgb(242, 242, 242);
        this.BorderStyle = BorderStyle.FixedSingle;
        this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
        // Names are built from the column index, e.g. nCol 3 gives "Grid_Col_3", so the header can
        // be looked up by name.
        this.Name = string.Format("Grid_Col_{0}", nCol);
        this.TextAlign = ContentAlignment.MiddleLeft;
        // Stored as given, without checking; null is accepted.
        m_typCell = typCell;

        bInitialized = true;
      }
      finally
      {
        if (!bInitialized)
        {
          base.Dispose(true);
        }
      }
    }
  }
}
