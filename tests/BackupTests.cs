/*
 * xUnit tests that drive the backup and restore screens and managers by calling their private
 * handlers and reading their private fields through StorageSession, against a local storage
 * service, a local folder and native settings and history structures. The constructor hands one
 * management object the session's login and connection data and natively allocated settings,
 * history list and force-logout flag, and every test works through that shared state. Helpers
 * create the "PC1" destination, register the local folder as its source, start a run and pump
 * window messages until it ends, then read back the service's files or a run's per-file detail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bratadex.Http.ResponseData;
using Bratadex.FolderFileListData;
using Bratadex.Http.VELRINIX;
using VELRINIX;
using Xunit;

/// <summary>
/// Backup and restore against the storage service stand-in: the settings, a run now, the scheduled
/// run with its history and an unreadable file, restore, and cancel (VELRINIXBackupManagement and
/// VELRINIXRestoreManagement with their state forms, as the program joins them after the login).
/// </summary>
public unsafe class BackupTests : IDisposable
{
    private readonly StorageSession m_session = new StorageSession();
    private readonly BackupSettings* m_p_cSettings = NativeMemory.New<BackupSettings>();
    private readonly HistoryList* m_p_cHistoryList = NativeMemory.New<HistoryList>();
    private readonly bool* m_p_bForceLogout = NativeMemory.New<bool>();
    private readonly VELRINIXBackupManagement m_cManagement = new VELRINIXBackupManagement();
    private readonly NotifyIcon m_cNotifyIcon = new NotifyIcon();

    public BackupTests()
    {
        // The delete state service is a process-wide instance (read through getInstance below), so
        // it is cleared here and again in Dispose; otherwise delete history from one test would
        // show up in the next.
        DeleteStateService.unset();
        m_cManagement.setLoginData(m_session.LoginData);
        m_cManagement.setConnectSettings(m_session.ConnectSettings);
        m_cManagement.setBackupSettings(m_p_cSettings);
        m_cManagement.setBackupHistoryList(m_p_cHistoryList);
        m_cManagement.setForceLogout(m_p_bForceLogout);
        m_cManagement.setNotifyIcon(m_cNotifyIcon);
    }

    public void Dispose()
    {
        m_cManagement.Dispose();
        m_cNotifyIcon.Dispose();
        DeleteStateService.unset();
        m_session.Dispose();
    }

    /// <summary>The destination "PC1" made in the backup area by the destination screen's worker; its id.</summary>
    private string CreateDestination()
    {
        VELRINIXToFolderInputForm frmToFolder = new VELRINIXToFolderInputForm();
        frmToFolder.setLoginData(m_session.LoginData);
        frmToFolder.setConnectSettings(m_session.ConnectSettings);
        frmToFolder.setBackupSettings(m_p_cSettings);
        StorageSession.Field<TextBox>(frmToFolder, "txtFolderName").Text = "PC1";
        // The worker's DoWork handler is invoked directly on the test thread with a null sender,
        // so the folder exists on the service before this returns; the new id is then read from
        // the form's private field.
        StorageSession.Call(frmToFolder, "bwCreateFolder_DoWork", null, new DoWorkEventArgs(null));
        return StorageSession.Field<string>(frmToFolder, "m_p_sToFolderId");
    }

    /// <summary>The destination and the local folder as its source (the source folder screen's step).</summary>
    private BackupFolderData* SetUpFolder()
    {
        // addBackupFolder returns 0 on success; the settings start empty in every test, so the
        // folder just added is at index 0.
        Assert.Equal(0, VELRINIXFromFolderInputForm.addBackupFolder(m_p_cSettings, m_session.LocalFolder, CreateDestination()));
        return m_p_cSettings->getBackupFolderData(0);
    }

    /// <summary>Runs the screen's messages until the run is over.</summary>
    private void WaitForEnd(HistoryData* p_cHistoryData)
    {
        // Both conditions are needed: the status can leave '0' before the management object stops
        // reporting a running backup, and reading the detail or service too early would see a
        // half-finished run.
        StorageSession.Pump(() => '0' != p_cHistoryData->Status && !m_cManagement.checkBackupExec());
    }

    private HistoryData* RunNow(BackupFolderData* p_cFolder)
    {
        // A null result means no run was started, so the assert fails before WaitForEnd
        // dereferences the pointer.
        HistoryData* p_cHistoryData = m_cManagement.execBackupFolder(p_cFolder, null);
        Assert.True(null != p_cHistoryData);
        WaitForEnd(p_cHistoryData);
        return p_cHistoryData;
    }

    /// <summary>Relative path → file id of everything in the destination on the service.</summary>
    private Dictionary<string, string> ServerFiles(BackupFolderData* p_cFolder)
    {
        List<KeyValuePair<string, string>> lstFiles = new List<KeyValuePair<string, string>>();
        // Lists from the destination's root with an empty relative path, filling pairs of relative
        // path and file id; ToDictionary would throw if the service returned one path twice.
        Assert.Equal(0, VELRINIXBackupEngine.listServerFiles(m_session.SessionId, null, new string(p_cFolder->ToFolderId), "", lstFiles));
        return lstFiles.ToDictionary(kv => kv.Key, kv => kv.Value);
    }

    /// <summary>Path → shown status of a finished run's detail (4 completed, 8 no difference, 5 not completed);
    /// with dicError, also path → its error ('5' communication, '9' other).</summary>
    private static Dictionary<string, int> Detail(string sId, Dictionary<string, int> dicError = null)
    {
        // Both lists run parallel to the returned file list, so index i of each belongs to the
        // same file.
        List<int> lstStatus = new List<int>(), lstError = new List<int>();
        BackupFileList* p = VELRINIXBackupEngine.loadBackupDetail(sId, lstStatus, lstError);
        Dictionary<string, int> dic = new Dictionary<string, int>();
        for (int i = 0; i < lstStatus.Count; i++)
        {
            string sPath = new string(Module1.getBackupFileData(p, i)->FilePath);
            dic[sPath] = lstStatus[i];
            if (null != dicError)
            {
                dicError[sPath] = lstError[i];
            }
        }
        return dic;
    }

    [Fact]
    public void BackupSetupIsSavedAndComesBackAtTheNextStart()
    {
        // The source folder screen: the chosen folder, then its 次へ (at its designed size) to the timing screen.
        VELRINIXFromFolderInputForm frmFromFolder = new VELRINIXFromFolderInputForm();
        frmFromFolder.setBackupSettings(m_p_cSettings);
        frmFromFolder.setToFolderId(CreateDestination());
        frmFromFolder.setFromFolderPath(m_session.LocalFolder);
        Assert.Equal(new System.Drawing.Size(138, 43), StorageSession.Field<VELRINIXImageButton>(frmFromFolder, "btnNext").Size);
        StorageSession.Call(frmFromFolder, "btnNext_Click", null, EventArgs.Empty);
        BackupFolderData* p_cFolder = m_p_cSettings->getBackupFolderData(0);
        VELRINIXBackupTimingInputForm frmTiming = StorageSession.Field<VELRINIXBackupTimingInputForm>(frmFromFolder, "m_p_cBackupTimingInputForm");
        // 3:30 typed into the boxes' text (one digit for the hour), automatic backup ticked.
        StorageSession.Field<NumericUpDown>(frmTiming, "nudHour").Controls.OfType<TextBox>().Single().Text = "3";
        StorageSession.Field<NumericUpDown>(frmTiming, "nudMinute").Controls.OfType<TextBox>().Single().Text = "30";
        StorageSession.Field<CheckBox>(frmTiming, "chkAutoBackup").Checked = true;
        StorageSession.Call(frmTiming, "btnComplete_Click", null, EventArgs.Empty);
        // The difference settings form is loaded before its flags are changed, and its complete
        // button writes them into the shared settings; the later assert also expects
        // DiffDeleteMonthly to stay false.
        VELRINIXCompDiffOnBackupSettingForm frmCompDiff = new VELRINIXCompDiffOnBackupSettingForm();
        frmCompDiff.setBackupSettings(m_p_cSettings);
        frmCompDiff.setForceLogout(m_p_bForceLogout);
        StorageSession.Call(frmCompDiff, "VELRINIXCompDiffOnBackupSettingForm_Load", null, EventArgs.Empty);
        frmCompDiff.changeServerFileExistsCheckFlg(true);
        frmCompDiff.changeIsUseDiffDelete(true);
        StorageSession.Call(frmCompDiff, "btnComplete_Click", null, EventArgs.Empty);
        Module1.setHideFileBackupFlg(m_p_cSettings, true);
        Assert.Equal(0, Module1.saveBackupSettings(m_p_cSettings));

        // Loading from the store rather than reading m_p_cSettings is what shows the values
        // survived the save and would come back at the next start.
        BackupSettings* p = NativeSettingsStore.LoadBackupSettings();
        Assert.Equal(1, p->getBackupFolderCount());
        Assert.Equal(m_session.LocalFolder, new string(p->getBackupFolderData(0)->BackupFolder));
        Assert.Equal(new string(p_cFolder->ToFolderId), new string(p->getBackupFolderData(0)->ToFolderId));
        Assert.Equal("PC1", new string(p->getBackupFolderData(0)->ToFolderName));
        Assert.True(p->AutoBackupFlg && p->HideFileBackupFlg && p->ServerFileExistsCheckFlg && p->DiffDeleteFlg && !p->DiffDeleteMonthly);
        Assert.Equal(3, p->BackupHour);
        Assert.Equal(30, p->BackupMinute);
    }

    [Fact]
    public void RunNowUploadsThenOnlyTheChangedFileAndDiffDeleteRemovesTheDeletedOne()
    {
        BackupFolderData* p_cFolder = SetUpFolder();
        m_p_cSettings->DiffDeleteFlg = true;
        string sA = m_session.LocalFile("a.txt", "one");
        m_session.LocalFile("c.txt", "same");
        string sB = m_session.LocalFile("sub/b.txt", "two");

        HistoryData* p_cFirst = RunNow(p_cFolder);
        Assert.Equal('1', p_cFirst->Status);
        Assert.Equal(new[] { "a.txt", "c.txt", "sub/b.txt" }, ServerFiles(p_cFolder).Keys.OrderBy(s => s).ToArray());

        File.WriteAllText(sA, "one, changed");
        // Moving the modification time a minute ahead keeps the change detectable even when the
        // rewrite falls within the same timestamp tick as the first run.
        File.SetLastWriteTimeUtc(sA, DateTime.UtcNow.AddMinutes(1));
        File.Delete(sB);
        HistoryData* p_cSecond = RunNow(p_cFolder);
        Assert.Equal('1', p_cSecond->Status);
        Dictionary<string, int> dicDetail = Detail(new string(p_cSecond->ClientAutobackupId));
        Assert.Equal(4, dicDetail["a.txt"]);
        Assert.Equal(8, dicDetail["c.txt"]);
        // sub/b.txt is gone from the service because DiffDeleteFlg was set and the file was
        // deleted locally.
        Assert.Equal(new[] { "a.txt", "c.txt" }, ServerFiles(p_cFolder).Keys.OrderBy(s => s).ToArray());

        // The delete status screen lists the deleted file.
        HistoryData* p_cDelete = DeleteStateService.getInstance().getHistoryData(0);
        // The delete entry is tied to the run that caused it: its task code equals the second
        // run's client id, and its own detail lists only the deleted path.
        Assert.Equal(new string(p_cSecond->ClientAutobackupId), new string(p_cDelete->getTaskCode()));
        Assert.Equal(new[] { "sub/b.txt" }, Detail(new string(p_cDelete->ClientAutobackupId)).Keys.ToArray());
        VELRINIXDeleteStateForm frmDelete = new VELRINIXDeleteStateForm();
        frmDelete.setBackupManagement(m_cManagement);
        // A fresh BackgroundWorker is passed as the sender because the handler is run
        // synchronously here; after it, the delete entry's status is expected to be '1'.
        StorageSession.Call(frmDelete, "bwAutobackupHistory_DoWork", new BackgroundWorker(), new DoWorkEventArgs(null));
        Assert.Equal('1', p_cDelete->Status);
        // Its row's 容量 is the deleted file's ("two").
        Assert.Equal(0, (int)StorageSession.Call(frmDelete, "dispScreen2", 0));
        // The label at Left 513 is the 容量 column; "two" is three bytes, so it reads "3 B".
        Assert.Equal("3 B", StorageSession.Field<Panel>(frmDelete, "pnlHistoryList").Controls.OfType<Label>().Single(l => 513 == l.Left).Text);

        // With the service stopped, the changed file is 未完了 with the communication error, and so is the run.
        File.WriteAllText(sA, "one, changed again");
        File.SetLastWriteTimeUtc(sA, DateTime.UtcNow.AddMinutes(2));
        m_session.Server.Stop();
        HistoryData* p_cThird = RunNow(p_cFolder);
        Dictionary<string, int> dicError = new Dictionary<string, int>();
        Assert.Equal(5, Detail(new string(p_cThird->ClientAutobackupId), dicError)["a.txt"]);
        // The error list holds character codes as ints, so '5' here compares as 53; the run's
        // ErrorCode is a char and compares directly.
        Assert.Equal('5', dicError["a.txt"]);
        Assert.Equal('5', p_cThird->ErrorCode);
    }

    [Fact]
    public void ScheduledBackupStartsAtItsTimeSkipsAnUnreadableFileAndTheHistoryListsBothRuns()
    {
        BackupFolderData* p_cFolder = SetUpFolder();
        m_session.LocalFile("a.txt", "one");
        HistoryData* p_cManual = RunNow(p_cFolder);
        Module1.setAutoBackupFlg(m_p_cSettings, true);
        // A time of 00:00 has always passed by the moment the test runs, so the scheduled time for
        // today is due.
        m_p_cSettings->BackupHour = 0;
        m_p_cSettings->BackupMinute = 0;
        // A symbolic link to a missing target makes a file that is listed but cannot be read; this
        // needs an ln command on the test machine.
        Process.Start("ln", "-s /nonexistent/file " + Path.Combine(m_session.LocalFolder, "bad.txt")).WaitForExit();

        // The manual run already ran today; the timer's check still starts the scheduled one once.
        NativeMemory.Set(p_cManual->StartDate, NativeMemory.DATE, DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd HH:mm:ss"));
        // The first check starts one run and returns 1; the second, after it ends, returns 0, so
        // the schedule fires once per day.
        Assert.Equal(1, m_cManagement.execScheduledBackup(DateTime.Now));
        // The new scheduled run is at index 0, ahead of the manual run, because the history list
        // keeps the newest entry first.
        HistoryData* p_cScheduled = m_p_cHistoryList->getHistoryData(0);
        WaitForEnd(p_cScheduled);
        Assert.Equal(0, m_cManagement.execScheduledBackup(DateTime.Now));
        Assert.Equal('2', p_cScheduled->Status);
        Assert.Equal('4', p_cScheduled->ErrorCode);
        Assert.Equal(5, Detail(new string(p_cScheduled->ClientAutobackupId))["bad.txt"]);

        // The error-skip dialog's detail button asks the App to show that run.
        System.Collections.ArrayList lstDialogs = StorageSession.Field<System.Collections.ArrayList>(m_cManagement, "m_p_cErrorSkipDialogList");
        // The error-skip dialog is added once the run reports the skipped file, so messages are
        // pumped until the list holds one.
        StorageSession.Pump(() => 0 < lstDialogs.Count);
        StorageSession.Call(lstDialogs[0], "btnOK_Click", null, EventArgs.Empty);
        Assert.Equal(new string(p_cScheduled->ClientAutobackupId), m_cManagement.getForceDisplayClientAutobackupId());

        // The history (saved for the next start) and its screen list both runs.
        Assert.Equal(2, VELRINIXBackupEngine.loadBackupHistoryList(Module1.acxi(m_session.LoginData))->getCount());
        VELRINIXBackupStateForm frmHistory = new VELRINIXBackupStateForm();
        frmHistory.setBackupHistoryList(m_p_cHistoryList);
        Assert.Equal(0, (int)StorageSession.Call(frmHistory, "dispScreen2", 0));
        Panel pnlHistoryList = StorageSession.Field<Panel>(frmHistory, "pnlHistoryList");
        Assert.Equal(2, pnlHistoryList.Controls.OfType<Button>().Count());
        // 容量: what each run transferred (the scheduled run: nothing; the manual one: "one").
        Assert.Equal(new[] { "0 B", "3 B" }, pnlHistoryList.Controls.OfType<Label>().Where(l => 453 == l.Left).Select(l => l.Text).ToArray());
        // The dialogs are closed so they do not outlive this test.
        m_cManagement.closeAllErrorSkipDialogs();
    }

    [Fact]
    public void RestoreBringsTheBackupFolderBackAsItWasAtTheChosenPoint()
    {
        BackupFolderData* p_cFolder = SetUpFolder();
        string sA = m_session.LocalFile("a.txt", "one");
        m_session.LocalFile("sub/b.txt", "two");
        RunNow(p_cFolder);
        // A second run a second later: a changed file and a new one, after the first run's restore point.
        System.Threading.Thread.Sleep(1100);
        File.WriteAllText(sA, "one, changed");
        File.SetLastWriteTimeUtc(sA, DateTime.UtcNow.AddMinutes(1));
        m_session.LocalFile("c.txt", "later");
        RunNow(p_cFolder);
        // sub/b.txt is unchanged by the second run, so its first generation is the first run's;
        // its TargetDate is used as the restore point.
        string sPoint = ((CFileRoot)new CInterfaceGetFile { SessionId = m_session.SessionId, FileId = ServerFiles(p_cFolder)["sub/b.txt"] }.SyncRequest().XmlData).File.Generations.Generation[0].TargetDate;

        string sDest = Path.Combine(m_session.DataFolder, "restored");
        HistoryList* p_cRestoreHistoryList = NativeMemory.New<HistoryList>();
        VELRINIXRestoreManagement cRestoreManagement = new VELRINIXRestoreManagement();
        cRestoreManagement.setLoginData(m_session.LoginData);
        cRestoreManagement.setConnectSettings(m_session.ConnectSettings);
        cRestoreManagement.setForceLogout(m_p_bForceLogout);
        cRestoreManagement.setRestoreHistoryList(p_cRestoreHistoryList);
        cRestoreManagement.setNotifyIcon(m_cNotifyIcon);

        // The restore destination screen for the folder as the security space lists it: the chosen
        // folder, then 復元 (its list worker, then the run).
        FileData* p_cSource = m_session.Item(new string(p_cFolder->ToFolderId)).getFileData();
        VELRINIXRestoreSettings3Form frmRestore = new VELRINIXRestoreSettings3Form(new string(VELRINIXNative.FileData_getFromFileId(p_cSource)),
            new string(VELRINIXNative.FileData_getFromFilePath(p_cSource)), '1', sPoint);
        frmRestore.setLoginData(m_session.LoginData);
        frmRestore.setConnectSettings(m_session.ConnectSettings);
        frmRestore.setForceLogout(m_p_bForceLogout);
        frmRestore.setRestoreHistoryList(p_cRestoreHistoryList);
        frmRestore.setRestoreManagement(cRestoreManagement);
        StorageSession.Field<VELRINIXLabel>(frmRestore, "lblRestoreFolder").Text = sDest;
        Assert.Equal(0, (int)StorageSession.Call(frmRestore, "restore", true));
        // Pumps until the single restore entry has left '0' and no restore is still executing.
        StorageSession.Pump(() => 1 == p_cRestoreHistoryList->getCount() && '0' != p_cRestoreHistoryList->getHistoryData(0)->Status && !cRestoreManagement.checkRestoreExec());
        HistoryData* p_cRestore = p_cRestoreHistoryList->getHistoryData(0);
        Assert.Equal('1', p_cRestore->Status);
        Assert.Equal("one", File.ReadAllText(Path.Combine(sDest, "PC1", "a.txt")));
        Assert.Equal("two", File.ReadAllText(Path.Combine(sDest, "PC1", "sub", "b.txt")));
        // The folder is restored under its destination name "PC1": a.txt as it was at the point
        // ("one"), and c.txt absent because it first appeared after it.
        Assert.False(File.Exists(Path.Combine(sDest, "PC1", "c.txt")));
        Assert.Equal(1, NativeSettingsStore.LoadHistoryList(Module1.acxi(m_session.LoginData), "RestoreHistory")->getCount());
        cRestoreManagement.Dispose();
    }

    [Fact]
    public void NoticeMailFollowsARunThatSkippedAFileAndNotOneThatCompleted()
    {
        string sPrevious = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        // Pointing XDG_CONFIG_HOME at the test's data folder keeps the saved mail settings out of
        // the user's configuration; the finally block puts the old value back.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_session.DataFolder, "config"));
        string sMailbox = Path.Combine(m_session.DataFolder, "mailbox");
        int iPort;
        Process smtp = AutoDeleteTests.StartSmtp(sMailbox, out iPort);
        try
        {
            Assert.Equal(0, NativeSettingsStore.SaveNotifyMailSettings(AutoDeleteTests.MailSettings(iPort)));
            BackupFolderData* p_cFolder = SetUpFolder();
            m_session.LocalFile("a.txt", "one");
            // This completed run must not send mail; only the run with the unreadable file, whose
            // status is '2', should.
            Assert.Equal('1', RunNow(p_cFolder)->Status);
            Process.Start("ln", "-s /nonexistent/file " + Path.Combine(m_session.LocalFolder, "bad.txt")).WaitForExit();
            Assert.Equal('2', RunNow(p_cFolder)->Status);
            string sNew = Path.Combine(sMailbox, "new");
            StorageSession.Pump(() => Directory.Exists(sNew) && 0 < Directory.GetFiles(sNew).Length);
            // The half-second wait gives any late message time to arrive, so Single also shows the
            // completed run sent none.
            System.Threading.Thread.Sleep(500);
            Assert.Contains(m_session.LocalFolder, File.ReadAllText(Directory.GetFiles(sNew).Single()));
            m_cManagement.closeAllErrorSkipDialogs();
        }
        finally
        {
            smtp.Kill();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", sPrevious);
        }
    }

    [Fact]
    public void AutoBackupSwitch_AfterASaveThatFailed_TheNextClickSavesIt()
    {
        VELRINIXBackupSettingsForm form = new VELRINIXBackupSettingsForm();
        form.setBackupSettings(m_p_cSettings);
        form.setBackupManagement(m_cManagement);
        form.setForceLogout(m_p_bForceLogout);
        StorageSession.Field<VELRINIXLabel>(form, "lblToFolderPath").Text = "PC1";
        // A folder in the settings file's place makes the save fail (an error without a message).
        string strFile = Path.Combine(NativeSettingsStore.DataFolder, "BackupSettings.txt");
        File.Delete(strFile);
        // A directory at the settings file's path makes the save fail on the first click.
        Directory.CreateDirectory(strFile);
        StorageSession.Call(form, "btnBackupOnOff_Click", null, EventArgs.Empty);
        Directory.Delete(strFile);
        // If the failed click had left the switch on, this click would turn it off and the load
        // would read false; the assert expects true, so the failed save must not have changed the
        // state.
        StorageSession.Call(form, "btnBackupOnOff_Click", null, EventArgs.Empty);
        Assert.True(NativeSettingsStore.LoadBackupSettings()->AutoBackupFlg);
        form.Dispose();
    }

    [Fact]
    public void CancelStopsTheRunningBackup()
    {
        BackupFolderData* p_cFolder = SetUpFolder();
        // Forty 1000-byte files make the run long enough to still be executing when the cancel
        // arrives.
        for (int i = 0; i < 40; i++)
        {
            m_session.LocalFile("f" + i + ".txt", new string('x', 1000));
        }
        HistoryData* p_cHistoryData = m_cManagement.execBackupFolder(p_cFolder, null);
        // The assert expects '2' for this folder's id right after the run starts, before the
        // cancel.
        Assert.Equal('2', m_cManagement.checkExecBackup(p_cFolder->ClientAutobackupId));
        m_cManagement.cancelBackupAll();
        WaitForEnd(p_cHistoryData);
        Assert.Equal('2', p_cHistoryData->Status);
        Assert.Equal('1', p_cHistoryData->ErrorCode);
        // Fewer than all 40 files on the service shows the cancel took effect mid-run; the status
        // '2' with ErrorCode '1' is what a cancelled run is expected to record.
        Assert.True(ServerFiles(p_cFolder).Count < 40);
    }
}
