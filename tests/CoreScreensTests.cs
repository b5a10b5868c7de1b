/*
 * Exercises the screens around starting and logging in, against a fresh server for each test:
 * provisional registration, the registration step's input check, version comparison, terms opened
 * from the about screen, notice polling, other settings, terminal authentication, the auth-mode
 * switch and the capacity message. The constructor points XDG_CONFIG_HOME at an empty config
 * folder before starting the server, so each test starts with no saved settings, and Dispose stops
 * the server and deletes both folders. The tests that run the whole program go through
 * StartTests.Run. Its callback is called repeatedly to drive the screens and returns true when
 * done, while m_boxes collects the texts of the message boxes shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXData;
using Bratadex.VELRINIXThread;
using VELRINIX;
using Xunit;

/// <summary>
/// The core screens (registration, about and terms, notices, other settings, terminal
/// authentication, capacity) against stubs/StorageService on a free port with an empty data folder.
/// </summary>
public unsafe class CoreScreensTests : IDisposable
{
    private readonly StorageService.Server m_server;
    private readonly string m_storage;
    private readonly string m_config;
    /// <summary>
    /// Message-box texts gathered by StartTests.Run, in order. Tests compare them and clear the
    /// list between runs.
    /// </summary>
    private readonly List<string> m_boxes = new List<string>();

    public CoreScreensTests()
    {
        // Guid-based names keep runs from sharing or reusing folders.
        m_storage = Path.Combine(Path.GetTempPath(), "core-storage-" + Guid.NewGuid().ToString("N"));
        m_config = Path.Combine(Path.GetTempPath(), "core-config-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(m_config);
        // This is set before the server starts or any settings load, so the program's settings
        // land in m_config.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_config);
        m_server = StorageSession.StartServer(m_storage, "CoreScreensTests");
    }

    public void Dispose()
    {
        m_server.Stop();
        Directory.Delete(m_storage, true);
        Directory.Delete(m_config, true);
    }

    /// <summary>
    /// Logs in with the image-auth request and puts the returned session id into a new native
    /// LoginData, which the registration thread takes.
    /// </summary>
    private static LoginData* LogIn(string loginId, string password)
    {
        CInterfaceImageAuthLogin login = new CInterfaceImageAuthLogin { LoginId = loginId, Password = password };
        login.SyncRequest();
        LoginData* p = NativeMemory.New<LoginData>();
        NativeMemory.Set(p->SessionId, NativeMemory.NAME, login.SessionId);
        return p;
    }

    /// <summary>
    /// Runs the registration thread and blocks up to 20 s for its completion event, then returns
    /// the RC it reported. nRC stays -1 if no event comes, but the WaitOne assertion fails first.
    /// </summary>
    private static int Register(LoginData* pLogin, CRegistration registration)
    {
        CRegistrationThread thread = new CRegistrationThread();
        int nRC = -1;
        ManualResetEvent done = new ManualResetEvent(false);
        // The handler stores the RC before setting the event, so nRC is already written when
        // WaitOne returns.
        thread.OnRegistrationCompleted += (s, e) => { nRC = e.RC; done.Set(); };
        Assert.True(thread.AsyncDo(NativeMemory.New<ConnectSettings>(), NativeMemory.New<ClientData>(), pLogin, registration));
        Assert.True(done.WaitOne(20000));
        return nRC;
    }

    [Fact]
    public void Registration_ProvisionalAccountTakesItsLoginId_IdInUseRefused()
    {
        CQuestionRoot questions = (CQuestionRoot)new CInterfaceGetQuestionList().SyncRequest().XmlData;
        CRegistration registration = new CRegistration
        {
            NewLoginId = "member01", NewPassword = "Abcd1234x", MailAddress = "member01@example.com",
            Question1 = new Bratadex.VELRINIXData.CQuestion(questions.Questions.Question[0].QuestionId, "q1", 1), Answer1 = "a",
            Question2 = new Bratadex.VELRINIXData.CQuestion(questions.Questions.Question[1].QuestionId, "q2", 2), Answer2 = "b",
        };
        // RC 0 is success. The new login id then logs in with the new password and gets a 200
        // reply.
        Assert.Equal(0, Register(LogIn("newuser", "newuser-pass"), registration));
        Assert.Equal(200, new CInterfaceImageAuthLogin { LoginId = "member01", Password = "Abcd1234x" }.SyncRequest().ResponseStatusCode);

        registration.NewLoginId = "tester";
        // Asking for tester, an id already in use, from the member01 account gives RC 3315.
        Assert.Equal(3315, Register(LogIn("member01", "Abcd1234x"), registration));
    }

    [Fact]
    public void RegistrationStep_MismatchedConfirmation_IsRefused()
    {
        VELRINIXRegistrationForm2 form = new VELRINIXRegistrationForm2();
        foreach (string[] f in new[] { new[] { "txtNewLoginId", "member01" }, new[] { "txtNewPassword", "Abcd1234x" },
            new[] { "txtNewPasswordConfirmation", "Abcd1234y" }, new[] { "txtMailAddress", "m@example.com" },
            new[] { "txtMailAddressConfirmation", "m@example.com" }, new[] { "txtAnswer1", "a" }, new[] { "txtAnswer2", "b" } })
        {
            StorageSession.Field<TextBox>(form, f[0]).Text = f[1];
        }
        // IsFilled is false even though every field was typed, since the password confirmation
        // differs.
        Assert.False(form.IsFilled());
        // checkInputValue reports the mismatch as 3307, and the message table maps 3307 to the
        // mismatch text.
        Assert.Equal(3307, form.checkInputValue());
        Assert.Equal("パスワードと確認用のパスワードが一致しません。", new string(VELRINIX.Module1.ahwp(3307)));
        form.Dispose();
    }

    [Fact]
    public void VersionCheck_ProgramIsLatestAtTheStart_NewerOfferedVersionNeedsTheUpdate()
    {
        // The about screen's own version is the program file's.
        string strOwn = "v" + System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(VELRINIXApp).Assembly.Location).FileVersion;
        CVersionRoot root = (CVersionRoot)new CInterfaceGetVersion().SyncRequest().XmlData;
        // compareVersion gives 0 for equal versions and a positive value when the service's
        // version, the first argument, is newer.
        Assert.Equal(0, VELRINIXAboutForm.compareVersion(root.Version, strOwn));
        m_server.Version = "9.1.0.0";
        root = (CVersionRoot)new CInterfaceGetVersion().SyncRequest().XmlData;
        Assert.True(VELRINIXAboutForm.compareVersion(root.Version, strOwn) > 0);
    }

    [Fact]
    public void TermsFromAbout_OpenWithoutTheAgreeBox_AndClose()
    {
        VELRINIXAboutForm about = new VELRINIXAboutForm();
        // StorageSession.Call reaches the private handler by reflection, walking base types until
        // it finds the method.
        StorageSession.Call(about, "lnkToTerms_LinkClicked", null, null);
        VELRINIXTermOfService terms = StorageSession.Field<VELRINIXTermOfService>(about, "m_p_cVELRINIXTermOfService");
        Assert.True(terms.Visible);
        // Opened from about, the terms can only be read: the agree box is hidden and Close is
        // enabled without it.
        Assert.False(StorageSession.Field<CheckBox>(terms, "chkDoui").Visible);
        Assert.True(StorageSession.Field<VELRINIXImageButton>(terms, "btnClose").Enabled);
        StorageSession.Call(terms, "btnClose_Click", null, EventArgs.Empty);
        Assert.False(terms.Visible);
        about.Dispose();
    }

    /// <summary>
    /// Starts the program (the saved login of an earlier start logs in by itself), runs the notice
    /// poll once the main screen is up and presses OK on each notice it shows, checking "don't
    /// show again" on strCheck's. The ids of the notices shown, in order.
    /// </summary>
    private List<string> PollNotices(string strCheck)
    {
        List<string> lstShown = new List<string>();
        bool bSent = false, bPolled = false;
        int nIdle = 0;
        StartTests.Run(app =>
        {
            StartTests.TypeAndLogIn(app, "tester", "tester-pass", ref bSent);
            if (!bPolled && app.m_p_cFolderListScreen != null && app.m_p_cFolderListScreen.Visible)
            {
                bPolled = true;
                // The notice timer's handler is called by hand once the main screen is visible,
                // instead of waiting for its interval.
                app.tmrNotice_Tick(null, EventArgs.Empty);
            }
            VELRINIXNoticeForm form = app.m_p_cNoticeForm;
            if (form != null && form.Visible)
            {
                // The id of the notice at the current display index is read before OK is pressed.
                string strId = new string(VELRINIXNoticeData.getId(VELRINIXListFunction.getNoticeData(app.m_p_cNoticeList, app.m_iDisplayNoticeIdx)));
                lstShown.Add(strId);
                if (strId == strCheck) StorageSession.Field<CheckBox>(form, "m_p_chkNext").Checked = true;
                StorageSession.Call(form, "btnOK_Click", null, EventArgs.Empty);
                // Resetting nIdle makes the idle wait start over after each notice.
                nIdle = 0;
                return false;
            }
            // Done when the poll has ended and no notice came for 2 s.
            return bPolled && !app.bwNotice.IsBusy && ++nIdle > 8;
        }, m_boxes);
        return lstShown;
    }

    [Fact]
    public void Notice_ShownByThePoll_ComesAgainAtTheNextStartUnlessDontShowAgainWasChecked()
    {
        // notice_id, func, skip, change_plan_url, image_url, link_url, checkbox
        File.WriteAllLines(Path.Combine(m_storage, "notices.txt"), new[] { "N1\t1\t1\t\t\t\t1", "N2\t1\t1\t\t\t\t0", "N3\t1\t0\t\t\t\t0" });
        StartTests.SetUpBackupFolder();
        // N3, the only row whose skip column is 0, is never shown. N1 is shown and gets "don't
        // show again" checked.
        Assert.Equal(new[] { "N1", "N2" }, PollNotices("N1"));
        // On the next start only N2 comes back: N1 was checked, N2 was not.
        Assert.Equal(new[] { "N2" }, PollNotices(null));
    }

    [Fact]
    public void OtherSettings_UploadDestinationChoice_IsKept()
    {
        VELRINIXOtherSettingsForm form = new VELRINIXOtherSettingsForm();
        form.setWidgetSettings(NativeMemory.New<WidgetSettings>());
        form.m_p_bForceLogout = (bool*)NativeMemory.New<bool>();
        form.Show();
        StorageSession.Field<RadioButton>(form, "rdoUploadSettingEvery").Checked = true;
        // Closing the form saves the choice. The every-time option is saved as upload flag '1'.
        form.Close();
        Assert.Equal('1', VELRINIXCommon.getWidgetSettingsUploadFlg(NativeSettingsStore.LoadWidgetSettings()));
    }

    [Fact]
    public void TerminalAuthMode_ChosenOnTheLoginScreen_KeyAskedOnceAfterTheImageAuthLogin_WrongKeyRefused_IdSent_ChosenOnTheSwitchScreen_AndBack_NoKey()
    {
        // KEY-123 is the only valid key, so the KEY-999 tried first is refused.
        File.WriteAllLines(Path.Combine(m_storage, "terminal_keys.txt"), new[] { "KEY-123" });
        StartTests.SetUpBackupFolder();
        List<string> lstTitles = new List<string>();
        // Reads the login screen's mode title, which records each mode change in lstTitles.
        Func<VELRINIXApp, string> title = app => StorageSession.Field<VELRINIXLabel>(app.m_p_cLoginForm, "lblAuthModeTitle").Text;
        bool bSwitched = false, bSent = false, bImageSent = false;
        string strKey = null;
        StartTests.Run(app =>
        {
            // Runs once, when the login screen first appears: it records the title before and
            // after pressing its terminal-auth button.
            if (!bSwitched && app.m_p_cLoginForm != null && app.m_p_cLoginForm.Visible)
            {
                // The login screen's own 端末認証 button.
                lstTitles.Add(title(app));
                StorageSession.Call(app.m_p_cLoginForm, "btnTermAuthentication_Click", null, EventArgs.Empty);
                lstTitles.Add(title(app));
                bSwitched = true;
            }
            // A wrong password, then the image-auth login with the image's code.
            if (bSwitched) StartTests.TypeAndLogIn(app, "tester", "wrong-pass", ref bSent);
            StartTests.TypeAndLogInWithImage(app, "tester-pass", null, ref bImageSent);
            VELRINIXTerminalAuthKeyInputForm keys = app.m_p_cTerminalAuthKeyInputScreen;
            // KEY-999 is typed while fewer than two boxes have been shown. After its refusal, the
            // second box, KEY-123 is typed.
            string strNext = m_boxes.Count < 2 ? "KEY-999" : "KEY-123";
            // strKey != strNext keeps a key from being sent twice, and the idle bwAuth check keeps
            // a send from overlapping a check still running.
            if (keys != null && keys.Visible && strKey != strNext && !StorageSession.Field<System.ComponentModel.BackgroundWorker>(keys, "bwAuth").IsBusy)
            {
                strKey = strNext;
                StorageSession.Field<TextBox>(keys, "txtAuthKey").Text = strKey;
                StorageSession.Call(keys, "btnRegist_Click", null, EventArgs.Empty);
            }
            // The run ends once a terminal-auth id is stored in the connect settings.
            return new string(app.m_p_cConnectSettings->TerminalAuthId).Length > 0;
        }, m_boxes);
        // Exactly two boxes appear, one for the wrong password and one for the wrong key.
        Assert.Equal(new[] { "ログインIDまたはパスワードが正しくありません。", "端末認証キーが正しくありません。" }, m_boxes);
        Assert.Equal("KEY-123", strKey);
        // The id is also in the saved settings, not just in memory.
        Assert.NotEqual("", new string(NativeSettingsStore.LoadConnectSettings()->TerminalAuthId));

        // The next start's automatic login of the registered PC goes on to the main screen. Its
        // requests carry the registered id: the capacity is shown, then refused once the service
        // no longer knows the id.
        bool bKeys = false;
        // Stops at the main screen or at a key screen. bKeys records a key screen, which the
        // assertion after the run rejects.
        Func<VELRINIXApp, bool> mainOrKeys = app => (bKeys = app.m_p_cTerminalAuthKeyInputScreen != null) || (app.m_p_cFolderListScreen != null && app.m_p_cFolderListScreen.Visible);
        string strTerminals = Path.Combine(m_storage, "terminals.txt");
        int nAsked = 0;
        m_boxes.Clear();
        Assert.True(StartTests.Run(app =>
        {
            // Ends at once if a key screen appeared, and otherwise waits until the main screen is
            // visible.
            if (!mainOrKeys(app) || bKeys) return bKeys;
            // One capacity request per box: a new request goes out only after the previous box was
            // counted, twice in all.
            if (nAsked == m_boxes.Count && nAsked < 2)
            {
                // terminals.txt holds the one registered id before each request.
                Assert.Single(File.ReadAllLines(strTerminals));
                // After the first box the file is emptied, so the second request carries an id the
                // service no longer knows.
                if (nAsked++ == 1) File.WriteAllText(strTerminals, "");
                // Out of this tick: the message box's own loop lets the next tick close it.
                app.m_p_cFolderListScreen.BeginInvoke(new Action(() => app.m_p_cFolderListScreen.tmiStorageRemainingCapacity_Click(null, EventArgs.Empty)));
            }
            return m_boxes.Count == 2;
        }, m_boxes));
        Assert.False(bKeys);
        Assert.StartsWith("使用容量：", m_boxes[0]);
        Assert.Equal("端末が信頼されていないため通信できませんでした。", m_boxes[1]);

        // The start after it: the folder fetch and the main screen's trees tell of the refused id.
        m_boxes.Clear();
        // Three or more boxes, all with the same refusal text.
        Assert.True(StartTests.Run(app => m_boxes.Count >= 3, m_boxes));
        Assert.Equal(new[] { "端末が信頼されていないため通信できませんでした。" }, m_boxes.Distinct());

        // Another PC: the switch screen from the IPv6 settings chooses terminal authentication, the
        // login screen's 回線認証 goes back, and the login needs no key.
        Directory.Delete(Path.Combine(m_config, "VELRINIX"), true);
        StartTests.SetUpBackupFolder();
        // After deleting the config folder, as on a new PC, the flags are reset so this run
        // switches the mode and types the login again.
        bSwitched = bSent = false;
        Assert.True(StartTests.Run(app =>
        {
            if (!bSwitched && app.m_p_cLoginForm != null && app.m_p_cLoginForm.Visible)
            {
                // The chain goes login screen, IPv6 settings, auth-mode switch screen, then its
                // switch button. Each step is a private handler reached by reflection.
                StorageSession.Call(app.m_p_cLoginForm, "btnIpv6Settings_Click", null, EventArgs.Empty);
                StorageSession.Call(StorageSession.Field<VELRINIXIpv6SettingsForm>(app.m_p_cLoginForm, "m_p_cIpv6SettingsForm"), "btnAuthModeSwitch_Click", null, EventArgs.Empty);
                StorageSession.Call(StorageSession.Field<VELRINIXAuthModeSwitchForm>(app.m_p_cLoginForm, "m_p_cAuthModeSwitchScreen"), "btnSwitch_Click", null, EventArgs.Empty);
                lstTitles.Add(title(app));
                StorageSession.Call(app.m_p_cLoginForm, "btnLineAuthentication_Click", null, EventArgs.Empty);
                lstTitles.Add(title(app));
                bSwitched = true;
            }
            if (bSwitched) StartTests.TypeAndLogIn(app, "tester", "tester-pass", ref bSent);
            return mainOrKeys(app);
        }, m_boxes));
        // With line authentication back in place, the login reaches the main screen without a key
        // screen.
        Assert.False(bKeys);
        // Titles from both runs: before and after the terminal button, then after the switch
        // screen and after 回線認証.
        Assert.Equal(new[] { "回線認証（IPv6）モード", "端末認証（IPv4）モード", "端末認証（IPv4）モード", "回線認証（IPv6）モード" }, lstTitles);
    }

    [Fact]
    public void AuthModeSwitch_AfterASaveThatFailed_TheNextClickSavesTheOtherMode()
    {
        // The starting mode is kept so the test can check which mode the later successful click
        // saves.
        ConnectSettings* p = NativeSettingsStore.LoadConnectSettings();
        char cMode = p->InternetProtocol;
        VELRINIXAuthModeSwitchForm form = new VELRINIXAuthModeSwitchForm();
        form.setConnectSettings(p);
        form.setForceLogout(NativeMemory.New<bool>());
        // A folder in the settings file's place makes the save fail (an error without a message).
        string strFile = Path.Combine(NativeSettingsStore.DataFolder, "ConnectSettings.txt");
        Directory.CreateDirectory(strFile);
        StorageSession.Call(form, "btnSwitch_Click", null, EventArgs.Empty);
        // With the folder gone, the second click saves. Had the failed click switched the form's
        // mode, two switches would bring back the starting mode, which the assertion rules out.
        Directory.Delete(strFile);
        StorageSession.Call(form, "btnSwitch_Click", null, EventArgs.Empty);
        Assert.NotEqual(cMode, NativeSettingsStore.LoadConnectSettings()->InternetProtocol);
        form.Dispose();
    }

    [Fact]
    public void Capacity_FromTheTrayMenu_UsedIsWhatTheAccountHolds_FreeIsTheRest()
    {
        // The capacity row gives 10485760 bytes, which is 10 × 1048576, or 10.0MB in total.
        File.WriteAllLines(Path.Combine(m_storage, "capacity.txt"), new[] { "A0001\t10485760" });
        LoginData* pLogin = LogIn("tester", "tester-pass");
        string session = new string(pLogin->SessionId);
        string my = ((CUploadFolder)new CInterfaceUploadFolder { SessionId = session, TargetFolder = FolderType.My }.SyncRequest().XmlData).FileId;
        string local = Path.Combine(m_storage, "upload.bin");
        // 1048576 bytes, exactly 1.0MB, goes into my folder before the program starts. That makes
        // used 1.0MB and free 10 − 1 = 9.0MB.
        File.WriteAllBytes(local, new byte[1048576]);
        new CInterfaceUploadFile { SessionId = session, ParentFileId = my, FilePath = local, Tag = new System.Collections.Generic.List<string>() }.SyncRequest();

        bool bSent = false, bAsked = false, bStopped = false;
        StartTests.Run(app =>
        {
            StartTests.TypeAndLogIn(app, "tester", "tester-pass", ref bSent);
            // The first login's backup set-up screen is up.
            if (!bAsked && app.m_p_cToFolderInputForm != null)
            {
                bAsked = true;
                // Out of this tick: the message box's own loop lets the next tick close it.
                app.m_p_cToFolderInputForm.BeginInvoke(new Action(() => app.tsmStorageRemainingCapacity_Click(null, EventArgs.Empty)));
            }
            // Again with the service stopped: no reply comes.
            if (m_boxes.Count == 1 && !bStopped)
            {
                bStopped = true;
                // With the server stopped, the second capacity request gets no reply and shows the
                // communication-failure text.
                m_server.Stop();
                app.m_p_cToFolderInputForm.BeginInvoke(new Action(() => app.tsmStorageRemainingCapacity_Click(null, EventArgs.Empty)));
            }
            // Done after the second box, the failure message.
            return m_boxes.Count > 1;
        }, m_boxes);
        Assert.Equal(new[] { "使用容量：1.0MB\n空き容量：9.0MB", "サーバーとの通信に失敗しました。" }, m_boxes);
    }
}
