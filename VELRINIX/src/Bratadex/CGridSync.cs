/*
 * Lays out three grids side by side and keeps them scrolling as one: a left grid whose single
 * column uses CGridCellCheckBox cells, a center grid that holds the caller's columns, and a right
 * grid whose single column uses CGridCellCommand4 cells. The expected call order is AddCol for the
 * center columns, then CreateContainer, SetSizeAndPosition, ComposeRows and Layout. Two AutoScroll
 * panels act as the shared scrollbars, one under the center grid and one right of the right grid.
 * Their scroll, wheel and idle handlers work out one vertical row offset and apply it to all three
 * grids, so their rows stay level.
 */
namespace Bratadex
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class CGridSync
    {
        /// <summary>
        /// Pixel widths of the fixed left and right grids. SetSizeAndPosition subtracts their sum
        /// from the total width to size the center grid.
        /// </summary>
        private int m_nLGridWidth;
        private int m_nRGridWidth;
        /// <summary>
        /// Height of the horizontal scroll panel (18). OnScroll and OnMouseWheel also pass this
        /// value plus one to the row helpers.
        /// </summary>
        private int m_cyHScroll;
        /// <summary>
        /// Width of the vertical scroll panel, which sits outside the right edge of the right grid.
        /// </summary>
        private int m_cxVScroll;
        /// <summary>
        /// Row count after the 5000 cap applied in ComposeRows and in the RowDataCount setter.
        /// </summary>
        private int m_nRowDataCount;
        /// <summary>
        /// Outer bounds as last given to SetSizeAndPosition or the Location and Size setters.
        /// </summary>
        private Point m_ptGridSync;
        private Size m_sizeGridSync;
        private Control m_ctrlParentContainer;
        private CGrid m_LGrid;
        private CGrid m_CGrid;
        private CGrid m_RGrid;
        /// <summary>
        /// Holds a one-pixel-high filler as wide as the center columns, so its horizontal scroll
        /// range matches the center grid's column width.
        /// </summary>
        private Panel m_pnlHScroll;
        /// <summary>
        /// Holds a one-pixel-wide filler as tall as the center rows. Its visibility follows whether
        /// that filler overflows the panel.
        /// </summary>
        private Panel m_pnlVScroll;

        /// <summary>
        /// All three grids get the same 30-pixel header. The vertical panel is placed below the
        /// center grid's ColHeight, so the header heights must stay equal or the rows and the
        /// scrollbar fall out of line.
        /// </summary>
        public CGridSync()
        {
            this.m_nLGridWidth = 60;
            this.m_nRGridWidth = 60;
            this.m_cyHScroll = 0x12;
            this.m_cxVScroll = 0x12;
            this.m_ctrlParentContainer = null;
            this.m_LGrid = new CGrid();
            this.m_CGrid = new CGrid();
            this.m_RGrid = new CGrid();
            this.m_LGrid.ColHeight = 30;
            this.m_CGrid.ColHeight = 30;
            this.m_RGrid.ColHeight = 30;
            this.m_pnlHScroll = new Panel();
            this.m_pnlVScroll = new Panel();
        }

        /// <summary>
        /// Adds a column to the center grid only and returns whatever the center grid's AddCol
        /// returns. The side grids get their columns in CreateContainer.
        /// </summary>
        public int AddCol(string strText, int nWidth, Type typCell)
        {
            int num = this.m_CGrid.AddCol(strText, nWidth, typCell);
            return num;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateContainer(Control ctrlParentContainer)
        {
            bool flag;
            if (ctrlParentContainer == null)
            {
                flag = false;
            }
            else
            {
                this.m_ctrlParentContainer = ctrlParentContainer;
                this.m_LGrid.AddCol("", this.m_nLGridWidth, typeof(CGridCellCheckBox));
                this.m_RGrid.AddCol("", this.m_nRGridWidth, typeof(CGridCellCommand4));
                if (!this.m_LGrid.CreateContainer(this.m_ctrlParentContainer))
                {
                    flag = false;
                }
                else if (!this.m_CGrid.CreateContainer(this.m_ctrlParentContainer))
                {
                    flag = false;
                }
                else if (!this.m_RGrid.CreateContainer(this.m_ctrlParentContainer))
                {
                    flag = false;
                }
                else
                {
                    this.m_ctrlParentContainer.Controls.Add(this.m_pnlHScroll);
                    this.m_ctrlParentContainer.Controls.Add(this.m_pnlVScroll);
                    this.m_pnlHScroll.AutoScroll = true;
                    Color white = Color.White;
                    this.m_pnlHScroll.BackColor = white;
                    this.m_pnlVScroll.AutoScroll = true;
                    white = Color.White;
                    this.m_pnlVScroll.BackColor = white;
                    // Both panels report to one handler, which tells horizontal from vertical by
                    // the event's orientation.
                    this.m_pnlHScroll.Scroll += new ScrollEventHandler(this.OnScroll);
                    this.m_pnlVScroll.Scroll += new ScrollEventHandler(this.OnScroll);
                    // The wheel is hooked on the vertical panel and on all three grid containers,
                    // so turning it over any of them moves all three grids.
                    this.m_pnlVScroll.MouseWheel += new MouseEventHandler(this.OnMouseWheel);
                    this.m_LGrid.GridContainer.MouseWheel += new MouseEventHandler(this.OnMouseWheel);
                    this.m_CGrid.GridContainer.MouseWheel += new MouseEventHandler(this.OnMouseWheel);
                    this.m_RGrid.GridContainer.MouseWheel += new MouseEventHandler(this.OnMouseWheel);
                    // The idle handler is removed when the parent container is disposed.
                    Application.Idle += new EventHandler(this.Application_OnIdle);
                    this.m_ctrlParentContainer.Disposed += (s, e) => Application.Idle -= new EventHandler(this.Application_OnIdle);
                    flag = true;
                }
            }
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetSizeAndPosition(Point ptGridSync, Size sizeGridSync)
        {
            this.m_ptGridSync = ptGridSync;
            this.m_sizeGridSync = sizeGridSync;
            int width = this.m_nLGridWidth;
            int y = this.m_nRGridWidth;
            int num3 = this.m_sizeGridSync.Width - (width + y);
            int height = this.m_sizeGridSync.Height;
            int num5 = height;
            int num6 = this.m_sizeGridSync.Height;
            int num7 = this.m_ptGridSync.X;
            int num8 = num7 + width - 1;
            int num9 = num8 + num3 - 1;
            int nYValue = this.m_ptGridSync.Y;
            int num11 = nYValue;
            int num12 = nYValue;
            Size size = new Size(width, height);
            Size size2 = new Size(num3, num6);
            Size size3 = new Size(y, num5);
            if (!this.m_LGrid.SetSizeAndPosition(new Point(num7, nYValue), size))
            {
                return false;
            }
            if (!this.m_CGrid.SetSizeAndPosition(new Point(num8, num11), size2))
            {
                return false;
            }
            if (!this.m_RGrid.SetSizeAndPosition(new Point(num9, num12), size3))
            {
                return false;
            }
            // The panels are placed from each grid's reported Location and Size, not from the
            // values computed above.
            Point location = this.m_CGrid.Location;
            this.m_pnlHScroll.Left = location.X;
            Point point3 = this.m_CGrid.Location;
            Size size4 = this.m_CGrid.Size;
            this.m_pnlHScroll.Top = point3.Y + size4.Height;
            Size size5 = this.m_CGrid.Size;
            this.m_pnlHScroll.Width = size5.Width;
            this.m_pnlHScroll.Height = this.m_cyHScroll;
            Point point4 = this.m_RGrid.Location;
            Size size6 = this.m_RGrid.Size;
            this.m_pnlVScroll.Left = point4.X + size6.Width;
            Point point5 = this.m_RGrid.Location;
            // The vertical bar starts below the header row and is shortened by the same amount, so
            // it spans only the rows area.
            this.m_pnlVScroll.Top = point5.Y + this.m_CGrid.ColHeight;
            this.m_pnlVScroll.Width = this.m_cxVScroll;
            Size size7 = this.m_RGrid.Size;
            this.m_pnlVScroll.Height = size7.Height - this.m_CGrid.ColHeight;
            // The bar is shown only when the panel's own vertical scrollbar is visible. That
            // depends on the filler from the most recent Layout.
            this.m_pnlVScroll.Visible = this.m_pnlVScroll.VerticalScroll.Visible;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ComposeRows(int nRowDataCount)
        {
            if (nRowDataCount > 0x1388)
            {
                nRowDataCount = 0x1388;
            }
            this.m_nRowDataCount = nRowDataCount;
            if (!this.m_LGrid.ComposeRows(this.m_nRowDataCount))
            {
                return false;
            }
            if (!this.m_CGrid.ComposeRows(this.m_nRowDataCount))
            {
                return false;
            }
            if (!this.m_RGrid.ComposeRows(this.m_nRowDataCount))
            {
                return false;
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Layout()
        {
            Button button = null;
            Panel panel = null;
            Panel panel2 = null;
            if (!this.m_LGrid.Layout())
            {
                return false;
            }
            if (!this.m_CGrid.Layout())
            {
                return false;
            }
            if (!this.m_RGrid.Layout())
            {
                return false;
            }
            // The horizontal filler is as wide as the center column headers. When they are wider
            // than the panel, the scroll range equals the overflow.
            panel2 = new Panel();
            panel2.Width = this.m_CGrid.ColsContainer.Width;
            panel2.Height = 1;
            Color white = Color.White;
            panel2.BackColor = white;
            // The vertical filler is as tall as the center rows container, so the vertical scroll
            // range follows the total row height.
            panel = new Panel();
            panel.Width = 1;
            panel.Height = this.m_CGrid.RowsContainer.Height;
            white = Color.White;
            panel.BackColor = white;
            button = new Button();
            button.Width = 1;
            button.Height = 1;
            white = Color.White;
            button.BackColor = white;
            Point location = this.m_CGrid.Location;
            this.m_pnlHScroll.Left = location.X;
            Point point2 = this.m_CGrid.Location;
            Size size = this.m_CGrid.Size;
            this.m_pnlHScroll.Top = point2.Y + size.Height;
            Size size2 = this.m_CGrid.Size;
            this.m_pnlHScroll.Width = size2.Width;
            this.m_pnlHScroll.Height = this.m_cyHScroll;
            // The panels are cleared before the new fillers go in, so repeated Layout calls leave
            // only the latest sizes to drive the scroll range.
            this.m_pnlHScroll.Controls.Clear();
            this.m_pnlHScroll.Controls.Add(panel2);
            Point point3 = this.m_RGrid.Location;
            Size size3 = this.m_RGrid.Size;
            this.m_pnlVScroll.Left = point3.X + size3.Width;
            Point point4 = this.m_RGrid.Location;
            this.m_pnlVScroll.Top = point4.Y + this.m_CGrid.ColHeight;
            this.m_pnlVScroll.Width = this.m_cxVScroll;
            Size size4 = this.m_RGrid.Size;
            this.m_pnlVScroll.Height = size4.Height - this.m_CGrid.ColHeight;
            this.m_pnlVScroll.Controls.Clear();
            this.m_pnlVScroll.Controls.Add(panel);
            this.m_pnlVScroll.Controls.Add(button);
            this.m_pnlVScroll.Visible = this.m_pnlVScroll.VerticalScroll.Visible;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetVScrollPosition(int nNewValue)
        {
            VScrollProperties verticalScroll = null;
            if (this.m_pnlVScroll == null)
            {
                return false;
            }
            if (this.m_LGrid == null)
            {
                return false;
            }
            if (this.m_CGrid == null)
            {
                return false;
            }
            if (this.m_RGrid == null)
            {
                return false;
            }
            verticalScroll = this.m_pnlVScroll.VerticalScroll;
            if (!verticalScroll.Visible)
            {
                return false;
            }
            verticalScroll.Value = nNewValue;
            if (!this.m_LGrid.SetVScrollPosition(nNewValue))
            {
                return false;
            }
            if (!this.m_CGrid.SetVScrollPosition(nNewValue))
            {
                return false;
            }
            if (!this.m_RGrid.SetVScrollPosition(nNewValue))
            {
                return false;
            }
            return true;
        }

        public int GetVScrollPosition()
        {
            int nDefaultPosition = this.m_cyHScroll + 2;
            if (this.m_pnlVScroll == null)
            {
                return nDefaultPosition;
            }
            VScrollProperties verticalScroll = this.m_pnlVScroll.VerticalScroll;
            if (!verticalScroll.Visible)
            {
                return nDefaultPosition;
            }
            return verticalScroll.Value;
        }

        public int GetVScrollLastPosition()
        {
            int num2 = Module1.ahin(this.m_CGrid.RowsContainer.Height, this.m_CGrid.GridContainer.Height);
            return num2;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CursorInControl()
        {
            Point position = Cursor.Position;
            bool flag5 = (this.m_LGrid.GridContainer.ClientRectangle.Contains(this.m_LGrid.GridContainer.PointToClient(position)) || this.m_CGrid.GridContainer.ClientRectangle.Contains(this.m_CGrid.GridContainer.PointToClient(position))) || this.m_RGrid.GridContainer.ClientRectangle.Contains(this.m_RGrid.GridContainer.PointToClient(position));
            Point point2 = this.m_ctrlParentContainer.PointToClient(position);
            if (this.m_pnlHScroll.Bounds.Contains(point2))
            {
                flag5 = true;
            }
            Point point3 = this.m_ctrlParentContainer.PointToClient(position);
            if (this.m_pnlVScroll.Bounds.Contains(point3))
            {
                flag5 = true;
            }
            if (flag5)
            {
                return true;
            }
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CursorInVScrollBar()
        {
            Point position = Cursor.Position;
            Point point2 = this.m_ctrlParentContainer.PointToClient(position);
            if (this.m_pnlVScroll.Bounds.Contains(point2))
            {
                return true;
            }
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CursorInRows()
        {
            Point position = Cursor.Position;
            return ((this.m_LGrid.GridContainer.ClientRectangle.Contains(this.m_LGrid.GridContainer.PointToClient(position)) || this.m_CGrid.GridContainer.ClientRectangle.Contains(this.m_CGrid.GridContainer.PointToClient(position))) || this.m_RGrid.GridContainer.ClientRectangle.Contains(this.m_RGrid.GridContainer.PointToClient(position)));
        }

        protected void OnScroll(object sender, ScrollEventArgs e)
        {
            int y;
            switch (e.ScrollOrientation)
            {
                case ScrollOrientation.HorizontalScroll:
                    this.m_CGrid.ColsContainer.Left = -e.NewValue;
                    this.m_CGrid.RowsContainer.Left = this.m_CGrid.ColsContainer.Left;
                    return;

                case ScrollOrientation.VerticalScroll:
                {
                    // Turns the scroll value into a rows offset. For example, a 30-pixel header
                    // and value 100 give y = -71. With RowHeight 25 and 50 rows the divisor is
                    // 24*500 = 12000, and C#'s remainder keeps the dividend's sign, so the offset
                    // stays -71. With zero rows or a RowHeight of 1 the divisor is zero and the
                    // remainder throws DivideByZeroException.
                    y = this.m_CGrid.ColsContainer.Height - 1 - e.NewValue;
                    int num3 = y % ((this.m_CGrid.RowHeight - 1) * (this.m_CGrid.Rows.Count * 10));
                    this.m_LGrid.RowsContainer.Top = num3;
                    this.m_CGrid.RowsContainer.Top = num3;
                    this.m_RGrid.RowsContainer.Top = num3;
                    // The value from Module1.ahim, together with the offset, is passed to
                    // RowsSwapping on each grid.
                    int num4 = Module1.ahim(this.m_CGrid.RowHeight, this.m_cyHScroll + 1, y);
                    Module1.ahim(this.m_CGrid.RowHeight, this.m_cyHScroll + 1, num3);
                    this.m_CGrid.RowsSwapping(this.m_cyHScroll + 1, num3, num4);
                    this.m_LGrid.RowsSwapping(this.m_cyHScroll + 1, num3, num4);
                    this.m_RGrid.RowsSwapping(this.m_cyHScroll + 1, num3, num4);
                    return;
                }
            }
        }

        protected void OnMouseWheel(object sender, MouseEventArgs e)
        {
            if (this.CursorInControl())
            {
                VScrollProperties verticalScroll = this.m_pnlVScroll.VerticalScroll;
                if (verticalScroll.Visible)
                {
                    int y;
                    // The highest reachable value is Maximum + 1 - LargeChange. For example,
                    // Maximum 999 and LargeChange 200 give 800.
                    int maximum = verticalScroll.Maximum + 1;
                    int largeChange = verticalScroll.LargeChange;
                    int num3 = maximum - largeChange;
                    // Each 30 units of wheel delta moves one SmallChange, against the delta's
                    // sign. One downward notch (-120) with SmallChange 5 gives +20, so 790 would
                    // become 810 and be clamped to 800. Integer division makes deltas smaller than
                    // 30 in size move nothing.
                    int num5 = -(e.Delta / 30) * verticalScroll.SmallChange;
                    int newValue = Math.Min(Math.Max(verticalScroll.Value + num5, verticalScroll.Minimum), num3);
                    verticalScroll.Value = newValue;
                    y = this.m_CGrid.ColsContainer.Height - 1 - newValue;
                    int num7 = y % ((this.m_CGrid.RowHeight - 1) * (this.m_CGrid.Rows.Count * 10));
                    this.m_LGrid.RowsContainer.Top = num7;
                    this.m_CGrid.RowsContainer.Top = num7;
                    this.m_RGrid.RowsContainer.Top = num7;
                    int num8 = Module1.ahim(this.m_CGrid.RowHeight, this.m_cyHScroll + 1, y);
                    Module1.ahim(this.m_CGrid.RowHeight, this.m_cyHScroll + 1, num7);
                    this.m_CGrid.RowsSwapping(this.m_cyHScroll + 1, num7, num8);
                    this.m_LGrid.RowsSwapping(this.m_cyHScroll + 1, num7, num8);
                    this.m_RGrid.RowsSwapping(this.m_cyHScroll + 1, num7, num8);
                }
            }
        }

        protected void Application_OnIdle(object sender, System.EventArgs e)
        {
            Control activeControl;
            System.Windows.Forms.Form f = this.m_ctrlParentContainer.FindForm();
            if (f != null)
            {
                if (System.Windows.Forms.Form.ActiveForm == f)
                {
                    activeControl = f.ActiveControl;
                    if (activeControl != null)
                    {
                        bool flag = false;
                        if (this.m_LGrid.GridContainer.Contains(activeControl))
                        {
                            flag = true;
                        }
                        else if (this.m_LGrid.GridContainer == activeControl)
                        {
                            flag = true;
                        }
                        else if (this.m_CGrid.GridContainer.Contains(activeControl))
                        {
                            flag = true;
                        }
                        else if (this.m_CGrid.GridContainer == activeControl)
                        {
                            flag = true;
                        }
                        else if (this.m_RGrid.GridContainer.Contains(activeControl))
                        {
                            flag = true;
                        }
                        else if (this.m_RGrid.GridContainer == activeControl)
                        {
                            flag = true;
                        }
                        // A focused ComboBox outside the three grid containers keeps its focus.
                        // Contains covers child controls, and the equality checks cover each
                        // container itself.
                        if (!flag && (activeControl.GetType() == typeof(ComboBox)))
                        {
                            return;
                        }
                    }
                    bool flag2 = activeControl == this.m_pnlVScroll;
                    bool flag4 = this.CursorInControl();
                    bool flag5 = this.CursorInVScrollBar();
                    // While the panel already has focus and the cursor is away from the grids and
                    // panels, nothing changes.
                    if (flag2 && !flag4)
                    {
                        return;
                    }
                    if (flag5 && !flag2)
                    {
                        this.m_pnlVScroll.Select();
                    }
                }
            }
        }

        public Control ParentContainer =>
            this.m_ctrlParentContainer;

        /// <summary>
        /// The setter only stores the point. It does not move the grids or panels;
        /// SetSizeAndPosition does that.
        /// </summary>
        public Point Location
        {
            get => 
                this.m_ptGridSync;
            set
            {
                this.m_ptGridSync = value;
            }
        }

        /// <summary>
        /// Like Location, the setter only stores the size and lays nothing out again.
        /// </summary>
        public Size Size
        {
            get =>
                this.m_sizeGridSync;
            set
            {
                this.m_sizeGridSync = value;
            }
        }

        /// <summary>
        /// Applies the same 5000 cap as ComposeRows but does not rebuild the grids' rows.
        /// </summary>
        public int RowDataCount
        {
            get => 
                this.m_nRowDataCount;
            set
            {
                if (value > 0x1388)
                {
                    this.m_nRowDataCount = 0x1388;
                }
                else
                {
                    this.m_nRowDataCount = value;
                }
            }
        }

        /// <summary>
        /// Exposes the inner grids directly. Changes made through them bypass the syncing done by
        /// this class.
        /// </summary>
        public CGrid CGrid =>
            this.m_CGrid;

        public CGrid LGrid =>
            this.m_LGrid;

        public CGrid RGrid =>
            this.m_RGrid;
    }
}
