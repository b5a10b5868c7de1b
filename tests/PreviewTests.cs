/*
 * Drives the preview and file-detail screens by uploading a file through StorageSession, adding
 * its item to a folder list form and calling the list's preview entry point, then reading the
 * opened screen's private controls by name. StorageSession.Pump keeps messages flowing until the
 * screen has loaded, and a Windows Forms timer closes any message box a screen raises. The last
 * two tests use CAfxMemDC on its own: create the surface and its contents, add bitmaps, then draw
 * or measure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bratadex.Http.VELRINIX;
using Bratadex.FolderFileListData;
using VELRINIX;
using Xunit;

/// <summary>The preview screen and the image classes under it, against the storage service stand-in.</summary>
public unsafe class PreviewTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own session, and Dispose
    /// ends it after that test.
    /// </summary>
    private readonly StorageSession m_session = new StorageSession();

    public void Dispose()
    {
        m_session.Dispose();
    }

    /// <summary>This file's path when built, so the fixtures beside it are found from any output folder.</summary>
    private static string SourceFile([System.Runtime.CompilerServices.CallerFilePath] string path = "")
    {
        return path;
    }

    /// <summary>The main screen's プレビュー(開く) on the file, and the screen it opened for it.</summary>
    private T OpenFromMainScreen<T>(VELRINIXFolderListForm form, string fileId) where T : Form
    {
        VELRINIXListViewItem item = m_session.Item(fileId);
        // Reading Handle creates the list view's native window before the item is added and
        // selected.
        IntPtr hWnd = form.lvFileList.Handle;
        form.lvFileList.Items.Add(item);
        item.Selected = true;
        Assert.Equal(0, form.previewInFileList(form.lvFileList, false));
        // The last form of type T in Application.OpenForms is taken as the screen just opened.
        return Application.OpenForms.OfType<T>().Last();
    }

    [Fact]
    public void ImageFile_IsOnePage()
    {
        string path = Path.Combine(m_session.LocalFolder, "red.png");
        using (Bitmap bitmap = new Bitmap(40, 30))
        {
            using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.Red);
            bitmap.Save(path, ImageFormat.Png);
        }
        using (VELRINIXFolderListForm form = m_session.NewFolderListForm())
        using (VELRINIXPreviewForm screen = OpenFromMainScreen<VELRINIXPreviewForm>(form, m_session.Upload(m_session.MyFolderId, path)))
        {
            // The image loads asynchronously, so the pump runs until the last-page label shows
            // before its text and the picture are read.
            StorageSession.Pump(() => StorageSession.Field<Label>(screen, "lblLastPage").Visible);
            Assert.Equal("1", StorageSession.Field<Label>(screen, "lblLastPage").Text);
            Bitmap shown = (Bitmap)StorageSession.Field<PictureBox>(screen, "picPreview").Image;
            // Red above 200 at the centre shows that the red picture is what is displayed.
            Assert.True(shown.GetPixel(shown.Width / 2, shown.Height / 2).R > 200);
        }
    }

    [Fact]
    public void TiffOfThreePages_PagesForwardAndWrapsToTheFirst()
    {
        string fixture = Path.Combine(Path.GetDirectoryName(SourceFile()), "data", "pages3.tif");
        using (VELRINIXFolderListForm form = m_session.NewFolderListForm())
        using (VELRINIXPreviewForm screen = OpenFromMainScreen<VELRINIXPreviewForm>(form, m_session.Upload(m_session.MyFolderId, fixture)))
        {
            StorageSession.Pump(() => StorageSession.Field<Label>(screen, "lblLastPage").Visible);
            Assert.Equal("3", StorageSession.Field<Label>(screen, "lblLastPage").Text);
            TextBox page = StorageSession.Field<TextBox>(screen, "txtCurrentPage");
            // Forward from page 1 gives 2, and two more steps pass 3 and wrap back to 1.
            StorageSession.Call(screen, "btnPreviewForward_Click", screen, EventArgs.Empty);
            Assert.Equal("2", page.Text);
            StorageSession.Call(screen, "btnPreviewForward_Click", screen, EventArgs.Empty);
            StorageSession.Call(screen, "btnPreviewForward_Click", screen, EventArgs.Empty);
            Assert.Equal("1", page.Text);
        }
    }

    [Fact]
    public void FileTheServiceCantPreview_ShowsTheMessageAndCloses()
    {
        string path = Path.Combine(m_session.LocalFolder, "broken.png");
        // Plain text under a .png name gives the service a file it cannot preview.
        File.WriteAllText(path, "not an image");
        List<string> shown = new List<string>();
        // This timer keeps ticking inside a message box's modal loop. Every form that is not a
        // VELRINIXForm is taken as the message: its title is kept and it is closed, so the screen
        // can go on to close itself.
        Timer closer = new Timer { Interval = 50 };
        closer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is VELRINIXForm)).ToList())
            {
                shown.Add(f.Text);
                f.Close();
            }
        };
        closer.Start();
        using (VELRINIXFolderListForm form = m_session.NewFolderListForm())
        {
            VELRINIXPreviewForm screen = OpenFromMainScreen<VELRINIXPreviewForm>(form, m_session.Upload(m_session.MyFolderId, path));
            StorageSession.Pump(() => !screen.Visible);
        }
        closer.Stop();
        Assert.NotEmpty(shown);
    }

    [Fact]
    public void FileDetailScreen_OfAFileUploadedTwice_ShowsItsTags()
    {
        string path = Path.Combine(m_session.LocalFolder, "twice.txt");
        File.WriteAllText(path, "1");
        string id = m_session.Upload(m_session.MyFolderId, path);
        // The same path is uploaded again with new content and tags t1,t2, while the detail screen
        // is opened on the first upload's id, so the tags must show through that earlier id.
        File.WriteAllText(path, "22");
        new CInterfaceUploadFile { SessionId = m_session.SessionId, ParentFileId = m_session.MyFolderId, FilePath = path, Tag = new List<string> { "t1", "t2" } }.SyncRequest();
        using (VELRINIXFolderListForm form = m_session.NewFolderListForm())
        using (VELRINIXFileDetailForm2 screen = OpenFromMainScreen<VELRINIXFileDetailForm2>(form, id))
        {
            Control tags = StorageSession.Field<Control>(screen, "lblTagValue");
            // The tags arrive after the screen opens, so the pump waits for the label to get text;
            // the loading label must be hidden by then.
            StorageSession.Pump(() => !string.IsNullOrEmpty(tags.Text));
            Assert.Equal("t1,t2", tags.Text);
            Assert.False(StorageSession.Field<Control>(screen, "lblImageLoading").Visible);
        }
    }

    [Fact]
    public void MemDC_DrawsTheImagesThroughSystemDrawing()
    {
        CAfxMemDC memDC = new CAfxMemDC();
        Assert.Equal(1, memDC.CreateDCW(new Size(60, 20)));
        Assert.Equal(1, memDC.CreateContents());
        Bitmap blue = new Bitmap(10, 10);
        using (Graphics g = Graphics.FromImage(blue)) g.Clear(Color.Blue);
        memDC.AddImage(blue);
        Assert.Equal(1, memDC.DrawContents());
        using (Bitmap drawn = (Bitmap)memDC.CreateImage())
        {
            Assert.Equal(60, drawn.Width);
            // Some pixel on row 10, across the full 60-pixel width, must be clearly blue, showing
            // the 10x10 image was drawn into the larger surface.
            Assert.Contains(Enumerable.Range(0, 60).Select(x => drawn.GetPixel(x, 10)), c => c.B > c.R + 30);
        }
        memDC.Dispose();
    }

    [Fact]
    public void MemDC_LeftSlide_RevealsAFirstImageCutOffAtTheLeftEdge()
    {
        CAfxMemDC memDC = new CAfxMemDC();
        memDC.CreateDCW(new Size(200, 80));
        memDC.CreateContents();
        for (int i = 0; i < 6; i++) memDC.AddImage(new Bitmap(70, 70));
        // With six 70-pixel images on a 200-pixel surface, a start at x = -30 puts the first image
        // 30 pixels past the left edge, and the left slide must then cover a positive distance.
        memDC.GetImageManger().SetStartPosition(new Point(-30, 0));
        Assert.True(memDC.CalcLSlideCX() > 0);
        memDC.Dispose();
    }
}
