using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Afx.AutoDel;
using Bratadex.Data;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXThread;
using VELRINIX;
using Xunit;

/// <summary>
/// Auto-delete against stubs/StorageService: the setting through the requests and data its screens
/// use; the list with its CSV and the pre-deletion mail settings with the address book through
/// their screens; the notification mail through a local SMTP server (Debian's python3-aiosmtpd)
/// that the test starts.
/// </summary>
public unsafe class AutoDeleteTests : IDisposable
{
    private readonly StorageSession m_session = new StorageSession();

    public void Dispose()
    {
        m_session.Dispose();
    }

    /// <summary>Auto-delete on the folder: 30 days from a set start date, sent as the confirmation screen sends it.</summary>
    private string FolderWithAutoDelete(string name)
    {
        string folderId = m_session.CreateFolder(m_session.MyFolderId, name);
        SetAutoDelete(ItemType.Folder, folderId, DateTime.Today.ToString("yyyy/MM/dd"));
        return folderId;
    }

    /// <summary>Auto-delete on the item: 30 days from the start date given (null: from the save date), as the confirmation screen sends it.</summary>
    private void SetAutoDelete(ItemType type, string id, string countStartDate)
    {
        CAutoDeleteSetting setting = new CAutoDeleteSetting { ItemType = type, AutoDelete = 1, CountStartDateSet = (null == countStartDate) ? 0 : 1, RetentionPeriodUnit = 1, RetentionPeriod = 30 };
        setting.CountStartDate = countStartDate;
        setting.Files.Add(new CAutoDeleteFile { FileId = id });
        CInterfaceAutoDeleteSetting request = new CInterfaceAutoDeleteSetting { SessionId = m_session.SessionId };
        FBSPRON0161.FillRequest(request, setting);
        Assert.Equal(0, CRequestResultCode.Of(request.SyncRequest()));
    }

    [Fact]
    public void SetOnAFolder_TheFilesInItGetTheirDate_AnEmptyPeriodIsRefused()
    {
        string folderId = FolderWithAutoDelete("期限付き");
        string fileId = m_session.Upload(folderId, m_session.LocalFile("a.txt", "a"));
        CAutoDeleteInfo info = FBSPRON0160.ToInfo((CAutoDeleteDetailRoot)new CInterfaceAutoDeleteDetail { SessionId = m_session.SessionId, FileIdList = new List<string> { folderId } }.SyncRequest().XmlData);
        Assert.Equal(1, info.Files.Single().AutoDelete);
        Assert.Equal(30, info.Files.Single().RetentionPeriod);
        CAutoDeleteInfo files = FBSPRON0160.ToInfo((CAutoDeleteDetailRoot)new CInterfaceAutoDeleteList { SessionId = m_session.SessionId, FileId = folderId }.SyncRequest().XmlData);
        Assert.Equal(DateTime.Today.AddDays(31).ToString("yyyy/MM/dd"), files.Files.Single().AutoDeleteDate);
        // The file's property screen shows the same date.
        using (VELRINIXPropertyForm screen = m_session.ShowPropertyScreen(fileId))
        {
            Label date = StorageSession.Field<Label>(screen, "lblAutoDeleteDate");
            Assert.True(date.Visible);
            Assert.Equal(DateTime.Today.AddDays(31).ToString("yyyy/MM/dd"), date.Text);
        }

        using (FBSPRON0160_AutoDeleteSetting box = new FBSPRON0160_AutoDeleteSetting())
        {
            info.Files[0].RetentionPeriodUnit = 0;
            info.Files[0].RetentionPeriod = 0;
            box.Initialize(ItemType.Folder, new List<string> { folderId });
            box.SetInfo(info);
            box.Agree = true;
            Assert.False(box.CheckInputValue());
        }
    }

    /// <summary>The main screen shown with the session; its first load hands the login data to the screens it opens.</summary>
    private VELRINIXFolderListForm ShowMainScreen()
    {
        VELRINIXFolderListForm form = m_session.NewFolderListForm();
        form.setBackupManagement(new VELRINIXBackupManagement());
        form.setRestoreManagement(new VELRINIXRestoreManagement());
        form.m_p_cWindowSettings = NativeMemory.New<WindowSettings>();
        form.Show();
        StorageSession.Pump(() => null != form.m_p_cFileListFileData && !form.bwFileList.IsBusy);
        return form;
    }

