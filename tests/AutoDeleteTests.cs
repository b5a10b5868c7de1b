using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Afx.AutoDel;
using Bratadex.Data;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXThread;
using VELRINIX;
using Xunit;

/// <summary>
/// Auto-delete against stubs/StorageService (setting, list, CSV, pre-deletion mail and address
/// book) through the requests and data the screens use, and the notification mail through a
/// local SMTP server (Debian's python3-aiosmtpd) that the test starts.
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
        CAutoDeleteSetting setting = new CAutoDeleteSetting { ItemType = ItemType.Folder, AutoDelete = 1, CountStartDateSet = 1, RetentionPeriodUnit = 1, RetentionPeriod = 30 };
        setting.CountStartDate = DateTime.Today.ToString("yyyy/MM/dd");
        setting.Files.Add(new CAutoDeleteFile { FileId = folderId });
        CInterfaceAutoDeleteSetting request = new CInterfaceAutoDeleteSetting { SessionId = m_session.SessionId };
        FBSPRON0161.FillRequest(request, setting);
        Assert.Equal(0, CRequestResultCode.Of(request.SyncRequest()));
        return folderId;
    }

    [Fact]
    public void SetOnAFolder_TheFilesInItGetTheirDate_AnEmptyPeriodIsRefused()
    {
        string folderId = FolderWithAutoDelete("期限付き");
        m_session.Upload(folderId, m_session.LocalFile("a.txt", "a"));
        CAutoDeleteInfo info = FBSPRON0160.ToInfo((CAutoDeleteDetailRoot)new CInterfaceAutoDeleteDetail { SessionId = m_session.SessionId, FileIdList = new List<string> { folderId } }.SyncRequest().XmlData);
        Assert.Equal(1, info.Files.Single().AutoDelete);
        Assert.Equal(30, info.Files.Single().RetentionPeriod);
        CAutoDeleteInfo files = FBSPRON0160.ToInfo((CAutoDeleteDetailRoot)new CInterfaceAutoDeleteList { SessionId = m_session.SessionId, FileId = folderId }.SyncRequest().XmlData);
        Assert.Equal(DateTime.Today.AddDays(31).ToString("yyyy/MM/dd"), files.Files.Single().AutoDeleteDate);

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

    [Fact]
    public void List_ShowsTheFolder_CsvGoesToTheStorageAndToAFile()
    {
        string folderId = FolderWithAutoDelete("期限付き");
        List<CAutoDeleteFile> folders = FBSPRON0160.ToInfo((CAutoDeleteDetailRoot)new CInterfaceAutoDeleteList { SessionId = m_session.SessionId, AutoDeleteType = '1' }.SyncRequest().XmlData).Files;
        Assert.Equal(new[] { "期限付き" }, VELRINIXAutoDeleteListForm.pageOf(folders, 1).Select(f => f.FileName));
        Assert.Empty(VELRINIXAutoDeleteListForm.pageOf(folders, 2));

        CAutoDeleteCsvRoot csv = (CAutoDeleteCsvRoot)new CInterfaceAutoDeleteCsv { SessionId = m_session.SessionId, FileId = m_session.MyFolderId, SaveFileName = 1 }.SyncRequest().XmlData;
        CAutoDeleteCsvUpdateRoot update = (CAutoDeleteCsvUpdateRoot)new CInterfaceAutoDeleteCsvUpdate { SessionId = m_session.SessionId, RequestId = csv.RequestId, Limit = 1 }.SyncRequest().XmlData;
        Assert.Equal("1", update.Requests.Request[0].Status);
        Assert.Contains(csv.FileName, m_session.List(m_session.MyFolderId).Keys);

        string zip = Path.Combine(m_session.LocalFolder, "autodelinfo.zip");
        Assert.Equal(0, CRequestResultCode.Of(new CInterfaceAutoDeleteCsvDownload { SessionId = m_session.SessionId, FilePath = zip }.SyncRequest()));
        using (ZipArchive archive = ZipFile.OpenRead(zip))
        {
            Assert.EndsWith(".csv", archive.Entries.Single().Name);
        }
    }

    [Fact]
    public void MailSettings_RecipientsFromTheAddressBookByKanaRow_AMalformedAddressIsRefused()
    {
        Assert.False(VELRINIXPublic.CheckEMailAddr("yamada@", false));
        CAddressBookAddRoot book = new CAddressBookAddRoot();
        book.AddressList.Address.Add(new CAddressBookAddAdr("山田", "ヤマダ", new[] { "yamada@example.com", "y2@example.com" }, new string[0]));
        book.AddressList.Address.Add(new CAddressBookAddAdr("佐藤", "サトウ", new[] { "sato@example.com" }, new string[0]));
        Assert.Equal(0, CRequestResultCode.Of(new CInterfaceAddressBookAdd { SessionId = m_session.SessionId, AddressBook = book }.SyncRequest()));

        CRequestResult ya = new CInterfaceAddressBook { SessionId = m_session.SessionId, Filter = AddressBookFilter.Ya }.SyncRequest();
        List<CAdrMember> members = FBSPRON0210.ToMembers((CAddressBookRoot)ya.XmlData, new List<CAdrMemberGroup>());
        Assert.Equal(new[] { "yamada@example.com", "y2@example.com" }, members.Select(m => m.Email));
        Assert.Equal(new[] { 0, 1 }, members.Select(m => m.ItemIndex));

        CInterfaceAutoDeleteMail mail = new CInterfaceAutoDeleteMail { SessionId = m_session.SessionId, Notification = 1 };
        mail.AddressList = members.Take(1).Select(m => m.Email + "," + m.UserName).ToList();
        Assert.Equal(0, CRequestResultCode.Of(mail.SyncRequest()));
        CAutoDeleteMailUserListRoot users = (CAutoDeleteMailUserListRoot)new CInterfaceAutoDeleteMailUserList { SessionId = m_session.SessionId }.SyncRequest().XmlData;
        Assert.Equal("1", users.Notification);
        Assert.Equal("yamada@example.com", users.Users.User.Single().Email);
    }

    private static bool TrySend(NotifyMailParam param)
    {
        try
        {
            NotifyMail.Send(param);
            return true;
        }
        catch (System.Net.Mail.SmtpException)
        {
            return false;
        }
    }

    [Fact]
    public void NotificationMail_ArrivesAtTheSmtpServer()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        string mailbox = Path.Combine(m_session.LocalFolder, "mailbox");
        Process smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + mailbox) { UseShellExecute = false });
        try
        {
            NotifyMailSettings* settings = NativeMemory.New<NotifyMailSettings>();
            NativeMemory.Set(settings->Host, 256, "127.0.0.1");
            settings->Port = port;
            NativeMemory.Set(settings->MailFrom, 256, "tool@example.com");
            NativeMemory.Set(settings->MailTo1, 256, "tester@example.com");
            NotifyMailParam param = new NotifyMailParam { subject = "バックアップ完了", body = "バックアップが完了しました。", settings = settings };
            bool sent = false;
            StorageSession.Pump(() => sent || (sent = TrySend(param)));
            string mail = File.ReadAllText(Directory.GetFiles(Path.Combine(mailbox, "new")).Single());
            Assert.Contains("tester@example.com", mail);
        }
        finally
        {
            smtp.Kill();
        }
    }
}
