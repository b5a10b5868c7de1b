/*
 * Extends ListView so its constructor turns on optimized double buffering, drawing into an
 * off-screen buffer to reduce flicker.
 */
using System.Windows.Forms;
using Bratadex.Http.VELRINIX;
using Afx.Common.DrawText;
using Bratadex.Data;
using Bratadex.FolderFileListData;
using Bratadex.Ctrl;

namespace Bratadex.Ctrl
{
    public class CDoubleBufferedListView : System.Windows.Forms.ListView
    {
        public CDoubleBufferedListView()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint, true);
            // Applies the changed style bits to the control right away.
            this.UpdateStyles();
        }
    }
}