    /// <summary>
    /// Runs the action while a timer hands each step to the dialogs it opens (a step returns true
    /// when done); after 20 s the dialogs still open are closed, so a stuck step fails the test.
    /// </summary>
    internal static void Driving(Action action, params Func<bool>[] steps)
    {
        int iStep = 0;
        DateTime limit = DateTime.Now.AddSeconds(20);
        Timer driver = new Timer { Interval = 100 };
        driver.Tick += delegate
        {
            if (iStep < steps.Length && steps[iStep]()) iStep++;
            if (DateTime.Now > limit) foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
        };
        driver.Start();
        action();
        driver.Stop();
        Assert.Equal(steps.Length, iStep);
    }

    /// <summary>A step for Driving: closes the message box once one is shown.</summary>
    internal static bool CloseMessageBox()
    {
        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
        if (null != box) box.Close();
        return null != box;
    }

    private static T Open<T>() where T : Form
    {
        return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
    }

    /// <summary>Dark pixels in the control's place as the screen shows it: its text is drawn there and not covered.</summary>
    private static int DarkPixelsShown(Control c)
    {
        Rectangle r = c.RectangleToScreen(c.ClientRectangle);
        using (Bitmap shown = new Bitmap(r.Width, r.Height))
        {
            using (Graphics g = Graphics.FromImage(shown)) g.CopyFromScreen(r.Location, Point.Empty, r.Size);
            return Enumerable.Range(0, r.Width * r.Height).Count(i => shown.GetPixel(i % r.Width, i / r.Width).GetBrightness() < 0.4f);
        }
    }

    [Fact]
    public void List_ShowsTheFolder_CsvGoesToTheStorageAndToAFile()
    {
        string folderId = FolderWithAutoDelete("期限付き");
        SetAutoDelete(ItemType.Files, m_session.Upload(m_session.MyFolderId, m_session.LocalFile("memo.txt", "memo")), null);
        using (VELRINIXFolderListForm main = ShowMainScreen())
        {
            // The settings menu's 自動削除設定状況一覧 (the first commit hides the item) opens the list.
            main.tmiAutoDeleteList_Click(null, EventArgs.Empty);
            VELRINIXAutoDeleteListForm list = Application.OpenForms.OfType<VELRINIXAutoDeleteListForm>().Single();
            BackgroundWorker bw = StorageSession.Field<BackgroundWorker>(list, "bwGetAutoDeleteList");
            Control page = StorageSession.Field<Control>(list, "lblPage");
            StorageSession.Pump(() => !bw.IsBusy && page.Text.StartsWith("0件中"));
            StorageSession.Call(list, "btnAutoDeleteType2_Click", null, EventArgs.Empty);
            StorageSession.Pump(() => !bw.IsBusy && page.Text.StartsWith("1件中"));
            Assert.Equal("期限付き", ((Control)StorageSession.Field<System.Collections.ArrayList>(list, "m_p_cFileNameTextList")[0]).Text);
            // The files counted from their save date: the row shows its count start and the days left beside the deletion date.
            StorageSession.Call(list, "btnAutoDeleteType3_Click", null, EventArgs.Empty);
            StorageSession.Pump(() => !bw.IsBusy && page.Text.StartsWith("1件中"));
            Control countStart = (Control)StorageSession.Field<System.Collections.ArrayList>(list, "m_p_cCountStartDateTextList")[0];
            Control daysLeft = (Control)StorageSession.Field<System.Collections.ArrayList>(list, "m_p_cAutoDeleteDateText2List")[0];
            Assert.Equal("（あと31日）", daysLeft.Text);
            StorageSession.Pump(() => 0 < DarkPixelsShown(countStart) && 0 < DarkPixelsShown(daysLeft));

            // To the storage: マイフォルダ expanded on FBSPRON0140 and its sub folder chosen, FBSPRON0150's 戻る back to it,
            // chosen again and saved from FBSPRON0150, then the done notice; the list is usable again.
            Func<bool> chooseMyFolder = () =>
            {
                FBSPRON0140 choose = Open<FBSPRON0140>();
                TreeView tree = (null == choose) ? null : StorageSession.Field<TreeView>(choose, "trvFolderList");
                TreeNode my = (null == tree) ? null : tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).FirstOrDefault(n => n.Text == "マイフォルダ");
                if (null == my) return false;
                if (!my.IsExpanded) my.Expand();
                TreeNode sub = my.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == "期限付き");
                if (null == sub) return false;
                tree.SelectedNode = sub;
                choose.BeginInvoke(new MethodInvoker(() => StorageSession.Call(choose, "btnSelect_OnCommand", null, null)));
                return true;
            };
            Func<string, Func<bool>> on0150 = method => () =>
            {
                FBSPRON0150 save = Open<FBSPRON0150>();
                if (null == save) return false;
                StorageSession.Call(save, method, null, EventArgs.Empty);
                return true;
            };
            Driving(() => StorageSession.Call(list, "btnCsvOutToAzk_Click", null, EventArgs.Empty), chooseMyFolder, on0150("btnBack_Click"), chooseMyFolder, on0150("btnSave_Click"));
            Assert.True(list.Enabled);
            FBSPROG0280 notice = Application.OpenForms.OfType<FBSPROG0280>().Single();
            StorageSession.Call(notice, "tmrNotify_OnTick", null, EventArgs.Empty);
            StorageSession.Pump(() => notice.Visible);
            Assert.Single(m_session.List(folderId).Keys, k => k.StartsWith("autodelinfo_") && k.EndsWith(".csv"));
            notice.Close();

