/*
 * Builds the application's natively allocated shared state at startup and runs the login and
 * logout transitions. It also routes each screen's close result to the next screen, and handles
 * the task-tray menu, the notice and update background workers and the auto-backup timer. The make
 * methods allocate login, connection, client and folder data once. afterLogin loads per-account
 * settings and histories, wires them into the backup and restore managers and starts three timers;
 * afterLogout stops them, releases the account data and zeroes the session. Close handlers clear
 * their form field, dispose the form and pick the next program index from its close id; wherever a
 * handler checks id 5, it logs out and reopens the login screen. tmrBackup_Tick and
 * completedBackup share m_iExecBackupFolderIdx to run backup folders one at a time.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;

using Bratadex.Http.VELRINIX;

//--------------------------------------------------------------------------------
// フレッツ・あずける 専用ツールアプリケーションクラス（データ作成・画面遷移・タスクトレイ・タイマー）
//--------------------------------------------------------------------------------
namespace VELRINIX
{
    partial class VELRINIXApp
    {
        // プロセス間通信で公開するオブジェクトのURI
        public const string BACKUP_HISTORY_OBJECT_URI = "BackupHistory";

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.makeLoginData
        // 【機能概要】  ログイン情報（未ログイン）を作成する
        //--------------------------------------------------------------------------------
        public unsafe int makeLoginData()
        {
            // The block starts empty, meaning not logged in. afterLogout zeroes this same block
            // rather than freeing it, so every screen holding the pointer keeps a valid one.
            m_p_cLoginData = NativeMemory.New<LoginData>();
            return 0;
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.makeLoginSettings
        // 【機能概要】  保存されたログインID・パスワードを読み込む
        //--------------------------------------------------------------------------------
        public unsafe int makeLoginSettings()
        {
            // Loads the stored id and password; afterLogout later saves empty strings over them,
            // so a logout leaves nothing stored for the next start.
            m_p_cLoginSettings = NativeSettingsStore.LoadLoginSettings();
            return 0;
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.makeConnectSettings
        // 【機能概要】  接続設定を読み込む
        // 【備考】      旧形式のデータファイル（key=value の行がない）は既定値で書き直し、3601を返す
        //--------------------------------------------------------------------------------
        public unsafe int makeConnectSettings()
        {
            int iRet = 0;
            string strPath = Path.Combine(NativeSettingsStore.DataFolder, "ConnectSettings.txt");
            bool bOldFormat = false;

            try
            {
                // A file that exists but contains no '=' anywhere counts as the old format; a
                // missing file does not. For an old-format file the settings are loaded, saved
                // back in the current format and 3601 is returned.
                bOldFormat = File.Exists(strPath) && File.ReadAllText(strPath).IndexOf('=') < 0;
            }
            catch (IOException)
            {
                // A read failure returns 9003 before m_p_cConnectSettings or the protocol global
                // is set.
                return 9003;
            }

            m_p_cConnectSettings = NativeSettingsStore.LoadConnectSettings();
            if (bOldFormat)
            {
                NativeSettingsStore.SaveConnectSettings(m_p_cConnectSettings);
                // 3601 comes back with the settings already loaded and saved, so the protocol
                // below is still set from valid data.
                iRet = 3601;
            }
            // The global protocol is derived after any rewrite, from the settings just loaded.
            FIL.g_cInternetProtocol = FIL.getInternetProtocol(m_p_cConnectSettings);
            return iRet;
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.makeClientData
        // 【機能概要】  クライアント情報（バージョン・端末名・OS）を作成する
        //--------------------------------------------------------------------------------
        public unsafe int makeClientData()
        {
            // Must run after makeConnectSettings, because makeClientState reads
            // m_p_cConnectSettings.
            m_p_cClientData = NativeMemory.New<ClientData>();
            NativeMemory.Set(m_p_cClientData->ClientVersion, NativeMemory.DATE, FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion);
            NativeMemory.Set(m_p_cClientData->TerminalName, NativeMemory.NAME, Environment.MachineName);
            NativeMemory.Set(m_p_cClientData->OsName, NativeMemory.NAME, Environment.OSVersion.VersionString);
            VELRINIXConnectSettings.makeClientState(m_p_cConnectSettings, m_p_cClientData);
            return 0;
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.makeForceLogout
        // 【機能概要】  強制ログアウトフラグを作成する
        //--------------------------------------------------------------------------------
        public unsafe int makeForceLogout()
        {
            // One flag block is shared by pointer with the managers and the data list screen, so a
            // write through any holder is seen by all of them.
            m_p_bForceLogout = NativeMemory.New<bool>();
            *m_p_bForceLogout = false;
            return 0;
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.makeWidgetUploadCancelDialogFlg
        // 【機能概要】  ウィジット実行中メッセージダイアログ表示フラグを作成する
        //--------------------------------------------------------------------------------
        public unsafe int makeWidgetUploadCancelDialogFlg()
        {
            m_p_bWidgetUploadCancelDialogFlg = NativeMemory.New<bool>();
            *m_p_bWidgetUploadCancelDialogFlg = false;
            return 0;
        }

        // フォルダ情報（ログイン後にフォルダ取得画面が設定する）
        public unsafe int makeMyfolderData() { m_p_cMyfolderData = Module1.newFileData(); return 0; }
        /// <summary>
        /// These folder blocks live for the whole run. afterLogout empties them with clearFileData
        /// and FileList_free but keeps the pointers that openFolderListScreen hands out.
        /// </summary>
        public unsafe int makeGroupfolderData() { m_p_cGroupfolderData = Module1.newFileData(); return 0; }
        public unsafe int makeSyncfolderData() { m_p_cSyncfolderData = Module1.newFileData(); return 0; }
        public unsafe int makeAutobackupfolderData() { m_p_cAutobackupfolderData = Module1.newFileData(); return 0; }
        public unsafe int makeManualbackupfolderData() { m_p_cManualbackupfolderData = Module1.newFileData(); return 0; }
        public unsafe int makeAutobackupfolderList() { m_p_cAutobackupfolderList = NativeMemory.New<FileList>(); return 0; }
        public unsafe int makeManualbackupfolderList() { m_p_cManualbackupfolderList = NativeMemory.New<FileList>(); return 0; }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.registerIpcChannel
        // 【機能概要】  プロセス間通信チャネルを登録し、バックアップ履歴オブジェクトを公開する
        // 【備考】      2つ目の起動などで登録できない場合はログに残して続行する
        //--------------------------------------------------------------------------------
        public void registerIpcChannel()
        {
            try
            {
                // The server channel is registered and the backup history object is published
                // under BACKUP_HISTORY_OBJECT_URI for other processes. Only RemotingException is
                // caught, so the app carries on without the published object in that case; other
                // exception types propagate.
                ChannelServices.RegisterChannel(m_ipcServerChannel, false);
                RemotingServices.Marshal(m_backupHistoryMarshalObject, BACKUP_HISTORY_OBJECT_URI, typeof(BackupHistoryMarshalObject));
            }
            catch (RemotingException e)
            {
                Debug.WriteLine(e);
            }
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.afterLogin
        // 【機能概要】  ログイン後の共通処理（アカウントごとの設定・履歴・バックアップ制御・タイマー）
        //--------------------------------------------------------------------------------
        public unsafe int afterLogin()
        {
            int iRet = 0;
            // The account id is read before releaseAccountData, which leaves m_p_cLoginData
            // untouched, so the pointer is still valid for the history loads below.
            char* pAccountId = VELRINIXLoginData.getAccountId(m_p_cLoginData);

            // 前回ログインの情報を解放する
            releaseAccountData();

            // アカウントごとの保存データ
            m_p_cBackupSettings = NativeSettingsStore.LoadBackupSettings();
            // Each block is loaded fresh after the previous account's were freed, and belongs to
            // this login until the next releaseAccountData.
            m_p_cWidgetSettings = NativeSettingsStore.LoadWidgetSettings();
            m_p_cWindowSettings = NativeSettingsStore.LoadWindowSettings();
            m_p_cNoticeSettings = NativeSettingsStore.LoadNoticeSettings();
            m_p_cOfficeSettings = NativeMemory.New<OfficeSettings>();
            m_p_cActiveTime = NativeMemory.New<ActiveTime>();
            // The activity clock starts at the moment of login, in ticks.
            m_p_cActiveTime->LastActiveTime = DateTime.Now.Ticks;
            m_p_cBackupHistoryList = VELRINIXBackupEngine.loadBackupHistoryList(pAccountId);
            m_p_cRestoreHistoryList = NativeSettingsStore.LoadHistoryList(pAccountId, "RestoreHistory");
            // A fresh notice list per login, so the previous account's notices are gone and
            // loadNoticeList's duplicate check starts empty.
            m_p_cNoticeList = NativeMemory.New<NoticeList>();
            iRet = makeDeleteHistoryList();
            // On failure the settings and histories above stay allocated, with no managers, timers
            // or listener; the next releaseAccountData frees them.
            if (0 != iRet)
            {
                return iRet;
            }
            makeMoveSettings();

            // 同期／バックアップ・リストア制御
            m_p_cBackupManagement = new VELRINIXBackupManagement();
            // The managers get the same pointers the screens receive, so a setting changed through
            // a screen is what the next backup or restore reads.
            m_p_cBackupManagement.setLoginData(m_p_cLoginData);
            m_p_cBackupManagement.setBackupSettings(m_p_cBackupSettings);
            m_p_cBackupManagement.setWidgetSettings(m_p_cWidgetSettings);
            m_p_cBackupManagement.setNoticeSettings(m_p_cNoticeSettings);
            m_p_cBackupManagement.setConnectSettings(m_p_cConnectSettings);
            m_p_cBackupManagement.setClientData(m_p_cClientData);
            m_p_cBackupManagement.setForceLogout(m_p_bForceLogout);
            m_p_cBackupManagement.setBackupHistoryList(m_p_cBackupHistoryList);
            m_p_cBackupManagement.setDeleteHistoryList(m_deleteStateService.getHistoryList());
            m_p_cBackupManagement.setNotifyIcon(ntiTaskTray);

            m_p_cRestoreManagement = new VELRINIXRestoreManagement();
            m_p_cRestoreManagement.setLoginData(m_p_cLoginData);
            m_p_cRestoreManagement.setBackupSettings(m_p_cBackupSettings);
            m_p_cRestoreManagement.setWidgetSettings(m_p_cWidgetSettings);
            m_p_cRestoreManagement.setNoticeSettings(m_p_cNoticeSettings);
            m_p_cRestoreManagement.setConnectSettings(m_p_cConnectSettings);
            m_p_cRestoreManagement.setClientData(m_p_cClientData);
            m_p_cRestoreManagement.setForceLogout(m_p_bForceLogout);
            m_p_cRestoreManagement.setRestoreHistoryList(m_p_cRestoreHistoryList);
            m_p_cRestoreManagement.setNotifyIcon(ntiTaskTray);
            // 状態画面が互いの実行中を確認する
            VELRINIXBackupManagement.m_rm = m_p_cRestoreManagement;
            // Each manager class keeps a static reference to the other so each can check whether
            // the other is running; both are replaced on every login.
            VELRINIXRestoreManagement.m_bm = m_p_cBackupManagement;

            // タイマー開始
            *m_p_bForceLogout = false;
            // -1 means no auto-backup round is pending; tmrBackup_Tick sets it to 0 when the
            // configured minute arrives.
            m_iExecBackupFolderIdx = -1;
            m_iDisplayNoticeIdx = 0;
            if (null != tmrForceLogout)
            {
                // Force logout is checked every second and backups every 20 seconds, which gives
                // each clock minute about three ticks to match the set time. Notices are fetched
                // every 10 minutes.
                tmrForceLogout.Interval = 1000;
                tmrForceLogout.Enabled = true;
            }
            if (null != tmrBackup)
            {
                tmrBackup.Interval = 20000;
                tmrBackup.Enabled = true;
            }
            if (null != tmrNotice)
            {
                tmrNotice.Interval = 600000;
                tmrNotice.Enabled = true;
            }

            // メニュー作り直し
            if (null != cmsTaskTrayMenu)
            {
                // The menu is rebuilt so login-dependent items, such as capacity, match the new
                // state.
                makeTaskTrayMenu();
            }

            // 同期フォルダ更新通知の待ち受け
            startSyncUpdateNotify();

            // フォルダ取得画面を開く
            openForm((byte)Module1.VELRINIXProgramIndex.PROG0320);
            return iRet;
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.afterLogout
        // 【機能概要】  ログアウト後の共通処理（タイマー停止・アカウントの情報解放・セッション破棄）
        //--------------------------------------------------------------------------------
        public unsafe void afterLogout()
        {
            // Timers stop first so that no tick can start a backup or notice fetch against the
            // data released below.
            if (null != tmrNotice && tmrNotice.Enabled)
                tmrNotice.Enabled = false;
            if (null != tmrBackup && tmrBackup.Enabled)
                tmrBackup.Enabled = false;
            if (null != tmrForceLogout && tmrForceLogout.Enabled)
                tmrForceLogout.Enabled = false;
            if (null != bwNotice && bwNotice.IsBusy)
                bwNotice.CancelAsync();

            if (null != m_p_cBackupManagement)
            {
                // Running backups are cancelled while the manager still exists; releaseAccountData
                // then disposes it.
                m_p_cBackupManagement.cancelBackupAll();
            }
            stopSyncUpdateNotify();

            releaseAccountData();

            // ログアウトしたら次回の自動ログインはしない
            FIL.saveLoginSettings(m_p_cLoginSettings, string.Empty, string.Empty);

            // セッション・ログイン情報を破棄する
            if (null != m_p_cLoginData)
            {
                // Zeroing keeps the block allocated, so forms still holding the pointer read an
                // empty session rather than freed memory.
                NativeMemory.Zero(m_p_cLoginData, sizeof(LoginData));
            }
            // Folder data is emptied, not freed, so the next login refills the same blocks.
            Module1.clearFileData(m_p_cMyfolderData);
            Module1.clearFileData(m_p_cGroupfolderData);
            Module1.clearFileData(m_p_cSyncfolderData);
            Module1.clearFileData(m_p_cAutobackupfolderData);
            Module1.clearFileData(m_p_cManualbackupfolderData);
            Module1.FileList_free(m_p_cAutobackupfolderList, 0);
            Module1.FileList_free(m_p_cManualbackupfolderList, 0);
            if (null != m_p_bForceLogout)
            {
                *m_p_bForceLogout = false;
            }
            // Other processes reading the published object then see no auto-backup in progress.
            m_backupHistoryMarshalObject.IsAutoBackupExecuting = false;

            if (null != cmsTaskTrayMenu)
            {
                makeTaskTrayMenu();
            }
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.releaseAccountData
        // 【機能概要】  ログイン中のアカウントの設定・履歴・制御クラスを解放する
        //--------------------------------------------------------------------------------
        private unsafe void releaseAccountData()
        {
            // Managers are disposed before the settings and lists they point to are freed. Each
            // field is nulled, so a repeated call skips what is already released.
            if (null != m_p_cBackupManagement)
            {
                m_p_cBackupManagement.Dispose();
                m_p_cBackupManagement = null;
            }
            if (null != m_p_cRestoreManagement)
            {
                m_p_cRestoreManagement.Dispose();
                m_p_cRestoreManagement = null;
            }
            if (null != m_p_cBackupSettings) { VELRINIXBackupSettings.Free(m_p_cBackupSettings, 1); m_p_cBackupSettings = null; }
            if (null != m_p_cWidgetSettings) { VELRINIXWidgetSettings.Free(m_p_cWidgetSettings, 1); m_p_cWidgetSettings = null; }
            if (null != m_p_cWindowSettings) { VELRINIXWindowSettings.Free(m_p_cWindowSettings, 1); m_p_cWindowSettings = null; }
            if (null != m_p_cNoticeSettings) { VELRINIXNoticeSettings.Free(m_p_cNoticeSettings, 1); m_p_cNoticeSettings = null; }
            if (null != m_p_cOfficeSettings) { VELRINIXOfficeSettings.Free(m_p_cOfficeSettings, 1); m_p_cOfficeSettings = null; }
            if (null != m_p_cActiveTime) { VELRINIXActiveTime.Free(m_p_cActiveTime, 1); m_p_cActiveTime = null; }
            if (null != m_p_cBackupHistoryList) { VELRINIXHistoryList.Free(m_p_cBackupHistoryList, 1); m_p_cBackupHistoryList = null; }
            if (null != m_p_cRestoreHistoryList) { VELRINIXHistoryList.Free(m_p_cRestoreHistoryList, 1); m_p_cRestoreHistoryList = null; }
            if (null != m_p_cNoticeList) { VELRINIXNoticeList.Free(m_p_cNoticeList, 1); m_p_cNoticeList = null; }
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.openFolderListScreen
        // 【機能概要】  データ一覧・設定画面を開く
        //--------------------------------------------------------------------------------
        public unsafe void openFolderListScreen(string p_sForceDisplayClientAutobackupId, string p_sForceDisplayClientRestoreId, bool bForceDisplayAutoDeleteList, bool bForceDisplayAutoDeleteMailSetting)
        {
            // The screen is built and wired only once. While it stays open, later calls pass only
            // the new forced ids and bring it forward, so the pointers set here are the ones
            // current when it was created.
            if (null == m_p_cFolderListScreen)
            {
                m_p_cFolderListScreen = new VELRINIXFolderListForm();
                // closedFolderListScreen clears m_p_cFolderListScreen, which lets the next call
                // build a new screen.
                m_p_cFolderListScreen.FormClosed += new System.Windows.Forms.FormClosedEventHandler(closedFolderListScreen);

                m_p_cFolderListScreen.setLocation(m_pointLocation);
                m_p_cFolderListScreen.setLoginData(m_p_cLoginData);
                m_p_cFolderListScreen.setLoginSettings(m_p_cLoginSettings);
                m_p_cFolderListScreen.setBackupSettings(m_p_cBackupSettings);
                m_p_cFolderListScreen.setWidgetSettings(m_p_cWidgetSettings);
                m_p_cFolderListScreen.setWindowSettings(m_p_cWindowSettings);
                m_p_cFolderListScreen.setOfficeSettings(m_p_cOfficeSettings);
                m_p_cFolderListScreen.setNoticeSettings(m_p_cNoticeSettings);
                m_p_cFolderListScreen.setConnectSettings(m_p_cConnectSettings);
                m_p_cFolderListScreen.setActiveTime(m_p_cActiveTime);
                m_p_cFolderListScreen.setClientData(m_p_cClientData);
                m_p_cFolderListScreen.setForceLogout(m_p_bForceLogout);
                m_p_cFolderListScreen.setBackupHistoryList(m_p_cBackupHistoryList);
                m_p_cFolderListScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
                m_p_cFolderListScreen.setMyfolderData(m_p_cMyfolderData);
                m_p_cFolderListScreen.setGroupfolderData(m_p_cGroupfolderData);
                m_p_cFolderListScreen.setSyncfolderData(m_p_cSyncfolderData);
                m_p_cFolderListScreen.setAutobackupfolderData(m_p_cAutobackupfolderData);
                m_p_cFolderListScreen.setManualbackupfolderData(m_p_cManualbackupfolderData);
                m_p_cFolderListScreen.setAutobackupfolderList(m_p_cAutobackupfolderList);
                m_p_cFolderListScreen.setManualbackupfolderList(m_p_cManualbackupfolderList);
                m_p_cFolderListScreen.setBackupManagement(m_p_cBackupManagement);
                m_p_cFolderListScreen.setRestoreManagement(m_p_cRestoreManagement);
                m_p_cFolderListScreen.setNotifyIcon(ntiTaskTray);
                m_p_cFolderListScreen.setTmrBackup(tmrBackup);
                m_p_cFolderListScreen.m_moveOverWriteWarning = m_moveOverWriteWarning;
                m_p_cFolderListScreen.SetZipThread(m_AfxZipThread);
                m_p_cFolderListScreen.SetPcSleep(m_AfxPcSleep);
                m_p_cFolderListScreen.updateOemPlanStorageOnlyFlg(m_bIsOemPlanStorageOnly);
                m_p_cFolderListScreen.setForceDisplayClientAutobackupId(p_sForceDisplayClientAutobackupId);
                m_p_cFolderListScreen.setForceDisplayClientRestoreId(p_sForceDisplayClientRestoreId);
                m_p_cFolderListScreen.showSelf();
            }
            else
            {
                m_p_cFolderListScreen.setForceDisplayClientAutobackupId(p_sForceDisplayClientAutobackupId);
                m_p_cFolderListScreen.setForceDisplayClientRestoreId(p_sForceDisplayClientRestoreId);
                m_p_cFolderListScreen.activateSelf();
            }
            // エラースキップ画面の「詳細画面」などから：その履歴を表示する
            m_p_cFolderListScreen.forceDisplayHistory();
            // タスクトレイの自動削除メニューから：データ一覧画面の同じメニューで開く
            if (bForceDisplayAutoDeleteList) m_p_cFolderListScreen.tmiAutoDeleteList_Click(null, EventArgs.Empty);
            // Both flags may be set together; each one calls the screen's matching menu handler
            // with a null sender.
            if (bForceDisplayAutoDeleteMailSetting) m_p_cFolderListScreen.tmiAutoDeleteMailSetting_Click(null, EventArgs.Empty);
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.showThisTool
        // 【機能概要】  ツールを表示する（ログイン前はログイン画面、ログイン後はデータ一覧画面）
        //--------------------------------------------------------------------------------
        public unsafe int showThisTool()
        {
            // 表示中の画面があれば前面に出す
            if (null != m_p_cImageAuthLoginForm) { m_p_cImageAuthLoginForm.activateSelf(); return 0; }
            // The first open form in this order is brought forward and the method stops, so only
            // one screen is activated.
            if (null != m_p_cLoginForm) { m_p_cLoginForm.activateSelf(); return 0; }
            if (null != m_p_cFBSPROA0180) { m_p_cFBSPROA0180.activateSelf(); return 0; }
            if (null != m_p_cFBSPROA0190) { m_p_cFBSPROA0190.activateSelf(); return 0; }
            if (null != m_p_cTerminalAuthKeyInputScreen) { m_p_cTerminalAuthKeyInputScreen.activateSelf(); return 0; }
            if (null != m_p_cFoldersForm) { m_p_cFoldersForm.activateSelf(); return 0; }

            // With no screen open, login state picks the data list screen or the login screen.
            if (FIL.isLogin(m_p_cLoginData))
            {
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0190);
            }
            else
            {
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0180);
            }
            return 0;
        }

        //--------------------------------------------------------------------------------
        // 画面クローズ・表示イベント
        //--------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.shownLoginForm
        // 【機能概要】  ログイン画面表示時はメニューを作り直す（容量確認を隠す）
        //--------------------------------------------------------------------------------
        public void shownLoginForm(object sender, EventArgs e)
        {
            if (null != cmsTaskTrayMenu)
            {
                // Keeps the tray menu in step with the login screen appearing, for example after a
                // logout.
                makeTaskTrayMenu();
            }
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.closedLoginForm
        // 【機能概要】  ログイン画面クローズ時、クローズIDにより次の画面を開く
        // 【備考】      5:再ログイン 14:画像認証ログイン 16:端末認証キー入力 19:ログイン後の処理
        //--------------------------------------------------------------------------------
        public unsafe void closedLoginForm(object sender, FormClosedEventArgs e)
        {
            // A null field means the close was already handled, so the call returns.
            VELRINIXLoginForm cForm = m_p_cLoginForm;
            if (null == cForm)
            {
                return;
            }
            // Position, plan flag and credentials are copied out before Dispose. The field is
            // cleared first so showThisTool cannot activate the disposed form.
            int iOpenFormId = cForm.getOpenFormId();
            m_pointLocation = cForm.getLocation();
            m_bIsOemPlanStorageOnly = cForm.m_bIsOemPlanStorageOnly;
            LoginId = cForm.LoginId;
            LoginPass = cForm.LoginPass;
            m_p_cLoginForm = null;
            cForm.Dispose();

            openNextFormAfterLogin(iOpenFormId);
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.closedImageAuthLoginForm
        // 【機能概要】  画像認証ログイン画面クローズ時、クローズIDにより次の画面を開く
        //--------------------------------------------------------------------------------
        public unsafe void closedImageAuthLoginForm(object sender, FormClosedEventArgs e)
        {
            VELRINIXImageAuthLoginForm cForm = m_p_cImageAuthLoginForm;
            if (null == cForm)
            {
                return;
            }
            // Same hand-off as closedLoginForm, so both login variants route through one switch.
            int iOpenFormId = cForm.getOpenFormId();
            m_pointLocation = cForm.getLocation();
            m_bIsOemPlanStorageOnly = cForm.m_bIsOemPlanStorageOnly;
            LoginId = cForm.LoginId;
            LoginPass = cForm.LoginPass;
            m_p_cImageAuthLoginForm = null;
            cForm.Dispose();

            openNextFormAfterLogin(iOpenFormId);
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.openNextFormAfterLogin
        // 【機能概要】  ログイン画面のクローズIDから次の画面を決める
        //--------------------------------------------------------------------------------
        private unsafe void openNextFormAfterLogin(int iOpenFormId)
        {
            // Only case 19 can set iRet. For example, id 19 with a live login runs
            // checkServiceAvailable; a nonzero result shows the error, drops the session and
            // reopens the login screen.
            int iRet = 0;
            switch (iOpenFormId)
            {
                case 5:     // 再ログイン
                    afterLogout();
                    openForm((byte)Module1.VELRINIXProgramIndex.PROG0180);
                    break;
                case 14:    // 画像認証ログイン
                    openForm((byte)Module1.VELRINIXProgramIndex.PROG0210);
                    break;
                case 16:    // 端末認証キー入力
                    openForm((byte)Module1.VELRINIXProgramIndex.PROG0290);
                    break;
                case 19:    // ログイン後の処理
                    // Close id 19 without a login only shows the login screen again.
                    if (FIL.isLogin(m_p_cLoginData))
                    {
                        iRet = checkServiceAvailable();
                    }
                    else
                    {
                        openForm((byte)Module1.VELRINIXProgramIndex.PROG0180);
                    }
                    break;
                default:    // ×ボタン等（フォーム側でアプリケーションを終了している）
                    break;
            }
            if (0 != iRet)
            {
                VELRINIXCommon.displayError(iRet);
                afterLogout();
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0180);
            }
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.closedTerminalAuthKeyInputScreen
        // 【機能概要】  端末認証キー入力画面クローズ時
        //--------------------------------------------------------------------------------
        public unsafe void closedTerminalAuthKeyInputScreen(object sender, FormClosedEventArgs e)
        {
            VELRINIXTerminalAuthKeyInputForm cForm = m_p_cTerminalAuthKeyInputScreen;
            if (null == cForm)
            {
                return;
            }
            int iOpenFormId = cForm.getOpenFormId();
            // bParentClose is read before Dispose; together with a live login it marks a completed
            // key entry.
            bool bParentClose = cForm.getParentClose();
            m_pointLocation = cForm.getLocation();
            m_p_cTerminalAuthKeyInputScreen = null;
            cForm.Dispose();

            if (5 == iOpenFormId)
            {
                afterLogout();
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0180);
            }
            // 認証キー入力完了
            else if (bParentClose && FIL.isLogin(m_p_cLoginData))
            {
                // Unlike the login screen path, a failure here only shows the error and keeps the
                // session.
                int iRet = checkServiceAvailable();
                if (0 != iRet)
                {
                    VELRINIXCommon.displayError(iRet);
                }
            }
            // 中止はログイン画面に戻る
            else
            {
                afterLogout();
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0180);
            }
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.closedFBSPROA0180
        // 【機能概要】  注意事項（同意）画面クローズ時
        //--------------------------------------------------------------------------------
        public unsafe void closedFBSPROA0180(object sender, FormClosedEventArgs e)
        {
            FBSPROA0180 cForm = m_p_cFBSPROA0180;
            if (null == cForm)
            {
                return;
            }
            // Both outcomes are read before Dispose; closedLoginStep gives Success precedence over
            // ApplicationExit.
            bool bSuccess = cForm.Success;
            bool bApplicationExit = cForm.ApplicationExit;
            m_pointLocation = cForm.getLocation();
            m_p_cFBSPROA0180 = null;
            cForm.Dispose();

            // 同意済み：サービス利用可否を確認し直す
            closedLoginStep(bSuccess, bApplicationExit, checkServiceAvailable);
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.closedFBSPROA0190
        // 【機能概要】  メールアドレス登録画面クローズ時
        //--------------------------------------------------------------------------------
        public unsafe void closedFBSPROA0190(object sender, FormClosedEventArgs e)
        {
            FBSPROA0190 cForm = m_p_cFBSPROA0190;
            if (null == cForm)
            {
                return;
            }
            // Registration success goes straight to afterLogin, while the consent screen's success
            // rechecks service availability instead.
            bool bSuccess = cForm.Success;
            bool bApplicationExit = cForm.ApplicationExit;
            m_pointLocation = cForm.getLocation();
            m_p_cFBSPROA0190 = null;
            cForm.Dispose();

            // 登録済み：サービスを利用する
            closedLoginStep(bSuccess, bApplicationExit, afterLogin);
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.closedLoginStep
        // 【機能概要】  ログイン後の手順画面（同意・メールアドレス登録）クローズ後の遷移
        //               成功：fnNext（エラーは表示）、終了：アプリ終了、それ以外：ログイン画面
        //--------------------------------------------------------------------------------
        private void closedLoginStep(bool bSuccess, bool bApplicationExit, Func<int> fnNext)
        {
            // Success wins when both flags are set. A nonzero code from fnNext is shown and
            // nothing it did is undone.
            if (bSuccess)
            {
                int iRet = fnNext();
                if (0 != iRet)
                {
                    VELRINIXCommon.displayError(iRet);
                }
            }
            else if (bApplicationExit)
            {
                exitApplication();
            }
            else
            {
                afterLogout();
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0180);
            }
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.closedFoldersForm
        // 【機能概要】  フォルダ取得画面クローズ時（5:ログアウト 10/19:データ一覧画面）
        //--------------------------------------------------------------------------------
        public unsafe void closedFoldersForm(object sender, FormClosedEventArgs e)
        {
            VELRINIXFoldersForm cForm = m_p_cFoldersForm;
            if (null == cForm)
            {
                return;
            }
            int iOpenFormId = cForm.getOpenFormId();
            m_pointLocation = cForm.getLocation();
            m_p_cFoldersForm = null;
            cForm.Dispose();

            // Close ids other than 5, 10 and 19 open nothing further.
            if (5 == iOpenFormId)
            {
                afterLogout();
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0180);
            }
            else if (10 == iOpenFormId)
            {
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0190);
            }
            else if (19 == iOpenFormId)
            {
                // バックアップ未設定（初回）: バックアップ先の入力から始める
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0200);
            }
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.closedFolderListScreen
        // 【機能概要】  データ一覧画面クローズ時（5:ログアウトしてログイン画面へ）
        //--------------------------------------------------------------------------------
        public unsafe void closedFolderListScreen(object sender, FormClosedEventArgs e)
        {
            VELRINIXFolderListForm cForm = m_p_cFolderListScreen;
            if (null == cForm)
            {
                return;
            }
            int iOpenFormId = cForm.getOpenFormId();
            m_pointLocation = cForm.getLocation();
            m_p_cFolderListScreen = null;
            cForm.Dispose();

            // Any other close id leaves only the tray icon, with the account data, timers and
            // listener still active.
            if (5 == iOpenFormId)
            {
                afterLogout();
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0180);
            }
        }

        // 入力画面のクローズ（5:ログアウト、それ以外はデータ一覧画面へ戻る）
        public void closedToFolderInputForm(object sender, FormClosedEventArgs e)
        {
            VELRINIXForm cForm = m_p_cToFolderInputForm;
            // The field is cleared before the shared helper disposes the form, as in the other
            // close handlers.
            m_p_cToFolderInputForm = null;
            closedInputForm(cForm);
        }

        public void closedFromFolderInputForm(object sender, FormClosedEventArgs e)
        {
            VELRINIXForm cForm = m_p_cFromFolderInputForm;
            m_p_cFromFolderInputForm = null;
            closedInputForm(cForm);
        }

        public void closedBackupTimingInputForm(object sender, FormClosedEventArgs e)
        {
            VELRINIXForm cForm = m_p_cBackupTimingInputForm;
            m_p_cBackupTimingInputForm = null;
            closedInputForm(cForm);
        }

        private void closedInputForm(VELRINIXForm cForm)
        {
            if (null == cForm)
            {
                return;
            }
            int iOpenFormId = cForm.getOpenFormId();
            m_pointLocation = cForm.getLocation();
            cForm.Dispose();

            // Any id other than 5, including 0, returns to the data list screen.
            if (5 == iOpenFormId)
            {
                afterLogout();
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0180);
            }
            else
            {
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0190);
            }
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.closedNoticeForm
        // 【機能概要】  お知らせ画面クローズ時、次のお知らせを探す
        //--------------------------------------------------------------------------------
        public void closedNoticeForm(object sender, FormClosedEventArgs e)
        {
            VELRINIXNoticeForm cForm = m_p_cNoticeForm;
            if (null == cForm)
            {
                return;
            }
            // The field is cleared before Dispose so the search below can open the next notice in
            // a new form.
            m_p_cNoticeForm = null;
            cForm.Dispose();

            // A negative index means the notice search is stopped. Otherwise the search resumes
            // one past the closed notice; closing the notice at 2 searches from 3.
            if (0 <= m_iDisplayNoticeIdx)
            {
                m_iDisplayNoticeIdx = m_iDisplayNoticeIdx + 1;
                searchDispNoticeForm();
            }
        }

        //--------------------------------------------------------------------------------
        // タスクトレイメニュー
        //--------------------------------------------------------------------------------

        // サービス紹介ページ（接続先サービスのページ）をブラウザで開く
        public void tsmWeb_Click(object sender, EventArgs e)
        {
            // tsmWeb and tsmAdminSettings both open CInterface.Domain; startBrowser ignores a null
            // or empty value.
            startBrowser(CInterface.Domain);
        }

        // 管理者設定（自動バックアップ管理者のみ）：サービスのページをブラウザで開く
        public void tsmAdminSettings_Click(object sender, EventArgs e)
        {
            startBrowser(CInterface.Domain);
        }

        // 自動削除設定状況一覧
        public void tsmAutoDeleteList_Click(object sender, EventArgs e)
        {
            // Only the flag pair differs from the mail-setting item: true and false here, false
            // and true there.
            openForm((byte)Module1.VELRINIXProgramIndex.PROG0190, null, null, true, false);
        }

        // 自動削除事前メール通知設定
        public void tsmAutoDeleteMailSetting_Click(object sender, EventArgs e)
        {
            openForm((byte)Module1.VELRINIXProgramIndex.PROG0190, null, null, false, true);
        }

        // 容量確認：使用容量と空き容量を表示する
        public void tsmStorageRemainingCapacity_Click(object sender, EventArgs e)
        {
            showStorageCapacity();
        }

        // 終了する
        public void tsmExit_Click(object sender, EventArgs e)
        {
            // データ一覧画面がある場合は、実行中の処理の確認をしてから終了する
            if (null != m_p_cFolderListScreen)
            {
                // Closing the screen hands the exit to its own close path, so exitApplication is
                // not called here.
                m_p_cFolderListScreen.Close();
                return;
            }
            exitApplication();
        }

        private static void startBrowser(string strUrl)
        {
            if (string.IsNullOrEmpty(strUrl))
            {
                return;
            }
            try
            {
                // Process.Start with a URL asks the shell to open it; any failure is only written
                // to debug output.
                Process.Start(strUrl);
            }
            catch (Exception ex)
            {
                // ブラウザが起動できない環境（xdg-open なし等）はログのみ
                Debug.WriteLine(ex);
            }
        }

        //--------------------------------------------------------------------------------
        // タイマー・バックグラウンド処理
        //--------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.asyncLoadNotice
        // 【機能概要】  お知らせ情報取得の非同期処理を開始する
        //--------------------------------------------------------------------------------
        public void asyncLoadNotice()
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so an
            // overlapping request is dropped instead.
            if (null == bwNotice || bwNotice.IsBusy)
            {
                return;
            }
            bwNotice.RunWorkerAsync();
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.bwNotice_DoWork
        // 【機能概要】  お知らせ情報取得（失敗はエラーコードを例外のメッセージにする）
        //--------------------------------------------------------------------------------
        public unsafe void bwNotice_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            // Runs on the worker thread; a pending cancel or a missing login ends it as cancelled
            // without sending a request.
            if (bw.CancellationPending || !FIL.isLogin(m_p_cLoginData))
            {
                e.Cancel = true;
                return;
            }
            int iRet = loadNoticeList();
            if (0 != iRet)
            {
                // The code travels as the exception message, which the completion handler gets
                // through its Error property; a code of 12 arrives as the text "12".
                throw new Exception(Convert.ToString(iRet));
            }
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.bwUpdate_DoWork
        // 【機能概要】  バージョンアップ用インストーラーのダウンロード
        // 【備考】      ダウンロード先URLとパスが設定されているときだけ取得する
        //--------------------------------------------------------------------------------
        public unsafe void bwUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            if (bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            // Without both a URL and a destination path, the work ends as cancelled and nothing is
            // downloaded.
            if (null == m_pa_chInstallerDownloadUrl || null == m_pa_chInstallerPath)
            {
                e.Cancel = true;
                return;
            }
            try
            {
                using (System.Net.WebClient cClient = new System.Net.WebClient())
                {
                    // DownloadFile blocks this worker thread until the file is written. Only
                    // WebException is mapped below; other exceptions propagate unchanged.
                    cClient.DownloadFile(new string(m_pa_chInstallerDownloadUrl), new string(m_pa_chInstallerPath));
                }
            }
            catch (System.Net.WebException ex)
            {
                // The WebException goes only to debug output; the completion handler receives code
                // 1106 as text.
                Debug.WriteLine(ex);
                // サーバーから予期しない応答
                throw new Exception(Convert.ToString(1106));
            }
        }

        // 最後に自動バックアップを開始した時刻（同じ分に二度開始しない）
        private DateTime m_dtLastAutoBackupStart = DateTime.MinValue;

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.tmrBackup_Tick
        // 【機能概要】  自動バックアップ：設定の時刻になったらバックアップフォルダを順に実行する
        // 【備考】      m_iExecBackupFolderIdx は次に実行するフォルダ（-1 は実行なし）
        //--------------------------------------------------------------------------------
        public unsafe void tmrBackup_Tick(object sender, EventArgs e)
        {
            // Nothing runs without a manager, settings and a history list, or with auto-backup
            // off. A round already underway also pauses while the flag is off.
            if (null == m_p_cBackupManagement || null == m_p_cBackupSettings || null == m_p_cBackupHistoryList ||
                !m_p_cBackupSettings->AutoBackupFlg)
            {
                return;
            }

            DateTime dtNow = DateTime.Now;
            // A round starts only when none is pending, the clock shows the set hour and minute,
            // and at least a minute has passed since the last start. With 03:00 set, a tick at
            // 03:00:05 starts one. A tick at 03:00:45 after it finished fails the last check,
            // because 02:59:45 is before 03:00:05, so the same minute never starts twice.
            if (m_iExecBackupFolderIdx < 0 &&
                dtNow.Hour == m_p_cBackupSettings->BackupHour && dtNow.Minute == m_p_cBackupSettings->BackupMinute &&
                dtNow.AddMinutes(-1) >= m_dtLastAutoBackupStart)
            {
                m_dtLastAutoBackupStart = dtNow;
                m_iExecBackupFolderIdx = 0;
            }
            if (m_iExecBackupFolderIdx < 0)
            {
                return;
            }
            // 実行中のバックアップがあれば終了を待つ
            if (m_p_cBackupManagement.checkBackupExec())
            {
                // While a backup runs, the tick only waits, leaving the index where it is.
                return;
            }
            // At most one folder starts per tick. With two folders, indexes 0 and 1 start on
            // separate free ticks, and the next free tick sees index 2 and ends the round with -1.
            if (m_iExecBackupFolderIdx >= m_p_cBackupSettings->getBackupFolderCount())
            {
                m_iExecBackupFolderIdx = -1;
                return;
            }

            BackupFolderData* pFolder = m_p_cBackupSettings->getBackupFolderData(m_iExecBackupFolderIdx);
            // The index advances before the history entry is made, so a folder whose entry cannot
            // be added is skipped, not retried.
            m_iExecBackupFolderIdx = m_iExecBackupFolderIdx + 1;

            // 履歴の先頭に登録して実行する
            HistoryData* pHistory = VELRINIXBackupEngine.addBackupHistory(m_p_cBackupHistoryList, pFolder);
            if (null == pHistory)
            {
                return;
            }
            // The published flag is set before the backup starts; completedBackup recomputes it
            // from the manager.
            m_backupHistoryMarshalObject.IsAutoBackupExecuting = true;
            m_p_cBackupManagement.execBackup(pHistory, new EventHandler(raiseBackupCompleted));
        }

        private void raiseBackupCompleted(object sender, EventArgs e)
        {
            // Null when nothing has subscribed to BackupCompleted.
            if (null != BackupCompleted)
            {
                BackupCompleted(sender, e);
            }
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.completedBackup
        // 【機能概要】  バックアップ完了時：履歴を保存し、自動終了指定があれば終了する
        //--------------------------------------------------------------------------------
        public unsafe void completedBackup(object sender, EventArgs e)
        {
            if (null != m_p_cBackupHistoryList && null != m_p_cLoginData)
            {
                // History is saved after every completed backup, under the current account id.
                VELRINIXBackupEngine.saveBackupHistoryList(m_p_cBackupHistoryList, VELRINIXLoginData.getAccountId(m_p_cLoginData));
            }
            bool bExecuting = null != m_p_cBackupManagement && m_p_cBackupManagement.checkBackupExec();
            m_backupHistoryMarshalObject.IsAutoBackupExecuting = bExecuting;

            // Auto-close waits until nothing is running and no folder remains. With two folders,
            // the first completion leaves the index at 1 and the app stays open; after the second
            // the index is 2 or -1, and exitApplication runs.
            if (m_bIsAutoCloseAfterEndBackup && !bExecuting &&
                (null == m_p_cBackupSettings || m_iExecBackupFolderIdx < 0 || m_iExecBackupFolderIdx >= m_p_cBackupSettings->getBackupFolderCount()))
            {
                exitApplication();
            }
        }
    }
}
