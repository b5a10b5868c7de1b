/*
 * Wraps a three-column grid inside a panel and passes the grid's row events on as its own. The
 * first two columns hold text and the third holds checkboxes. The constructor builds the columns,
 * hooks two grid events, and sizes the grid 18 pixels narrower than the control before composing
 * and laying it out; each resize repeats this sizing. Setting GridMode changes the column widths
 * to hide or show columns. Until it is set, the widths passed to AddCol stay in force.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bratadex;

namespace VELRINIX
{
    public class FBSPROM0000_Grid : UserControl
    {
        public FBSPROM0000_Grid()
        {
            InitializeComponent();
            m_Grid = new CGridSingle();
            // Column order matters: indexes 0, 1 and 2 below and in GridLayout refer to the
            // columns in the order they are added here.
            m_Grid.AddCol("ログインID", 150, typeof(CGridCellTextBox));
            m_Grid.AddCol("メールアドレス", 250, typeof(CGridCellTextBox));
            m_Grid.AddCol("選択", 60, typeof(CGridCellCheckBox));
            m_Grid.Grid.OnGridRowLayouted += Grid_OnGridRowLayouted;
            m_Grid.Grid.OnGridRowCommanded += Grid_OnGridRowCommanded;

            Color oColor = Color.FromArgb(242,242,242);
            m_Grid.Grid.Cols[0].BackColor = oColor;
            m_Grid.Grid.Cols[1].BackColor = oColor;
            m_Grid.Grid.Cols[2].BackColor = oColor;
            m_Grid.Grid.Cols[2].TextAlign = ContentAlignment.MiddleCenter;
            m_Grid.Grid.RowHeight = 30;

            // For the designer size of 500 × 166, the grid gets 482 × 166 at the top-left of the
            // panel.
            Size oSize = this.Size;
            oSize.Width = oSize.Width - 18;
            m_Grid.CreateContainer(pnlGrid);
            Point oPoint = new Point(0, 0);
            m_Grid.SetSizeAndPosition(oPoint, oSize);

            m_Grid.ComposeRows(0);
            m_Grid.Layout();

            // This is hooked after the first layout, so the sizing above is done directly rather
            // than by this handler.
            this.Resize += Ctrl_OnResize;
        }

        private Panel pnlGrid;
        private CGridSingle m_Grid;
        private VELRINIX.Sync.FolderGridMode m_eGridMode;
        private System.ComponentModel.Container components;

        public CGridSingle GridCtrl
        {
            get { return m_Grid; }
        }
        public VELRINIX.Sync.FolderGridMode GridMode
        {
            get { return m_eGridMode; }
            set { m_eGridMode = value; GridLayout(); }
        }
        /// <summary>
        /// None and Participant both total 400 pixels and hide the checkbox column at width 0.
        /// Participant shrinks the first column to 1 pixel and gives that width to the address
        /// column, while AddMember shows all three columns for 460. Any other mode leaves the
        /// current widths unchanged.
        /// </summary>
        private void GridLayout()
        {
            if (m_eGridMode == VELRINIX.Sync.FolderGridMode.None)
            {
                m_Grid.Grid.Cols[0].Width = 150;
                m_Grid.Grid.Cols[1].Width = 250;
                m_Grid.Grid.Cols[2].Width = 0;
            }
            else if (m_eGridMode == VELRINIX.Sync.FolderGridMode.Participant)
            {
                m_Grid.Grid.Cols[0].Width = 1;
                m_Grid.Grid.Cols[1].Width = 399;
                m_Grid.Grid.Cols[2].Width = 0;
            }
            else if (m_eGridMode == VELRINIX.Sync.FolderGridMode.AddMember)
            {
                m_Grid.Grid.Cols[0].Width = 150;
                m_Grid.Grid.Cols[1].Width = 250;
                m_Grid.Grid.Cols[2].Width = 60;
            }
        }

        public event GridRowLayoutedHandler GridRowCheckLayouted;
        protected void raise_GridRowCheckLayouted(object value0, CGridRowLayoutedEventArgs value1)
        {
	        // The handler is read into a local before the null test, so an unsubscribe cannot null
	        // it between the test and the call.
	        GridRowLayoutedHandler handler = null;
	        handler = this.GridRowCheckLayouted;
	        if (handler != null)
		        handler(value0, value1);
        }
        public event GridRowLayoutedHandler GridRowLayouted;
        protected void raise_GridRowLayouted(object value0, CGridRowLayoutedEventArgs value1)
        {
	        GridRowLayoutedHandler handler = null;
	        handler = this.GridRowLayouted;
	        if (handler != null)
		        handler(value0, value1);
        }
        public event GridRowLayoutedHandler GridRowCommandLayouted;
        protected void raise_GridRowCommandLayouted(object value0, CGridRowLayoutedEventArgs value1)
        {
	        GridRowLayoutedHandler handler = null;
	        handler = this.GridRowCommandLayouted;
	        if (handler != null)
		        handler(value0, value1);
        }
        public event GridRowCommandedHandler GridRowCommanded;
        protected void raise_GridRowCommanded(object value0, CGridRowCommandedEventArgs value1)
        {
	        GridRowCommandedHandler handler = null;
	        handler = this.GridRowCommanded;
	        if (handler != null)
		        handler(value0, value1);
        }

        /// <summary>
        /// The grid keeps the 18-pixel margin while the panel takes the full size. For example, 600
        /// × 200 gives a 582 × 200 grid inside a 600 × 200 panel.
        /// </summary>
        protected void Ctrl_OnResize(object sender, EventArgs e)
        {
            Size oSize = this.Size;
            oSize.Width = oSize.Width - 18;
            Point oPoint = new Point(0, 0);
            m_Grid.SetSizeAndPosition(oPoint, oSize);
            oSize = this.Size;
            pnlGrid.Size = oSize;
        }

        protected void Grid_OnGridRowCheckLayouted(object sender, CGridRowLayoutedEventArgs e)
        {
            raise_GridRowCheckLayouted(this, e);
        }

        /// <summary>
        /// Passing this as sender makes the wrapper, not the inner grid, appear as the source to
        /// subscribers. The event arguments pass through unchanged.
        /// </summary>
        protected void Grid_OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
        {
            raise_GridRowLayouted(this, e);
        }

        protected void Grid_OnGridRowCommandLayouted(object sender, CGridRowLayoutedEventArgs e)
        {
            raise_GridRowCommandLayouted(this, e);
        }

        protected void Grid_OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
        {
            raise_GridRowCommanded(this, e);
        }

        private void InitializeComponent()
        {
            this.pnlGrid = new Panel();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.BackColor = Color.Transparent;
            this.pnlGrid.Location = new Point(0, 0);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new Size(500, 166);
            this.pnlGrid.TabIndex = 0;
            // 
            // FBSPROM0000_Grid
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.pnlGrid);
            this.Name = "FBSPROM0000_Grid";
            this.Size = new Size(500, 166);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// base.Dispose also disposes the child controls, including pnlGrid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
