/*
 * Drives the main folder-list screen against a logged-in StorageSession and checks what its trees
 * and file list show after paging, sorting, navigation, search, icon view, properties, tags, saved
 * window settings and security-space listing. Each test first builds its folders and files through
 * service requests. It then shows the form through Show, which also asserts that the form opens on
 * the session's my folder. WaitForList, Names and Open are shared with other test classes: Open
 * selects an item by text and presses Enter, WaitForList pumps until a listing exists and the list
 * worker is idle, and Names reads the item texts in display order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using VELRINIX;
using Xunit;

/// <summary>
/// The main screen browsing an account of stubs/StorageService: the trees, the file list with
/// its pages, going into folders and back up, search, thumbnails, properties, tags and the
/// window settings. The screen is shown (under Xvfb) and its workers are pumped.
/// </summary>
public unsafe class BrowseTests : IDisposable
{
    /// <summary>
    /// xunit makes a new instance for each fact, so each test gets its own server, data folder and
    /// login, and Dispose tears them down.
    /// </summary>
    private readonly StorageSession m_session = new StorageSession();

    public void Dispose()
    {
        m_session.Dispose();
    }

    /// <summary>The main screen shown with the session; it opens on my folder.</summary>
    private VELRINIXFolderListForm Show()
    {
        VELRINIXFolderListForm form = m_session.ShowFolderListForm();
        // new string copies the id out of the native file data so it can be compared with the id
        // the session got for its my folder.
        Assert.Equal(m_session.MyFolderId, new string(Module1.FileId(form.m_p_cFileListFileData)));
        return form;
    }

    internal static void WaitForList(VELRINIXFolderListForm form)
    {
        // Both parts are needed. The pointer is null until the first listing lands, and while the
        // worker is busy a non-null pointer may still be the previous folder. Pump fails the test
        // after 20 s.
        StorageSession.Pump(() => null != form.m_p_cFileListFileData && !form.bwFileList.IsBusy);
        // A last DoEvents handles messages still queued when the condition came true, before
        // callers read the list.
        Application.DoEvents();
    }

    internal static string[] Names(VELRINIXFolderListForm form)
    {
        // Texts in display order, so assertions on this array also check the sort order.
        return form.lvFileList.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
    }

    internal static void Open(VELRINIXFolderListForm form, string name)
    {
        // First throws when no item has the text, so a missing name fails the test with an
        // exception.
        ListViewItem item = form.lvFileList.Items.Cast<ListViewItem>().First(i => i.Text == name);
        item.Selected = true;
        // The Enter handler opens the selected item. It is called directly because no real key
        // press reaches the control.
        form.lvFileList_KeyDown(form.lvFileList, new KeyEventArgs(Keys.Enter));
        WaitForList(form);
    }

    /// <summary>A left click on the node as Mono's tree gets it: mouse down, click, then up.</summary>
    private static void Click(TreeView tree, TreeNode node)
    {
        // The point lies 2 px inside the node's left edge, at half its height, so the tree's hit
        // test lands on this node.
        MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + node.Bounds.Height / 2, 0);
        foreach (string method in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
        {
            // The On* methods are protected on Control and are reached through reflection. All
            // three get the same event args, in the order a real click delivers them.
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(tree, new object[] { e });
        }
    }

    [Fact]
    public void TreesAndList_ShowTheAreasAndAFolderPageByPageInEitherOrder()
    {
        // The upload-folder request with the Backup target returns the backup area's id. PC1
        // inside it gives the area node one child to expand later.
        string backup = ((CUploadFolder)new CInterfaceUploadFolder { SessionId = m_session.SessionId, TargetFolder = FolderType.Backup }.SyncRequest().XmlData).FileId;
        m_session.CreateFolder(backup, "PC1");
        string many = m_session.CreateFolder(m_session.MyFolderId, "many");
        // This makes FILE_LIST_PAGE_SIZE + 1 folders, f000 to f100. The zero padding keeps text
        // order equal to number order. With the 100 items and last page "2" asserted below, f100
        // is left alone on page 2.
        for (int i = 0; i < VELRINIXFolderListInvoke.FILE_LIST_PAGE_SIZE + 1; i++)
        {
            m_session.CreateFolder(many, "f" + i.ToString("000"));
        }
        using (VELRINIXFolderListForm form = Show())
        {
            // The security tree fills from its own worker. Waiting for one root node and an idle
            // worker keeps the tree assertions from racing it.
            StorageSession.Pump(() => 1 == form.trvSecuritySpace.Nodes.Count && !form.bwGetManualSecuritySpace.IsBusy);
            Assert.Equal(3, form.trvOnlineStorage.Nodes[0].Nodes.Count);
            Assert.Equal("バックアップ", form.trvSecuritySpace.Nodes[0].Nodes[0].Text);
            Open(form, "many");
            Assert.Equal(100, form.lvFileList.Items.Count);
            Assert.Equal("2", form.lblLastPage.Text);
            Assert.Equal("many", form.lblBreadcrumb2.Text);
            form.btnPagingNext_Click(null, EventArgs.Empty);
            WaitForList(form);
            Assert.Equal(new[] { "f100" }, Names(form));
            // A click on the name column returns to page 1 with f100 first, so the order is now
            // descending.
            form.lvFileList_ColumnClick(form.lvFileList, new ColumnClickEventArgs(0));
            WaitForList(form);
            Assert.Equal("1", form.txtCurrentPage.Text);
            Assert.Equal("f100", Names(form)[0]);

            // A folder of the security tree, a folder of the online tree, then the security tree's
            // バックアップ and the online tree's highlighted folder: one click lists each.
            TreeNode backupNode = form.trvSecuritySpace.Nodes[0].Nodes[0];
            backupNode.Expand();
            // Expanding fetches the children in the background, so the test waits until exactly
            // the PC1 node is there.
            StorageSession.Pump(() => 1 == backupNode.Nodes.Count && "PC1" == backupNode.Nodes[0].Text);
            Click(form.trvSecuritySpace, backupNode.Nodes[0]);
            WaitForList(form);
            // Setting SelectedNode runs the select handler without a click. This leaves that node
            // selected in the online tree for the last click below.
            form.trvOnlineStorage.SelectedNode = form.trvOnlineStorage.Nodes[0].Nodes[0];
            WaitForList(form);
            Click(form.trvSecuritySpace, backupNode);
            WaitForList(form);
            Assert.Equal("バックアップ", new string(form.m_p_cFileListFileData->Name));
            // This node is still the online tree's selected node, so the selection does not
            // change. The click alone has to list グループフォルダ again.
            Click(form.trvOnlineStorage, form.trvOnlineStorage.Nodes[0].Nodes[0]);
            WaitForList(form);
            Assert.Equal("グループフォルダ", new string(form.m_p_cFileListFileData->Name));
        }
    }

    [Fact]
    public void OpeningAFolder_GoingUpAndBack()
    {
        string docs = m_session.CreateFolder(m_session.MyFolderId, "docs");
        m_session.CreateFolder(docs, "sub");
        using (VELRINIXFolderListForm form = Show())
        {
            Open(form, "docs");
            Open(form, "sub");
            Assert.Empty(Names(form));
            // Top goes up one level, from sub to docs, whose only entry is sub.
            form.btnNaviTop_Click(null, EventArgs.Empty);
            WaitForList(form);
            Assert.Equal(new[] { "sub" }, Names(form));
            // Back returns to the folder shown before, sub, by history rather than by parent.
            form.btnNaviBack_Click(null, EventArgs.Empty);
            WaitForList(form);
            Assert.Equal("sub", new string(form.m_p_cFileListFileData->Name));
        }
    }

    [Fact]
    public void Search_FindsByKeyword_AndAnEmptyKeywordStartsNothing()
    {
        string docs = m_session.CreateFolder(m_session.MyFolderId, "docs");
        m_session.Upload(docs, m_session.LocalFile("report-2024.txt", "r"));
        m_session.Upload(m_session.MyFolderId, m_session.LocalFile("notes.txt", "n"));
        using (VELRINIXFolderListForm form = Show())
        {
            // Whitespace counts as an empty keyword. The list worker must not start, which is
            // checked at once without pumping.
            form.txtSearch.Text = "   ";
            form.btnSearch_Click(null, EventArgs.Empty);
            Assert.False(form.bwFileList.IsBusy);
            // Upper case finds report-2024.txt, which sits in docs below the listed folder, so the
            // search ignores case and reaches subfolders.
            form.txtSearch.Text = "REPORT";
            form.btnSearch_Click(null, EventArgs.Empty);
            WaitForList(form);
            Assert.Equal(new[] { "report-2024.txt" }, Names(form));
            form.txtSearch.Text = "notes";
            // Return in the keyword box starts the same search as the button.
            form.txtSearch_KeyDown(form.txtSearch, new KeyEventArgs(Keys.Return));
            WaitForList(form);
            Assert.Equal(new[] { "notes.txt" }, Names(form));
        }
    }

    [Fact]
    public void IconView_ShowsTheThumbnailsOfImages()
    {
        string png = Path.Combine(m_session.LocalFolder, "red.png");
        // An 8×8 bitmap saved as PNG gives the service an image to make a thumbnail of. plain.txt
        // is the non-image case.
        using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(8, 8))
        {
            bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
        }
        m_session.Upload(m_session.MyFolderId, png);
        m_session.Upload(m_session.MyFolderId, m_session.LocalFile("plain.txt", "x"));
        using (VELRINIXFolderListForm form = Show())
        {
            form.btnDispIcon_Click(null, EventArgs.Empty);
            WaitForList(form);
            Assert.Equal(View.LargeIcon, form.lvFileList.View);
            // The item is looked up again by its Name key on each step, and "" + turns a null name
            // into an empty key. The thumbnail comes later from a worker, so the thumb: prefix on
            // the image key is polled for.
            StorageSession.Pump(() => form.lvFileList.Items["" + form.lvFileList.Items.Cast<ListViewItem>().First(i => i.Text == "red.png").Name].ImageKey.StartsWith("thumb:"));
            Assert.Equal("file", form.lvFileList.Items.Cast<ListViewItem>().First(i => i.Text == "plain.txt").ImageKey);
        }
    }

    [Fact]
    public void Properties_AddUpTheSizeOfAFolder()
    {
        string docs = m_session.CreateFolder(m_session.MyFolderId, "docs");
        m_session.Upload(docs, m_session.LocalFile("a.txt", "12345"));
        // a.txt holds 5 bytes and sub/b.txt holds 3, so the total over the nested folder is 5 + 3
        // = 8 bytes in 2 files.
        m_session.Upload(m_session.CreateFolder(docs, "sub"), m_session.LocalFile("b.txt", "123"));
        using (VELRINIXPropertyForm screen = m_session.ShowPropertyScreen(docs))
        {
            Label lblFileSize = StorageSession.Field<Label>(screen, "lblFileSize");
            // The label stays empty until the size worker reports.
            StorageSession.Pump(() => lblFileSize.Text.Length > 0);
            Assert.Contains("(8 バイト) / 2 ファイル", lblFileSize.Text);
            Assert.Equal("フォルダ", StorageSession.Field<Label>(screen, "lblFileType").Text);
        }
    }

    [Fact]
    public void Tags_AreSetOnAFileAndOfferedForSelection()
    {
        string file = m_session.Upload(m_session.MyFolderId, m_session.LocalFile("a.txt", "a"));
        using (VELRINIXFolderListForm form = Show())
        {
            // "alpha, beta,alpha" is split on commas, trimmed and de-duplicated, which leaves
            // alpha then beta in first-seen order.
            form.asyncTagSettings(new object[] { m_session.Item(file) }, "alpha, beta,alpha");
            StorageSession.Pump(() => !form.bwTagSettings.IsBusy);
            CFileInfoRoot info = (CFileInfoRoot)new CInterfaceGetFileInfo { SessionId = m_session.SessionId, FileId = file }.SyncRequest().XmlData;
            Assert.Equal(new[] { "alpha", "beta" }, info.File.Tags.Tag.Select(t => t.TagName).ToArray());
        }
        using (VELRINIXTagSelectForm select = new VELRINIXTagSelectForm())
        {
            select.setLoginData(m_session.LoginData);
            select.setConnectSettings(m_session.ConnectSettings);
            // A fresh native bool serves as the select screen's force-logout flag.
            select.setForceLogout((bool*)NativeMemory.New<bool>());
            select.Show();
            Panel pnlTagList = StorageSession.Field<Panel>(select, "pnlTagList");
            // The tag panel fills in the background. It is complete at 2 controls, one per tag set
            // above.
            StorageSession.Pump(() => 2 == pnlTagList.Controls.Count);
            ((CheckBox)pnlTagList.Controls[1]).Checked = true;
            // Checking one box makes its text the only selected tag.
            Assert.Equal(new[] { pnlTagList.Controls[1].Text }, select.getSelectedTags().ToArray());
        }
    }

    [Fact]
    public void WindowSizeAndColumnWidths_AreKeptForTheNextStart()
    {
        string settings = Path.Combine(m_session.LocalFolder, "settings");
        // XDG_CONFIG_HOME is redirected so the settings store reads and writes under the test's
        // local folder. finally restores it even when an assertion fails.
        string previous = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", settings);
        try
        {
            using (VELRINIXFolderListForm form = Show())
            {
                // The new width and column size are written when the form is disposed at the end
                // of this using block.
                form.Width = 1000;
                form.clhFileSize.Width = 150;
            }
            WindowSettings* p = NativeSettingsStore.LoadWindowSettings();
            Assert.Equal(1000, p->WindowWidth);
            Assert.Equal(150, p->ColumnSize);
            using (VELRINIXFolderListForm form = m_session.NewFolderListForm())
            {
                form.setRestoreManagement(new VELRINIXRestoreManagement());
                // The loaded settings are handed to a fresh form before Show, which applies them
                // to its size and columns.
                form.m_p_cWindowSettings = p;
                form.Show();
                Assert.Equal(1000, form.Width);
                Assert.Equal(150, form.clhFileSize.Width);
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previous);
        }
    }

    [Fact]
    public void SecuritySpace_ListsTheBackupAreaWithItsOwner()
    {
        string backup = ((CUploadFolder)new CInterfaceUploadFolder { SessionId = m_session.SessionId, TargetFolder = FolderType.Backup }.SyncRequest().XmlData).FileId;
        m_session.Upload(backup, m_session.LocalFile("saved.txt", "s"));
        CRequestResult top = new CInterfaceGetSecurityFileFolderList { SessionId = m_session.SessionId }.SyncRequest();
        // Single asserts that the account has exactly one top-level security area, and the next
        // line checks that it is the backup area.
        CSecurityFileFolderListFolder area = ((CSecurityFileFolderListRoot)top.XmlData).Folders.Folder.Single();
        Assert.Equal(backup, area.FileId);
        Assert.Equal("3", area.StorageFolder);
        Assert.Equal("tester", area.LoginId);
        CRequestResult inside = new CInterfaceGetSecurityFileFolderList { SessionId = m_session.SessionId, ParentFileId = backup }.SyncRequest();
        FileList* list = NativeDataFill.FileList_fromResponse((CSecurityFileFolderListRoot)inside.XmlData);
        // The entry listed inside the area, once converted to the native file list, counts as a
        // security-space file.
        Assert.True(Module1.isSecuritySpaceFile(Module1.FileList_getFileData(list, 0), null));
        CRequestResult other = new CInterfaceGetSecurityFileFolderList { SessionId = m_session.SessionId, ParentFileId = m_session.MyFolderId }.SyncRequest();
        // Asking for the security listing with a parent outside any security area gets a 404.
        Assert.Equal(404, other.ResponseStatusCode);
    }
}
