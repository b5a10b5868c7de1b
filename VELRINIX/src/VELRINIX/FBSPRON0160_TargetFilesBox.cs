/*
 * Lists the files chosen for an automatic-deletion setting in a grid, under a header image picked
 * by setting mode. Initialize keeps the caller's list, starts a CThumbnailLoad for each entry
 * without a thumbnail, then asks the grid for one row per entry. The grid calls OnGridRowLayouted
 * for each row, which copies that entry's name, path and dates by real row index. Thumbnails that
 * arrive later go through ThumbnailLoad_OnRetrieved, which caches each one in the list and patches
 * the matching row's icon. Initialize must run before any row is laid out, because the constructor
 * leaves the list field null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Data;

namespace VELRINIX
{
    public class FBSPRON0160_TargetFilesBox : UserControl
    {
        private System.Windows.Forms.Label lblTargetFiles;
        private VELRINIXPictureBox picSelectedFiles1;
        private VELRINIXPictureBox picSelectedFiles2;
        private FBSPRON0160_Grid grdFileList;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts a separate loader for each file that has no cached thumbnail. Files that already
        /// have one are shown as they are. A null list leaves the control untouched.
        /// </summary>
        public void Initialize( List<CAutoDeleteFile> lstAutoDeleteFile, Afx.AutoDel.SettingMode eSettingMode, Boolean bSettingHide )
        {
            Int32 lIndex;
            Bratadex.CThumbnailLoad theThumbnailLoad = null;

            if ( lstAutoDeleteFile == null )
            {
                return;
            }

            // Kept as a reference, not a copy. Thumbnails that arrive later are written back into
            // the caller's objects, so a second Initialize reuses them.
            m_lstAutoDeleteFile = lstAutoDeleteFile;
            grdFileList.SettingHide = bSettingHide;

            // Only Setting and Confirm switch the header image. Any other mode keeps whichever
            // image was visible before.
            if ( eSettingMode == Afx.AutoDel.SettingMode.Setting )
            {
                picSelectedFiles1.Visible = true;
                picSelectedFiles2.Visible = false;
            }
            else if ( eSettingMode == Afx.AutoDel.SettingMode.Confirm )
            {
                picSelectedFiles1.Visible = false;
                picSelectedFiles2.Visible = true;
            }

            for ( lIndex = 0; lIndex < lstAutoDeleteFile.Count; lIndex++ )
            {
                // Only entries still missing a thumbnail are requested, so calling Initialize
                // again starts new loaders for files whose earlier request has not yet delivered
                // or could not be sent. GetImage's return value is not read here, so a file whose
                // request was not sent keeps a null Thumbnail until the next Initialize.
                if ( lstAutoDeleteFile[lIndex].Thumbnail == null )
                {
                    // A new loader for each file, because a loader remembers only one file id. The
                    // loaders are not kept; their event subscription is what delivers the result.
                    theThumbnailLoad = new Bratadex.CThumbnailLoad();
                    theThumbnailLoad.ThumbnailLoadRetrieved += new Bratadex.CThumbnailLoadHandler( ThumbnailLoad_OnRetrieved );
                    // Storage folder "3" selects the security-backup download path.
                    theThumbnailLoad.GetImage( lstAutoDeleteFile[lIndex].FileId, lstAutoDeleteFile[lIndex].ThumbUrl, lstAutoDeleteFile[lIndex].StorageFolder == "3" );
                }
            }

            // Row layout reads thumbnails from the list. Rows whose images arrive later are
            // patched in by ThumbnailLoad_OnRetrieved.
            grdFileList.Layout( m_lstAutoDeleteFile.Count );
        }

        // 以下のイベントを使用してください。

        // StatusCheckedが変化したとき
        public event EventHandler CheckedChanged;

        protected void raise_CheckedChanged( object sender, EventArgs e )
        {
            if ( CheckedChanged != null )
            {
                CheckedChanged( sender, e );
            }
        }

        // Valueが変化したとき
        public event EventHandler ValueChanged;

        protected void raise_ValueChanged( object sender, EventArgs e )
        {
            if ( ValueChanged != null )
            {
                ValueChanged( sender, e );
            }
        }

        // Layoutしたとき
        public event EventHandler Layout;

        protected void raise_Layout( object sender, EventArgs e )
        {
            if ( Layout != null )
            {
                Layout( sender, e );
            }
        }

        /// <summary>
        /// Shared by OnGridRowLayouted and ThumbnailLoad_OnRetrieved, which both index into it
        /// directly; it stays null until Initialize receives a non-null list.
        /// </summary>
        private List<CAutoDeleteFile> m_lstAutoDeleteFile;

        /// <summary>
        /// Fills one visible row from the list entry at its real row index. Indexes outside the
        /// list leave the row as it is. Cell 0 must hold an icon-text cell.
        /// </summary>
        private void OnGridRowLayouted( Object sender, Bratadex.CGridRowLayoutedEventArgs e )
        {
            Int32 lRealRow;
            Bratadex.CGridRow theGridRow = null;
            Bratadex.CGridCellIconTextBox theGridCell = null;

            theGridRow = e.RowLayouted;

            lRealRow = theGridRow.RealRow;
            Int32 nFileCount = m_lstAutoDeleteFile.Count;

            // Example: with 3 files, real rows 0 to 2 are filled, and a row reporting 3 or -1 is
            // left exactly as it was.
            if ( 0 <= lRealRow && lRealRow < nFileCount )
            {
                theGridCell = theGridRow.Cell[0].Ctrl as Bratadex.CGridCellIconTextBox;
                theGridCell.Thumbnail.Image = m_lstAutoDeleteFile[lRealRow].Thumbnail;
                theGridCell.Content.Text = m_lstAutoDeleteFile[lRealRow].FileName;
                theGridRow.Cell[1].Ctrl.Text = m_lstAutoDeleteFile[lRealRow].FilePath;
                theGridRow.Cell[2].Ctrl.Text = m_lstAutoDeleteFile[lRealRow].SaveTime;
                theGridRow.Cell[3].Ctrl.Text = m_lstAutoDeleteFile[lRealRow].CountStartDate;
                theGridRow.Cell[4].Ctrl.Text = m_lstAutoDeleteFile[lRealRow].AutoDeleteDate;
            }
        }

        private void OnGridRowCommanded( Object sender, Bratadex.CGridRowCommandedEventArgs e )
        {
            //何もしません
        }

        /// <summary>
        /// Matches the file by id, caches the image on the first matching entry, then updates the
        /// grid row at that index, if the grid has one.
        /// </summary>
        private void ThumbnailLoad_OnRetrieved( Object sender, Bratadex.CThumbnailLoadEventArgs e )
        {
            Int32 lRealRow;
            Bratadex.CGridRow theGridRow = null;
            Bratadex.CGridCellIconTextBox theGridCell = null;

            // String == compares ids by value, ordinally, and the break means that when two
            // entries share an id only the first one gets the image.
            for ( lRealRow = 0; lRealRow < m_lstAutoDeleteFile.Count; lRealRow++ )
            {
                if ( m_lstAutoDeleteFile[lRealRow].FileId == e.FileId )
                {
                    m_lstAutoDeleteFile[lRealRow].Thumbnail = e.Thumbnail;
                    break;
                }
            }

            // After a match, lRealRow is that entry's index. A null row means the grid has nothing
            // at that index, so only the cached copy changes, and OnGridRowLayouted shows it on
            // the next layout.
            theGridRow = grdFileList.GetRow( lRealRow );
            if ( theGridRow != null )
            {
                theGridCell = theGridRow.Cell[0].Ctrl as Bratadex.CGridCellIconTextBox;
                theGridCell.Thumbnail.Image = e.Thumbnail;
            }
        }

        public FBSPRON0160_TargetFilesBox()
        {
            Boolean bFlag = false;

            try
            {
                InitializeComponent();
                m_lstAutoDeleteFile = null;

                // The grid handlers are attached once here rather than in Initialize, so repeated
                // Initialize calls never stack duplicate subscriptions.
                grdFileList.GridRowLayouted += new Bratadex.GridRowLayoutedHandler( OnGridRowLayouted );
                grdFileList.GridRowCommanded += new Bratadex.GridRowCommandedHandler( OnGridRowCommanded );

                bFlag = true;
            }
            finally
            {
                // bFlag is still false only if InitializeComponent or a subscription threw; the
                // base control is then disposed before the exception leaves the constructor.
                if ( !bFlag )
                {
                    //----------------------------------------
                    //ここまで来たら処理失敗
                    //----------------------------------------
                    base.Dispose( true );
                }
            }
        }

        /// <summary>
        /// Both header images sit at (20, 30) with the same size, so the Visible switch in
        /// Initialize is what keeps one from covering the other.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FBSPRON0160_TargetFilesBox ) );
            this.lblTargetFiles = new System.Windows.Forms.Label();
            this.picSelectedFiles1 = new VELRINIXPictureBox();
            this.picSelectedFiles2 = new VELRINIXPictureBox();
            this.grdFileList = new FBSPRON0160_Grid();
            ( (System.ComponentModel.ISupportInitialize)( this.picSelectedFiles1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.picSelectedFiles2 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // lblTargetFiles
            // 
            this.lblTargetFiles.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.lblTargetFiles.Location = new System.Drawing.Point( 20, 5 );
            this.lblTargetFiles.Name = "lblTargetFiles";
            this.lblTargetFiles.Size = new System.Drawing.Size( 150, 21 );
            this.lblTargetFiles.TabIndex = 11;
            this.lblTargetFiles.Text = "設定対象ファイル／設定状況";
            this.lblTargetFiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picSelectedFiles1
            // 
            this.picSelectedFiles1.Image = ( (System.Drawing.Image)( resources.GetObject( "picSelectedFiles1.Image" ) ) );
            this.picSelectedFiles1.Location = new System.Drawing.Point( 20, 30 );
            this.picSelectedFiles1.Name = "picSelectedFiles1";
            this.picSelectedFiles1.Size = new System.Drawing.Size( 102, 18 );
            this.picSelectedFiles1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSelectedFiles1.TabIndex = 12;
            this.picSelectedFiles1.TabStop = false;
            // 
            // picSelectedFiles2
            // 
            this.picSelectedFiles2.Image = ( (System.Drawing.Image)( resources.GetObject( "picSelectedFiles2.Image" ) ) );
            this.picSelectedFiles2.Location = new System.Drawing.Point( 20, 30 );
            this.picSelectedFiles2.Name = "picSelectedFiles2";
            this.picSelectedFiles2.Size = new System.Drawing.Size( 102, 18 );
            this.picSelectedFiles2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSelectedFiles2.TabIndex = 13;
            this.picSelectedFiles2.TabStop = false;
            // 
            // grdFileList
            // 
            this.grdFileList.BackColor = System.Drawing.Color.Transparent;
            this.grdFileList.CellClick = false;
            this.grdFileList.Location = new System.Drawing.Point( 20, 55 );
            this.grdFileList.Name = "grdFileList";
            this.grdFileList.SettingHide = false;
            this.grdFileList.Size = new System.Drawing.Size( 634, 195 );
            this.grdFileList.TabIndex = 21;
            // 
            // FBSPRON0160_TargetFilesBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add( this.picSelectedFiles2 );
            this.Controls.Add( this.picSelectedFiles1 );
            this.Controls.Add( this.lblTargetFiles );
            this.Controls.Add( this.grdFileList );
            this.Name = "FBSPRON0160_TargetFilesBox";
            this.Size = new System.Drawing.Size( 660, 260 );
            ( (System.ComponentModel.ISupportInitialize)( this.picSelectedFiles1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.picSelectedFiles2 ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        protected override void Dispose( bool bDisposing )
        {
            if ( bDisposing )
            {
                // The finally makes base.Dispose run even if disposing the component container
                // throws; both branches pass their own flag on to the base class.
                try
                {
                    if ( components != null )
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                base.Dispose( false );
            }
        }
    }
}
