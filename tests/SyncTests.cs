using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXThread;
using VELRINIX;
using Xunit;

/// <summary>
/// Sync folders between two accounts (tester, the author; mynumber, the member) against
/// stubs/StorageService, through the requests and the folder info the sync screens use.
/// </summary>
public class SyncTests : IDisposable
{
    private readonly StorageService.Server m_server;
    private readonly string m_storage;
    private readonly string m_author;
    private readonly string m_member;

    public SyncTests()
    {
        m_storage = Path.Combine(Path.GetTempPath(), "sync-storage-" + Guid.NewGuid().ToString("N"));
        m_server = StorageSession.StartServer(m_storage, "SyncTests");
        m_author = LogIn("tester", "tester-pass");
        m_member = LogIn("mynumber", "mynumber-pass");
    }

    public void Dispose()
    {
        m_server.Stop();
        Directory.Delete(m_storage, true);
    }

    private static string LogIn(string loginId, string password)
    {
        CInterfaceImageAuthLogin login = new CInterfaceImageAuthLogin { LoginId = loginId, Password = password };
        login.SyncRequest();
        return login.SessionId;
    }

    /// <summary>The folder the input screen gives, with the member the service found by login id.</summary>
    private string Create(string name)
    {
        CSyncFolderInfo info = new CSyncFolderInfo { FolderName = name, LimitCapacity = 1, UsedCapacity = 100, Message = "よろしく" };
        CRequestResult check = new CInterfaceSyncCheckId { SessionId = m_author, LoginId = "mynumber", Email = "mynumber@example.com" }.SyncRequest();
        info.Members.Add(new CSyncFolderMember(((CSyncCheckIdRoot)check.XmlData).AccountId, "mynumber", "mynumber@example.com"));
        CRequestResult rr = new CInterfaceSyncCreateFolder
        {
            SessionId = m_author, FolderName = info.FolderName, LimitCapacity = info.LimitCapacity, UsedCapacity = info.UsedCapacity,
            AccountId = info.MemberAccountIds(), Message = info.Message,
        }.SyncRequest();
        return ((CSyncCreateFolderRoot)rr.XmlData).File.FileId;
    }

    private CRequestResult Detail(string session, string fileId)
    {
        return new CInterfaceSyncGetFolderDetail { SessionId = session, FileId = fileId }.SyncRequest();
    }

    [Fact]
    public void Create_MemberByLoginId_ShowsInTheAuthorsTree_UnknownIdRefused()
    {
        CRequestResult unknown = new CInterfaceSyncCheckId { SessionId = m_author, LoginId = "nobody", Email = "x@example.com" }.SyncRequest();
        Assert.Equal(1501, CRequestResultCode.Of(unknown));
        unsafe { Assert.NotEmpty(new string(VELRINIX.Module1.ahwp(1501))); }

        string fileId = Create("共有");
        CSyncFolderInfo info = CSyncFolderInfo.FromDetail(((CSyncGetFolderDetailRoot)Detail(m_author, fileId).XmlData).File);
        Assert.Equal("共有", info.FolderName);
        Assert.Equal("tester", info.LoginId);
        Assert.Equal(new[] { "mynumber" }, info.Members.Select(m => m.LoginId));
        string my = ((CUploadFolder)new CInterfaceUploadFolder { SessionId = m_author, TargetFolder = FolderType.My }.SyncRequest().XmlData).FileId;
        CFileFolderListRoot list = (CFileFolderListRoot)new CInterfaceGetFileFolderList { SessionId = m_author, ParentFileId = my }.SyncRequest().XmlData;
        Assert.Contains(list.Folders.Folder, f => f.FileId == fileId);
    }

