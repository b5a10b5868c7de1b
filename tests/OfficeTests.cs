using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.FolderFileListData;
using VELRINIX;
using Xunit;

/// <summary>
/// MS Office Online from the file list against stubs/StorageService: new files, the edit with its
/// sign-in and exclusive control, the update of edited files, and a file Office can't edit. The
/// editor page is an outside host, so the browser step ends at the address the worker hands on.
/// </summary>
public unsafe class OfficeTests : IDisposable
{
    private readonly StorageSession m_session = new StorageSession();

    public void Dispose()
    {
        m_session.Dispose();
    }

    /// <summary>
    /// Runs a screen's worker as the screen does and collects what it reports; the sign-in page
    /// (-1) is followed by HTTP, standing in for the embedded browser, which records where it ends.
    /// </summary>
    private List<object[]> Run(DoWorkEventHandler doWork, object argument, out Exception error)
    {
        List<object[]> reports = new List<object[]>();
        BackgroundWorker bw = new BackgroundWorker { WorkerReportsProgress = true };
        bool done = false;
        Exception failure = null;
        bw.DoWork += doWork;
        bw.ProgressChanged += (s, e) =>
        {
            object[] state = (object[])e.UserState;
            reports.Add(state);
            if (-1 == (int)state[0])
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(CInterface.Domain + "/service/velrinix/office/contexttoken/signin?context_token=" + state[2]);
                using (WebResponse response = request.GetResponse())
                {
                    bool completed = response.ResponseUri.AbsolutePath.EndsWith("contexttoken/office_completion");
                    typeof(VELRINIXOffice).GetField(completed ? "m_bOfficeCompletion" : "m_bOfficeError", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(state[1], true);
                }
            }
        };
        bw.RunWorkerCompleted += (s, e) => { failure = e.Error; done = true; };
        bw.RunWorkerAsync(argument);
        StorageSession.Pump(() => done);
        error = failure;
        return reports;
    }

