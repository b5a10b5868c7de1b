using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using Bratadex.Http.VELRINIX;
using VELRINIX;
using Xunit;

// The CInterface statics (service address) are shared by the whole process: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program's start (VELRINIXApp and its login screens) against stubs/StorageService, each run
/// in its own UI thread and data folder. A timer drives the screens through their own handlers and
/// closes the message boxes, keeping their texts.
/// </summary>
public unsafe class StartTests : IDisposable
{
    private readonly StorageService.Server m_server;
    private readonly string m_storage;
    private readonly string m_config;
    private readonly List<string> m_boxes = new List<string>();

    public StartTests()
    {
        m_storage = Path.Combine(Path.GetTempPath(), "start-storage-" + Guid.NewGuid().ToString("N"));
        m_config = Path.Combine(Path.GetTempPath(), "start-config-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(m_config);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_config);
        m_server = StorageSession.StartServer(m_storage, "StartTests");
    }

    public void Dispose()
    {
        m_server.Stop();
        Directory.Delete(m_storage, true);
        Directory.Delete(m_config, true);
    }

    internal bool Run(Func<VELRINIXApp, bool> step)
    {
        return Run(step, m_boxes);
    }

    /// <summary>
    /// Starts the program and pumps its messages, calling step on every tick until it returns true
    /// or 60 s pass; then the program is ended. True when step returned true. The texts of the
    /// message boxes it closed go to lstBoxes.
    /// </summary>
    internal static bool Run(Func<VELRINIXApp, bool> step, List<string> lstBoxes)
    {
        bool bDone = false;
        Exception exThread = null;
        // Read here, on the test's own thread: the first read makes Mono's context control on the
        // reading thread, and the later tests of the process need it alive.
        FieldInfo fiInvoke = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
        object oPrevious = fiInvoke == null ? null : fiInvoke.GetValue(null);
        Thread thread = new Thread(() =>
        {
            try
            {
                // The background workers' completions come to this thread meanwhile.
                StorageSession.TakeWorkerCompletionsHere();
                VELRINIXApp app = new VELRINIXApp();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 250 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        lstBoxes.Add((string)Field(f, "msgbox_text"));
                        f.Close();
                    }
                    bDone = bDone || step(app);
                };
                timer.Start();
                DateTime dtEnd = DateTime.Now.AddSeconds(60);
                while (!bDone && DateTime.Now < dtEnd)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                timer.Stop();
                app.exitApplication();
                Application.DoEvents();
                // Unregisters the program's IPC channel, so the next start can open it again.
                app.Dispose();
                if (fiInvoke != null) fiInvoke.SetValue(null, oPrevious);
            }
            catch (Exception ex)
            {
                exThread = ex;
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        // Mono posts the quit of ExitThread on a thread with no main form to the first UI thread,
        // this one: its queue is run past them, or its next modal loop (a message box) ends at once.
        bool bPast = false;
        using (Control cHere = new Control())
        {
            cHere.CreateControl();
            cHere.BeginInvoke(new Action(() => bPast = true));
            StorageSession.Pump(() => bPast);
        }
        if (exThread != null) throw exThread;
        return bDone;
    }

    private static object Field(object o, string strName)
    {
        return o.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }

    /// <summary>A backup folder as an earlier start set it up: the login opens the main screen.</summary>
    internal static void SetUpBackupFolder()
    {
        BackupSettings* pSettings = NativeMemory.New<BackupSettings>();
        pSettings->m_cFolders.Add(NativeMemory.New<BackupFolderData>());
        Assert.Equal(0, Module1.saveBackupSettings(pSettings));
    }

    /// <summary>Types the id and password into the login form and presses its Next button, once.</summary>
    internal static bool TypeAndLogIn(VELRINIXApp app, string strId, string strPass, ref bool bSent)
    {
        if (bSent || app.m_p_cLoginForm == null || !app.m_p_cLoginForm.Visible) return false;
        ((TextBox)Field(app.m_p_cLoginForm, "txtLoginId")).Text = strId;
        ((TextBox)Field(app.m_p_cLoginForm, "txtLoginPass")).Text = strPass;
        app.m_p_cLoginForm.GetType().GetMethod("btnNext_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.m_p_cLoginForm, new object[] { null, EventArgs.Empty });
        bSent = true;
        return true;
    }

    /// <summary>The image-auth form's image data, read by IL: Mono's reflection boxes a pointer field with what it points at.</summary>
    private static readonly Func<VELRINIXImageAuthLoginForm, IntPtr> s_imageAuthData = ImageAuthDataReader();

    private static Func<VELRINIXImageAuthLoginForm, IntPtr> ImageAuthDataReader()
    {
        DynamicMethod dm = new DynamicMethod("ImageAuthData", typeof(IntPtr), new[] { typeof(VELRINIXImageAuthLoginForm) }, typeof(VELRINIXImageAuthLoginForm), true);
        ILGenerator il = dm.GetILGenerator();
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldfld, typeof(VELRINIXImageAuthLoginForm).GetField("m_p_cImageAuthData", BindingFlags.NonPublic | BindingFlags.Instance));
        il.Emit(OpCodes.Ret);
        return (Func<VELRINIXImageAuthLoginForm, IntPtr>)dm.CreateDelegate(typeof(Func<VELRINIXImageAuthLoginForm, IntPtr>));
    }

    /// <summary>
    /// Once the image-auth login shows its fetched image, types tester's id, the password and the image
    /// text (the image's own code, as the stub holds it, when strText is null) and presses its
    /// Next button, once.
    /// </summary>
    internal static bool TypeAndLogInWithImage(VELRINIXApp app, string strPass, string strText, ref bool bSent)
    {
        VELRINIXImageAuthLoginForm form = app.m_p_cImageAuthLoginForm;
        if (bSent || form == null || !form.Visible || ((System.ComponentModel.BackgroundWorker)Field(form, "bwImageAuth")).IsBusy) return false;
        ImageAuthData* pImage = (ImageAuthData*)s_imageAuthData(form);
        if (pImage == null) return false;
        ((TextBox)Field(form, "txtLoginId")).Text = "tester";
        ((TextBox)Field(form, "txtLoginPass")).Text = strPass;
        ((TextBox)Field(form, "txtCaptchaText")).Text = strText ?? ((Dictionary<string, string>)typeof(StorageService.ImageAuthHandlers)
            .GetField("s_codes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))[new string(pImage->ImageAuthId)];
        form.GetType().GetMethod("btnNext_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        bSent = true;
        return true;
    }

    [Fact]
    public void RightPassword_ReachesTheMainScreen_AndLogoutReturnsToTheLoginForm()
    {
        SetUpBackupFolder();
        bool bSent = false, bBack = false, bOtherOpen = false;
        // A hidden form of the program's thread: the program's exit closes every form of its thread.
        Form frmOther = null;
        bool bAgain = Run(app =>
        {
            // The login screen back after the logout, for a second login.
            if (frmOther != null && !bBack && app.m_p_cLoginForm != null && app.m_p_cLoginForm.Visible && !FIL.isLogin(app.m_p_cLoginData))
            {
                bBack = true;
                bOtherOpen = !frmOther.IsDisposed;
                bSent = false;
            }
            TypeAndLogIn(app, "tester", "tester-pass", ref bSent);
            if (app.m_p_cFolderListScreen == null || !app.m_p_cFolderListScreen.Visible || !FIL.isLogin(app.m_p_cLoginData)) return false;
            if (frmOther == null)
            {
                frmOther = new Form();
                frmOther.Show();
                frmOther.Hide();
                // The main screen's menu ログアウト.
                app.m_p_cFolderListScreen.tmiLogout_Click(null, EventArgs.Empty);
            }
            return bBack;
        });
        Assert.True(bBack);
        Assert.True(bAgain);
        Assert.True(bOtherOpen);
    }

    [Fact]
    public void WrongPassword_ShowsTheErrorAndTheImageAuthLogin_WhichRefusesAWrongImageText()
    {
        bool bSent = false, bImageSent = false, bNoLogin = false;
        Run(app =>
        {
            TypeAndLogIn(app, "tester", "wrong-pass", ref bSent);
            // The right password with a text that is no image's code (the codes have five digits from 10000).
            TypeAndLogInWithImage(app, "tester-pass", "00000", ref bImageSent);
            bNoLogin = !FIL.isLogin(app.m_p_cLoginData);
            return bImageSent && (m_boxes.Count > 1 || !bNoLogin);
        });
        Assert.True(bNoLogin);
        Assert.Equal(new[] { "ログインIDまたはパスワードが正しくありません。", "画像の文字が正しくありません。" }, m_boxes);
    }

    [Fact]
    public void EmptyId_IsRefusedByTheFormWithoutARequest()
    {
        bool bSent = false, bStays = false;
        int nTicks = 0;
        Run(app =>
        {
            TypeAndLogIn(app, "", "tester-pass", ref bSent);
            bStays = app.m_p_cLoginForm != null && !FIL.isLogin(app.m_p_cLoginData);
            return bSent && ++nTicks > 8;
        });
        Assert.True(bStays);
        Assert.Empty(m_boxes);
    }

    [Fact]
    public void FolderFetchAfterLogin_EndedSession_GoesBackToTheLogin()
    {
        // The forced logout is flagged and the fetch ends with 9006: the login follows, not the set-up.
        using (VELRINIXFoldersForm form = new VELRINIXFoldersForm())
        {
            form.setForceLogout((bool*)NativeMemory.New<bool>());
            *form.m_p_bForceLogout = true;
            StorageSession.Call(form, "bwFolders_RunWorkerCompleted", null, new System.ComponentModel.RunWorkerCompletedEventArgs(null, new Exception("9006"), false));
            Assert.Equal(5, form.getOpenFormId());
        }
    }

    [Fact]
    public void LockedAccount_ShowsTheLockScreenWithTheMinutesLeft()
    {
        bool bSent = false;
        string strMessage = null;
        Run(app =>
        {
            TypeAndLogIn(app, "locked", "locked-pass", ref bSent);
            object oLock = app.m_p_cLoginForm == null ? null : Field(app.m_p_cLoginForm, "m_p_cLoginLockForm");
            strMessage = oLock == null ? null : ((Control)Field(oLock, "lblCaptchaMessage")).Text;
            return strMessage != null;
        });
        // The service's lock lasts 30 minutes from this first refusal.
        Assert.Equal("入力されたログインIDはロックされています。\r\nロックは「30分」後に解除されます。", strMessage);
    }

    [Fact]
    public void AccountThatHasNotAgreed_PassesThroughTheAgreementScreen()
    {
        bool bSent = false, bAgreement = false, bAgreed = false;
        Run(app =>
        {
            TypeAndLogIn(app, "newuser", "newuser-pass", ref bSent);
            if (app.m_p_cFBSPROA0180 != null && !bAgreement)
            {
                bAgreement = true;
                ((CheckBox)Field(app.m_p_cFBSPROA0180, "chkAgree")).Checked = true;
                typeof(FBSPROA0180).GetMethod("btnClose_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.m_p_cFBSPROA0180, new object[] { null, EventArgs.Empty });
            }
            // After the agreement comes the mail registration (the account has no address).
            bAgreed = bAgreement && app.m_p_cFBSPROA0190 != null;
            return bAgreed;
        });
        Assert.True(bAgreement);
        Assert.True(bAgreed);
    }

    [Fact]
    public void SavedIdAndPassword_LogInAutomaticallyOnTheNextStart()
    {
        bool bFirst = false;
        Run(app => { TypeAndLogIn(app, "tester", "tester-pass", ref bFirst); return app.m_p_cFoldersForm != null || app.m_p_cFolderListScreen != null; });

        bool bAuto = false;
        Run(app => bAuto = app.m_p_cLoginForm == null && FIL.isLogin(app.m_p_cLoginData) && (app.m_p_cFoldersForm != null || app.m_p_cFolderListScreen != null || app.m_p_cToFolderInputForm != null));
        Assert.True(bAuto);
    }

    [Fact]
    public void TrayMenuOnTheMainScreen_VersionOpensTheAboutScreen_ExitEndsTheProgram()
    {
        SetUpBackupFolder();
        bool bSent = false, bAbout = false, bClicked = false;
        bool bEnded = Run(app =>
        {
            TypeAndLogIn(app, "tester", "tester-pass", ref bSent);
            if (!bClicked && app.m_p_cFolderListScreen != null && app.m_p_cFolderListScreen.Visible)
            {
                app.tsmVersion_Click(null, EventArgs.Empty);
                bAbout = app.m_p_cFolderListScreen.m_p_cAboutScreen != null && app.m_p_cFolderListScreen.m_p_cAboutScreen.Visible;
                bClicked = true;
                app.tsmExit_Click(null, EventArgs.Empty);
            }
            // The program's exit closes every screen of the thread, the hidden notice screen too
            // (forms of other tests' threads of the process aside).
            return bClicked && Application.OpenForms.Cast<Form>().All(f => f.InvokeRequired);
        });
        Assert.True(bAbout);
        Assert.True(bEnded);
    }

    [Fact]
    public void LogAndSettingsExport_WritesTheArchive()
    {
        string strData = Path.Combine(m_config, "VELRINIX");
        Directory.CreateDirectory(strData);
        File.WriteAllText(Path.Combine(strData, "VELRINIX.log"), "log");
        File.WriteAllText(Path.Combine(strData, "ConnectSettings.txt"), "InternetProtocol=1");
        string strOut = Path.Combine(m_config, "out");
        Directory.CreateDirectory(strOut);

        ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VELRINIXCompressor.exe"),
            string.Format("\"{0}\" \"{1}\"", "ZallaRio_Tool", strOut)) { UseShellExecute = false };
        psi.EnvironmentVariables["XDG_CONFIG_HOME"] = m_config;
        Process proc = Process.Start(psi);
        proc.WaitForExit();

        Assert.Equal(0, proc.ExitCode);
        using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(strOut, "ZallaRio_Tool.zip")))
        {
            Assert.Equal(new[] { "ConnectSettings.txt", "VELRINIX.log" }, zip.Entries.Select(en => en.FullName).OrderBy(n => n).ToArray());
        }
    }
}