            // To a local file: the path the save dialog gives.
            string zip = Path.Combine(m_session.LocalFolder, "autodelinfo.zip");
            CInterfaceAutoDeleteCsvDownload download = StorageSession.Field<CInterfaceAutoDeleteCsvDownload>(list, "m_AutoDeleteCsvDownload");
            StorageSession.Call(list, "AutoDeleteCsvDownload_Request", zip);
            StorageSession.Pump(() => !download.IsAsyncBusy());
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            {
                Assert.EndsWith(".csv", archive.Entries.Single().Name);
            }
            list.Close();
        }
    }

    [Fact]
    public void MailSettings_RecipientsFromTheAddressBookByKanaRow_AMalformedAddressIsRefused()
    {
        CAddressBookAddRoot book = new CAddressBookAddRoot();
        book.AddressList.Address.Add(new CAddressBookAddAdr("山田", "ヤマダ", new[] { "yamada@example.com", "y2@example.com" }, new string[0]));
        book.AddressList.Address.Add(new CAddressBookAddAdr("佐藤", "サトウ", new[] { "sato@example.com" }, new string[0]));
        Assert.Equal(0, CRequestResultCode.Of(new CInterfaceAddressBookAdd { SessionId = m_session.SessionId, AddressBook = book }.SyncRequest()));
        Bratadex.VELRINIX.CParam.m_p_cLoginData = m_session.LoginData;
        Bratadex.VELRINIX.CParam.m_p_cConnectSettings = m_session.ConnectSettings;

        // FBSPRON0200, as 変更 on the auto-delete setting screen opens it: off, nobody yet.
        FBSPRON0200 settings = new FBSPRON0200();
        settings.Show1(null);
        StorageSession.Pump(() => StorageSession.Field<RadioButton>(settings, "rdoSetting2").Checked);
        StorageSession.Field<RadioButton>(settings, "rdoSetting1").Checked = true;
        List<CAutoDeleteNotification> recipients = StorageSession.Field<List<CAutoDeleteNotification>>(settings, "m_lstNotification");

        // 追加: the address book's ヤ row lists 山田's two addresses; the first is taken.
        Driving(() => StorageSession.Call(settings, "btnAdd_OnCommand", null, null), () =>
        {
            FBSPRON0210 pick = Open<FBSPRON0210>();
            List<CAdrMember> rows = (null == pick) ? null : StorageSession.Field<List<CAdrMember>>(pick, "m_lstAdrMember");
            if (null == rows || 3 != rows.Count) return false;
            StorageSession.Call(pick, "tbNotificationList_OnClick", null, new CTabButtonClickEventArgs(AddressBookFilter.Ya));
            return true;
        }, () =>
        {
            FBSPRON0210 pick = Open<FBSPRON0210>();
            List<CAdrMember> rows = StorageSession.Field<List<CAdrMember>>(pick, "m_lstAdrMember");
            if (new[] { "yamada@example.com", "y2@example.com" }.SequenceEqual(rows.Select(m => m.Email)) == false) return false;
            StorageSession.Call(pick, "AddAdrMemberChecked", rows[0]);
            pick.BeginInvoke(new MethodInvoker(() => StorageSession.Call(pick, "btnAdd_OnCommand", null, null)));
            return true;
        });
        Assert.Equal(new[] { "yamada@example.com" }, recipients.Select(r => r.Email));

        // 直接入力 (FBSPRON0230): a malformed address is refused with its message, a good one is added.
        using (FBSPRON0230 input = new FBSPRON0230())
        {
            StorageSession.Field<TextBox>(input, "txtName").Text = "上司";
            TextBox email = StorageSession.Field<TextBox>(input, "txtEmail");
            email.Text = "boss@";
            Driving(() => StorageSession.Call(input, "btnAdd_OnCommand", null, null), CloseMessageBox);
            Assert.Single(recipients);
            email.Text = "boss@example.com";
            StorageSession.Call(input, "btnAdd_OnCommand", null, null);
        }
        Assert.Equal(new[] { "yamada@example.com", "boss@example.com" }, recipients.Select(r => r.Email));

        // 削除 of the checked one, then 設定: the service keeps the switch and the recipient.
        recipients[1].Checked = true;
        StorageSession.Call(settings, "btnDel_OnCommand", null, null);
        StorageSession.Call(settings, "btnSet_OnCommand", null, null);
        StorageSession.Pump(() => settings.IsDisposed);
        CAutoDeleteMailUserListRoot users = (CAutoDeleteMailUserListRoot)new CInterfaceAutoDeleteMailUserList { SessionId = m_session.SessionId }.SyncRequest().XmlData;
        Assert.Equal("1", users.Notification);
        Assert.Equal("yamada@example.com", users.Users.User.Single().Email);
    }

    /// <summary>A local SMTP server (Debian's python3-aiosmtpd) keeping what it receives in mailbox/new.</summary>
    public static Process StartSmtp(string mailbox, out int port)
    {
        port = StorageSession.FreePort();
        Process smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + mailbox) { UseShellExecute = false });
        int iPort = port;
        StorageSession.Pump(() =>
        {
            try { using (new TcpClient("127.0.0.1", iPort)) return true; }
            catch (SocketException) { return false; }
        });
        return smtp;
    }

    /// <summary>Mail settings pointing at the local server, switched on.</summary>
    public static NotifyMailSettings* MailSettings(int port)
    {
        NotifyMailSettings* settings = NativeMemory.New<NotifyMailSettings>();
        settings->Enabled = true;
        NativeMemory.Set(settings->Host, 256, "127.0.0.1");
        settings->Port = port;
        NativeMemory.Set(settings->MailFrom, 256, "tool@example.com");
        NativeMemory.Set(settings->MailTo1, 256, "tester@example.com");
        return settings;
    }

    [Fact]
    public void NotificationMail_TestMailArrivesAndTheSettingsAreKept()
    {
        string sPrevious = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_session.DataFolder, "config"));
        string mailbox = Path.Combine(m_session.LocalFolder, "mailbox");
        int port;
        Process smtp = StartSmtp(mailbox, out port);
        try
        {
            VELRINIXNotifyMailSettingForm form = new VELRINIXNotifyMailSettingForm();
            form.setLoginData(m_session.LoginData);
            form.setConnectSettings(m_session.ConnectSettings);
            form.Show();
            StorageSession.Field<TextBox>(form, "txtHost").Text = "127.0.0.1";
            StorageSession.Field<TextBox>(form, "txtPort").Text = port.ToString();
            StorageSession.Field<TextBox>(form, "txtMailFrom").Text = "tool@example.com";
            StorageSession.Field<TextBox>(form, "txtMailTo1").Text = "tester@example.com";
            StorageSession.Call(form, "btnSendTestMail_Click", null, EventArgs.Empty);
            Control complete = StorageSession.Field<Control>(form, "btnComplete");
            StorageSession.Pump(() => complete.Enabled);
            Assert.Contains("tester@example.com", File.ReadAllText(Directory.GetFiles(Path.Combine(mailbox, "new")).Single()));
            StorageSession.Call(form, "btnComplete_Click", null, EventArgs.Empty);
            NotifyMailSettings* saved = NativeSettingsStore.LoadNotifyMailSettings();
            Assert.Equal("127.0.0.1", new string(saved->Host));
            Assert.Equal(port, saved->Port);
        }
        finally
        {
            smtp.Kill();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", sPrevious);
        }
    }
}
