/*
 * Drives the My Number feature end to end against a stub storage service that is started for each
 * test on an empty temporary folder. Each test logs in as the account holding the handling rights
 * and then sends request objects synchronously, or calls screen handlers directly through the
 * StorageSession reflection helpers. xUnit creates one class instance per test, so the server,
 * folder and session fields are shared by the helpers only within one test, and every test starts
 * with an empty register. Screens that would block are read and closed by Windows Forms timers
 * while the code under test pumps messages. Register, Employee, Edit and UploadImage build the
 * records that the screen tests then inspect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Bratadex.Data;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;
using VELRINIX;
using Xunit;

/// <summary>
/// My Number: handling rights, the employee register (screens and CSV), an employee's record and
/// collection requests, against stubs/StorageService as the account "mynumber" (which holds the
/// rights) on a free port with an empty data folder.
/// </summary>
public class MyNumberTests : IDisposable
{
    /// <summary>
    /// Started in the constructor and stopped in Dispose before its folder is removed.
    /// </summary>
    private readonly StorageService.Server m_server;
    /// <summary>
    /// Per-test data folder. The tests also write their CSV, image and text files here, and the
    /// send-back test reads the service's account file from it.
    /// </summary>
    private readonly string m_folder;
    /// <summary>
    /// Session of the rights-holding account, used by every request unless a test logs in as
    /// tester.
    /// </summary>
    private readonly string m_session;

    public MyNumberTests()
    {
        // A GUID in "N" format (32 hex digits, no hyphens) keeps two runs from sharing a folder.
        m_folder = Path.Combine(Path.GetTempPath(), "mynumber-test-" + Guid.NewGuid().ToString("N"));
        // Must run before LogIn, which sends its request to this server.
        m_server = StorageSession.StartServer(m_folder, "MyNumberTests");
        m_session = LogIn("mynumber", "mynumber-pass");
    }

    public void Dispose()
    {
        // The server is stopped before the recursive delete, so the folder is no longer served
        // while it is removed.
        m_server.Stop();
        Directory.Delete(m_folder, true);
    }

    private static string LogIn(string loginId, string password)
    {
        // Synchronous login. The returned SessionId is the only value the tests keep from it.
        CInterfaceImageAuthLogin login = new CInterfaceImageAuthLogin { LoginId = loginId, Password = password };
        login.SyncRequest();
        return login.SessionId;
    }

    /// <summary>Runs the action while message boxes are closed as they open; the texts of the boxes shown.</summary>
    private static List<string> Boxes(Action action)
    {
        // Texts are collected in the order the boxes are found. An empty list means no box opened
        // during the action.
        List<string> lstShown = new List<string>();
        // A Windows Forms timer ticks on the UI thread only while messages are pumped. A modal
        // message box pumps its own loop, so the closer still runs while action is blocked inside
        // it.
        Timer closer = new Timer { Interval = 50 };
        closer.Tick += (s, e) =>
        {
            // Boxes are found by type name. ToList takes a snapshot because closing a form changes
            // OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
            {
                // The text is read by reflection from a non-public instance field named
                // msgbox_text, before Close disposes the box.
                lstShown.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f));
                f.Close();
            }
        };
        closer.Start();
        action();
        // Stopped once action returns, so it closes no box that a later step opens.
        closer.Stop();
        return lstShown;
    }

    private static CRequestResultRetrievedEventArgs Result(CInterface request)
    {
        // Wraps a synchronous reply in the event args that the screens' async result handlers
        // take. A test can then feed a handler a known reply without waiting on a background
        // request.
        return new CRequestResultRetrievedEventArgs(request.SyncRequest());
    }

    private string Register(string controlNumber, string lastName, string department, params string[] families)
    {
        CInterfaceMyNumberCreateEmployee create = new CInterfaceMyNumberCreateEmployee
        {
            SessionId = m_session, ControlType = 0, ControlNumber = controlNumber, Department = department, LastName = lastName,
            FirstName = "太郎", LastNameKana = "ヤマダ", FirstNameKana = "タロウ", Email = controlNumber + "@example.com",
            Address = "東京都", Birthday = "1980/01/01",
            FamilyList = families.Select(f => new CInterfaceDataMyNumberEmployeeFamily
                { LastName = lastName, FirstName = f, LastNameKana = "ヤマダ", FirstNameKana = "カゾク", Birthday = "2010/01/01" }).ToList(),
        };
        // The creation reply is cast to its root type. Its EmployeeId is what Employee, Edit and
        // the delete requests take.
        return ((CMyNumberEmployeeCreationRoot)create.SyncRequest().XmlData).EmployeeId;
    }

    private CMyNumberEmployeeRoot Employee(string id)
    {
        // Fetches the record as the service holds it now. Tests call it again after each change
        // instead of reusing an earlier root.
        return (CMyNumberEmployeeRoot)new CInterfaceMyNumberGetEmployee { SessionId = m_session, EmployeeId = id }.SyncRequest().XmlData;
    }

    /// <summary>The main screen (not shown) with the session of "mynumber", as its menu handlers read it.</summary>
    private unsafe VELRINIXFolderListForm MainScreen()
    {
        VELRINIXFolderListForm main = new VELRINIXFolderListForm();
        // The screen reads its login data through unmanaged pointers. Each struct is therefore
        // allocated natively, and the session is written into the SessionId buffer.
        main.m_p_cLoginData = NativeMemory.New<LoginData>();
        NativeMemory.Set(main.m_p_cLoginData->SessionId, NativeMemory.NAME, m_session);
        main.m_p_cConnectSettings = NativeMemory.New<ConnectSettings>();
        // The force-logout flag is allocated too, so the screen has a valid pointer to read.
        main.m_p_bForceLogout = (bool*)NativeMemory.New<bool>();
        // The message timer is turned off so it does not run while the test drives the screen.
        main.tmrMessage.Enabled = false;
        return main;
    }

    /// <summary>
    /// Checks the rights list in two ways. The screen counts all four accounts, and a paged request
    /// with Limit 2 and Offset 2 still reports Total 4 but returns only the two remaining users.
    /// </summary>
    [Fact]
    public void Rights_ListedByPage_GrantedAndRevoked()
    {
        // The main screen's hidden item for the handling rights opens their list of all four accounts.
        using (VELRINIXFolderListForm main = MainScreen())
        {
            // The hidden menu handler is called directly with a null sender.
            main.tmiMyNumberAuthManager_Click(null, EventArgs.Empty);
            FBSPROP0010 rights = Application.OpenForms.OfType<FBSPROP0010>().Single();
            // The list arrives asynchronously, so messages are pumped until the screen's reply
            // field is filled.
            StorageSession.Pump(() => StorageSession.Field<CMyNumberAuthListRoot>(rights, "xmlMyNumberAuthList") != null);
            Assert.Equal(4, decimal.ToInt32(StorageSession.Field<CMyNumberAuthListRoot>(rights, "xmlMyNumberAuthList").Users.Total));
            rights.Dispose();
        }
        CMyNumberAuthListRoot page = (CMyNumberAuthListRoot)new CInterfaceMyNumberGetAuthList { SessionId = m_session, Limit = 2, Offset = 2 }.SyncRequest().XmlData;
        Assert.Equal(4, decimal.ToInt32(page.Users.Total));
        Assert.Equal(2, page.Users.User.Count);

        CInterfaceMyNumberSetAuth set = new CInterfaceMyNumberSetAuth { SessionId = m_session };
        // A0001 is given Allocation and A0004 is given Release. After this call, tester's list
        // request is expected to succeed and mynumber's own is expected to be refused with 403.
        set.RegisterAuthSetting("A0001", MyNumberAuthSetting.Allocation);
        set.RegisterAuthSetting("A0004", MyNumberAuthSetting.Release);
        Assert.Equal(200, set.SyncRequest().ResponseStatusCode);
        Assert.Equal(200, new CInterfaceMyNumberGetEmployeeList { SessionId = LogIn("tester", "tester-pass") }.SyncRequest().ResponseStatusCode);
        Assert.Equal(403, new CInterfaceMyNumberGetEmployeeList { SessionId = m_session }.SyncRequest().ResponseStatusCode);
    }

    /// <summary>
    /// The menu's list button follows its employee check. It stays disabled with no employees, is
    /// enabled after one registration, and for an account without rights one message box is shown
    /// and the button stays disabled.
    /// </summary>
    [Fact]
    public void MenuScreen_OpensTheListOnlyWithEmployees_AndNotWithoutRights()
    {
        FBSPROP0030 menu = new FBSPROP0030();
        Func<string, bool> open = session =>
        {
            // Limit 1 asks for at most one row, which is enough to tell whether any employee
            // exists.
            CInterfaceMyNumberGetEmployeeList list = new CInterfaceMyNumberGetEmployeeList { SessionId = session, Limit = 1, ListDisable = 1 };
            // The reply is handed to the menu's result handler directly, with a null sender.
            StorageSession.Call(menu, "MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved", null, Result(list));
            return StorageSession.Field<Control>(menu, "btnOpen0050").Enabled;
        };
        Assert.False(open(m_session));
        Register("001", "山田", "総務");
        Assert.True(open(m_session));
        // tester is never granted rights in this test, because each test starts with a new
        // service. One box is therefore expected.
        Assert.Single(Boxes(() => Assert.False(open(LogIn("tester", "tester-pass")))));
        menu.Dispose();
    }

    /// <summary>
    /// Two family members are stored with the employee. The confirmation panel is expected to mask
    /// the 12-digit number as 12 asterisks and to build one member panel per member.
    /// </summary>
    [Fact]
    public void Registration_WithTwoFamilyMembers_ConfirmationMasksTheNumber_FormRefusesEmptyAndBadMail()
    {
        string id = Register("001", "山田", "総務", "花子", "次郎");
        CMyNumberEmployeeRoot root = Employee(id);
        Assert.Equal(2, root.Employee.Families.FamilyList.Count);

        CEmployee employee = new CEmployee(root) { MyNumber = "123456789018" };
        FBSPROP0211_EmployeeInfo confirmation = new FBSPROP0211_EmployeeInfo();
        Assert.True(confirmation.SetEdit(employee));
        // The field si holds the control that carries lblMyNumberValue, and fi holds the member
        // panels counted below.
        Control self = StorageSession.Field<Control>(confirmation, "si");
        Assert.Equal("************", StorageSession.Field<Label>(self, "lblMyNumberValue").Text);
        Assert.Equal(2, StorageSession.Field<Control>(confirmation, "fi").Controls.OfType<FBSPROP0211_FamilyMemberInfo>().Count());
        confirmation.Dispose();

        // The form's own checks: 次へ needs every required field; a malformed mail address is refused.
        FBSPROP0210_SelfInfo form = new FBSPROP0210_SelfInfo();
        // Every required field except txtFirstName is filled, and both mail boxes get the same
        // malformed value. The required check therefore fails first, for the missing first name
        // only.
        foreach (string[] field in new[] { new[] { "txtControlNumber", "002" }, new[] { "txtLastName", "佐藤" }, new[] { "txtLastNameKana", "サトウ" },
            new[] { "txtFirstNameKana", "ジロウ" }, new[] { "txtEmail", "not-a-mail" }, new[] { "txtEmail2", "not-a-mail" } })
            StorageSession.Field<TextBox>(form, field[0]).Text = field[1];
        Assert.False(form.ValidRequired());
        StorageSession.Field<TextBox>(form, "txtFirstName").Text = "次郎";
        // With txtFirstName filled, the required check passes and the format check can be reached.
        Assert.True(form.ValidRequired());
        List<string> lstParam = new List<string>();
        // lstParam is passed by ref to receive message parameters. The code expected for the
        // malformed mail value is MEPCP106.
        Assert.Equal(Bratadex.VELRINIXMessageCode.MEPCP106, form.ValidFormat(ref lstParam));
        form.Dispose();
    }

    /// <summary>
    /// Each of the three family panels is used for two employees in a row. After the employee
    /// without family, no member panel may remain from the first one, and the count label must
    /// start with 0人.
    /// </summary>
    [Fact]
    public void FamilyPanels_EmployeeWithoutFamilyAfterOneWithTwo_ShowNone()
    {
        CEmployee two = new CEmployee(Employee(Register("001", "山田", "総務", "花子", "次郎")));
        CEmployee none = new CEmployee(Employee(Register("002", "佐藤", "総務")));
        foreach (Control fi in new Control[] { new FBSPROP0060_FamilyInfo(), new FBSPROP0070_FamilyInfo(), new FBSPROP0071_FamilyInfo() })
        {
            // The session is passed by reflection, with a null second argument, before SetEdit is
            // called.
            StorageSession.Call(fi, "SetConnectSettings", m_session, null);
            Assert.True((bool)StorageSession.Call(fi, "SetEdit", two));
            Assert.True((bool)StorageSession.Call(fi, "SetEdit", none));
            // Member panels are matched by the end of their type name, because the three panels
            // use different member types.
            Assert.DoesNotContain(fi.Controls.Cast<Control>(), c => c.GetType().Name.EndsWith("FamilyMemberInfo"));
            Assert.StartsWith("0人", StorageSession.Field<Label>(fi, "lblFamilyCountValue").Text);
            fi.Dispose();
        }
    }

    /// <summary>
    /// Registers three 営業 employees (100, 101, 102) and one 総務 employee with a family member. The
    /// search box then turns the department text into a query, whose list reply is paged.
    /// </summary>
    [Fact]
    public void EmployeeList_SearchBoxQueryFiltersAndPages_DatesAreChecked()
    {
        for (int i = 0; i < 3; i++) Register("10" + i, "山田", "営業");
        Register("200", "佐藤", "総務", "花子");
        FBSPROP0050_SearchBox box = new FBSPROP0050_SearchBox();
        Bratadex.Query.CEmployee query = null;
        List<int> errors = new List<int>();
        // The box raises SearchEmployee with its query and VELRINIXMessageCode with each error
        // code. Both are captured for the checks below.
        box.SearchEmployee += (s, e) => query = e.Query;
        box.VELRINIXMessageCode += (s, e) => errors.Add(e.ErrorCode);
        StorageSession.Field<TextBox>(box, "txtDepartment").Text = "営業";
        // With only the department set, the search yields a query and raises no error.
        StorageSession.Call(box, "btnSearch_OnCommand", null, null);

        // The query's fields are copied into a list request. Offset 2 with limit 2 over the three
        // matches leaves one row.
        CInterfaceMyNumberGetEmployeeList list = new CInterfaceMyNumberGetEmployeeList
        {
            SessionId = m_session, Limit = 2, Offset = 2, ControlType = query.ControlType, Department = query.Department,
            MyNumberStatus = query.MyNumberStatus, MyNumberFileStatus = query.MyNumberFile, IdentityFileStatus = query.IdentityFile,
        };
        CMyNumberEmployeeListRoot root = (CMyNumberEmployeeListRoot)list.SyncRequest().XmlData;
        // Total counts all matching rows regardless of paging, so it is 3 here. The 総務 employee
        // and its family member are filtered out.
        Assert.Equal(3, decimal.ToInt32(root.Employees.Total));
        Assert.Equal("102", root.Employees.Employee.Single().ControlNumber);

        // Choosing only the From year and searching is expected to raise 109.
        StorageSession.Field<ComboBox>(box, "cmbFromYear").SelectedIndex = 1;
        StorageSession.Call(box, "btnSearch_OnCommand", null, null);
        // This sets a full From date whose month index (2) is above the To month index (1), with
        // equal year and day indexes. The search is expected to raise 110.
        StorageSession.Field<ComboBox>(box, "cmbFromMonth").SelectedIndex = 2;
        StorageSession.Field<ComboBox>(box, "cmbFromDay").SelectedIndex = 1;
        StorageSession.Field<ComboBox>(box, "cmbToYear").SelectedIndex = 1;
        StorageSession.Field<ComboBox>(box, "cmbToMonth").SelectedIndex = 1;
        StorageSession.Field<ComboBox>(box, "cmbToDay").SelectedIndex = 1;
        StorageSession.Call(box, "btnSearch_OnCommand", null, null);
        // Exactly these two codes, in this order, since the first search raised none.
        Assert.Equal(new[] { 109, 110 }, errors);
        box.Dispose();
    }

    /// <summary>The rows the list screen shows once its next list reply has been handled.</summary>
    private static List<CEmployee> Listed(FBSPROP0050 screen, Action request)
    {
        // The current list object is kept so the wait can detect when the handler replaces it.
        List<CEmployee> before = StorageSession.Field<List<CEmployee>>(screen, "m_lstEmployee");
        request();
        // && binds tighter than ||. The wait ends when the field holds a different list, or, if
        // the earlier list was empty, when the list request is no longer busy.
        StorageSession.Pump(() => StorageSession.Field<List<CEmployee>>(screen, "m_lstEmployee") != before || before.Count == 0 && !StorageSession.Field<CInterface>(screen, "m_MyNumberGetEmployeeList").IsAsyncBusy());
        return StorageSession.Field<List<CEmployee>>(screen, "m_lstEmployee");
    }

    /// <summary>
    /// Opens the menu from the main screen's My Number item, waits for its list button, presses it
    /// and returns the list screen. The menu is handed back so the caller can dispose it.
    /// </summary>
    static FBSPROP0050 EmployeeList(VELRINIXFolderListForm main, out FBSPROP0030 menu)
    {
        main.tmiMyNumberInfoManager_Click(null, EventArgs.Empty);
        FBSPROP0030 opened = Application.OpenForms.OfType<FBSPROP0030>().Single();
        // Waits until the menu's employee check has enabled the list button.
        StorageSession.Pump(() => StorageSession.Field<Control>(opened, "btnOpen0050").Enabled);
        StorageSession.Call(opened, "btnOpen0050_OnCommand", null, null);
        menu = opened;
        return Application.OpenForms.OfType<FBSPROP0050>().Single();
    }

    [Fact]
    public unsafe void EmployeeListScreen_FromTheMenu_ListsRowsWithFamilies_CsvAndCollectionForTheChecked_ServiceErrorShowsItsMessage()
    {
        // One employee with one family member gives the list two rows.
        Register("001", "山田", "総務", "花子");
        // The main screen's My Number item (the first commit hides it) opens the menu, and its list button the list.
        VELRINIXFolderListForm main = MainScreen();
        FBSPROP0030 menu;
        FBSPROP0050 screen = EmployeeList(main, out menu);
        // Two rows: the employee and the family member.
        StorageSession.Pump(() => StorageSession.Field<List<CEmployee>>(screen, "m_lstEmployee").Count == 2);
        // Listed again (as paging does), the rows show without the processing overlay.
        List<CEmployee> rows = Listed(screen, () => screen.Search(false));
        // The rows come as kinds 0 then 1, with the employee, registered with ControlType 0,
        // first.
        Assert.Equal(new[] { 0, 1 }, rows.Select(r => r.ControlKind));
        Assert.Null(StorageSession.Field<Panel>(screen, "m_p_pnlProcessingScreen"));
        // Reads the Enabled state of the CSV menu button's tsmiCommand3 entry, which is expected
        // to be enabled only once some row is checked.
        Func<bool> checkedEntry = () => StorageSession.Field<ToolStripMenuItem>(StorageSession.Field<Control>(screen, "mbSaveCsv"), "tsmiCommand3").Enabled;
        Assert.False(checkedEntry());
        StorageSession.Call(screen, "btnCheckOnAll_OnCommand", null, null);
        Assert.True(rows.All(r => r.Checked));
        Assert.True(checkedEntry());

        // The CSV export of the checked targets opens with both rows; a collection request takes the employee only.
        List<CEmployee> exported = null;
        // Polls every 100 ms for the export screen, captures the list it received, and closes it
        // through its own close handler.
        Timer closer = new Timer { Interval = 100 };
        closer.Tick += (s, e) =>
        {
            FBSPROP0240 export = Application.OpenForms.OfType<FBSPROP0240>().FirstOrDefault();
            if (export == null) return;
            exported = StorageSession.Field<List<CEmployee>>(export, "m_lstEmployee");
            StorageSession.Call(export, "btnClose_OnCommand", null, null);
        };
        closer.Start();
        // CommandTarget.Checked exports the checked rows, which here are both rows.
        StorageSession.Call(screen, "mbSaveCsv_OnCommand", null, new Bratadex.EventArgs.CMenuButtonCommandEventArgs(Bratadex.CommandTarget.Checked));
        StorageSession.Pump(() => exported != null);
        closer.Stop();
        Assert.Equal(new[] { 0, 1 }, exported.Select(r => r.ControlKind));
        // After the CSV screen's 戻る the list can be used again.
        Assert.True(screen.Enabled);
        // The collection request with the same target is expected to hold only the employee row,
        // 001. The family row does not become a collection target.
        StorageSession.Call(screen, "mbOrderCollection_OnCommand", null, new Bratadex.EventArgs.CMenuButtonCommandEventArgs(Bratadex.CommandTarget.Checked));
        StorageSession.Pump(() => StorageSession.Field<FBSPROP0120>(screen, "m_frm0120") != null);
        FBSPROP0120 request = StorageSession.Field<FBSPROP0120>(screen, "m_frm0120");
        Assert.Equal("001", StorageSession.Field<List<CMNCollectionTarget>>(request, "m_lstClcTgt").Single().ControlNumber);
        request.Dispose();

        // With the rights taken away, the service's error reply gives the message shown.
        CInterfaceMyNumberSetAuth revoke = new CInterfaceMyNumberSetAuth { SessionId = m_session };
        // Releasing A0004 takes the rights away from the logged-in account, so the next list reply
        // is an error.
        revoke.RegisterAuthSetting("A0004", MyNumberAuthSetting.Release);
        revoke.SyncRequest();
        Assert.Equal(new[] { "処理を完了できませんでした。このアカウントにはマイナンバーの利用権限がありません。" },
            Boxes(() => Assert.Empty(Listed(screen, () => screen.Search(false)))));
        // After the message the list is uncovered: its 戻る takes a click and goes back to the menu.
        Control back = StorageSession.Field<Control>(screen, "btnOpen0030");
        // The child at a point just inside the back button is expected to be the button itself, so
        // no overlay panel lies over it.
        Assert.Same(back, screen.GetChildAtPoint(back.Location + new Size(5, 5)));
        // Pressing back opens a new menu. Its employee check runs without rights and is expected
        // to show one box. The wait ends when that menu's processing overlay is gone.
        Assert.Single(Boxes(() =>
        {
            StorageSession.Call(screen, "btnOpen0030_OnCommand", null, null);
            // The new menu is told apart from the first by reference and by visibility.
            FBSPROP0030 backTo = Application.OpenForms.OfType<FBSPROP0030>().Single(f => f != menu && f.Visible);
            StorageSession.Pump(() => StorageSession.Field<Panel>(backTo, "m_p_pnlProcessingScreen") == null);
            backTo.Dispose();
        }));
        // Going back hides the list screen.
        Assert.False(screen.Visible);
        screen.Dispose();
        menu.Dispose();
        main.Dispose();
    }

    [Fact]
    public void EmployeeListScreen_ListShrunkBeforeLastPage_ShowsTheNewLastPage()
    {
        // 182 employees with ten family members each are 2002 rows: three pages of 1000.
        string[] ten = Enumerable.Range(1, 10).Select(i => "家族" + i).ToArray();
        // The D3 format gives control numbers 001 to 182. Each employee has ten family members, so
        // each takes eleven rows.
        List<string> ids = Enumerable.Range(1, 182).Select(i => Register(i.ToString("D3"), "山田", "総務", ten)).ToList();
        VELRINIXFolderListForm main = MainScreen();
        FBSPROP0030 menu;
        FBSPROP0050 screen = EmployeeList(main, out menu);
        FBSPROP0050_Page pager = StorageSession.Field<FBSPROP0050_Page>(screen, "pgEmployee");
        // Waits for the first reply to set the pager's last page to 3.
        StorageSession.Pump(() => pager.LastPage == 3);
        // Deleted elsewhere down to 1100 rows, the last page goes to page 2, now the last, and lists its rows.
        foreach (string id in ids.Take(82)) new CInterfaceMyNumberDeleteEmployee { SessionId = m_session, EmployeeId = id }.SyncRequest();
        // The deletions happened outside the screen, so its pager still shows three pages when the
        // last-page button is pressed.
        pager.btnLast_OnCommand(null, null);
        // The 1100 rows minus the 1000 on page 1 leave 100 on page 2.
        StorageSession.Pump(() => StorageSession.Field<List<CEmployee>>(screen, "m_lstEmployee").Count == 100);
        Assert.Equal(2, pager.CurrPage);
        screen.Dispose();
        menu.Dispose();
        main.Dispose();
    }

    /// <summary>
    /// Runs three CSV imports: a file with one bad line, a line with too many dependants, and a
    /// corrected file that imports cleanly.
    /// </summary>
    [Fact]
    public void CsvImport_BadLineShowsItsError_ElevenDependantsRefused_GoodFileIsImported()
    {
        string path = Path.Combine(m_folder, "import.csv");
        File.WriteAllText(path, "1,001,総務,山田,太郎,ヤマダ,タロウ,123456789018,t@example.com,東京都,1980/1/1,山田,花子,ヤマダ,ハナコ,,2010/1/1\n"
            + "1,002,総務,佐藤,,サトウ,ジロウ,,s@example.com,,1990/1/1\n");
        CInterfaceMyNumberEmployeeCsvImport import = new CInterfaceMyNumberEmployeeCsvImport { SessionId = m_session, FilePath = path };
        CMyNumberEmployeeCsvImportRoot root = (CMyNumberEmployeeCsvImportRoot)import.SyncRequest().XmlData;
        FBSPROP0221 confirmation = new FBSPROP0221();
        // ComposeImportErrorMessage turns the single error into the screen's message, which ends
        // with the row number.
        Assert.Equal("氏名(名)が入力されていません。（2行目）", confirmation.ComposeImportErrorMessage(root.Errors.Error.Single()));
        string limit = Path.Combine(m_folder, "limit.csv");
        // Adds one employee followed by eleven repetitions of a seven-field family group. The
        // service is expected to report a format error on row 1, while the paging test stores ten
        // members per employee.
        File.WriteAllText(limit, "1,003,総務,田中,一郎,タナカ,イチロウ,,u@example.com,,1990/1/1" + string.Concat(Enumerable.Repeat(",田中,花子,タナカ,ハナコ,,2010/1/1", 11)) + "\n");
        root = (CMyNumberEmployeeCsvImportRoot)new CInterfaceMyNumberEmployeeCsvImport { SessionId = m_session, FilePath = limit }.SyncRequest().XmlData;
        Assert.Equal("CSVファイルの形式が正しくありません。（1行目）", confirmation.ComposeImportErrorMessage(root.Errors.Error.Single()));
        confirmation.Dispose();

        File.WriteAllText(path, File.ReadAllText(path).Replace("佐藤,,", "佐藤,次郎,"));
        root = (CMyNumberEmployeeCsvImportRoot)new CInterfaceMyNumberEmployeeCsvImport { SessionId = m_session, FilePath = path }.SyncRequest().XmlData;
        Assert.Equal(0, decimal.ToInt32(root.Errors.Count));
        CMyNumberEmployeeListRoot list = (CMyNumberEmployeeListRoot)new CInterfaceMyNumberGetEmployeeList { SessionId = m_session }.SyncRequest().XmlData;
        // Total counts family rows too: 山田, the family member 花子 and 佐藤 make 3.
        Assert.Equal(3, decimal.ToInt32(list.Employees.Total));
    }

    /// <summary>
    /// Exports only the first employee, chosen by id with IdType 1, in output formats 0, 1 and 2,
    /// each with a title line.
    /// </summary>
    [Fact]
    public void CsvExport_CheckedTargetInEachFormat_AndTzeWithPassword()
    {
        string first = Register("001", "山田", "総務");
        Register("002", "佐藤", "総務");
        List<CInterfaceDataMyNumberEmployeeCsvUser> chosen = new List<CInterfaceDataMyNumberEmployeeCsvUser> { new CInterfaceDataMyNumberEmployeeCsvUser { Id = first, IdType = 1 } };
        string path = Path.Combine(m_folder, "export.csv");
        foreach (int format in new[] { 0, 1, 2 })
        {
            new CInterfaceMyNumberEmployeeCsvDownload { SessionId = m_session, FilePath = path, OutputType = format, TitleOutput = 1,
                DataId = new List<string> { "control_number", "department" }, User = chosen }.SyncRequest();
            // Read in code page 932 (Shift_JIS). The title line plus one data row gives two lines,
            // and the data row starts with the control number.
            string[] lines = File.ReadAllLines(path, Encoding.GetEncoding(932));
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("001,", lines[1]);
        }

        // The 達人 export of a person without a My Number: the export screen shows the service's message naming the person.
        FBSPROP0240 screen = new FBSPROP0240();
        // The session and the employee list are private fields, set by reflection instead of
        // through the list screen.
        typeof(FBSPROP0240).GetField("m_strSessionId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(screen, m_session);
        typeof(FBSPROP0240).GetField("m_lstEmployee", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(screen, new List<CEmployee> { new CEmployee(Employee(first)) });
        screen.Show();
        // The employee has no number yet, so the 達人 export is expected to show one box naming
        // control number 001.
        Assert.Equal(new[] { "処理を完了できませんでした。管理番号001の個人番号が登録されていません。" }, Boxes(() =>
        {
            StorageSession.Call(screen, "btnExecuteSub21_OnCommand", null, null);
            // Waits until the processing overlay has been removed or hidden.
            StorageSession.Pump(() => StorageSession.Field<Panel>(screen, "m_p_pnlProcessingScreen") == null || !StorageSession.Field<Panel>(screen, "m_p_pnlProcessingScreen").Visible);
        }));
        screen.Dispose();
        // The check request is built here but sent only after Edit stores a number. Its reply then
        // carries a RequestId for the second request.
        CInterfaceMyNumberEmployeeCsvDownloadTatsuzin check = new CInterfaceMyNumberEmployeeCsvDownloadTatsuzin { SessionId = m_session, User = chosen, ExportWarning = 1 };
        Edit(first, "123456789018", null);
        CMyNumberEmployeeCsvExportRoot export = (CMyNumberEmployeeCsvExportRoot)check.SyncRequest().XmlData;
        string tze = Path.Combine(m_folder, "export.csv.tze");
        new CInterfaceMyNumberEmployeeCsvDownloadTatsuzin { SessionId = m_session, ExportWarning = 0, RequestId = export.RequestId,
            Password = "Secret123", FilePath = tze }.SyncRequest();
        byte[] data = File.ReadAllBytes(tze);
        // The written file must start with the ASCII bytes TZE1, and must not contain the number
        // as plain Shift_JIS text.
        Assert.Equal("TZE1", Encoding.ASCII.GetString(data, 0, 4));
        Assert.DoesNotContain("123456789018", Encoding.GetEncoding(932).GetString(data));
    }

    /// <summary>
    /// Rebuilds an edit request from the stored record so that unchanged fields keep their values.
    /// myNumber may be null; imagePath adds one identity file with the image's bytes, and
    /// relationFileId attaches an already uploaded file by id.
    /// </summary>
    private CRequestResult Edit(string id, string myNumber, string imagePath, string relationFileId = null)
    {
        // The current record is read first. Its family members are sent back with their FamilyId,
        // so the existing members are named by id.
        CMyNumberEmployeeEmployee e = Employee(id).Employee;
        CInterfaceMyNumberEditEmployee edit = new CInterfaceMyNumberEditEmployee
        {
            SessionId = m_session, EmployeeId = id, ControlNumber = e.ControlNumber, LastName = e.LastName, FirstName = e.FirstName,
            LastNameKana = e.LastNameKana, FirstNameKana = e.FirstNameKana, Email = e.Email, MyNumber = myNumber,
            IdentityFileList = imagePath == null ? null : new List<CInterfaceDataMyNumberEmployeeFile> {
                new CInterfaceDataMyNumberEmployeeFile { FileName = Path.GetFileName(imagePath), FileData = File.ReadAllBytes(imagePath).ToList() } },
            FamilyList = e.Families.FamilyList.Select(f => new CInterfaceDataMyNumberEmployeeFamily { FamilyId = f.FamilyId, LastName = f.LastName,
                FirstName = f.FirstName, LastNameKana = f.LastNameKana, FirstNameKana = f.FirstNameKana, Birthday = f.Birthday }).ToList(),
            RelationFileList = relationFileId == null ? null : new List<CInterfaceDataMyNumberEmployeeFile> { new CInterfaceDataMyNumberEmployeeFile { FileId = relationFileId } },
        };
        // Returns the raw result so callers can check the status code.
        return edit.SyncRequest();
    }

    /// <summary>
    /// Covers the stored number, the identity image preview, a text file handed to the image box,
    /// and deletion of the record.
    /// </summary>
    [Fact]
    public void Record_EditedWithNumberAndImage_RevealedPreviewedDeleted_BadNumberRefused()
    {
        string id = Register("001", "山田", "総務");
        string image = Path.Combine(m_folder, "card.png");
        // A blank 20×10 PNG. Its width is checked again in the preview.
        using (Bitmap bitmap = new Bitmap(20, 10)) bitmap.Save(image, ImageFormat.Png);
        // In 123456789018, the first eleven digits weighted from the right by 2–7 and then 2–6 sum
        // to 212, which is 3 modulo 11, and 11−3 gives the final 8. 123456789012 breaks that rule,
        // and its edit is expected to be refused with 400.
        Assert.Equal(200, Edit(id, "123456789018", image).ResponseStatusCode);
        Assert.Equal(400, Edit(id, "123456789012", null).ResponseStatusCode);

        // IdType 1 reads the number of an employee id, back in full.
        CMyNumberMyNumberRoot number = (CMyNumberMyNumberRoot)new CInterfaceMyNumberMyNumber { SessionId = m_session, Id = id, IdType = 1 }.SyncRequest().XmlData;
        Assert.Equal("123456789018", number.MyNumber);
        string fileId = Employee(id).Employee.IdentitysFiles.IdentityFileList.Single().FileId;
        // With Limit 2 the single-page image fits, so NextPage is 0.
        CMyNumberPreviewImageRoot preview = (CMyNumberPreviewImageRoot)new CInterfaceMyNumberGetPreviewImage { SessionId = m_session, FileId = fileId, Limit = 2 }.SyncRequest().XmlData;
        Assert.Equal(0, preview.NextPage);
        // The preview data is base64 image data. Decoding it gives back the 20-pixel width.
        using (Image page = Image.FromStream(new MemoryStream(Convert.FromBase64String(preview.Pages.Page.Single().Preview.Data))))
        {
            Assert.Equal(20, page.Width);
        }
        // The detail screen opens the stored image in the page viewer, which counts its pages.
        FBSPROP0060 detail = new FBSPROP0060();
        // The session field is set by reflection because the screen is not opened through Show.
        typeof(FBSPROP0060).GetField("m_strSessionId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(detail, m_session);
        int nPages = 0, nTicks = 0;
        // The viewer opens while the preview call runs. This timer closes it once its page count
        // is ready, or after 200 ticks of 100 ms.
        Timer closer = new Timer { Interval = 100 };
        closer.Tick += (s, e) =>
        {
            FBSPROP0290 viewer = Application.OpenForms.OfType<FBSPROP0290>().FirstOrDefault();
            // && binds before ||. The viewer is closed when the calculating label is hidden and
            // CountPage is positive, or when the tick budget is spent. nPages keeps the last count
            // read.
            if (viewer != null && (!StorageSession.Field<Label>(viewer, "lblCalculating").Visible && (nPages = viewer.CountPage()) > 0 || ++nTicks > 200)) viewer.Close();
        };
        closer.Start();
        // A PictureBox as sender, plus the file id with SourceLocation.MyNumber, asks the detail
        // screen to preview the stored file.
        StorageSession.Call(detail, "EmployeeInfo_OnPreviewFile", new PictureBox(), new Bratadex.EventArgs.CPreviewFileEventArgs(null, fileId, SourceLocation.MyNumber, true));
        closer.Stop();
        Assert.Equal(1, nPages);
        detail.Dispose();

        // A stored text file (no preview) downloaded into the record's file box is not an image: the box reports it.
        string text = Path.Combine(m_folder, "note.txt");
        File.WriteAllText(text, "not an image");
        // The My folder's id is asked for first, because the upload needs a parent file id.
        string myFolder = ((CUploadFolder)new CInterfaceUploadFolder { SessionId = m_session, TargetFolder = FolderType.My }.SyncRequest().XmlData).FileId;
        string textId = ((CUploadFile)new CInterfaceUploadFile { SessionId = m_session, ParentFileId = myFolder, FilePath = text, Tag = new List<string>() }.SyncRequest().XmlData).FileId;
        FBSPROP0070_FileImageBox box = new FBSPROP0070_FileImageBox();
        List<Bratadex.VELRINIXMessageCode> reported = new List<Bratadex.VELRINIXMessageCode>();
        box.VELRINIXMessage += (s, e) => reported.Add(e.VELRINIXMessageCode);
        // A download reply for the text file is given to the box's handler, which is expected to
        // raise MEPCZ903 exactly once.
        StorageSession.Call(box, "DownloadFile_OnAsyncRequestResultRetrieved", null, Result(new CInterfaceDownloadFile { SessionId = m_session, FileId = textId }));
        Assert.Equal(Bratadex.VELRINIXMessageCode.MEPCZ903, Assert.Single(reported));
        box.Dispose();

        // After deletion a fetch of the same id gives 404.
        Assert.Equal(200, new CInterfaceMyNumberDeleteEmployee { SessionId = m_session, EmployeeId = id }.SyncRequest().ResponseStatusCode);
        Assert.Equal(404, new CInterfaceMyNumberGetEmployee { SessionId = m_session, EmployeeId = id }.SyncRequest().ResponseStatusCode);
    }

    /// <summary>
    /// Edit first stores an identity image. The confirmation then sends the changed department, the
    /// kept image plus a new online image, and the unchanged family member.
    /// </summary>
    [Fact]
    public void EditConfirmation_SendsTheRecordWithItsKeptFiles_ThenTheDoneScreen()
    {
        string id = Register("001", "山田", "総務", "花子");
        string image = Path.Combine(m_folder, "card.png");
        using (Bitmap bitmap = new Bitmap(8, 8)) bitmap.Save(image, ImageFormat.Png);
        Edit(id, null, image);
        CEmployee employee = new CEmployee(Employee(id));
        employee.Department = "経理";
        // The new entry is an uploaded online image flagged Dirty. The identity file stored by
        // Edit stays in the same list.
        employee.IdentityFileList.Add(new CEmployeeFile { FileId = UploadImage("online.png"), SourceLocation = SourceLocation.Online, Dirty = true });
        FBSPROP0071 confirmation = new FBSPROP0071();
        Assert.True(confirmation.Show1(m_session, null, employee, null));
        StorageSession.Call(confirmation, "btnExecute_OnCommand", null, null);
        // The appearance of the done screen FBSPROP0072 marks the end of the send.
        StorageSession.Pump(() => Application.OpenForms.OfType<FBSPROP0072>().Any());
        CMyNumberEmployeeEmployee saved = Employee(id).Employee;
        Assert.Equal("経理", saved.Department);
        // Two identity files: the one from Edit and the online one.
        Assert.Equal(2, saved.IdentitysFiles.IdentityFileList.Count);
        Assert.Single(saved.Families.FamilyList);
        foreach (Form f in Application.OpenForms.OfType<FBSPROP0072>().ToList()) f.Dispose();
        confirmation.Dispose();
    }

    [Fact]
    public unsafe void RecordPanels_SetForAnotherEmployee_ListOnlyThatEmployeesRelationFiles()
    {
        // The panels are built after a native LoginData has been put into the static CParam field.
        Bratadex.VELRINIX.CParam.m_p_cLoginData = NativeMemory.New<LoginData>();
        // Builds an employee with one relation file named after the given id.
        Func<string, CEmployee> employee = fileId => new CEmployee
            { RelationFileList = new List<CEmployeeRelationFile> { new CEmployeeRelationFile { FileId = fileId, FilePath = "/" + fileId + ".txt" } } };
        FBSPROP0060_SelfInfo detail = new FBSPROP0060_SelfInfo();
        FBSPROP0070_SelfInfo edit = new FBSPROP0070_SelfInfo();
        FBSPROP0071_SelfInfo confirmation = new FBSPROP0071_SelfInfo();
        // Each panel's SetEdit gets two employees in a row. After the second, only that employee's
        // relation file may be listed.
        foreach (Func<CEmployee, bool> setEdit in new Func<CEmployee, bool>[] { detail.SetEdit, edit.SetEdit, confirmation.SetEdit })
        {
            Assert.True(setEdit(employee("first")));
            Assert.True(setEdit(employee("second")));
        }
        foreach (Control self in new Control[] { detail, edit, confirmation })
        {
            Assert.Equal("second", Assert.Single(StorageSession.Field<FBSPROP0070_RelationFileBox>(self, "rfbRelationFile").RelationFileList).FileId);
            self.Dispose();
        }
    }

    /// <summary>An image file uploaded into the account's my folder; its file id.</summary>
    private string UploadImage(string name)
    {
        // Writes a blank 8×8 PNG into the test folder and uploads it under the My folder. A
        // repeated name overwrites the local file.
        string path = Path.Combine(m_folder, name);
        using (Bitmap bitmap = new Bitmap(8, 8)) bitmap.Save(path, ImageFormat.Png);
        string myFolder = ((CUploadFolder)new CInterfaceUploadFolder { SessionId = m_session, TargetFolder = FolderType.My }.SyncRequest().XmlData).FileId;
        return ((CUploadFile)new CInterfaceUploadFile { SessionId = m_session, ParentFileId = myFolder, FilePath = path, Tag = new List<string>() }.SyncRequest().XmlData).FileId;
    }

    [Fact]
    public unsafe void FilePicker_ListsAnOnlineFolder_HandsBackTheChosenFile()
    {
        // Two images are put in the My folder; only card.png is chosen below.
        string fileId = UploadImage("card.png");
        UploadImage("license.png");
        string myFolder = ((CUploadFolder)new CInterfaceUploadFolder { SessionId = m_session, TargetFolder = FolderType.My }.SyncRequest().XmlData).FileId;
        FBSPROP0230 picker = new FBSPROP0230();
        typeof(FBSPROP0230).GetField("m_strSessionId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(picker, m_session);
        // The picker's listing handler gets a reply limited to one entry. The picker is expected
        // to report the full count of two.
        StorageSession.Call(picker, "m_GetOnlineDirInfo_AsyncRequestRetrieved1", null,
            Result(new CInterfaceGetFileFolderList { SessionId = m_session, ParentFileId = myFolder, Limit = 1 }));
        Assert.Equal(2, StorageSession.Field<int>(picker, "m_nResultAllCount"));
        var listed = StorageSession.Field<List<Bratadex.FolderFileListData.CFolderFileListData>>(picker, "m_lstGetAllList");
        // SelectFlg 1 marks the entry as chosen. CreateSelectDatas(false) returns one string array
        // per chosen entry, with the file id at index 1.
        listed.Single(d => d.FileId == fileId).SelectFlg = 1;
        string[] chosen = (string[])((object[])StorageSession.Call(picker, "CreateSelectDatas", false)).Single();
        Assert.Equal(fileId, chosen[1]);
        // A security folder opened again while its listing runs (a double-click cancels that one first) is listed.
        string backup = ((CUploadFolder)new CInterfaceUploadFolder { SessionId = m_session, TargetFolder = FolderType.Backup }.SyncRequest().XmlData).FileId;
        // A listing is started, cancelled and started again for the same Backup folder. The result
        // field must still be filled.
        picker.RequestSecurityDirInfo1(backup, false);
        picker.CancelAsync();
        picker.RequestSecurityDirInfo1(backup, false);
        StorageSession.Pump(() => StorageSession.Field<CSecurityFileFolderListRoot>(picker, "m_xmlSecurityDir") != null);
        picker.Dispose();

        // Opened over its hidden owner (as the record's image box does it), the picker goes to its search
        // screen, whose close button closes the picker as well: the owner is usable again.
        VELRINIXFolderListForm main = MainScreen();
        // The login data gets root account A0004 and login mynumber. The static CParam pointers
        // then point at the main screen's structs, so screens reading CParam see this login.
        NativeMemory.Set(main.m_p_cLoginData->acRootAccountId, NativeMemory.NAME, "A0004");
        NativeMemory.Set(main.m_p_cLoginData->acLoginAccountId, NativeMemory.NAME, "mynumber");
        Bratadex.VELRINIX.CParam.m_p_cLoginData = main.m_p_cLoginData;
        Bratadex.VELRINIX.CParam.m_p_cConnectSettings = main.m_p_cConnectSettings;
        using (VELRINIXExForm owner = new VELRINIXExForm())
        {
            // Shown and then hidden, so the owner exists as a hidden window while the picker opens
            // over it.
            owner.Show();
            owner.Hide();
            FBSPROP0230 shown = new FBSPROP0230();
            // Builds a step for a given form type and handler. When the topmost visible modal form
            // has that type and GetBusyThreadIndex returns 0, the handler is posted with
            // BeginInvoke and the step reports true; otherwise it reports false.
            Func<Type, string, Func<bool>> press = (type, method) => () =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (top == null || top.GetType() != type || 0 != (int)StorageSession.Call(top, "GetBusyThreadIndex")) return false;
                top.BeginInvoke(new MethodInvoker(() => StorageSession.Call(top, method, null, EventArgs.Empty)));
                return true;
            };
            // The picker opens with ShowDialog1. The steps press its search button, then the
            // search screen's close button.
            AutoDeleteTests.Driving(() => shown.ShowDialog1(m_session, null),
                press(typeof(FBSPROP0230), "btnSearchFile_Click"), press(typeof(FBSPROP0231), "btnClose_Click"));
            // Closing the picker through its search screen leaves the owner enabled.
            Assert.True(owner.Enabled);
        }
        main.Dispose();
    }

    [Fact]
    public void CollectionRequest_FormRefusesEmptyTitleAndReversedPeriod_CreateListEditResetCancel()
    {
        FBSPROP0120 form = new FBSPROP0120();
        StorageSession.Field<TextBox>(form, "txtItemPurpose").Text = "目的";
        // With only the purpose filled, the missing title fails validation.
        Assert.False((bool)StorageSession.Call(form, "CheckValidation"));
        StorageSession.Field<TextBox>(form, "txtItemTitle").Text = "年末調整";
        // The end is one day before the start, so the period is reversed. On January 1 the day
        // before falls in the previous year, so both dates move forward one day to stay in one
        // year: start January 2, end January 1.
        DateTime dtStart = DateTime.Today, dtEnd = dtStart.AddDays(-1);
        if (dtEnd.Year != dtStart.Year)
        {
            dtStart = dtStart.AddDays(1);
            dtEnd = DateTime.Today;
        }
        // Each date is split into year, month and day, which are typed into the Before and After
        // combo boxes.
        foreach (string[] f in new[] { new[] { "Before", dtStart.ToString("yyyy/MM/dd") }, new[] { "After", dtEnd.ToString("yyyy/MM/dd") } })
        {
            string[] ymd = f[1].Split('/');
            StorageSession.Field<ComboBox>(form, "cmbYear" + f[0]).Text = ymd[0];
            StorageSession.Field<ComboBox>(form, "cmbMonth" + f[0]).Text = ymd[1];
            StorageSession.Field<ComboBox>(form, "cmbDay" + f[0]).Text = ymd[2];
        }
        // The reversed period fails, with exactly one box.
        Assert.Single(Boxes(() => Assert.False((bool)StorageSession.Call(form, "CheckValidation"))));
        typeof(FBSPROP0120).GetField("m_strSessionId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, m_session);
        StorageSession.Call(form, "readRequestPurpose");
        // readRequestPurpose fills in the service's default purpose. The TextBox holds \r\n line
        // breaks, so the stub's \n is converted before comparing.
        Assert.Equal(StorageService.MyNumberHandlers.DefaultPurpose.Replace("\n", "\r\n"), StorageSession.Field<TextBox>(form, "txtItemPurpose").Text);
        form.Dispose();

        string id = Register("001", "山田", "総務");
        string start = DateTime.Today.ToString("yyyy/MM/dd"), end = DateTime.Today.AddDays(20).ToString("yyyy/MM/dd");
        // Creates 101 requests: 年末調整 first, then 定例1 to 定例100, all for the one employee over 20
        // days.
        foreach (string title in new[] { "年末調整" }.Concat(Enumerable.Range(1, 100).Select(i => "定例" + i)))
        {
            Assert.Equal(200, new CInterfaceMyNumberCreateRequest { SessionId = m_session, Title = title, Purpose = "目的",
                EmployeeId = new List<string> { id }, RequestStart = start, RequestEnd = end }.SyncRequest().ResponseStatusCode);
        }
        // The status list: page 2 of 2 holds the oldest request; a title search from there lists only it.
        FBSPROP0100 status = new FBSPROP0100();
        typeof(FBSPROP0100).GetField("m_strSessionId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(status, m_session);
        StorageSession.Call(status, "Form_Load", null, EventArgs.Empty);
        FBSPROP0050_Page pager = StorageSession.Field<FBSPROP0050_Page>(status, "pgPaging");
        // With 101 requests, the second page holds one, which is expected to be the oldest.
        pager.btnNext_OnCommand(null, null);
        Assert.Equal("年末調整", StorageSession.Field<List<CMNCollectionState>>(status, "m_lstCollectionState").Single().Title);
        StorageSession.Field<TextBox>(status, "txtSearchTitle").Text = "年末";
        // A title search for 年末 starts again from page 1 with one result.
        StorageSession.Call(status, "btnSearchTitle_Click", null, EventArgs.Empty);
        string requestId = StorageSession.Field<List<CMNCollectionState>>(status, "m_lstCollectionState").Single().RequestID;
        Assert.Equal(1, pager.CurrPage);
        // Filters {0} on the request's progress is expected to list the one employee.
        CMyNumberRequestRoot progress = (CMyNumberRequestRoot)new CInterfaceMyNumberGetRequest { SessionId = m_session, RequestId = requestId,
            Filters = new List<int> { 0 } }.SyncRequest().XmlData;
        Assert.Equal(1, decimal.ToInt32(progress.Employees.Total));

        // The period end moves from 20 to 10 days ahead.
        Assert.Equal(200, new CInterfaceMyNumberEditRequest { SessionId = m_session, RequestId = requestId, EmployeeId = new List<string> { id },
            RequestStart = start, RequestEnd = DateTime.Today.AddDays(10).ToString("yyyy/MM/dd") }.SyncRequest().ResponseStatusCode);
        // The password reset's done screen returns to the list it came from.
        FBSPROP0260 reset = new FBSPROP0260();
        // The status list is passed in as the screen to return to.
        reset.Show1(m_session, null, requestId, new CMNCollectionTarget { EmployeeId = id }, status);
        // The reset reply is handed to the handler directly. Its done screen is then read from
        // m_frm0261.
        StorageSession.Call(reset, "MyNumberResetRequestPassword_OnAsyncRequestResultRetrieved", null,
            Result(new CInterfaceMyNumberResetRequestPassword { SessionId = m_session, RequestId = requestId, EmployeeId = id }));
        StorageSession.Call(StorageSession.Field<FBSPROP0261>(reset, "m_frm0261"), "btnBackTitle_Click", null, EventArgs.Empty);
        Assert.True(status.Visible);
        reset.Dispose();
        status.Dispose();
        // A deleted request stays in the list, with Cancel set to 1.
        Assert.Equal(200, new CInterfaceMyNumberDeleteRequest { SessionId = m_session, RequestId = requestId }.SyncRequest().ResponseStatusCode);
        CMyNumberRequestListRoot list = (CMyNumberRequestListRoot)new CInterfaceMyNumberGetRequestList { SessionId = m_session, Title = "年末" }.SyncRequest().XmlData;
        Assert.Equal(1, list.Requests.Request.Single().Cancel);
    }

    /// <summary>
    /// The employee submits a number through the collection form. A send-back without a reason is
    /// refused, a reason of spaces sends nothing, and a real reason is stored and returns to the
    /// progress screen. Approval then stores the number.
    /// </summary>
    [Fact]
    public void Review_SentInNumberApproved_SendBackNeedsAReason()
    {
        string id = Register("001", "山田", "総務");
        // A relation file is attached before the request is created.
        Edit(id, null, null, UploadImage("doc.png"));
        new CInterfaceMyNumberCreateRequest { SessionId = m_session, Title = "t", Purpose = "p", EmployeeId = new List<string> { id },
            RequestStart = DateTime.Today.ToString("yyyy/MM/dd"), RequestEnd = DateTime.Today.AddDays(5).ToString("yyyy/MM/dd") }.SyncRequest();
        string requestId = ((CMyNumberRequestListRoot)new CInterfaceMyNumberGetRequestList { SessionId = m_session }.SyncRequest().XmlData).Requests.Request[0].RequestId;
        // The collection password is taken from mynumber.xml in the service folder: the text after
        // the first <Password> tag up to the next '<'.
        string password = File.ReadAllText(Path.Combine(m_folder, "mynumber.xml")).Split(new[] { "<Password>" }, StringSplitOptions.None)[1].Split('<')[0];
        using (WebClient collect = new WebClient())
        {
            collect.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            // The submission is posted as a URL-encoded form to the collect address for this
            // request and employee.
            collect.UploadString(m_server.BaseAddress + "/service/velrinix/mynumber/collect/" + requestId + "/" + id, "password=" + password + "&mynumber=123456789018");
        }

        // Authentication 0 with an empty RemandComment must not succeed.
        Assert.NotEqual(RequestStatus.Success, new CInterfaceMyNumberEmployee { SessionId = m_session, RequestId = requestId, EmployeeId = id,
            Authentication = 0, RemandComment = "" }.SyncRequest().RequestStatus);

        // The send-back screen opens from the review of the submission and returns to the progress without an error.
        VELRINIXExForm progressScreen = new VELRINIXExForm();
        FBSPROP0060 review = new FBSPROP0060();
        // Show2 opens the submission screen with the progress screen as its return target.
        Assert.True(review.Show2(m_session, null, id, requestId, "t", 1, progressScreen));
        StorageSession.Call(review, "btnRemand_OnCommand", null, null);
        FBSPROP0270 sendBack = Application.OpenForms.OfType<FBSPROP0270>().Single();
        TextBox reason = StorageSession.Field<TextBox>(sendBack, "txtRemandComment");
        reason.Text = "理由";
        // The send-back button follows the reason text: enabled with text, disabled when empty.
        Assert.True(StorageSession.Field<Control>(sendBack, "btnRemand").Enabled);
        reason.Text = "";
        Assert.False(StorageSession.Field<Control>(sendBack, "btnRemand").Enabled);
        // A reason of spaces only sends nothing: no refusal from the service, the screen stays.
        reason.Text = "   ";
        // With spaces only, no box appears; the wait lasts until the request object is idle.
        Assert.Empty(Boxes(() => { StorageSession.Call(sendBack, "btnRemand_OnCommand", null, null); StorageSession.Pump(() => !StorageSession.Field<CInterface>(sendBack, "m_MyNumberEmployee").IsAsyncBusy()); }));
        Assert.False(sendBack.IsDisposed || StorageSession.Field<Control>(sendBack, "btnRemand").Enabled);
        reason.Text = "画像が不鮮明です";
        // A real reason closes the send-back screen without a box. The submission screen is
        // disposed and the progress screen shown.
        Assert.Empty(Boxes(() => { StorageSession.Call(sendBack, "btnRemand_OnCommand", null, null); StorageSession.Pump(() => sendBack.IsDisposed); }));
        Assert.True(review.IsDisposed && progressScreen.Visible);
        progressScreen.Dispose();
        Assert.Equal("画像が不鮮明です", Employee(id).Employee.RemandComment);
        // Authentication 1 approves the submission.
        Assert.Equal(200, new CInterfaceMyNumberEmployee { SessionId = m_session, RequestId = requestId, EmployeeId = id, Authentication = 1 }.SyncRequest().ResponseStatusCode);
        CMyNumberRequestRoot progress = (CMyNumberRequestRoot)new CInterfaceMyNumberGetRequest { SessionId = m_session, RequestId = requestId }.SyncRequest().XmlData;
        // 3 is the EmployeeStatus expected after approval, and the submitted number is now stored.
        Assert.Equal(3, progress.Employees.Employee.Single().EmployeeStatus);
        Assert.Equal("123456789018", Employee(id).Employee.MyNumber);
    }
}
