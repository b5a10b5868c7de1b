/*
 * Wraps a CGrid with two auto-scrolling panels that act as its horizontal and vertical scroll
 * bars, and turns their scroll values into positions of the grid's header and rows containers.
 * CreateContainer puts the grid and both panels in one parent and hooks scroll, wheel and idle
 * events. SetSizeAndPosition and Layout place the panels below and to the right of the grid, and
 * Layout also gives them thin children sized to the grid's content so that their own bars appear.
 * OnScroll, OnMouseWheel and ScrollToBottom share one mapping from a panel scroll value to a
 * rows-container Top and a row index for RowsSwapping. CreateContainer must run before the cursor
 * tests and the idle handler, which use the parent container.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Bratadex
{
    public class CGridSingle
    {
        // Fields
        protected int m_cyHScroll;
        /// <summary>
        /// Together with m_cyHScroll above, this is the pixel height of the horizontal panel and
        /// the width of the vertical one; m_cyHScroll + 1 is also the offset passed to CalcRowIndex
        /// and RowsSwapping.
        /// </summary>
        protected int m_cxVScroll;
        /// <summary>
        /// Requested data row count, capped at 5000 by ComposeRows and the RowDataCount setter; the
        /// scroll math reads m_Grid.RowDataCount instead.
        /// </summary>
        protected int m_nRowDataCount = 0;
        protected Point m_ptGridSingle;
        protected Size m_sizeGridSingle;
        /// <summary>
        /// Null until CreateContainer stores it; the cursor tests and Application_OnIdle
        /// dereference it.
        /// </summary>
        protected Control m_ctrlParentContainer;
        protected CGrid m_Grid;
        /// <summary>
        /// Panels standing in for scroll bars: their AutoScroll bars scroll the thin placeholder
        /// children that Layout adds, and their Scroll events drive OnScroll.
        /// </summary>
        protected Panel m_pnlHScroll;
        protected Panel m_pnlVScroll;

        // Methods
        public CGridSingle()
        {
            m_cyHScroll = 18;
            m_cxVScroll = 18;
            m_ctrlParentContainer = null;

            // The panels are created here but are not placed in any container until
            // CreateContainer.
            m_Grid = new CGrid();
            m_pnlHScroll = new Panel();
            m_pnlVScroll = new Panel();
        }

        public int AddCol(string strText, int nWidth, Type typCell)
        {
            return m_Grid.AddCol(strText, nWidth, typCell);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateContainer(Control ctrlParentContainer)
        {
            // A null parent fails before any state changes; if m_Grid.CreateContainer fails, the
            // parent stays stored but the panels are not added and no handlers are attached.
            if (ctrlParentContainer == null)
                return false;

            m_ctrlParentContainer = ctrlParentContainer;

            if (!m_Grid.CreateContainer(m_ctrlParentContainer))
                return false;

            // The panels go into the parent container, not the grid, so their Bounds are in parent
            // coordinates, which the cursor tests rely on.
            m_ctrlParentContainer.Controls.Add(m_pnlHScroll);
            m_ctrlParentContainer.Controls.Add(m_pnlVScroll);

            m_pnlHScroll.AutoScroll = true;
            m_pnlHScroll.BackColor = Color.White;
            m_pnlVScroll.AutoScroll = true;
            m_pnlVScroll.BackColor = Color.White;

            m_pnlVScroll.Visible = m_pnlVScroll.VerticalScroll.Visible;

            m_pnlHScroll.Scroll += new ScrollEventHandler(this.OnScroll);
            m_pnlVScroll.Scroll += new ScrollEventHandler(this.OnScroll);

            // Wheel events over the vertical panel or the grid body both reach OnMouseWheel, which
            // checks the cursor position again itself.
            m_pnlVScroll.MouseWheel += new MouseEventHandler(this.OnMouseWheel);
            m_Grid.GridContainer.MouseWheel += new MouseEventHandler(this.OnMouseWheel);

            // The idle hook is removed when the parent container is disposed.
            Application.Idle += new EventHandler(Application_OnIdle);
            m_ctrlParentContainer.Disposed += (s, e) => Application.Idle -= new EventHandler(Application_OnIdle);

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetSizeAndPosition(Point ptGridSingle, Size sizeGridSingle)
        {
            m_ptGridSingle = ptGridSingle;
            m_sizeGridSingle = sizeGridSingle;

            Point p;
            Size s;

            int cxView = m_sizeGridSingle.Width;
            int cyView = m_sizeGridSingle.Height;

            int x = m_ptGridSingle.X;
            int y = m_ptGridSingle.Y;

            p = new Point(x, y);
            s = new Size(cxView, cyView);

            if (!m_Grid.SetSizeAndPosition(p, s))
                return false;

            // Only the grid takes the requested rectangle and the panels sit outside it; e.g.
            // 400x300 at (x, y) puts the horizontal panel at (x, y + 300), 400 by m_cyHScroll, and
            // the vertical one at (x + 400, y + ColHeight), m_cxVScroll wide and 300 - ColHeight
            // tall.
            m_pnlHScroll.Left = m_Grid.Location.X;
            m_pnlHScroll.Top = m_Grid.Location.Y + m_Grid.Size.Height;
            m_pnlHScroll.Width = m_Grid.Size.Width;
            m_pnlHScroll.Height = m_cyHScroll;

            // Each panel is shown only while its own AutoScroll bar is visible, so a direction
            // with nothing to scroll shows no bar.
            m_pnlHScroll.Visible = m_pnlHScroll.HorizontalScroll.Visible;

            m_pnlVScroll.Left = m_Grid.Location.X + m_Grid.Size.Width;
            m_pnlVScroll.Top = m_Grid.Location.Y + m_Grid.ColHeight;
            m_pnlVScroll.Width = m_cxVScroll;
            // Starting below ColHeight keeps the vertical bar beside the rows only, so its height
            // is the visible rows height used as cyVScroll in the scroll mapping.
            m_pnlVScroll.Height = m_Grid.Size.Height - m_Grid.ColHeight;

            m_pnlVScroll.Visible = m_pnlVScroll.VerticalScroll.Visible;

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ComposeRows(int nRowDataCount)
        {
            // Counts above 5000 are clamped before reaching the grid; negative counts pass through
            // unchanged.
            if (nRowDataCount > 5000)
                m_nRowDataCount = 5000;
            else
                m_nRowDataCount = nRowDataCount;

            if (!m_Grid.ComposeRows(m_nRowDataCount))
                return false;

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Layout()
        {
            Panel pnlCont = null;
            Panel pnlColorVScroll = null;
            Button btnColorRht = null;

            // The grid lays itself out first; the placeholder sizes below are taken from its
            // containers afterwards.
            if (!m_Grid.Layout())
                return false;

            // A 1-pixel-high panel as wide as the column container gives the horizontal panel
            // content of the grid's full width, so its bar range matches the grid's.
            pnlCont = new Panel();
            pnlCont.Width = m_Grid.ColsContainer.Width;
            pnlCont.Height = 1;
            pnlCont.BackColor = Color.White;

            // A 1-pixel-wide panel as tall as the rows container gives the vertical panel its
            // range; that height is the virtual extent the scroll mapping later rescales to the
            // real one.
            pnlColorVScroll = new Panel();
            pnlColorVScroll.Width = 1;
            pnlColorVScroll.Height = m_Grid.RowsContainer.Height;
            pnlColorVScroll.BackColor = Color.White;

            btnColorRht = new Button();
            btnColorRht.Width = 1;
            btnColorRht.Height = 1;
            btnColorRht.BackColor = Color.White;

            m_pnlHScroll.Left = m_Grid.Location.X;
            m_pnlHScroll.Top = m_Grid.Location.Y + m_Grid.Size.Height;
            m_pnlHScroll.Width = m_Grid.Size.Width;
            m_pnlHScroll.Height = m_cyHScroll;

            // Clearing first makes a repeated Layout replace the placeholders instead of adding
            // more.
            m_pnlHScroll.Controls.Clear();
            m_pnlHScroll.Controls.Add(pnlCont);
            m_pnlHScroll.Visible = m_pnlHScroll.HorizontalScroll.Visible;

            m_pnlVScroll.Left = m_Grid.Location.X + m_Grid.Size.Width;
            m_pnlVScroll.Top = m_Grid.Location.Y + m_Grid.ColHeight;
            m_pnlVScroll.Width = m_cxVScroll;
            m_pnlVScroll.Height = m_Grid.Size.Height - m_Grid.ColHeight;

            m_pnlVScroll.Controls.Clear();
            m_pnlVScroll.Controls.Add(pnlColorVScroll);
            m_pnlVScroll.Controls.Add(btnColorRht);
            m_pnlVScroll.Visible = m_pnlVScroll.VerticalScroll.Visible;

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CursorInControl()
        {
            bool bInGrid;
            bool bInHScroll;
            bool bInVScroll;

            Point ptCurrent = Cursor.Position;

            Point ptGrid;
            Point ptHScroll;
            Point ptVScroll;

            // The grid is tested in its own client coordinates, and both panels in the parent's,
            // because their Bounds are relative to the parent container.
            ptGrid = m_Grid.GridContainer.PointToClient(ptCurrent);
            ptHScroll = m_ctrlParentContainer.PointToClient(ptCurrent);
            ptVScroll = m_ctrlParentContainer.PointToClient(ptCurrent);

            Rectangle rectGrid = m_Grid.GridContainer.ClientRectangle;
            Rectangle rectHScroll = m_pnlHScroll.Bounds;
            Rectangle rectVScroll = m_pnlVScroll.Bounds;

            bInGrid = rectGrid.Contains(ptGrid);
            bInHScroll = rectHScroll.Contains(ptHScroll);
            bInVScroll = rectVScroll.Contains(ptVScroll);

            if (!bInGrid && !bInHScroll && !bInVScroll)
                return false;

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CursorInVScrollBar()
        {
            Point ptCurrent = Cursor.Position;
            Point ptVScroll;

            ptVScroll = m_ctrlParentContainer.PointToClient(ptCurrent);

            Rectangle rectVScroll = m_pnlVScroll.Bounds;

            bool bInVScroll = rectVScroll.Contains(ptVScroll);

            if (!bInVScroll)
                return false;

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CursorInRows()
        {
            Point ptCurrent = Cursor.Position;
            Point ptGrid;

            // Only the grid container's client area counts, so the scroll panels are excluded.
            ptGrid = m_Grid.GridContainer.PointToClient(ptCurrent);

            Rectangle rectGrid = m_Grid.GridContainer.ClientRectangle;

            bool bInGrid = rectGrid.Contains(ptGrid);

            if (!bInGrid)
                return false;

            return true;
        }

        public int GetVScrollBarHeight()
        {
            // Returns 0 once the panel is disposed, as after its parent is disposed, so the max
            // calculations then use the full area height.
            if (m_pnlVScroll == null) return 0;
            if (m_pnlVScroll.IsDisposed) return 0;

            return m_pnlVScroll.Height;
        }

        /// <summary>
        /// The rows container's height is the virtual extent, the range the vertical panel's bar
        /// covers through its placeholder child.
        /// </summary>
        public int GetVScrollAreaHeightVirtual()
        {
            if (m_Grid == null)
                return 0;

            if (m_Grid.RowsContainer == null)
                return 0;

            return m_Grid.RowsContainer.Height;
        }

        public int GetVScrollAreaHeightReal()
        {
            if (m_Grid == null)
                return 0;

            // The real extent comes from the data row count and row height through
            // RoundUpDivision; scroll positions are rescaled to it.
            return m_Grid.RowDataCount.RoundUpDivision(m_Grid.RowHeight);
        }

        public int CalcVScrollMaxVirtual()
        {
            int cyMax;
            int cyHeightScrollArea;

            int cyHeightVScroll = GetVScrollBarHeight();
            cyHeightScrollArea = GetVScrollAreaHeightVirtual();
            // The maximum offset is extent minus visible height; e.g. a 3000-pixel rows container
            // beside a 400-pixel panel gives 2600, and a container shorter than the panel gives a
            // negative value.
            cyMax = cyHeightScrollArea - cyHeightVScroll;

            return cyMax;
        }

        public int CalcVScrollMaxReal()
        {
            int cyMax;
            int cyHeightScrollArea;

            int cyHeightVScroll = GetVScrollBarHeight();
            cyHeightScrollArea = GetVScrollAreaHeightReal();
            cyMax = cyHeightScrollArea - cyHeightVScroll;

            return cyMax;
        }

        public int CalcScrollVolumeFromVScrollBarValue(int nVScrollBarValue)
        {
            int nScrollVolume;

            nScrollVolume = nVScrollBarValue;

            int nVirtualMax = CalcVScrollMaxVirtual();
            int nRealMax = CalcVScrollMaxReal();

            // The exact virtual maximum maps straight to the real maximum, so truncation cannot
            // stop short of the end; e.g. virtual 2600 and real 5200 scale 1300 to 2600 and map
            // 2600 to 5200. A virtual maximum of zero or less leaves the value unscaled.
            if (nScrollVolume == nVirtualMax)
            {
                nScrollVolume = nRealMax;
            }
            else if (nVirtualMax > 0)
            {
                double dScale = (double)nRealMax / nVirtualMax;
                nScrollVolume = (int)(nVScrollBarValue * dScale);
            }

            return nScrollVolume;
        }

        public int CalcTopFromVScrollVolume(int nVScrollVolume)
        {
            if (m_Grid == null)
                return 0;

            if (m_Grid.ColsContainer == null)
                return 0;

            // The rows top starts at the header height minus one and moves up by the scroll
            // volume; e.g. header 25 and volume 500 give -476.
            return m_Grid.ColsContainer.Height - 1 - nVScrollVolume;
        }

        public int CalcVirtualTopFromScrollVolume(int nVScrollVolume)
        {
            if (m_Grid == null)
                return 0;

            int nRowCount = 0;
            if (m_Grid.Rows != null)
            {
                nRowCount = m_Grid.Rows.Count;
            }

            int top = CalcTopFromVScrollVolume(nVScrollVolume);

            // C# remainder keeps the dividend's sign, so a negative top stays negative but is
            // wrapped into one band; e.g. RowHeight 21 and 30 rows give 20 * 30 * 10 = 6000, and
            // -7000 becomes -1000.
            int iTop = top % ((m_Grid.RowHeight - 1) * nRowCount * 10);

            return iTop;
        }

        public void ScrollToBottom()
        {
            if (m_Grid == null) return;
            if (m_Grid.ColsContainer == null) return;
            if (m_Grid.RowsContainer == null) return;
            if (m_pnlVScroll == null) return;

            int nMax = CalcVScrollMaxVirtual();
            // Moves the panel's own bar to the bottom, then computes the rows position here with
            // the same mapping OnScroll applies.
            m_pnlVScroll.AutoScrollPosition = new Point(0, nMax);

            int cyWhole = m_Grid.RowsContainer.Height;
            int cyVScroll = m_pnlVScroll.Height;
            int cyRealWhole = m_Grid.RowDataCount.RoundUpDivision(m_Grid.RowHeight);

            int nRealPosW = cyWhole - cyVScroll;
            int nRealPosR = cyRealWhole - cyVScroll;

            int nRealPos1;
            // While the panel is not disposed, nMax is computed from the same two heights as
            // nRealPosW, so the first branch applies and the real maximum is taken.
            if (nMax == nRealPosW)
            {
                nRealPos1 = nRealPosR;
            }
            else if (nRealPosW > 0)
            {
                double dScale;

                dScale = (double)nRealPosR / nRealPosW;

                nRealPos1 = (int)(nMax * dScale);
            }
            else
            {
                nRealPos1 = nMax;
            }

            int cyPos = m_Grid.ColsContainer.Height - 1 - nRealPos1;

            // With no rows the wrap modulus is zero and cyPos is used unwrapped.
            int nWrap = (m_Grid.RowHeight - 1) * m_Grid.Rows.Count * 10;
            int I = (nWrap != 0) ? cyPos % nWrap : cyPos;

            // Til comes from the unwrapped cyPos while the container Top uses the wrapped I, so
            // RowsSwapping receives both the container placement and the data position.
            int cy = m_cyHScroll + 1;

            // Set the actual RowsContainer's Top value.
            m_Grid.RowsContainer.Top = I;

            // For RowsSwapping.
            int Til = CommonCs.CalcRowIndex(m_Grid.RowHeight, cy, cyPos);
            CommonCs.CalcRowIndex(m_Grid.RowHeight, cy, I);

            // Call RowsSwapping.
            m_Grid.RowsSwapping(m_cyHScroll + 1, I, Til);
        }

        protected void OnScroll(object sender, ScrollEventArgs e)
        {
            int cyVScroll;
            int cyRowsContainer;
            int cyRealContainer;

            int nRealChkPos;
            int nRealPos;
            int nScrollPos;
            int cyPos;
            double d;
            int iTop;

            switch (e.ScrollOrientation)
            {
                case ScrollOrientation.HorizontalScroll :
                    // Horizontal scrolling slides the header and rows containers left together by
                    // the scroll value, keeping the columns aligned.
                    m_Grid.ColsContainer.Left = 0 - e.NewValue;
                    m_Grid.RowsContainer.Left = m_Grid.ColsContainer.Left;
                    break;
                case ScrollOrientation.VerticalScroll :
                    cyVScroll = m_pnlVScroll.Height;
                    cyRowsContainer = m_Grid.RowsContainer.Height;
                    cyRealContainer = m_Grid.RowDataCount.RoundUpDivision(m_Grid.RowHeight);

                    // Same virtual-to-real mapping as CalcScrollVolumeFromVScrollBarValue, written
                    // out inline from the panel and container heights.
                    nRealChkPos = cyRowsContainer - cyVScroll;
                    nRealPos = cyRealContainer - cyVScroll;

                    nScrollPos = e.NewValue;

                    if (nScrollPos == nRealChkPos)
                    {
                        nScrollPos = nRealPos;
                    }
                    else if (nRealChkPos > 0)
                    {
                        d = (double)nRealPos / nRealChkPos;
                        nScrollPos = (int)(e.NewValue * d);
                    }

                    cyPos = m_Grid.ColsContainer.Height - 1 - nScrollPos;

                    // As in ScrollToBottom, the wrapped iTop places the container, and the
                    // unwrapped cyPos yields the row index Til for RowsSwapping.
                    iTop = cyPos % ((m_Grid.RowHeight - 1) * m_Grid.Rows.Count * 10);

                    int cy = m_cyHScroll + 1;

                    // Set the actual RowsContainer's Top value.
                    m_Grid.RowsContainer.Top = iTop;

                    // For RowsSwapping.
                    int Til = CommonCs.CalcRowIndex(m_Grid.RowHeight, cy, cyPos);
                    CommonCs.CalcRowIndex(m_Grid.RowHeight, cy, iTop);
                    // Call RowsSwapping.
                    m_Grid.RowsSwapping(m_cyHScroll + 1, iTop, Til);
                    break;
            }
        }

        protected void OnMouseWheel(object sender, MouseEventArgs e)
        {
            VScrollProperties vsp = null;

            // Wheel input is ignored unless the cursor is over the grid or either panel and the
            // vertical bar is showing.
            if (!CursorInControl()) return;

            // 컨트롤 위에 커서가 있을 때 커서에서의 델타값을 증가 및 감소시킨다.
            vsp = m_pnlVScroll.VerticalScroll;
            if (!vsp.Visible) return;

            // Maximum + 1 - LargeChange is the highest value a user can reach on a Windows Forms
            // scroll bar; one 120-unit notch gives -4 SmallChange steps, e.g. Value 50,
            // SmallChange 5 and Delta 120 give 30, and deltas below 30 give no movement.
            int iMax = vsp.Maximum + 1 - vsp.LargeChange;
            int iDelta = -(e.Delta / 30) * vsp.SmallChange;

            int iValue = Math.Min(Math.Max(vsp.Value + iDelta, vsp.Minimum), iMax);

            // Setting Value moves the panel's bar; the rows are then repositioned from the clamped
            // value with the same mapping as OnScroll.
            vsp.Value = iValue;

            Point scroll = m_pnlVScroll.AutoScrollPosition;
            System.Diagnostics.Debug.WriteLine(string.Format("### vscrollpos: {0}", scroll));

            int cyVScroll;
            int cyRowsContainer;
            int cyRealContainer;

            int nRealChkPos;
            int nRealPos;
            int nScrollPos;
            int cyPos;
            double d;
            int iTop;

            cyVScroll = m_pnlVScroll.Height;
            cyRowsContainer = m_Grid.RowsContainer.Height;
            cyRealContainer = m_Grid.RowDataCount.RoundUpDivision(m_Grid.RowHeight);

            nRealChkPos = cyRowsContainer - cyVScroll;
            nRealPos = cyRealContainer - cyVScroll;

            nScrollPos = iValue;

            if (nScrollPos == nRealChkPos)
            {
                nScrollPos = nRealPos;
            }
            else if (nRealChkPos > 0)
            {
                d = (double)nRealPos / nRealChkPos;
                nScrollPos = (int)(iValue * d);
            }

            cyPos = m_Grid.ColsContainer.Height - 1 - nScrollPos;

            iTop = cyPos % ((m_Grid.RowHeight - 1) * m_Grid.Rows.Count * 10);

            int cy = m_cyHScroll + 1;

            // Set the actual RowsContainer's Top value.
            m_Grid.RowsContainer.Top = iTop;

            // For RowsSwapping.
            int Til = CommonCs.CalcRowIndex(m_Grid.RowHeight, cy, cyPos);
            CommonCs.CalcRowIndex(m_Grid.RowHeight, cy, iTop);
            // Call RowsSwapping.
            m_Grid.RowsSwapping(m_cyHScroll + 1, iTop, Til);
        }

        /// <summary>
        /// OnIdle
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event args</param>
        protected void Application_OnIdle(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form frm = null;
            Control ctrlFocused = null;

            // Runs on every idle pass while subscribed and acts only while the grid's form is the
            // active form.
            frm = m_ctrlParentContainer.FindForm();

            if (frm == null) return;
            if (System.Windows.Forms.Form.ActiveForm != frm) return;

            ctrlFocused = frm.ActiveControl;

            bool bIsFocusedinGrid = false;
            // A focused control outside the grid container ends the check, leaving focus elsewhere
            // on the form alone; with nothing focused the cursor checks still run.
            if (ctrlFocused != null)
            {
                if (m_Grid.GridContainer.Contains(ctrlFocused))
                {
                    bIsFocusedinGrid = true;
                }
                else if (m_Grid.GridContainer == ctrlFocused)
                {
                    bIsFocusedinGrid = true;
                }
                else
                {
                    return;
                }

                if (!bIsFocusedinGrid)
                {
                    if (ctrlFocused.GetType() == typeof(ComboBox))
                    {
                        return;
                    }
                }
            }

            // Scroll Bar가 Focus 상태인지 체크
            bool bIsFocusedinVScrollBar = ctrlFocused == m_pnlVScroll ? true : false;
            bool bIsFocusedinHScrollBar = ctrlFocused == m_pnlHScroll ? true : false;

            // At most one branch runs per idle pass; selecting m_pnlVScroll puts focus on a
            // control whose MouseWheel is wired to OnMouseWheel.
            bool bInControl = CursorInControl();
            bool bInRows = CursorInRows();
            bool bInVScrollBar = CursorInVScrollBar();

            if (bIsFocusedinVScrollBar && !bInControl)
            {
                // VScrollBar에 Focus가 걸려있고 Control 영역을 벗어났을 경우 Panel 부모에
                // Focus를 준다.
                m_ctrlParentContainer.Select();
            }
            else if (bInVScrollBar && !bIsFocusedinVScrollBar)
            {
                // VScrollBar에 Focus가 걸려있지 않은 상태에서 VScrollBar위에 Cursor가 있으면
                // VScrollBar에 Focus를 준다.
                m_pnlVScroll.Select();
            }
            else if (bInRows && !bIsFocusedinGrid)
            {
                // Grid 위에 Cursor가 있는데 Grid에 Focus가 걸려있지 않을 경우 Focus를 준다
                m_pnlVScroll.Select();
            }
        }

        // Properties
        public Control ParentContainer
        {
            get
            {
                return m_ctrlParentContainer;
            }
        }

        /// <summary>
        /// Setting Location or Size only stores the value; nothing moves until SetSizeAndPosition
        /// is called.
        /// </summary>
        public Point Location
        {
            get
            {
                return m_ptGridSingle;
            }
            set
            {
                m_ptGridSingle = value;
            }
        }

        public Size Size
        {
            get
            {
                return m_sizeGridSingle;
            }
            set
            {
                m_sizeGridSingle = value;
            }
        }

        /// <summary>
        /// The setter clamps like ComposeRows but does not pass the count to the grid.
        /// </summary>
        public int RowDataCount
        {
            get
            {
                return m_nRowDataCount;
            }
            set
            {
                if (value > 5000)
                    m_nRowDataCount = 5000;
                else
                    m_nRowDataCount = value;
            }
        }

        public CGrid Grid
        {
            get
            {
                return m_Grid;
            }
        }
    }
}
