/*
 * These tests drive the program's main screen and its sync screens in process against a storage
 * service, with two accounts logged in: the author, who creates the folder, and the member, who is
 * added to it. The constructor starts the service on a new temporary directory and logs both
 * accounts in. Dispose stops the service and deletes that directory. Create runs the whole
 * creation flow and returns the folder's id, which each fact then checks from one account's main
 * screen. The last two facts start the program through StartTests and read the notice data it
 * saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using VELRINIX;
using Xunit;

/// <summary>
/// Sync folders between two accounts (tester, the author; mynumber, the member) against
/// stubs/StorageService, through the main screen's sync folder items and the sync screens they open.
/// </summary>
public unsafe class SyncTests : IDisposable
{
    private readonly StorageService.Server m_server;
    /// <summary>
    /// The service's storage directory, named with a new GUID so that each test instance writes to
    /// its own directory. Dispose deletes it.
    /// </summary>
    private readonly string m_storage;
    /// <summary>
    /// Native login data that LogIn fills. MainScreen hands it to each form it builds for that
    /// account.
    /// </summary>
    private readonly LoginData* m_author;
    private readonly LoginData* m_member;

    public SyncTests()
    {
        // The "N" format gives 32 hex digits with no hyphens, so the name can be used as a single
        // path segment.
        m_storage = Path.Combine(Path.GetTempPath(), "sync-storage-" + Guid.NewGuid().ToString("N"));
        m_server = StorageSession.StartServer(m_storage, "SyncTests");
        // The logins must come after StartServer, because LogIn sends a real request to the
        // service.
        m_author = LogIn("tester", "tester-pass");
        m_member = LogIn("mynumber", "mynumber-pass");
    }

    public void Dispose()
    {
        m_server.Stop();
        // The server is stopped first, then the directory is deleted recursively together with
        // everything the service wrote.
        Directory.Delete(m_storage, true);
    }

    /// <summary>The login data as the program's login keeps it.</summary>
    private static LoginData* LogIn(string loginId, string password)
    {
        CInterfaceImageAuthLogin login = new CInterfaceImageAuthLogin { LoginId = loginId, Password = password };
        // The synchronous response's XmlData is cast to CImageAuthLogin and converted, together
        // with the request's session id, into the native LoginData.
        return NativeDataFill.LoginData_fromResponse((CImageAuthLogin)login.SyncRequest().XmlData, login.SessionId);
    }

    /// <summary>The main screen of the login, shown on its my folder.</summary>
    private static VELRINIXFolderListForm MainScreen(LoginData* p_cLoginData)
    {
        VELRINIXFolderListForm form = new VELRINIXFolderListForm();
        form.m_p_cLoginData = p_cLoginData;
        // The form reads its settings and its force-logout flag through pointers, so each screen
        // gets newly allocated native memory for them.
        form.m_p_cConnectSettings = NativeMemory.New<ConnectSettings>();
        form.m_p_bForceLogout = (bool*)NativeMemory.New<bool>();
        // Disabling tmrMessage keeps it from ticking while the test drives the form.
        form.tmrMessage.Enabled = false;
        return StorageSession.Shown(form);
    }

    private static void Select(VELRINIXFolderListForm form, string name)
    {
        // First throws when no item has this text, so a missing folder fails the test at this
        // line.
        form.lvFileList.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
    }

    /// <summary>The sync screen of type T, once it is shown.</summary>
    private static T Screen<T>() where T : Form
    {
        // The loop pumps until an open form of type T exists and is visible. Returning the form
        // before it is shown would let a test act on a screen that is still loading.
        StorageSession.Pump(() => Module1.GetOpenForm(typeof(T)) is T && Module1.GetOpenForm(typeof(T)).Visible);
        return (T)Module1.GetOpenForm(typeof(T));
    }

    /// <summary>Sends the confirmation screen's request and closes the completed screen with its OK.</summary>
    private static void ExecAndComplete(VELRINIXFolderListForm form, FBSPROM0000_ConfForm conf)
    {
        // Execute, then OK on the completed screen, then wait for the main list to reload, so
        // callers see the list as it is after the change.
        StorageSession.Call(conf, "btnExec_Click", null, EventArgs.Empty);
        FBSPROM0140 completed = Screen<FBSPROM0140>();
        StorageSession.Call(completed, "btnOk_Click", null, EventArgs.Empty);
        StorageSession.Pump(() => completed.IsDisposed);
        BrowseTests.WaitForList(form);
    }

    /// <summary>
    /// Runs action while a timer closes the message boxes and posts step (given how many of its
    /// calls acted) to drive the dialog action opened; the boxes' texts.
    /// </summary>
    private static List<string> Boxes(Action action, Func<int, bool> step)
    {
        // Texts collected from message boxes, in the order the timer closed them.
        List<string> texts = new List<string>();
        // Counts only the step calls that returned true. A call that found nothing to do leaves it
        // unchanged.
        int nStep = 0;
        // Set while a posted step is pending, so at most one step runs at a time even when ticks
        // come in faster.
        bool bBusy = false;
        Control poster = new Control();
        poster.CreateControl();
        // A Windows Forms timer ticks on the UI thread. It keeps firing while action sits in a
        // modal dialog's message loop.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // ToList copies the open boxes first, because closing a box changes
            // Application.OpenForms during the loop.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
            {
                // The box's text is read by reflection from its non-public msgbox_text field.
                texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            }
            if (bBusy) return;
            bBusy = true;
            // Posted, so that a message box the step opens is closed by the next tick.
            poster.BeginInvoke((Action)(() => { if (step(nStep)) nStep++; bBusy = false; }));
        };
        timer.Start();
        // action returns only once the dialog it opened has closed, and only then is the timer
        // stopped.
        action();
        timer.Dispose();
        poster.Dispose();
        return texts;
    }

    /// <summary>
    /// The author creates 共有 with the member through 新規作成, the input, 参加者追加 and the
    /// confirmation screen; the folder's id.
    /// </summary>
    private static string Create(LoginData* p_cAuthor)
    {
        using (VELRINIXFolderListForm form = MainScreen(p_cAuthor))
        {
            form.tmiSyncFldNew_Click(null, EventArgs.Empty);
            FBSPROM0100 input = Screen<FBSPROM0100>();
            FBSPROM0000_FolderInfoInput info = StorageSession.Field<FBSPROM0000_FolderInfoInput>(input, "ctlFolderInfo");
            StorageSession.Field<TextBox>(info, "txtFolderName").Text = "共有";
            // 参加者追加: a pair the service doesn't hold is refused with its message, then the member is added.
            FBSPROM0200 add = null;
            // In the worked case, step(0) returns false until the dialog is visible. It then
            // submits the unknown pair and returns true, so n becomes 1. After the refusal box
            // closes, step(1) submits the member and returns true.
            List<string> boxes = Boxes(() => StorageSession.Call(info, "btnAdd_OnCommand", null, null), n =>
            {
                FBSPROM0200 open = Module1.GetOpenForm(typeof(FBSPROM0200)) as FBSPROM0200;
                if (null == open || !open.Visible) return false;
                add = open;
                StorageSession.Field<TextBox>(add, "txtLoginId").Text = (0 == n) ? "nobody" : "mynumber";
                StorageSession.Field<TextBox>(add, "txtEmail").Text = (0 == n) ? "nobody@example.com" : "mynumber@example.com";
                StorageSession.Call(add, "btnAdd_Click", null, EventArgs.Empty);
                return true;
            });
            // add holds the last dialog instance that the step handled.
            add.Dispose();
            // Exactly one box is expected: the refusal of the first pair. Adding the member shows
            // nothing.
            Assert.Equal(new[] { "入力したログインIDとメールアドレスの会員が見つかりません。" }, boxes);
            // The refused pair is not in the list, so the member is the only entry.
            Assert.Equal(new[] { "mynumber" }, info.SyncFolderInfo.Members.Select(m => m.LoginId));
            StorageSession.Call(input, "btnNext_Click", null, EventArgs.Empty);
            ExecAndComplete(form, Screen<FBSPROM0101>());
            Assert.Contains("共有", BrowseTests.Names(form));
            VELRINIXListViewItem item = (VELRINIXListViewItem)form.lvFileList.Items.Cast<ListViewItem>().First(i => i.Text == "共有");
            // The folder's id is built from the characters Module1.FileId returns for the item's
            // file data.
            return new string(Module1.FileId(item.getFileData()));
        }
    }

    [Fact]
    public void Create_UnknownMemberRefused_MemberSeesTheFolderInItsMyFolder()
    {
        string fileId = Create(m_author);
        using (VELRINIXFolderListForm form = MainScreen(m_member))
        {
            Assert.Equal(new[] { "共有" }, BrowseTests.Names(form));
            // The member sees the same folder id that the author's Create returned.
            Assert.Equal(fileId, new string(Module1.FileId(((VELRINIXListViewItem)form.lvFileList.Items[0]).getFileData())));
        }
    }

    [Fact]
    public void Edit_TheCheckedMemberIsRemoved_AndLosesTheFolder()
    {
        Create(m_author);
        using (VELRINIXFolderListForm form = MainScreen(m_author))
        {
            Select(form, "共有");
            form.tmiSyncFldEdit_Click(null, EventArgs.Empty);
            FBSPROM0110 input = Screen<FBSPROM0110>();
            // Waiting for btnNext to be enabled means the edit screen has loaded the folder's
            // members before the grid is read.
            StorageSession.Pump(() => StorageSession.Field<Button>(input, "btnNext").Enabled);
            FBSPROM0000_FolderInfoInput info = StorageSession.Field<FBSPROM0000_FolderInfoInput>(input, "ctlFolderInfo");
            // The author's members show login ID and e-mail within the grid; a row is checked by a click on it.
            Bratadex.CGrid grid = StorageSession.Field<FBSPROM0000_Grid>(info, "grdSyncMember").GridCtrl.Grid;
            // The columns must fit within the grid's visible width.
            Assert.True(grid.ColsContainer.Width <= grid.GridContainer.Width);
            // The row whose RealRow is 1 holds the single member added by Create.
            Bratadex.CGridRow row = grid.Rows.First(r => 1 == r.RealRow);
            Assert.Equal("mynumber", row.Cell[0].Ctrl.Text);
            row.OnCellClicked(row, EventArgs.Empty);
            StorageSession.Call(info, "btnDel_OnCommand", null, null);
            // Deleting changes only the local folder info. The service learns of it when the
            // confirmation is executed.
            Assert.Empty(info.SyncFolderInfo.Members);
            StorageSession.Call(input, "btnNext_Click", null, EventArgs.Empty);
            ExecAndComplete(form, Screen<FBSPROM0111>());
        }
        using (VELRINIXFolderListForm form = MainScreen(m_member))
        {
            // After the removal, the member's my folder shows nothing.
            Assert.Empty(BrowseTests.Names(form));
        }
    }

    [Fact]
    public void Member_GoesBackByTheBreadcrumb_ThenWithdrawsFromTheDetailScreen()
    {
        Create(m_author);
        using (VELRINIXFolderListForm form = MainScreen(m_member))
        {
            // The id of the folder shown at start, which the breadcrumb must lead back to.
            string my = new string(Module1.FileId(form.m_p_cFileListFileData));
            BrowseTests.Open(form, "共有");
            Assert.Equal("マイフォルダ", form.lblBreadcrumb1.Text);
            // A step that always returns false only collects boxes, so this checks that going back
            // shows no message.
            List<string> boxes = Boxes(() =>
            {
                form.lblBreadcrumb1_LinkClicked(form.lblBreadcrumb1, null);
                BrowseTests.WaitForList(form);
            }, n => false);
            Assert.Empty(boxes);
            Assert.Equal(my, new string(Module1.FileId(form.m_p_cFileListFileData)));

            Select(form, "共有");
            form.tmiSyncFldDetail_Click(null, EventArgs.Empty);
            FBSPROM0130 detail = Screen<FBSPROM0130>();
            // The withdrawal button appears only once the detail screen shows it for a member. The
            // test waits for that before executing.
            StorageSession.Pump(() => StorageSession.Field<Button>(detail, "btnExec").Visible);
            ExecAndComplete(form, detail);
            Assert.Empty(BrowseTests.Names(form));
        }
    }

    [Fact]
    public void Author_IsNotOfferedTheWithdrawal()
    {
        Create(m_author);
        using (VELRINIXFolderListForm form = MainScreen(m_author))
        {
            Select(form, "共有");
            form.tmiSyncFldDetail_Click(null, EventArgs.Empty);
            FBSPROM0130 detail = Screen<FBSPROM0130>();
            // The test waits until the detail screen has loaded its folder info, so a hidden
            // button reflects the author's role and not a screen still loading.
            StorageSession.Pump(() => null != StorageSession.Field<CSyncFolderInfo>(detail, "m_SyncFolderInfo"));
            Assert.False(StorageSession.Field<Button>(detail, "btnExec").Visible);
            detail.Close();
        }
    }

    [Fact]
    public void MembersLogin_PollsAtOnce_NoticeShowsAndKeepsTheFolder()
    {
        using (StartTests start = new StartTests())
        {
            // The program starts against start's service: the folder is made there.
            string fileId = Create(LogIn("tester", "tester-pass"));
            // bSent is passed by ref so that TypeAndLogIn keeps its state across the repeated
            // callback calls.
            bool bSent = false, bKept = false;
            start.Run(app =>
            {
                StartTests.TypeAndLogIn(app, "mynumber", "mynumber-pass", ref bSent);
                // The callback returns false until the notice screen m_frmProg0270 is visible.
                if (null == app.m_frmProg0270 || !app.m_frmProg0270.Visible) return false;
                FBSPROG0270_NotificationData data = new FBSPROG0270_NotificationData();
                data.Load();
                // The saved notice data must hold the new folder's id.
                bKept = data.UpdateFolderDictionary.ContainsKey(fileId);
                return true;
            });
            Assert.True(bKept);
        }
    }

    [Fact]
    public void MembersLogin_EmptyNoticeFile_NoticeStillShowsAndKeepsTheFolder()
    {
        using (StartTests start = new StartTests())
        {
            // A save cut short leaves an empty file: its failed load must not keep it from being written.
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CALTEVEX east", "FletsAzukeruPRO_Tool", "mynumber");
            Directory.CreateDirectory(dir);
            // A zero-length notice file, created before the program starts.
            File.WriteAllBytes(Path.Combine(dir, "VELRINIXSyncFolderUpdateNoticeU.dat"), new byte[0]);
            string fileId = Create(LogIn("tester", "tester-pass"));
            bool bSent = false, bKept = false;
            Assert.True(start.Run(app =>
            {
                StartTests.TypeAndLogIn(app, "mynumber", "mynumber-pass", ref bSent);
                if (null == app.m_frmProg0270 || !app.m_frmProg0270.Visible) return false;
                FBSPROG0270_NotificationData data = new FBSPROG0270_NotificationData();
                // The load must return 0 and also find the id, so the file was written again after
                // the empty one.
                bKept = 0 == data.Load() && data.UpdateFolderDictionary.ContainsKey(fileId);
                return true;
            }));
            Assert.True(bKept);
        }
    }
}
