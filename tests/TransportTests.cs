/*
 * Runs the CInterface request classes end to end over HTTP against a storage stub server. Each
 * test instance creates its own temporary data folder and server in the constructor and removes
 * both in Dispose, so no test sees another's files. Tests that need a session log in first, then
 * look up the My folder id to upload under.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Xunit;

/// <summary>
/// The CInterface classes through the HTTP transport against stubs/StorageService, started here
/// on a free local port with an empty data folder.
/// </summary>
public class TransportTests : IDisposable
{
    private readonly StorageService.Server m_server;
    private readonly string m_dataFolder;

    public TransportTests()
    {
        // The GUID suffix makes each folder name unique, and xUnit builds a new instance per test,
        // so every test starts with an empty folder.
        m_dataFolder = Path.Combine(Path.GetTempPath(), "storage-test-" + Guid.NewGuid().ToString("N"));
        m_server = StorageSession.StartServer(m_dataFolder, "TransportTests");
    }

    public void Dispose()
    {
        m_server.Stop();
        Directory.Delete(m_dataFolder, true);
    }

    private static string LogIn()
    {
        CInterfaceImageAuthLogin login = new CInterfaceImageAuthLogin { LoginId = "tester", Password = "tester-pass" };
        login.SyncRequest();
        return login.SessionId;
    }

    private static string MyFolderId(string session)
    {
        CRequestResult rr = new CInterfaceUploadFolder { SessionId = session, TargetFolder = FolderType.My }.SyncRequest();
        // XmlData is cast to CUploadFolder, and its FileId becomes the ParentFileId for uploads.
        return ((CUploadFolder)rr.XmlData).FileId;
    }

    [Fact]
    public void FileUploadedInChunks_DownloadsInChunksByteForByte()
    {
        string session = LogIn();
        byte[] data = new byte[2500];
        // Seed 5 produces the same bytes on every run.
        new Random(5).NextBytes(data);
        string source = Path.Combine(m_dataFolder, "sample.bin");
        string target = Path.Combine(m_dataFolder, "copy.bin");
        File.WriteAllBytes(source, data);

        CInterfaceUploadFile upload = new CInterfaceUploadFile { SessionId = session, ParentFileId = MyFolderId(session), FilePath = source };
        // At 1000 bytes per request, the 2500-byte file goes up as 1000, 1000 and 500 bytes, so
        // the completion header must read 2500.
        upload.RequestParam.FileSizePerRequest = 1000;
        CRequestResult rr = upload.SyncRequest();
        Assert.Equal(200, rr.ResponseStatusCode);
        Assert.Equal("2500", rr.ResponseHeader["X-VELRINIX-File-Size-Completion"]);
        string fileId = ((CUploadFile)rr.XmlData).FileId;

        CInterfaceDownloadFile download = new CInterfaceDownloadFile { SessionId = session, FileId = fileId, FilePath = target, FileSize = data.Length };
        download.RequestParam.FileSizePerRequest = 1000;
        rr = download.SyncRequest();
        Assert.Equal(200, rr.ResponseStatusCode);
        Assert.Equal(data, File.ReadAllBytes(target));
    }

    [Fact]
    public void NothingListening_IsATransportFailureWithTheWebException()
    {
        // FreePort gives a port with no listener, so the connection fails before any HTTP response
        // arrives and the status code stays 0.
        CInterface.Domain = "http://127.0.0.1:" + StorageSession.FreePort();
        // RetryRequest 1 and RetryWait 0 keep the failing call short.
        CInterfaceGetUserInfo info = new CInterfaceGetUserInfo { SessionId = "none", RetryRequest = 1, RetryWait = 0 };
        CRequestResult rr = info.SyncRequest();
        Assert.NotEqual(RequestStatus.Success, rr.RequestStatus);
        Assert.Equal(0, rr.ResponseStatusCode);
        Assert.IsType<WebException>(rr.CatchedException);
    }

    [Fact]
    public void FileOpenElsewhereForReading_Uploads()
    {
        string session = LogIn();
        string source = Path.Combine(m_dataFolder, "open.txt");
        File.WriteAllText(source, "shown elsewhere");
        // The read handle stays open for the whole upload, so the upload has to read the file
        // while another reader holds it.
        using (File.OpenRead(source))
        {
            CRequestResult rr = new CInterfaceUploadFile { SessionId = session, ParentFileId = MyFolderId(session), FilePath = source }.SyncRequest();
            Assert.Equal(200, rr.ResponseStatusCode);
        }
    }

    [Fact]
    public void AsyncDownloadIntoAMissingFolder_TellsItsSubscriberOfTheFailure()
    {
        // No login is done, and the target path sits under a folder that doesn't exist.
        CInterfaceDownloadFile download = new CInterfaceDownloadFile { SessionId = "none", FileId = "1", FilePath = Path.Combine(m_dataFolder, "missing", "copy.bin") };
        CRequestResult rr = null;
        ManualResetEvent told = new ManualResetEvent(false);
        download.OnAsyncRequestResultRetrieved += (sender, e) => { rr = e.RequestResult; told.Set(); };
        download.AsyncRequest();
        // Waits at most 10 seconds for the event, so a lost callback fails the test instead of
        // hanging it.
        Assert.True(told.WaitOne(10000));
        Assert.Equal(RequestStatus.ExtraException, rr.RequestStatus);
        Assert.IsType<WebException>(rr.CatchedException);
    }
}
