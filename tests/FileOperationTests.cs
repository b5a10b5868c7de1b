using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Bratadex.FolderFileListData;
using VELRINIX;
using Xunit;

/// <summary>
/// A logged-in account of stubs/StorageService (started on a free port with an empty data
/// folder) and the main screen working on it, as the program joins them after the login.
/// </summary>
public unsafe class StorageSession : IDisposable
{
    public readonly StorageService.Server Server;
    public readonly string DataFolder;
    public readonly string LocalFolder;
    public readonly string SessionId;
    public readonly string MyFolderId;
    public readonly LoginData* LoginData;
    public readonly ConnectSettings* ConnectSettings;

    public StorageSession()
    {
        DataFolder = Path.Combine(Path.GetTempPath(), "storage-test-" + Guid.NewGuid().ToString("N"));
        LocalFolder = Path.Combine(Path.GetTempPath(), "local-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(LocalFolder);
        Server = StorageSession.StartServer(DataFolder, "FileOperationTests");
        CInterfaceImageAuthLogin login = new CInterfaceImageAuthLogin { LoginId = "tester", Password = "tester-pass" };
        login.SyncRequest();
        SessionId = login.SessionId;
        MyFolderId = ((CUploadFolder)new CInterfaceUploadFolder { SessionId = SessionId, TargetFolder = FolderType.My }.SyncRequest().XmlData).FileId;
        LoginData = NativeMemory.New<LoginData>();
        NativeMemory.Set(LoginData->SessionId, NativeMemory.NAME, SessionId);
        ConnectSettings = NativeMemory.New<ConnectSettings>();
    }

    public void Dispose()
    {
        Server.Stop();
        Directory.Delete(DataFolder, true);
        Directory.Delete(LocalFolder, true);
    }

    /// <summary>A port that nothing on this machine listens on.</summary>
    public static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>stubs/StorageService on a free port over dataFolder, with the program's transport pointed at it.</summary>
    public static StorageService.Server StartServer(string dataFolder, string userAgent)
    {
        StorageService.Server server = new StorageService.Server(FreePort(), dataFolder);
        TakeWorkerCompletionsHere();
        server.Start();
        CInterface.Domain = server.BaseAddress;
        CInterface.UserAgent = userAgent;
        CInterface.Protocol = '2';
        return server;
    }

    /// <summary>
    /// Mono's WinForms context posts every background worker's completion to one control, made on
    /// the first UI thread of the process. xunit may go on with a later test on another thread, whose
    /// pump would never see them: the control is then made again on this thread.
    /// </summary>
    internal static void TakeWorkerCompletionsHere()
    {
        FieldInfo fiInvoke = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
        Control cMarshal = fiInvoke == null ? null : (Control)fiInvoke.GetValue(null);
        if (cMarshal == null || !cMarshal.InvokeRequired) return;
        cMarshal = new Control();
        cMarshal.CreateControl();
        fiInvoke.SetValue(null, cMarshal);
    }

    /// <summary>The main screen with this session, not shown.</summary>
    public VELRINIXFolderListForm NewFolderListForm()
    {
        VELRINIXFolderListForm form = new VELRINIXFolderListForm();
        form.m_p_cLoginData = LoginData;
        form.m_p_cConnectSettings = ConnectSettings;
        form.m_p_bForceLogout = (bool*)NativeMemory.New<bool>();
        // The status line's timer asks the restore manager, which the login hands in.
        form.tmrMessage.Enabled = false;
        return form;
    }

    /// <summary>The main screen with this session, shown (under Xvfb) with its first listing done.</summary>
    public VELRINIXFolderListForm ShowFolderListForm()
    {
        return Shown(NewFolderListForm());
    }

    /// <summary>The main screen shown (under Xvfb) with the managers the login hands in, its first listing done.</summary>
    public static VELRINIXFolderListForm Shown(VELRINIXFolderListForm form)
    {
        form.setBackupManagement(new VELRINIXBackupManagement());
        form.setRestoreManagement(new VELRINIXRestoreManagement());
        form.m_p_cWindowSettings = NativeMemory.New<WindowSettings>();
        form.Show();
        BrowseTests.WaitForList(form);
        return form;
    }

    /// <summary>The online tree's マイフォルダ node, expanded with its folders fetched.</summary>
    public static TreeNode ExpandMyFolderNode(VELRINIXFolderListForm form, int iFolders)
    {
        TreeNode my = form.trvOnlineStorage.Nodes[0].Nodes.Cast<TreeNode>().Single(n => "マイフォルダ" == n.Text);
        my.Expand();
        Pump(() => iFolders == my.Nodes.Count && !my.Nodes.Cast<TreeNode>().Any(n => "..." == n.Text));
        return my;
    }

    public string LocalFile(string name, string text)
    {
        string path = Path.Combine(LocalFolder, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    public string Upload(string folderId, string path)
    {
        CRequestResult rr = new CInterfaceUploadFile { SessionId = SessionId, ParentFileId = folderId, FilePath = path, Tag = new List<string>() }.SyncRequest();
        return ((CUploadFile)rr.XmlData).FileId;
    }

    public string CreateFolder(string parentId, string name)
    {
        return ((CCreateFolder)new CInterfaceCreateFolder { SessionId = SessionId, FileId = parentId, FolderName = name }.SyncRequest().XmlData).FileId;
    }

    /// <summary>name → entry of the folder, as the screen's workers read it.</summary>
    public Dictionary<string, VELRINIXFolderListForm.CFileEntry> List(string folderId)
    {
        return VELRINIXFolderListForm.listFolderEntries(SessionId, "", LoginData, folderId).ToDictionary(e => e.Name);
    }

    /// <summary>A list item holding the file data the service gives for the id.</summary>
    public VELRINIXListViewItem Item(string fileId)
    {
        CRequestResult rr = new CInterfaceGetFileInfo { SessionId = SessionId, FileId = fileId }.SyncRequest();
        FileData* p = NativeDataFill.FileData_fromResponse((CFileInfoRoot)rr.XmlData, LoginData);
        VELRINIXListViewItem item = new VELRINIXListViewItem();
        item.setFileData(p);
        item.Text = new string(Module1.getFileName(p));
        return item;
    }

    /// <summary>The property screen of the entry with this id, shown as the main screen shows it.</summary>
    public VELRINIXPropertyForm ShowPropertyScreen(string fileId)
    {
        VELRINIXPropertyForm screen = new VELRINIXPropertyForm();
        screen.setLoginData(LoginData);
        screen.setConnectSettings(ConnectSettings);
        screen.setForceLogout((bool*)NativeMemory.New<bool>());
        screen.setItems(new object[] { Item(fileId) });
        screen.Show();
        return screen;
    }

    /// <summary>Runs the screen's messages until the condition holds (at most 20 s).</summary>
    public static void Pump(Func<bool> done)
    {
        DateTime limit = DateTime.Now.AddSeconds(20);
        while (!done() && DateTime.Now < limit)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
        Assert.True(done());
    }

    public static object Call(object target, string method, params object[] args)
    {
        for (Type type = target.GetType(); ; type = type.BaseType)
        {
            MethodInfo found = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (found != null) return found.Invoke(target, args);
        }
    }

    public static T Field<T>(object target, string name)
    {
        for (Type type = target.GetType(); ; type = type.BaseType)
        {
            FieldInfo found = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (found != null) return (T)found.GetValue(target);
        }
    }
}

/// <summary>The main screen's file operations against the storage service stand-in.</summary>
public unsafe class FileOperationTests : IDisposable
{
    private readonly StorageSession m_session = new StorageSession();

    public void Dispose()
    {
        m_session.Dispose();
    }

    [Fact]
    public void CreateFolderScreen_RefusesEmptyAndForbiddenNames()
    {
        using (VELRINIXCreateFolderForm screen = new VELRINIXCreateFolderForm())
        {
            TextBox txtFileName = StorageSession.Field<TextBox>(screen, "txtFileName");
            txtFileName.Text = "";
            Assert.Equal(0, StorageSession.Call(screen, "exec"));
            txtFileName.Text = "a:b";
            Assert.Equal(1012, StorageSession.Call(screen, "exec"));
            Assert.False(screen.getExecFlg());
            // The refusal is shown to the user: the message table holds its text.
            Assert.NotEmpty(new string(Module1.ahwp(1012)));
            txtFileName.Text = "新しい";
            Assert.Equal(0, StorageSession.Call(screen, "exec"));
            Assert.True(screen.getExecFlg());
        }
    }

    [Fact]
    public void CreateFolder_RenameAndDelete_ChangeTheFolder()
    {
        string a = m_session.CreateFolder(m_session.MyFolderId, "a");
        string b = m_session.CreateFolder(m_session.MyFolderId, "b");
        string c = m_session.Upload(a, m_session.LocalFile("c.txt", "c"));
        using (VELRINIXFolderListForm form = m_session.ShowFolderListForm())
        {
            TreeNode myNode = StorageSession.ExpandMyFolderNode(form, 2);
            VELRINIXListViewItem my = m_session.Item(m_session.MyFolderId);
            // a selected in the tree, c.txt cut in its list, up to my folder by the breadcrumb and
            // pasted there: the tree's refresh of my folder leaves the list on my folder.
            form.trvOnlineStorage.SelectedNode = myNode.Nodes[0];
            BrowseTests.WaitForList(form);
            form.lvFileList.Items[0].Selected = true;
            form.tmiCut_Click(null, EventArgs.Empty);
            form.lblBreadcrumb1_LinkClicked(form.lblBreadcrumb1, null);
            BrowseTests.WaitForList(form);
            form.tmiPaste_Click(null, EventArgs.Empty);
            StorageSession.Pump(() => !form.bwMove.IsBusy && 2 == myNode.Nodes.Count && !form.bwFileList.IsBusy);
            Assert.Equal(new[] { "a", "b", "c.txt" }, BrowseTests.Names(form));

            // The same for a new folder, which shows at once under the expanded node of its parent.
            form.trvOnlineStorage.SelectedNode = myNode.Nodes[0];
            BrowseTests.WaitForList(form);
            form.lblBreadcrumb1_LinkClicked(form.lblBreadcrumb1, null);
            BrowseTests.WaitForList(form);
            form.asyncCreateFolder(my.getFileData(), 3, "docs");
            StorageSession.Pump(() => !form.bwCreateFolder.IsBusy && 3 == myNode.Nodes.Count && "docs" == myNode.Nodes[2].Text && !form.bwFileList.IsBusy);
            Assert.Equal(new[] { "a", "b", "docs", "c.txt" }, BrowseTests.Names(form));
            string docs = m_session.List(m_session.MyFolderId)["docs"].FileId;

            // A name in use is refused with its message; the tree keeps its nodes.
            TreeNode[] nodes = myNode.Nodes.Cast<TreeNode>().ToArray();
            AutoDeleteTests.Driving(() =>
            {
                form.asyncCreateFolder(my.getFileData(), 3, "docs");
                StorageSession.Pump(() => !form.bwCreateFolder.IsBusy);
            }, AutoDeleteTests.CloseMessageBox);
            Application.DoEvents();
            Assert.Equal(nodes, myNode.Nodes.Cast<TreeNode>().ToArray());
            Assert.Equal(m_session.MyFolderId, new string(Module1.FileId(form.m_p_cFileListFileData)));

            // Renamed in the list, the folder's tree node shows the new name.
            form.asyncRename(form.lvFileList.Items.Cast<ListViewItem>().Single(i => "docs" == i.Text), "papers", 3);
            StorageSession.Pump(() => !form.bwRename.IsBusy);
            Assert.True(m_session.List(m_session.MyFolderId).ContainsKey("papers"));
            Assert.Equal("papers", myNode.Nodes[2].Text);

            // c.txt deleted behind the program's back: papers is deleted and leaves the tree, the run
            // stops at c.txt with its message and b, not deleted, stays in the tree.
            object[] items = { m_session.Item(docs), m_session.Item(c), m_session.Item(b) };
            new CInterfaceDeleteFile { SessionId = m_session.SessionId, FileId = c }.SyncRequest();
            AutoDeleteTests.Driving(() =>
            {
                form.asyncDelete(items, my.getFileData(), 3);
                StorageSession.Pump(() => !form.bwDelete.IsBusy);
            }, AutoDeleteTests.CloseMessageBox);
            Assert.Equal(new[] { "a", "b" }, m_session.List(m_session.MyFolderId).Keys.OrderBy(k => k).ToArray());
            Assert.Equal(new[] { "a", "b" }, myNode.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
        }
    }

    [Fact]
    public void DropOnTheList_UploadsFilesAndAFolderWithItsContents()
    {
        using (VELRINIXFolderListForm form = m_session.NewFolderListForm())
        {
            m_session.LocalFile("dir/sub/in.txt", "333");
            string[] paths = { m_session.LocalFile("one.txt", "1"), m_session.LocalFile("two.txt", "22"), Path.Combine(m_session.LocalFolder, "dir") };
            form.m_p_cWidgetSettings = NativeMemory.New<WidgetSettings>();
            form.m_p_cFileListFileData = m_session.Item(m_session.MyFolderId).getFileData();
            form.lvFileList_DragDrop(form.lvFileList, new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            StorageSession.Pump(() => !form.bwUpload.IsBusy);
            Dictionary<string, VELRINIXFolderListForm.CFileEntry> top = m_session.List(m_session.MyFolderId);
            Assert.Equal(new[] { "dir", "one.txt", "two.txt" }, top.Keys.OrderBy(k => k).ToArray());
            string sub = m_session.List(top["dir"].FileId)["sub"].FileId;
            Assert.Equal(3, m_session.List(sub)["in.txt"].FileSize);
        }
    }

    [Fact]
    public void PasteOfFilesOnTheClipboard_UploadsThemIntoTheListedFolder()
    {
        using (VELRINIXFolderListForm form = m_session.NewFolderListForm())
        {
            System.Collections.Specialized.StringCollection paths = new System.Collections.Specialized.StringCollection();
            paths.Add(m_session.LocalFile("clip.txt", "c"));
            Clipboard.SetFileDropList(paths);
            form.m_p_cWidgetSettings = NativeMemory.New<WidgetSettings>();
            form.m_p_cFileListFileData = m_session.Item(m_session.MyFolderId).getFileData();
            form.tmiPaste_Click(form, EventArgs.Empty);
            StorageSession.Pump(() => !form.bwUpload.IsBusy);
            Clipboard.Clear();
        }
        Assert.True(m_session.List(m_session.MyFolderId).ContainsKey("clip.txt"));
    }

    [Fact]
    public void Download_FileAndFolderIntoTheChosenFolder()
    {
        string dir = m_session.CreateFolder(m_session.MyFolderId, "dir");
        m_session.Upload(dir, m_session.LocalFile("x/in.txt", "inside"));
        string file = m_session.Upload(m_session.MyFolderId, m_session.LocalFile("top.txt", "top"));
        string target = Path.Combine(m_session.LocalFolder, "target");
        Directory.CreateDirectory(target);
        using (VELRINIXFolderListForm form = m_session.NewFolderListForm())
        {
            // The worker reports to the screen through its window, as when it is shown.
            IntPtr hWnd = form.Handle;
            using (Form host = new Form())
            {
                ListView list = new ListView();
                host.Controls.Add(list);
                host.Show();
                list.Items.Add(m_session.Item(file));
                list.Items.Add(m_session.Item(dir));
                list.Items[0].Selected = list.Items[1].Selected = true;
                form.asyncDownload(null, list.SelectedItems, target, "NO_PARAM");
                StorageSession.Pump(() => !form.bwDownload.IsBusy);
            }
        }
        Assert.Equal("top", File.ReadAllText(Path.Combine(target, "top.txt")));
        Assert.Equal("inside", File.ReadAllText(Path.Combine(target, "dir", "in.txt")));
    }

    [Fact]
    public void GenerationDownloadScreen2_ChoosesTheOlderGeneration()
    {
        string path = m_session.LocalFile("g.txt", "first");
        string id = m_session.Upload(m_session.MyFolderId, path);
        File.WriteAllText(path, "second!");
        m_session.Upload(m_session.MyFolderId, path);
        CFileRoot root = (CFileRoot)new CInterfaceGetFile { SessionId = m_session.SessionId, FileId = id }.SyncRequest().XmlData;
        List<Bratadex.Data.CGeneration> generations = new List<Bratadex.Data.CGeneration>();
        for (int i = 0; i < root.File.Generations.Count; i++)
        {
            generations.Add(new Bratadex.Data.CGeneration { TargetDate = root.File.Generations.Generation[i].TargetDate, GenerationNumber = Convert.ToInt32(root.File.Generations.Generation[i].GenerationNumber), FileSize = Convert.ToInt32(root.File.Generations.Generation[i].FileSize) });
        }
        using (VELRINIXGenerationDownloadSettingsForm2 screen = new VELRINIXGenerationDownloadSettingsForm2())
        {
            screen.Show();
            screen.setGenerationList(generations);
            StorageSession.Field<ListView>(screen, "lvGeneration").Items[0].Selected = true;
            StorageSession.Field<TextBox>(screen, "txtDownloadPath").Text = m_session.LocalFolder;
            StorageSession.Call(screen, "btnDownload_Click", screen, EventArgs.Empty);
            Assert.True(screen.getExecFlg());
            Assert.Equal(1, screen.getGenerationNumber());
            Assert.Equal(5, screen.getFileSize());
        }
    }

    [Fact]
    public void Move_SameNameIsSkippedOrRenamedAsAnswered()
    {
        string sub = m_session.CreateFolder(m_session.MyFolderId, "sub");
        string a = m_session.Upload(sub, m_session.LocalFile("a.txt", "new"));
        string b = m_session.Upload(sub, m_session.LocalFile("b.txt", "b"));
        m_session.Upload(m_session.MyFolderId, m_session.LocalFile("old/a.txt", "old"));
        using (VELRINIXFolderListForm form = m_session.NewFolderListForm())
        {
            form.m_cDropOverWrite = '1';
            form.asyncMove(new object[] { m_session.Item(a), m_session.Item(b) }, null, m_session.Item(m_session.MyFolderId).getFileData(), 3, 3, 1);
            StorageSession.Pump(() => !form.bwMove.IsBusy);
        }
        Assert.Equal(new[] { "a (2).txt", "a.txt", "b.txt", "sub" }, m_session.List(m_session.MyFolderId).Keys.OrderBy(k => k).ToArray());
        Assert.Empty(m_session.List(sub));
    }

    [Fact]
    public void DragMove_DroppedOnAFolderOfTheList_MovesAfterTheDrop()
    {
        string sub = m_session.CreateFolder(m_session.MyFolderId, "sub");
        string a = m_session.Upload(m_session.MyFolderId, m_session.LocalFile("a.txt", "a"));
        using (VELRINIXFolderListForm form = m_session.NewFolderListForm())
        {
            form.m_p_cFileListFileData = m_session.Item(m_session.MyFolderId).getFileData();
            IntPtr hWnd = form.lvFileList.Handle;
            form.lvFileList.Items.Add(m_session.Item(sub)).Selected = true;
            form.m_dropItems = new object[] { m_session.Item(a) };
            form.m_iDropSourceControl = form.m_iDropTargetControl = 3;
            form.lvFileList_DragDrop(form.lvFileList, new DragEventArgs(new DataObject(), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
            StorageSession.Pump(() => null == form.m_dropItems && !form.bwMove.IsBusy);
        }
        Assert.Equal(new[] { "sub" }, m_session.List(m_session.MyFolderId).Keys.ToArray());
        Assert.True(m_session.List(sub).ContainsKey("a.txt"));
    }

    [Fact]
    public void CopyAndPaste_CopiesTheEntriesIntoTheFolder()
    {
        string sub = m_session.CreateFolder(m_session.MyFolderId, "sub");
        string a = m_session.Upload(m_session.MyFolderId, m_session.LocalFile("a.txt", "a"));
        using (VELRINIXFolderListForm form = m_session.NewFolderListForm())
        {
            form.m_p_cClientData = NativeMemory.New<ClientData>();
            form.m_p_cFileListFileData = m_session.Item(m_session.MyFolderId).getFileData();
            VELRINIXListViewItem item = m_session.Item(a);
            // The list keeps a selection once it has its window, as when it is shown.
            IntPtr hWnd = form.lvFileList.Handle;
            form.lvFileList.Items.Add(item);
            item.Selected = true;
            form.copyInFileList(form.lvFileList);
            form.pasteInFileList(m_session.Item(sub).getFileData());
            StorageSession.Pump(() => !form.isCopying());
        }
        Assert.True(m_session.List(sub).ContainsKey("a.txt"));
        Assert.True(m_session.List(m_session.MyFolderId).ContainsKey("a.txt"));
    }

    [Fact]
    public void CutAndPaste_IntoAnOnlineThenASecuritySpaceFolder_MovesTheNode()
    {
        string backup = ((CUploadFolder)new CInterfaceUploadFolder { SessionId = m_session.SessionId, TargetFolder = FolderType.Backup }.SyncRequest().XmlData).FileId;
        string vm = m_session.CreateFolder(backup, "vm");
        string picsId = m_session.CreateFolder(m_session.MyFolderId, "pics");
        string sub = m_session.CreateFolder(m_session.MyFolderId, "sub");
        using (VELRINIXFolderListForm form = m_session.ShowFolderListForm())
        {
            StorageSession.Pump(() => 1 == form.trvSecuritySpace.Nodes.Count && !form.bwGetManualSecuritySpace.IsBusy);
            TreeNode my = StorageSession.ExpandMyFolderNode(form, 2);
            TreeNode pics = my.Nodes.Cast<TreeNode>().Single(n => "pics" == n.Text);
            TreeNode area = form.trvSecuritySpace.Nodes[0].Nodes[0];
            area.Expand();
            StorageSession.Pump(() => 1 == area.Nodes.Count && "vm" == area.Nodes[0].Text);
            TreeNode vmNode = area.Nodes[0];
            pics.Expand();
            vmNode.Expand();
            StorageSession.Pump(() => 0 == pics.Nodes.Count && 0 == vmNode.Nodes.Count);

            // Cut in the list, pasted on the expanded pics node: sub leaves my folder's node for pics'.
            form.lvFileList.Items.Cast<ListViewItem>().Single(i => "sub" == i.Text).Selected = true;
            form.cutInFileList(form.lvFileList);
            form.pasteInOnlineStorage(form.trvOnlineStorage, (VELRINIXTreeNode)pics);
            StorageSession.Pump(() => !form.bwMove.IsBusy && 1 == pics.Nodes.Count && "sub" == pics.Nodes[0].Text);
            Assert.Equal(new[] { "pics" }, my.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

            // pics cut in the list and pasted on its own child is refused with its message: pics stays in the tree.
            BrowseTests.WaitForList(form);
            form.lvFileList.Items.Cast<ListViewItem>().Single(i => "pics" == i.Text).Selected = true;
            form.cutInFileList(form.lvFileList);
            AutoDeleteTests.Driving(() =>
            {
                form.pasteInOnlineStorage(form.trvOnlineStorage, (VELRINIXTreeNode)pics.Nodes[0]);
                StorageSession.Pump(() => !form.bwMove.IsBusy);
            }, AutoDeleteTests.CloseMessageBox);
            Assert.Same(pics, my.Nodes.Cast<TreeNode>().Single());

            // Its node cut in the online tree, pasted on the expanded vm: it leaves the online tree.
            form.cutInOnlineStorage(form.trvOnlineStorage, (VELRINIXTreeNode)pics.Nodes[0]);
            form.pasteInSecuritySpace(form.trvSecuritySpace, (VELRINIXTreeNode)vmNode);
            StorageSession.Pump(() => !form.bwMove.IsBusy && 1 == vmNode.Nodes.Count && "sub" == vmNode.Nodes[0].Text);
            Assert.Empty(pics.Nodes);

            // pics moved into the area, which holds a pics, with 同名ファイルは、コピーしない: it is skipped and stays in the tree.
            m_session.CreateFolder(backup, "pics");
            form.asyncMove(new object[] { m_session.Item(picsId) }, null, ((VELRINIXTreeNode)area).getFileData(), 3, 2, 1);
            StorageSession.Pump(() => !form.bwMove.IsBusy && 2 == area.Nodes.Count);
            Assert.Same(pics, my.Nodes.Cast<TreeNode>().Single());

            // sub listed from the security tree, then vm by its crumb: pics pasted in that list shows under vm's node.
            vmNode = area.Nodes.Cast<TreeNode>().Single(n => "vm" == n.Text);
            vmNode.Expand();
            StorageSession.Pump(() => 1 == vmNode.Nodes.Count && "sub" == vmNode.Nodes[0].Text);
            BrowseTests.WaitForList(form);
            form.trvSecuritySpace.SelectedNode = vmNode.Nodes[0];
            BrowseTests.WaitForList(form);
            form.lblBreadcrumb2_LinkClicked(form.lblBreadcrumb2, null);
            BrowseTests.WaitForList(form);
            form.cutInOnlineStorage(form.trvOnlineStorage, (VELRINIXTreeNode)pics);
            form.tmiPaste_Click(null, EventArgs.Empty);
            StorageSession.Pump(() => !form.bwMove.IsBusy && 2 == vmNode.Nodes.Count && !form.bwFileList.IsBusy);

            // Back to vm from the group folder: its list has the security space's menu, without フォルダ作成.
            form.trvOnlineStorage.SelectedNode = form.trvOnlineStorage.Nodes[0].Nodes[0];
            BrowseTests.WaitForList(form);
            form.btnNaviBack_Click(null, EventArgs.Empty);
            BrowseTests.WaitForList(form);
            form.cmsRightClickMenu_Opening(null, new System.ComponentModel.CancelEventArgs());
            Assert.False(form.tmiCreateFolder.Available);
        }
        CRequestResult inside = new CInterfaceGetSecurityFileFolderList { SessionId = m_session.SessionId, ParentFileId = vm }.SyncRequest();
        Assert.Contains(((CSecurityFileFolderListRoot)inside.XmlData).Folders.Folder, f => sub == f.FileId);
    }
}