    [Fact]
    public void EditRemovesTheMember_DeleteRemovesTheFolder()
    {
        string fileId = Create("共有");
        CSyncFolderInfo info = CSyncFolderInfo.FromDetail(((CSyncGetFolderDetailRoot)Detail(m_author, fileId).XmlData).File);
        info.Members.Clear();
        CRequestResult edit = new CInterfaceSyncEditFolder
        {
            SessionId = m_author, FileId = fileId, FolderName = "共有2", LimitCapacity = 0, AccountId = info.MemberAccountIds(),
        }.SyncRequest();
        Assert.Equal(200, edit.ResponseStatusCode);
        Assert.Equal(1503, CRequestResultCode.Of(Detail(m_member, fileId)));
        Assert.Equal("共有2", ((CSyncGetFolderDetailRoot)Detail(m_author, fileId).XmlData).File.FolderName);

        Assert.Equal(200, new CInterfaceSyncDeleteFolder { SessionId = m_author, FileId = fileId }.SyncRequest().ResponseStatusCode);
        Assert.Equal(1503, CRequestResultCode.Of(Detail(m_author, fileId)));
    }

    /// <summary>Whether the folder shows in the account's my folder, where the member right-clicks it.</summary>
    private static bool ListedInMyFolder(string session, string fileId)
    {
        string my = ((CUploadFolder)new CInterfaceUploadFolder { SessionId = session, TargetFolder = FolderType.My }.SyncRequest().XmlData).FileId;
        CFileFolderListRoot list = (CFileFolderListRoot)new CInterfaceGetFileFolderList { SessionId = session, ParentFileId = my }.SyncRequest().XmlData;
        return list.Folders.Folder != null && list.Folders.Folder.Any(f => f.FileId == fileId);
    }

    [Fact]
    public void MemberSeesTheFolder_Withdraws_AuthorCannot()
    {
        string fileId = Create("共有");
        Assert.True(ListedInMyFolder(m_member, fileId));
        Assert.Equal(1504, CRequestResultCode.Of(new CInterfaceSyncWithdrawal { SessionId = m_author, FileId = fileId }.SyncRequest()));
        Assert.Equal(0, CRequestResultCode.Of(new CInterfaceSyncWithdrawal { SessionId = m_member, FileId = fileId }.SyncRequest()));
        Assert.Equal(1503, CRequestResultCode.Of(Detail(m_member, fileId)));
        Assert.False(ListedInMyFolder(m_member, fileId));
    }

    [Fact]
    public unsafe void MembersLogin_PollsAtOnce_NoticeShowsAndKeepsTheFolder()
    {
        string fileId = Create("共有");
        string config = Path.Combine(Path.GetTempPath(), "sync-config-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        VELRINIXApp app = (VELRINIXApp)FormatterServices.GetUninitializedObject(typeof(VELRINIXApp));
        app.m_p_cLoginData = NativeMemory.New<LoginData>();
        NativeMemory.Set(app.m_p_cLoginData->SessionId, NativeMemory.NAME, m_member);
        NativeMemory.Set(app.m_p_cLoginData->LoginId, NativeMemory.NAME, "mynumber");
        app.m_p_cConnectSettings = NativeMemory.New<ConnectSettings>();
        Bratadex.VELRINIX.CParam.m_p_cLoginData = null;
        app.startSyncUpdateNotify();
        StorageSession.Pump(() => app.m_frmProg0270.Visible);
        FBSPROG0270_NotificationData data = new FBSPROG0270_NotificationData();
        data.Load();
        Assert.True(data.UpdateFolderDictionary.ContainsKey(fileId));
        app.stopSyncUpdateNotify();
        Directory.Delete(config, true);
    }

    [Fact]
    public void ChangeByTheAuthor_IsListedAtTheMembersNextPoll_Once()
    {
        string fileId = Create("共有");
        Func<List<CSyncNotifyFolder>> poll = () =>
        {
            CSyncNotifyFolders folders = ((CSyncNotifyRoot)new CInterfaceSyncNotify { SessionId = m_member, MarkRead = 1 }.SyncRequest().XmlData).Folders;
            return (folders == null || folders.Folder == null) ? new List<CSyncNotifyFolder>() : folders.Folder;
        };
        poll();
        Assert.Empty(poll());
        new CInterfaceSyncEditFolder { SessionId = m_author, FileId = fileId, FolderName = "共有", LimitCapacity = 0, AccountId = new List<string> { "A0004" } }.SyncRequest();
        Assert.Equal(new[] { fileId }, poll().Select(f => f.FileId));
        Assert.Empty(poll());
    }
}
