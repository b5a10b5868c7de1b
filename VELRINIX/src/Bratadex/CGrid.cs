/*
 * Builds a scrolling grid in Windows Forms from three panels: an outer grid panel holding a
 * column-header panel and a row panel, placed inside a parent control. Columns are registered with
 * AddCol, CreateContainer builds the panels and attaches them, ComposeRows rebuilds a small pool
 * of CGridRow objects sized to the grid height and the record count, and Layout positions headers
 * and rows. SetVScrollPosition moves the row panel and calls RowsSwapping, which rotates the pool
 * by giving each row new VirtualRow and RealRow indexes and raising OnGridRowLayouted per row so
 * subscribers can fill it. Row commands and mouse hover and leave are forwarded from each row
 * through the grid's own events. CreateContainer has to run first, since SetSizeAndPosition and
 * Layout use the panels it creates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace Bratadex
{

    public class CGrid
    {
        //
        //m_pnlGrid
        //  m_pnlCols
        //  m_pnlRows
        //

        // --------------------------------------------------
        // 1. Constructors, Destructors.
        // --------------------------------------------------
        //
        // constructor & destructor
        // 
        public CGrid()
        {
            //
            //초기화
            //               
            m_nColHeight = 20;
            // Defaults are a 20 pixel header, 66 pixel rows and a 300 by 400 grid at the origin,
            // until properties or SetSizeAndPosition change them.
            m_nRowHeight = 66;
            m_nRowDataCount = 0;           
            Point ptGrid = new Point( 0, 0 );
            m_ptGrid = ptGrid;
            Size sizeGrid = new Size(300, 400);
            m_sizeGrid = sizeGrid;                       
            // Both lists are created once here and later emptied with Clear, so AddCol can be
            // called before CreateContainer.
            m_lstCol = new List<CGridColumn>();
            m_lstRow = new List<CGridRow>();    
        }

        // --------------------------------------------------
        // 그리드를 구성하는 컨트롤들을 출력한다.
        // --------------------------------------------------
        protected CGridRow AddRow()
        {
            CGridRow gridRowRet = null;
            if( m_lstCol == null )
            {
                //
                //잘못된 조건
                //
                return null;
            }
            else if( m_lstRow == null )
            {
                //
                //잘못된 조건
                //
                return null;
            }

            // Each new row gets the current pool count as its index, so pooled rows are numbered 0
            // to n-1 in list order, and it shares the grid's column list.
            int lnColCount = m_lstCol.Count;
            int lnRowCount = m_lstRow.Count;
            CGridRow gridRow = new CGridRow( lnRowCount, m_lstCol );                        
            // Subscribing here lets row commands and mouse hover and leave bubble up through the
            // grid's own events.
            gridRow.OnRowCommanded += new GridRowCommandedHandler( this._OnGridRowCommanded );
            gridRow.MouseHover += new EventHandler( GridRow_OnMouseHover );
            gridRow.MouseLeave += new EventHandler( GridRow_OnMouseLeave );
            // The row is only recorded here; PutRowsOnContainer attaches it to the row panel and
            // Layout positions it.
            m_lstRow.Add( gridRow );
            gridRowRet = gridRow;
            return gridRowRet;
        }

        [return:MarshalAs(UnmanagedType.U1)]
        protected bool PutRowsOnContainer()
        {
            if( m_pnlRows == null )
            {
                //
                //잘못된 조건
                //
                return false;
            }
            else if( m_lstRow == null )
            {
                //
                //잘못된 조건
                //
                return false;
            }

            int lnRowCount = m_lstRow.Count;
            CGridRow gridRow = null;

            // Each row places its own cells on the row panel, so the grid never adds row controls
            // directly.
            for( int inx = 0; inx < lnRowCount; inx++ )
            {
                gridRow = m_lstRow[inx];
                gridRow.PutCellsOnContainer( m_pnlRows );                            
            }

            return true;
        }

        [return:MarshalAs(UnmanagedType.U1)]
        protected bool RemoveRowsFromContainer()
        {
            if( m_pnlRows == null )
            {
                //
                //잘못된 조건
                //
                return false;
            }
            else if( m_lstRow == null )
            {
                //
                //잘못된 조건
                //
                return false;
            }

            int lnRowCount = m_lstRow.Count;
            CGridRow gridRow = null;

            // Cells must be detached while the rows are still in the list; clearing first would
            // lose the only references to them.
            for( int inx = 0; inx < lnRowCount; inx++ )
            {
                gridRow = m_lstRow[inx];
                gridRow.RemoveCellsFromContainer();
            }

            //
            //clears
            //
            m_lstRow.Clear();
            return true;
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public bool PutColsOnContainer()
        {
            if( m_pnlCols == null )
            {
                //
                //잘못된 조건
                //
                return false;
            }
            else if( m_lstCol == null )
            {
                //
                //잘못된 조건
                //
                return false;
            }

            int lnColCount = m_lstCol.Count;
                        
            for( int inx = 0; inx < lnColCount; inx++ )
            {
                // Column objects are added straight onto the header panel as child controls.
                m_pnlCols.Controls.Add( (Control)m_lstCol[inx] );
            }
            return true;
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public bool RemoveColsFromContainer()
        {
            if( m_pnlCols == null )
            {
                //
                //잘못된 조건
                //
                return false;
            }
            else if( m_lstCol == null )
            {
                //
                //잘못된 조건
                //
                return false;
            }

            int lnColCount = m_lstCol.Count;

            for( int inx = 0; inx < lnColCount; inx++ )
            {                
                // Columns leave the header panel before the list is emptied, for the same reason
                // rows do.
                m_pnlCols.Controls.Remove( (Control)m_lstCol[inx] );
            }

            //
            //clears
            //
            m_lstCol.Clear();
            return true;
        }

        public int AddCol( string strText, int nWidth, Type typCell )
        {
            CGridColumn gridCol = null;
            int nCount;
            // The new column's index is the count before adding, and the return value is the count
            // after, so the first call returns 1. Columns added after CreateContainer reach the
            // header panel only when PutColsOnContainer is called again.
            int lnCol = m_lstCol.Count;
                                                                                    
            gridCol = new CGridColumn( lnCol, strText, nWidth, typCell );
            m_lstCol.Add( gridCol );
            nCount = m_lstCol.Count;
            return nCount;
        }
                    
        [return:MarshalAs(UnmanagedType.U1)]
        public bool CreateContainer( System.Windows.Forms.Control ctrlParentContainer )
        {
            if( ctrlParentContainer == null )
            {
                //
                //잘못된 조건
                //
                return false;
            }

            // Nesting is parent control, then grid panel, then header and row panels side by side
            // inside it.
            m_ctrlParentContainer = ctrlParentContainer;
            m_pnlCols = new Panel();
            m_pnlRows = new Panel();
            m_pnlGrid = new Panel();                            
            m_pnlGrid.Controls.Add( m_pnlCols );
            m_pnlGrid.Controls.Add( m_pnlRows );
            m_pnlGrid.BorderStyle = BorderStyle.FixedSingle;
            Color clrWhite = Color.White;
            m_pnlGrid.BackColor = clrWhite;
            m_ctrlParentContainer.Controls.Add( m_pnlGrid );

            // Attaches whatever columns AddCol has registered so far.
            PutColsOnContainer();
            return true;
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public bool SetSizeAndPosition( Point ptGrid, Size sizeGrid )
        {
            m_ptGrid = ptGrid;
            m_sizeGrid = sizeGrid;
            // m_pnlGrid is used without a check here, so CreateContainer must have run.
            m_pnlGrid.Size = m_sizeGrid;
            m_pnlGrid.Location = m_ptGrid;            
            return true;
        }
                         
        // --------------------------------------------------
        // 그리드를 구성하는 행들의 숫자가 변경된 경우 호출되어진다.
        // --------------------------------------------------
        [return:MarshalAs(UnmanagedType.U1)]
        public bool ComposeRows( int nRowDataCount )
        {
            int nRowDataCount2;
            // Same 5000 ceiling as the RowDataCount setter. A negative count passes through, and
            // the Min below then makes the loop run zero times.
            if( nRowDataCount > 5000 )
            {
                nRowDataCount2 = 5000;
            }
            else
            {       
                nRowDataCount2 = nRowDataCount;
            }
            m_nRowDataCount = nRowDataCount2;

            //
            //간소화를 위해 기존 행들을 제거후 다시 추가함
            //
            RemoveRowsFromContainer();
                        
            // The pool holds the smaller of Module1.ahil's result for the row height and grid
            // height and the record count. If ahil gives 8, a count of 3 builds 3 rows and a count
            // of 5000 builds 8.
            int lnRowDraw = Module1.ahil( m_nRowHeight, m_sizeGrid.Height );
            int lnRowCanDraw = System.Math.Min( lnRowDraw, m_nRowDataCount );
            for( int inx = 0; inx < lnRowCanDraw; inx++ )
            {
                CGridRow gridRow = AddRow();
            }

            // Rows go onto the row panel now; they are sized and placed only when Layout runs.
            PutRowsOnContainer();
            return true;
        }
        
        // --------------------------------------------------
        // 1. 메소드가 호출되고 나서 
        // 2. 그리드부터 행, 그리고 각 셀들까지 순차적으로 사이즈 및 이동된 후
        // 3. 그리드 행 비활성화 이벤트 발생
        // --------------------------------------------------
        [return:MarshalAs(UnmanagedType.U1)]
        public bool Layout()
        {
            if( m_ctrlParentContainer == null )
            {
                //
                //if parent is null, return
                //
                return false;
            }

            // Panel auto-scrolling is off because scrolling is done by moving the row panel's Top
            // in SetVScrollPosition.
            m_pnlGrid.AutoScroll = false;
                        
            //
            //1. 열 레이아웃화            
            //
            int lnCol = m_lstCol.Count;
            for( int inx = 0; inx < lnCol; inx ++ )
            {
                // Every header sits at -1,-1 first, so its border hides behind the panel edge.
                m_lstCol[inx].Height = m_nColHeight;
                m_lstCol[inx].Top = -1;
                m_lstCol[inx].Left = -1;
                if( inx > 0 )
                {
                    // Each later header starts one pixel left of the previous right edge, so
                    // neighbours share a border line; a first column 100 wide spans -1 to 99 and
                    // the next starts at 98.
                    m_lstCol[inx].Left = m_lstCol[inx - 1].Right - 1;
                }
            }

            // With no columns the header panel keeps its old size, and the row panel below copies
            // that width.
            if( lnCol > 0 )
            {
                m_pnlCols.Height = m_nColHeight;
                m_pnlCols.Width = m_lstCol[lnCol - 1].Right;
                m_pnlCols.Left = 0;
                m_pnlCols.Top = 0;
            }   
                    
            //
            //2. 행 레이아웃화
            //                               
            int lnRow = m_lstRow.Count;
            for( int inx = 0; inx < lnRow; inx ++ )
            {
                CGridRow gridRow = (CGridRow)m_lstRow[inx];
                // One failed row stops Layout with false before the row panel is sized or the rows
                // swapped.
                if( !gridRow.Layout( m_nRowHeight, m_lstCol ) )
                {
                    return false;
                }
            }            

            //
            //3. Rows 를 레이아웃화
            //
            int nTargetHeight = (m_nRowDataCount * m_nRowHeight ) + 5;
            m_pnlRows.Height = nTargetHeight; 
            m_pnlRows.Width = m_pnlCols.Width;
            m_pnlRows.Left = 0;
            // Starting one pixel above the header bottom makes the first row's top border overlap
            // the header's bottom border.
            m_pnlRows.Top = m_pnlCols.Bottom - 1;
            
            // Passing the same value as start and position, with no hidden rows, lays the pool out
            // as if unscrolled.
            int nVScrollPos = m_pnlRows.Top;
            RowsSwapping( nVScrollPos, nVScrollPos, 0 );

            return true;
        }
            
        [return:MarshalAs(UnmanagedType.U1)]
        public bool SetVScrollPosition( int nNewValue )
        {
            //
            //pnlGrid 유무 및 구현성 검사
            //
            if( m_pnlGrid == null )
            {
                return false;
            }

            int yDiff;
            int nVScrollPos;
            // yDiff is the panel top for this scroll value; with the default 20 pixel header, a
            // value of 0 gives 19, the same top Layout uses.
            yDiff = (m_pnlCols.Height - 1) - nNewValue;
            // The wrap modulus is (RowHeight - 1) * Rows.Count * 10. With no rows or a RowHeight
            // of 1 the modulus is zero and yDiff is used unwrapped. C# % keeps the sign of
            // yDiff. Example: ColHeight 20, RowHeight 66, 5 rows and nNewValue 100 give yDiff = 19
            // - 100 = -81, a modulus of 3250, and a panel top of -81.
            int nWrap = ( RowHeight - 1 ) * Rows.Count * 10;
            nVScrollPos = ( nWrap != 0 ) ? yDiff % nWrap : yDiff;
            
            m_pnlRows.Top = nVScrollPos;
                    
            // The hidden-row count comes from the unwrapped yDiff, while the panel itself is moved
            // to the wrapped position.
            int nRealUnvisibleUpperRows = Module1.ahim( m_nRowHeight, ( m_pnlCols.Bottom - 1 ), yDiff );
            int nTop = Module1.ahim( m_nRowHeight, ( m_pnlCols.Bottom - 1 ), nVScrollPos );
            // The start argument is the unscrolled top of the row panel, so RowsSwapping measures
            // the scroll distance from there.
            RowsSwapping( m_pnlCols.Bottom - 1, nVScrollPos, nRealUnvisibleUpperRows );
            return true;
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public bool RowsSwapping( int nVScrollStart, int nVScrollPos, int nRealUnvisibleUpperRows )
        {
            // nOffsets, from Module1.ahim over the row height and the two positions, drives both
            // which pooled row shows first and the virtual index numbering.
            int nOffsets = Module1.ahim( m_nRowHeight, nVScrollStart, nVScrollPos );
                        
            int nTotalRows = m_lstRow.Count;
            int nStartShowRow;
            if( m_lstRow.Count > 0 )
            {
                // The modulo picks which pooled row appears first. With nOffsets 7 and 5 pooled
                // rows, the rotation starts at row 2.
                nStartShowRow = nOffsets % m_lstRow.Count;
            }
            else
            {
                nStartShowRow = 0;
            }
                        
            int nRealStartUnvusibleRow;
            // One is subtracted from a positive count and anything else becomes 0, giving the
            // RealRow of the first row shown.
            if( nRealUnvisibleUpperRows > 0 )
            {
                nRealStartUnvusibleRow = nRealUnvisibleUpperRows - 1;
            }
            else
            {
                nRealStartUnvusibleRow = 0;
            }

            int nVirtUnVisibleColumns;
            // VirtualRow numbering uses the same minus-one rule on nOffsets.
            if( nOffsets > 0 )
            {
                nVirtUnVisibleColumns = nOffsets - 1;
            }
            else
            {
                nVirtUnVisibleColumns = 0;
            }

            CGridRow gridRow = null;
            CGridRow gridRow2 = null;
            int inx;
            // Rows before the start position get the indexes after the rest of the pool. With 5
            // rows, start 2 and nOffsets 7, rows 2, 3 and 4 get VirtualRow 6, 7 and 8, and rows 0
            // and 1 get 9 and 10.
            for( int inx2 = 0; inx2 < nStartShowRow; inx2 ++ ) //before
            {
                gridRow = (CGridRow)m_lstRow[inx2];

                int nOffset = inx2;
                int nVirtRowStart = nVirtUnVisibleColumns + ( nTotalRows - nStartShowRow );
                int nRealRowStart = nRealStartUnvusibleRow + ( nTotalRows - nStartShowRow );
                gridRow.VirtualRow = nVirtRowStart + nOffset;
                gridRow.RealRow = nRealRowStart + nOffset;

                // Each row is laid out again after its indexes change, and the event follows, so
                // handlers see the row's new indexes.
                if( !gridRow.Layout( m_nRowHeight, m_lstCol ) )
                {
                    return false;
                }

                //
                //OnGridRowLayouted
                //
                raise_OnGridRowLayouted( this, new CGridRowLayoutedEventArgs( gridRow ) );
            }            
            
            for( inx = nStartShowRow; inx < nTotalRows; inx ++ ) //after
            {                
                gridRow2 = (CGridRow)m_lstRow[inx];                

                // Rows from the start position onward get consecutive indexes beginning at the
                // first hidden virtual and real rows.
                int nOffset2 = inx - nStartShowRow;
                int nVirtRowStart = nVirtUnVisibleColumns;
                int nRealRowStart = nRealStartUnvusibleRow;
                int nVirtRow = nVirtRowStart + nOffset2;
                int nRealRow = nRealRowStart + nOffset2;
                gridRow2.VirtualRow = nVirtRow;
                gridRow2.RealRow = nRealRow;

                if( !gridRow2.Layout( m_nRowHeight, m_lstCol ) )
                {
                    return false;
                }

                //
                //OnGridRowLayouted
                //
                raise_OnGridRowLayouted( this, new CGridRowLayoutedEventArgs( gridRow2 ) );
            }

            return true;
        }
        
        //
        //Events
        //
        public event GridRowLayoutedHandler OnGridRowLayouted; //grid row layouted(중심행 및 위/아래 행들)
        public event GridRowCommandedHandler OnGridRowCommanded;
        public event EventHandler MouseHover;
        public event EventHandler MouseLeave;

        /// <summary>
        /// The delegate is read into a local before the null check, so a handler removed between
        /// the check and the call cannot cause a null invocation.
        /// </summary>
        protected void raise_OnGridRowLayouted( object value0, CGridRowLayoutedEventArgs value1 )
        {
            GridRowLayoutedHandler gridRowLayoutedHandler = null;
            gridRowLayoutedHandler = this.OnGridRowLayouted;
            if( gridRowLayoutedHandler != null )
            {
                gridRowLayoutedHandler.Invoke( value0, value1 );
            }
        }

        protected void raise_OnGridRowCommanded( object value0, CGridRowCommandedEventArgs value1 )
        {
            GridRowCommandedHandler gridRowCommandedHandler = null;
            gridRowCommandedHandler = this.OnGridRowCommanded;
            if( gridRowCommandedHandler != null )
            {
                gridRowCommandedHandler.Invoke( value0, value1 );
            }
        }

        protected void raise_MouseHover( object value0, System.EventArgs value1 )
        {
            EventHandler eventHandler = null;
            eventHandler = this.MouseHover;
            if( eventHandler != null )
            {
                eventHandler.Invoke( value0, value1 );
            }
        }

        protected void raise_MouseLeave( object value0, System.EventArgs value1 )
        {
            EventHandler eventHandler = null;
            eventHandler = this.MouseLeave;
            if( eventHandler != null )
            {
                eventHandler.Invoke( value0, value1 );
            }
        }
                                
        // --------------------------------------------------
        // 이벤트 핸들러
        // --------------------------------------------------    
        public void _OnGridRowCommanded( object sender, CGridRowCommandedEventArgs e)
        {
            // The sender passed on is the row that raised the event, not the grid.
            raise_OnGridRowCommanded( sender, e );
        }

        public void GridRow_OnMouseHover( object sender, System.EventArgs e )
        {
            // Hover and leave are forwarded with the row as sender, so subscribers can tell which
            // row the mouse is over.
            raise_MouseHover( sender, e );
        }

        public void GridRow_OnMouseLeave( object sender, System.EventArgs e )
        {
            raise_MouseLeave( sender, e );
        }

        // --------------------------------------------------
        // 2. Properties.
        // -------------------------------------------------- 
        public int ColHeight
        {       
            get
            {
                int nRet = m_nColHeight;
                return nRet;
            }
            set
            {
                // Changing the header or row height only stores the value; it takes effect at the
                // next Layout or ComposeRows.
                m_nColHeight = value;
            }
        }
        public int RowHeight
        {       
            get
            {
                int nRet = m_nRowHeight;
                return nRet;
            }
            set
            {
                m_nRowHeight = value;
            }
        }
        public int RowDataCount
        {
            get
            {
                int nRet = m_nRowDataCount;
                return nRet;
            }
            set
            {
                // Uses the same 5000 cap as ComposeRows but does not rebuild the pool; Layout uses
                // it to size the row panel.
                int nMaxRowCount;
                if( value > 5000 )
                {
                    nMaxRowCount = 5000;
                }
                else
                {
                    nMaxRowCount = value;
                }
                m_nRowDataCount = nMaxRowCount;
            }
        }

        public Point Location
        {
            get
            {
                Point ptRet = m_ptGrid;
                return ptRet;
            }
            set
            {
                // Location and Size only store values; the panel moves or resizes only through
                // SetSizeAndPosition, though ComposeRows reads the stored height.
                m_ptGrid = value;
            }
        }

        public Size Size
        {
            get
            {
                Size sizeRet = m_sizeGrid;
                return sizeRet;
            }
            set
            {
                m_sizeGrid = value;
            }
        }

        public List<CGridColumn> Cols
        {
            get 
            {
                // Returns the live list, so columns added through it skip the index AddCol
                // assigns.
                List<CGridColumn> lstRet = m_lstCol;
                return lstRet;
            }
        }

        public List<CGridRow> Rows
        {
            get 
            { 
                // Also the live pool; rows added here miss the event wiring that AddRow does.
                List<CGridRow> lstRet = m_lstRow;
                return lstRet;
            }         
        }

        public Panel GridContainer
        {
            get
            {
                // Null until CreateContainer runs, as are the two other panel properties.
                Panel pnlRet = m_pnlGrid;
                return pnlRet;
            }
        }

        public Panel ColsContainer
        {
            get
            {
                Panel pnlRet = m_pnlCols;
                return pnlRet;
            }
        }

        public Panel RowsContainer
        {
            get
            {
                Panel pnlRet = m_pnlRows;
                return pnlRet;
            }
        }

        // --------------------------------------------------
        // Object Members 
        // --------------------------------------------------        
         private System.Windows.Forms.Control m_ctrlParentContainer;

         private int m_nColHeight;
         private int m_nRowHeight;
         /// <summary>
         /// Record count capped at 5000; it sets the row panel height and limits the pool size,
         /// while m_lstRow holds only the visible pool.
         /// </summary>
         private int m_nRowDataCount;

         private Point m_ptGrid;
         /// <summary>
         /// Only the height matters for how many rows ComposeRows builds.
         /// </summary>
         private Size m_sizeGrid;

         private List<CGridColumn> m_lstCol;
         private List<CGridRow> m_lstRow;

         private System.Windows.Forms.Panel m_pnlCols;
         private System.Windows.Forms.Panel m_pnlRows;
         private System.Windows.Forms.Panel m_pnlGrid;


    }



}