    /// <summary>The main screen of the session with its timers stopped (no restore manager here).</summary>
    private VELRINIXFolderListForm NewFolderListForm()
    {
        VELRINIXFolderListForm form = m_session.NewFolderListForm();
        foreach (FieldInfo field in typeof(VELRINIXFolderListForm).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(System.Windows.Forms.Timer)))
        {
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)field.GetValue(form);
            if (null != timer) timer.Enabled = false;
        }
        return form;
    }

    private string NewFile(string name, string extension)
    {
        VELRINIXOfficeNewForm form = new VELRINIXOfficeNewForm();
        form.setLoginData(m_session.LoginData);
        form.setConnectSettings(m_session.ConnectSettings);
        StorageSession.Call(form, "bwOfficeFileNew_DoWork", form, new DoWorkEventArgs(new object[] { m_session.MyFolderId, name, extension }));
        Assert.True(form.getOpenFlg());
        return form.getFileId();
    }

    [Fact]
    public void NewWordExcelPowerPoint_AppearInTheFolder_EmptyNameRefused()
    {
        Assert.NotNull(VELRINIXOfficeNewForm.checkFileName(""));
        Assert.NotNull(VELRINIXOfficeNewForm.checkFileName("a:b"));
        Assert.Null(VELRINIXOfficeNewForm.checkFileName("議事録"));
        using (VELRINIXFolderListForm form = NewFolderListForm())
        {
            form.setBackupManagement(new VELRINIXBackupManagement());
            form.setRestoreManagement(new VELRINIXRestoreManagement());
            form.m_p_cWindowSettings = NativeMemory.New<WindowSettings>();
            form.Show();
            StorageSession.Pump(() => null != form.m_p_cFileListFileData && !form.bwFileList.IsBusy);
            NewFile("議事録.docx", "docx");
            NewFile("予算.xlsx", "xlsx");
            NewFile("提案.pptx", "pptx");
            // The editor window of the new file closes: my folder's list is read again and shows them.
            form.AddReloadFileListOnBrowserClosedData(NativeMemory.New<BrowserData>());
            StorageSession.Pump(() => 3 == form.lvFileList.Items.Count);
            Assert.Subset(new HashSet<string>(form.lvFileList.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text)), new HashSet<string> { "議事録.docx", "予算.xlsx", "提案.pptx" });
        }
    }

    [Fact]
    public void Edit_SignsInAndOpensTheEditor_AFileAnotherUserEditsOpensExclusiveControl()
    {
        string fileId = NewFile("議事録.docx", "docx");
        VELRINIXFolderListForm form = NewFolderListForm();
        Exception error;
        List<object[]> reports = Run(form.bwOfficeFileEdit_DoWork, new object[] { fileId, "0" }, out error);
        Assert.Null(error);
        Assert.Equal(new[] { -1, -3 }, reports.Select(r => (int)r[0]));
        Assert.EndsWith("/office/editor/" + fileId, (string)reports[1][1]);

        // Taken in by the My Number manager (A0004): the exclusive-control screen with the nickname.
        string other = NewFile("予算.xlsx", "xlsx");
        File.WriteAllText(Path.Combine(m_session.DataFolder, "office.txt"), other + "\tA0004\ttoken\t2026-01-01 00:00:00\n");
        reports = Run(form.bwOfficeFileEdit_DoWork, new object[] { other, "0" }, out error);
        Assert.Equal(-2, (int)reports.Single()[0]);
        Assert.Equal("My Number Manager", reports.Single()[2]);
    }

    [Fact]
    public void Update_ListsTheEditedFile_SavesItIntoTheChosenFolder()
    {
        string fileId = NewFile("議事録.docx", "docx");
        string folderId = m_session.CreateFolder(m_session.MyFolderId, "保存先");
        Exception error;
        Run(NewFolderListForm().bwOfficeFileEdit_DoWork, new object[] { fileId, "0" }, out error);
        // The edit began a minute ago; a file of that name was uploaded into its folder since.
        File.WriteAllText(Path.Combine(m_session.DataFolder, "office.txt"), fileId + "\tA0001\ttoken\t" + DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss") + "\n");
        m_session.Upload(m_session.MyFolderId, m_session.LocalFile("議事録.docx", "newer"));

        CInterfaceOffice list = new CInterfaceOffice(CInterfaceOffice.Kind.UpdateList) { SessionId = m_session.SessionId };
        FileList* p_cFileList = VELRINIXOfficeFileSelectionForm.loadOfficeUpdateList(list.SyncRequest().XmlString);
        Assert.Equal(1, p_cFileList->getCount());
        FileData* p = p_cFileList->getFileData(0);
        Assert.Equal("議事録.docx", new string(p->Name));
        // The list offers deleting the edit; saving it is chosen instead, into another folder.
        Assert.Equal(1, p->OfficeSaveType);
        p->OfficeSaveType = 0;
        NativeMemory.Set(p->SaveDestFileId, NativeMemory.ID, folderId);

        VELRINIXOfficeConfirmExecutionForm confirm = new VELRINIXOfficeConfirmExecutionForm();
        confirm.setLoginData(m_session.LoginData);
        confirm.setConnectSettings(m_session.ConnectSettings);
        confirm.setFileList(p_cFileList);
        Run((s, e) => StorageSession.Call(confirm, "bwUpdateOfficeFile_DoWork", s, e), null, out error);
        Assert.Null(error);
        Assert.Contains("議事録.docx", m_session.List(folderId).Keys);
        Assert.Equal(0, VELRINIXOfficeFileSelectionForm.loadOfficeUpdateList(list.SyncRequest().XmlString)->getCount());
    }

    [Fact]
    public void Update_FailingWithoutACode_OpensNoCompletionScreen()
    {
        using (VELRINIXOfficeConfirmExecutionForm confirm = new VELRINIXOfficeConfirmExecutionForm())
        {
            StorageSession.Call(confirm, "bwUpdateOfficeFile_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(null, new WebException("The operation has timed out"), false));
            Assert.Null(StorageSession.Field<VELRINIXOfficeCompleteForm>(confirm, "m_p_cOfficeCompleteScreen"));
        }
    }

    [Fact]
    public void AFileOfficeCantEdit_ShowsTheUnsupportedFileScreen()
    {
        string fileId = m_session.Upload(m_session.MyFolderId, m_session.LocalFile("memo.txt", "メモ"));
        Exception error;
        List<object[]> reports = Run(NewFolderListForm().bwOfficeFileEdit_DoWork, new object[] { fileId, "0" }, out error);
        Assert.Null(error);
        Assert.Equal(new object[] { -4, "memo.txt" }, reports.Single());
    }
}
