/*
 * Runs the tool as a notification-area Windows Forms application context. The constructor creates
 * the compressor, the sleep monitor and an IPC server channel. execute then builds the unmanaged
 * startup structures in a fixed order, opens the login screen and creates the tray icon, menu,
 * timers and workers. The context owns those unmanaged pointers and hands the same pointer values
 * to each screen it opens, so a screen that writes through one, such as the force-logout flag, is
 * seen by the timer handlers here. exitApplication stops timers and workers and ends the message
 * loop, while Dispose frees the memory and unregisters the channel.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Reflection;

using VB = Microsoft.VisualBasic;

using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

using Bratadex;
using Bratadex.Zip;

//--------------------------------------------------------------------------------
// フレッツ・あずける 専用ツールアプリケーションクラス
//--------------------------------------------------------------------------------
namespace VELRINIX
{
    partial class VELRINIXApp : ApplicationContext
    {
        public FBSPROG0270 m_frmProg0270;               // フレッツ・あずけるPROG0270画面フォーム

        // コンポーネント
        public System.ComponentModel.Container components;

        /// <summary>
        /// Created in makeComponent, not in the constructor, so it stays null until execute has
        /// built all startup data. changeIconNormal and changeIconUpload assign its Icon without a
        /// null check, so they must run only after that point.
        /// </summary>
        public System.Windows.Forms.NotifyIcon ntiTaskTray; 
        /// <summary>
        /// Rebuilt from scratch each time makeTaskTrayMenu runs. Its Opening handler cancels the
        /// popup while the widget upload dialog flag is set.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip cmsTaskTrayMenu;

        /// <summary>
        /// The menu items below are created once in makeComponent and reused. makeTaskTrayMenu only
        /// clears and re-adds them, so each Click handler stays attached exactly once.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem tsmSettings;
        public System.Windows.Forms.ToolStripMenuItem tsmWeb;
        public System.Windows.Forms.ToolStripMenuItem tsmAdminSettings;
        public System.Windows.Forms.ToolStripMenuItem tsmAutoDeleteList;
        public System.Windows.Forms.ToolStripMenuItem tsmAutoDeleteMailSetting;
        public System.Windows.Forms.ToolStripMenuItem tsmVersion;
        public System.Windows.Forms.ToolStripMenuItem tsmExit;

        /// <summary>
        /// Created disabled in makeComponent, with no interval set there. Each tick starts the
        /// notice load and then the external definition load.
        /// </summary>
        public System.Windows.Forms.Timer tmrNotice;
        /// <summary>
        /// Reports through bwNotice_RunWorkerCompleted, which expects a failing DoWork to carry a
        /// numeric error code in the exception message. Cancellation support is switched on, which
        /// the CancelAsync calls in exitApplication and releaseResources rely on.
        /// </summary>
        public System.ComponentModel.BackgroundWorker bwNotice;

        /// <summary>
        /// Created disabled in makeComponent and tied to tmrBackup_Tick. releaseResources and
        /// exitApplication switch it off before anything else is torn down.
        /// </summary>
        public System.Windows.Forms.Timer tmrBackup;            // フレッツ・あずける 同期／バックアップ用タイマー
        /// <summary>
        /// Started only through asyncUpdate, which skips the start while the worker is busy. A
        /// successful run launches the downloaded installer from m_pa_chInstallerPath and then
        /// exits the application.
        /// </summary>
        public System.ComponentModel.BackgroundWorker bwUpdate; // フレッツ・あずける バージョンアップ用バックグラウンドワーカー

        /// <summary>
        /// Each tick checks the shared force-logout flag first. Only when that flag is not set does
        /// it open the data list screen for a pending automatic backup id or restore id.
        /// </summary>
        public System.Windows.Forms.Timer tmrForceLogout;    // システム強制ログアウト用タイマー

        /// <summary>
        /// A click starts an asynchronous compression through m_AfxZipThread, or shows error code
        /// 3002 when the compressor is already busy.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem tsmCompressLogAndSettings;
        /// <summary>
        /// makeTaskTrayMenu shows this item only when no login screen is live.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem tsmStorageRemainingCapacity;

        // 変数
        public CAfxPcSleep m_AfxPcSleep;                       // スリープ状態移行監視用クラス

        // javaライブラリ ユーザー情報取得
        public unsafe LoginData* m_p_cLoginData = null;

        // 保存データ
        public unsafe LoginSettings* m_p_cLoginSettings = null;                                // フレッツ・あずけるログイン情報管理クラス
        /// <summary>
        /// These settings pointers refer to unmanaged structures owned by this class. Screens
        /// receive the same pointer values, and releaseResources frees each one with its type's
        /// Free(pointer, 1) and then sets the field back to null. execute builds none of the
        /// backup, widget, window, office or notice settings, so these fields are null right after
        /// startup.
        /// </summary>
        public unsafe BackupSettings* m_p_cBackupSettings = null;                             // バックアップ情報管理クラス
        public unsafe WidgetSettings* m_p_cWidgetSettings = null;                             // ウィジット表示情報管理クラス
        public unsafe WindowSettings* m_p_cWindowSettings = null;                             // ウィンドウ表示情報管理クラス
        public unsafe OfficeSettings* m_p_cOfficeSettings = null;                             // オフィス情報管理クラス
        public unsafe NoticeSettings* m_p_cNoticeSettings = null;                             // お知らせ制御情報管理クラス
        
        // 移動
        public bool m_moveOverWriteWarning = false;
        
        // 状態保持
        public unsafe ConnectSettings* m_p_cConnectSettings = null;                          // 接続状態管理クラス
        /// <summary>
        /// Passed to the input, folders, notice and PROA screens through setActiveTime. The screens
        /// are handed the raw pointer, not a copy of the structure, so the structure must stay
        /// allocated while any of those screens is open.
        /// </summary>
        public unsafe ActiveTime* m_p_cActiveTime = null;                                         // 操作制御管理クラス
        public unsafe ClientData* m_p_cClientData = null;                                         // クライアント情報管理クラス
        /// <summary>
        /// Allocated by makeForceLogout during execute and handed to every screen through
        /// setForceLogout. When the pointed-to bool becomes true, the next tmrForceLogout tick runs
        /// afterLogout and reopens the login screen. A null pointer is treated as false.
        /// </summary>
        public unsafe bool* m_p_bForceLogout = null;                                                    // ファイナルタイマー強制ログアウトフラグ
        /// <summary>
        /// Read by cmsTaskTrayMenu_Opening, which refuses to open the tray menu while the
        /// pointed-to value is true. A null pointer counts as false.
        /// </summary>
        public unsafe bool* m_p_bWidgetUploadCancelDialogFlg = null;                                    // ウィジット実行中メッセージダイアログ表示フラグ

        // 一覧
        public unsafe HistoryList* m_p_cBackupHistoryList = null;                                // フレッツ・あずける PROG0310画面用バックアップ履歴一覧情報管理配列
        /// <summary>
        /// The restore history list goes to the backup destination, notice and both PROA screens
        /// through setRestoreHistoryList. All three history lists are freed with
        /// VELRINIXHistoryList.Free(pointer, 1).
        /// </summary>
        public unsafe HistoryList* m_p_cRestoreHistoryList = null;                               // フレッツ・あずける PROG0320画面用リストア履歴一覧情報管理配列
        public unsafe HistoryList* m_p_cDeleteHistoryList = null;                                // 削除履歴一覧情報管理配列

        // 制御
        public VELRINIXBackupManagement m_p_cBackupManagement = null;                                            // フレッツ・あずける バックアップ情報管理クラス
        /// <summary>
        /// A managed object that is disposed and cleared in both exitApplication and
        /// releaseResources. tmrForceLogout_Tick reads its force-display restore id and clears that
        /// id after opening the data list screen.
        /// </summary>
        public VELRINIXRestoreManagement m_p_cRestoreManagement = null;                                          // フレッツ・あずける リストア情報管理クラス
        /// <summary>
        /// The start index for searchDispNoticeForm, where -1 means no notice is pending and the
        /// search returns at once while the value is negative. It is reset to -1 when a fetch
        /// returns no notices, and when a search meets only notices that were already displayed.
        /// </summary>
        public int m_iDisplayNoticeIdx = -1;                                                                // フレッツ・あずける PROG0170画面表示用インデックス
        public int m_iExecBackupFolderIdx = -1;                                                             // フレッツ・あずける 同期／バックアップ制御用インデックス
        /// <summary>
        /// bwNotice_RunWorkerCompleted refreshes this notice list and searchDispNoticeForm walks
        /// it. openNoticeForm reads one entry from it by index.
        /// </summary>
        public unsafe NoticeList* m_p_cNoticeList = null;                                         // フレッツ・あずける お知らせ一覧情報管理配列

        // バージョン
        public System.Drawing.Point m_pointLocation = new System.Drawing.Point(0, 0);  // フレッツ・あずける ツールの位置座標
        public System.Drawing.Point m_widgetLocation = new System.Drawing.Point(0, 0);  // フレッツ・あずける ウィジットの位置座標
        /// <summary>
        /// An unmanaged character buffer; releaseResources frees it with VELRINIXCommon.Free and
        /// clears the field.
        /// </summary>
        public unsafe char* m_pa_chInstallerDownloadUrl = null;                 // フレッツ・あずける インストーラーダウンロード用URL
        /// <summary>
        /// The port that goes with the download URL; the constructor sets it to 0.
        /// </summary>
        public int m_iInstallerDownloadPort = 0;                                    // フレッツ・あずける インストーラーダウンロード用ポート番号
        /// <summary>
        /// Converted with new string(char*) when the update worker succeeds. That conversion reads
        /// characters up to the first null, so the buffer must be null-terminated.
        /// </summary>
        public unsafe char* m_pa_chInstallerPath = null;                        // フレッツ・あずける バージョンアップ用ファイルがダウンロードされたフォルダの保存先を含んだファイルパス

        // IE背面制御
        public string m_p_sIeId1 = null;
        /// <summary>
        /// Together with m_p_sIeId1, these fields form two id/value pairs that setIeElementValue
        /// writes into the browser page. A pair is applied only when both its id and its value are
        /// non-null.
        /// </summary>
        public string m_p_sIeValue1 = null;
        public string m_p_sIeId2 = null;
        public string m_p_sIeValue2 = null;

        // ログインフォーム及びその他フォーム
        public VELRINIXImageAuthLoginForm m_p_cImageAuthLoginForm = null;                       // フレッツ・あずける 画像認証ログイン画面権限情報格納構造体
        /// <summary>
        /// Each screen field below is null while that screen is not open. Its open method creates
        /// the screen when the field is null and otherwise only activates it. Its close method
        /// closes, disposes and clears it, so at most one instance of each of these screens exists.
        /// </summary>
        public VELRINIXLoginForm m_p_cLoginForm = null;                      // フレッツ・あずける ログイン画面権限情報格納構造体
        public VELRINIXToFolderInputForm m_p_cToFolderInputForm = null;                  // フレッツ・あずける バックアップ場所選択画面権限情報格納構造体
        public VELRINIXFromFolderInputForm m_p_cFromFolderInputForm = null;              // フレッツ・あずける バックアップ元フォルダ選択画面権限情報格納構造体
        public VELRINIXBackupTimingInputForm m_p_cBackupTimingInputForm = null;                  // フレッツ・あずける バックアップ元フォルダ情報管理画面権限情報格納構造体
        public VELRINIXFoldersForm m_p_cFoldersForm = null;                                  // フレッツ・あずける アカウント切替画面権限情報格納構造体
        /// <summary>
        /// The data list screen survives most openForm calls. openForm closes it only for the login
        /// screen and the two PROA screens. tsmVersion_Click and exitApplication call into it only
        /// while the field is non-null.
        /// </summary>
        public VELRINIXFolderListForm m_p_cFolderListScreen = null;                      // フレッツ・あずける データ一覧・設定画面権限情報格納構造体

        // PROG0170
        public VELRINIXNoticeForm m_p_cNoticeForm = null;                                // フレッツ・あずける PROG0170権限情報格納構造体

        // PROG0290
        public VELRINIXTerminalAuthKeyInputForm m_p_cTerminalAuthKeyInputScreen = null;  // フレッツ・あずける PROG0290権限情報格納構造体

        // PROA0180
        public FBSPROA0180 m_p_cFBSPROA0180 = null;                                 // フレッツ・あずける PROA0180画面権限情報格納構造体

        // PROA0190
        public FBSPROA0190 m_p_cFBSPROA0190 = null;                                 // フレッツ・あずける PROA0190画面権限情報格納構造体
         
        // マイフォルダ情報
        public unsafe FileData* m_p_cMyfolderData = null;                           // マイフォルダファイル情報管理クラス

        // あずけフォルダ情報
        public unsafe FileData* m_p_cGroupfolderData = null;                        // あずけフォルダファイル情報管理クラス

        // 同期ルールフォルダ情報
        public unsafe FileData* m_p_cSyncfolderData = null;                         // 同期ルールフォルダファイル情報管理クラス

        // 自動バックアップフォルダ情報
        public unsafe FileData* m_p_cAutobackupfolderData = null;                   // 自動バックアップフォルダファイル情報管理クラス

        // 手動バックアップフォルダ情報
        public unsafe FileData* m_p_cManualbackupfolderData = null;                 // 手動バックアップフォルダファイル情報管理クラス

        // 自動バックアップフォルダリスト情報
        public unsafe FileList* m_p_cAutobackupfolderList = null;                   // 自動バックアップフォルダ一覧情報管理クラス

        // 手動バックアップフォルダリスト情報
        public unsafe FileList* m_p_cManualbackupfolderList = null;                 // 手動バックアップフォルダ一覧情報管理クラス

        /// <summary>
        /// One shared compressor. The tray menu item and both PROA screens, through their ZipThread
        /// property, use this instance, so IsBusy reflects a compression started from any of them.
        /// </summary>
        public VELRINIXCompressor m_AfxZipThread;

        //--------------------------------------------------------------------------------
        // 20130823処理追加
        //--------------------------------------------------------------------------------
        public string m_strLoginId = null;
        /// <summary>
        /// Copied into the login screen's LoginId only when openLoginForm creates a new screen.
        /// </summary>
        public string LoginId
        {
            get { return m_strLoginId; }
            set { m_strLoginId = value; }
        }
        
        public string m_strLoginPass = null;
        /// <summary>
        /// Copied into the login screen's LoginPass at the same point as LoginId.
        /// </summary>
        public string LoginPass
        {
            get { return m_strLoginPass; }
            set { m_strLoginPass = value; }
        }
        
        public bool m_bLaunchIe = false;
        public bool LaunchIe
        {
            get { return m_bLaunchIe; }
            set { m_bLaunchIe = value; }
        }

        //--------------------------------------------------------------------------------
        // 20130917処理追加
        //--------------------------------------------------------------------------------
        public string m_strPresetLoginId = null;
        public string PresetLoginId
        {
            get { return m_strPresetLoginId; }
            set { m_strPresetLoginId = value; }
        }
        
        public string m_strPresetLoginPass = null;
        public string PresetLoginPass
        {
            get { return m_strPresetLoginPass; }
            set { m_strPresetLoginPass = value; }
        }

        public bool m_bAppInitError = false;
        /// <summary>
        /// Set to true by execute right after exitApplication when startup fails. Code that
        /// constructs this context can check it to learn that startup failed even though the
        /// constructor returned normally.
        /// </summary>
        public bool AppInitError
        {
            get { return m_bAppInitError; }
            set { m_bAppInitError = value; }
        }

        /// <summary>
        /// Replaced by makeDeleteHistoryList, which first unsets the shared DeleteStateService
        /// instance and then fetches one bound to the current account id.
        /// </summary>
        public DeleteStateService m_deleteStateService;

        /// <summary>
        /// Reset to false in the constructor just before the IPC channel is registered.
        /// </summary>
        public bool m_bIsOemPlanStorageOnly = false;
        /// <summary>
        /// Set to true by enableAutoCloseAfterEndBackup.
        /// </summary>
        public bool m_bIsAutoCloseAfterEndBackup = false;
        /// <summary>
        /// Stored exactly as given by setTaskSchedulerAccountId, including null.
        /// </summary>
        public string m_taskSchedulerAccountId;
        /// <summary>
        /// Created in the constructor before registerIpcChannel runs. releaseResources sets its
        /// IsAutoBackupExecuting to false before it unregisters the channel.
        /// </summary>
        public BackupHistoryMarshalObject m_backupHistoryMarshalObject;
        /// <summary>
        /// The constructor subscribes completedBackup to this event before execute runs.
        /// </summary>
        public event EventHandler BackupCompleted;

        // プロセス間通信
        public System.Runtime.Remoting.Channels.Ipc.IpcServerChannel m_ipcServerChannel;

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.VELRINIXApp
        // 【機能概要】  コンストラクタ
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe VELRINIXApp()
            : base()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            bool bCompleted = false;

            // bCompleted is set only after every step has finished. If any step throws, including
            // a throw out of execute, the finally block disposes the base context. The exception
            // still reaches the caller, because there is no catch.
            try
            {
                // Windows フォーム デザイナ サポートに必要です。
                InitializeComponent();

                // 変数を初期化する
                m_frmProg0270 = null;

                // javaライブラリ ユーザー情報取得
                m_p_cLoginData = null;

                // 保存データ
                m_p_cLoginSettings = null;                              // フレッツ・あずける PROA0130・PROA0360権限情報格納構造体
                m_p_cBackupSettings = null;                             // バックアップ情報管理クラス
                m_p_cWidgetSettings = null;                             // ウィジット表示情報管理クラス
                m_p_cWindowSettings = null;                             // 20130823追加 ウィンドウ表示情報管理クラス
                m_p_cOfficeSettings = null;                             // オフィス情報管理クラス
                m_p_cNoticeSettings = null;                             // フレッツ・あずける お知らせ制御情報管理クラス

                // 移動
                m_moveOverWriteWarning = false;     
                                            
                // 状態保持
                m_p_cConnectSettings = null;                            // フレッツ・あずける 接続状態管理クラス
                m_p_cActiveTime = null;                                 // フレッツ・あずける 操作制御管理クラス
                m_p_cClientData = null;                                 // フレッツ・あずける クライアント情報管理クラス
                m_p_bForceLogout = null;                                // フレッツ・あずける ファイナルタイマー強制ログアウトフラグ
                m_p_bWidgetUploadCancelDialogFlg = null;                // フレッツ・あずける ウィジット実行中メッセージダイアログ表示フラグ

                // 一覧
                m_p_cBackupHistoryList = null;                          // フレッツ・あずける PROG0310画面用バックアップ履歴一覧情報管理配列
                m_p_cRestoreHistoryList = null;                         // フレッツ・あずける PROG0320画面用リストア履歴一覧情報管理配列
                m_p_cDeleteHistoryList = null;                          // 削除履歴一覧情報管理配列

                // 制御
                m_p_cBackupManagement = null;                           // フレッツ・あずける バックアップ情報管理クラス
                m_p_cRestoreManagement = null;                          // フレッツ・あずける リストア情報管理クラス
                m_iDisplayNoticeIdx = -1;                               // フレッツ・あずける PROG0170画面表示用インデックス
                m_iExecBackupFolderIdx = -1;                            // フレッツ・あずける 同期／バックアップ制御用インデックス
                m_p_cNoticeList = null;                                 // フレッツ・あずける お知らせ一覧情報管理配列

                // バージョン
                m_pointLocation = new System.Drawing.Point(0, 0);       // フレッツ・あずける ツールの位置座標
                m_widgetLocation = new System.Drawing.Point(0, 0);      // フレッツ・あずける ウィジットの位置座標
                m_pa_chInstallerDownloadUrl = null;                     // フレッツ・あずける インストーラーダウンロード用URL
                m_iInstallerDownloadPort = 0;                           // フレッツ・あずける インストーラーダウンロード用ポート番号
                m_pa_chInstallerPath = null;                            // フレッツ・あずける バージョンアップ用ファイルがダウンロードされたフォルダの保存先を含んだファイルパス

                m_p_sIeId1 = null;                                // フレッツ・あずける 20131017処理追加
                m_p_sIeValue1 = null;                                  // フレッツ・あずける 20131017処理追加
                m_p_sIeId2 = null;                                  // フレッツ・あずける 20131017処理追加
                m_p_sIeValue2 = null;                            // フレッツ・あずける 20131017処理追加

                // ログインフォーム及びその他各フォーム
                m_p_cImageAuthLoginForm = null;                              // フレッツ・あずける 画像認証ログイン画面権限情報格納構造体
                m_p_cLoginForm = null;                              // フレッツ・あずける ログイン画面権限情報格納構造体
                m_p_cToFolderInputForm = null;                      // フレッツ・あずける バックアップ場所選択画面権限情報格納構造体
                m_p_cFromFolderInputForm = null;                    // フレッツ・あずける バックアップ元フォルダ選択画面権限情報格納構造体
                m_p_cBackupTimingInputForm = null;                      // フレッツ・あずける バックアップ元フォルダ情報管理画面権限情報格納構造体
                m_p_cFoldersForm = null;                                // フレッツ・あずける アカウント切替画面権限情報格納構造体
                m_p_cFolderListScreen = null;                        // フレッツ・あずける データ一覧・設定画面権限情報格納構造体

                // PROG0170
                m_p_cNoticeForm = null;                                 // フレッツ・あずける PROG0170権限情報格納構造体

                // PROG0290
                m_p_cTerminalAuthKeyInputScreen = null;                 // フレッツ・あずける PROG0290権限情報格納構造体

                // PROA0180
                m_p_cFBSPROA0180 = null;                                // フレッツ・あずける PROA0180画面権限情報格納構造体

                // PROA0190
                m_p_cFBSPROA0190 = null;                                // フレッツ・あずける PROA0190画面権限情報格納構造体

                // マイフォルダ情報
                m_p_cMyfolderData = null;                               // マイフォルダファイル情報管理クラス

                // あずけフォルダ情報
                m_p_cGroupfolderData = null;                            // あずけフォルダファイル情報管理クラス

                // 同期ルールフォルダ情報
                m_p_cSyncfolderData = null;                             // 同期ルールフォルダファイル情報管理クラス

                // 自動バックアップフォルダ情報
                m_p_cAutobackupfolderData = null;                       // 自動バックアップフォルダファイル情報管理クラス

                // 手動バックアップフォルダ情報
                m_p_cManualbackupfolderData = null;                     // 手動バックアップフォルダファイル情報管理クラス

                // 自動バックアップフォルダリスト情報
                m_p_cAutobackupfolderList = null;                       // 自動バックアップフォルダ一覧情報管理クラス

                // 手動バックアップフォルダリスト情報
                m_p_cManualbackupfolderList = null;                     // 手動バックアップフォルダ一覧情報管理クラス

                // Created before execute, so the compressor already exists when the tray menu or
                // either PROA screen first uses it.
                m_AfxZipThread = new VELRINIXCompressor();

                //--------------------------------------------------------------------------------
                // スリープ移行時はNetworkStream.Readがブロックしたままになって復帰時にハングアップするのでスリープ状態移行監視用クラスを作成する
                //--------------------------------------------------------------------------------
                m_AfxPcSleep = new CAfxPcSleep();
                // Create receives this context before execute runs, so the sleep monitor is in
                // place before any screen or network work starts.
                m_AfxPcSleep.Create( this );          // プログラムマネージャー

                // 20130823処理追加
                m_strLoginId = null;
                m_strLoginPass = null;
                m_bLaunchIe = false;

                // 20130917処理追加
                m_strPresetLoginId = null;
                m_strPresetLoginPass = null;
                m_bAppInitError = false;

                //--------------------------------------------------------------------------------
                // プロセス間通信初期化
                //--------------------------------------------------------------------------------
                m_ipcServerChannel = new IpcServerChannel( "FletsAzukeruEast" );

                //--------------------------------------------------------------------------------
                // プロセス間通信オブジェクト初期化
                //--------------------------------------------------------------------------------
                m_backupHistoryMarshalObject = new BackupHistoryMarshalObject(); 
                m_bIsOemPlanStorageOnly = false;
                // registerIpcChannel needs both the channel and the marshal object, which is why
                // both are created in the steps just above it.
                registerIpcChannel();

                // Subscribed before execute, so the handler is attached before any screen or timer
                // exists.
                this.BackupCompleted += new EventHandler(completedBackup);

                // execute performs the whole startup inside the constructor. When a maker returns
                // an error code, execute calls exitApplication and sets AppInitError instead of
                // throwing, so the constructor still completes.
                execute();

                bCompleted = true;
            }
            finally
            {
                if (!bCompleted)
                {
                    // base.Dispose(true) calls ApplicationContext's own Dispose(bool) directly,
                    // not this class's override, so releaseResources does not run on this path.
                    base.Dispose(true);
                }
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.Dispose
        // 【機能概要】  リソース解放処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        protected override void Dispose( bool disposing )
        {
            // Only the disposing path releases this class's unmanaged buffers, forms and IPC
            // channel. When disposing is false, as when the ApplicationContext finalizer runs,
            // only the base context is disposed.
            if (disposing)
            {
                try
                {
                    // releaseResources runs inside try/finally, so the base context is disposed
                    // even if releasing one of the resources throws.
                    releaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.releaseResources
        // 【機能概要】  メモリ解放処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
		private unsafe void releaseResources()
		{
			//--------------------------------------------------------------------------------
			// タイマー・バックグラウンドタスク停止
			//--------------------------------------------------------------------------------
			if (null != tmrNotice &&
				tmrNotice.Enabled)
				tmrNotice.Enabled = false;
			// All timers are switched off, and both workers are asked to cancel, before any memory
			// is freed. This stops further ticks of handlers such as tmrForceLogout_Tick, which
			// dereference these pointers, during teardown.
			if (null != tmrBackup &&
				tmrBackup.Enabled)
				tmrBackup.Enabled = false;
			if (null != tmrForceLogout &&
				tmrForceLogout.Enabled)
				tmrForceLogout.Enabled = false;
			// CancelAsync only sets CancellationPending and returns at once; it does not wait for
			// DoWork to stop.
			if (null != bwNotice &&
				bwNotice.IsBusy)
				bwNotice.CancelAsync();
			if (null != bwUpdate &&
				bwUpdate.IsBusy)
				bwUpdate.CancelAsync();

			//--------------------------------------------------------------------------------
			// メモリ解放処理
			//--------------------------------------------------------------------------------

			// 保存データ
			if( null != m_p_cLoginData )
			{
                // Each pointer is copied to a local, freed with its type's Free using a count of
                // 1, and then the field is set to null. A second call to this method therefore
                // skips it.
                LoginData* p_cLoginData = m_p_cLoginData;
				if (p_cLoginData != null)
					VELRINIXLoginData.Free(p_cLoginData, 1);
				m_p_cLoginData = null;
			}
			if( null != m_p_cLoginSettings )
			{
                LoginSettings* p_cLoginSettings = m_p_cLoginSettings;
				if (p_cLoginSettings != null)
					VELRINIXLoginSettings.Free(p_cLoginSettings, 1);
				m_p_cLoginSettings = null;
			}
			if( null != m_p_cBackupSettings )
			{
                BackupSettings* p_cBackupSettings = m_p_cBackupSettings;
				if (p_cBackupSettings != null)
					VELRINIXBackupSettings.Free(p_cBackupSettings, 1);
				m_p_cBackupSettings = null;
			}
			if( null != m_p_cWidgetSettings )
			{
                WidgetSettings* p_cWidgetSettings = m_p_cWidgetSettings;
				if (p_cWidgetSettings != null)
					VELRINIXWidgetSettings.Free(p_cWidgetSettings, 1);
				m_p_cWidgetSettings = null;
			}
			if( null != m_p_cWindowSettings )
			{ 
                WindowSettings* p_cWindowSettings = m_p_cWindowSettings;
				if (p_cWindowSettings != null)
					VELRINIXWindowSettings.Free(p_cWindowSettings, 1);
				m_p_cWindowSettings = null;
			}
			if( null != m_p_cOfficeSettings )
			{
                OfficeSettings* p_cOfficeSettings = m_p_cOfficeSettings;
				if (p_cOfficeSettings != null)
					VELRINIXOfficeSettings.Free(p_cOfficeSettings, 1);
				m_p_cOfficeSettings = null;
			}
			if( null != m_p_cNoticeSettings )
			{
                NoticeSettings* p_cNoticeSettings = m_p_cNoticeSettings;
				if (p_cNoticeSettings != null)
					VELRINIXNoticeSettings.Free(p_cNoticeSettings, 1);
				m_p_cNoticeSettings = null;
			}

			// 状態保持
			if( null != m_p_cConnectSettings )
			{
                ConnectSettings* p_cConnectSettings = m_p_cConnectSettings;
				if (p_cConnectSettings != null)
					VELRINIXConnectSettings.Free( p_cConnectSettings,1);
				m_p_cConnectSettings = null;
			}
			if( null != m_p_cActiveTime )
			{
                ActiveTime* p_cActiveTime = m_p_cActiveTime;
				if (p_cActiveTime != null)
					VELRINIXActiveTime.Free(p_cActiveTime,1);
				m_p_cActiveTime = null;
			}
			if( null != m_p_cClientData )
			{
                ClientData* p_cClientData = m_p_cClientData;
				if (p_cClientData != null)
					VELRINIXClientData.Free(p_cClientData, 1);
				m_p_cClientData = null;
			}
			if( null != m_p_bForceLogout )
			{		// ファイナルタイマー強制ログアウトフラグ
				// The two flag buffers are released with VELRINIXCommon.Free rather than with a
				// type-specific Free.
				VELRINIXCommon.Free(m_p_bForceLogout);
				m_p_bForceLogout = null;
			}
			if( null != m_p_bWidgetUploadCancelDialogFlg )
			{	// ウィジット実行中メッセージダイアログ表示フラグ
				VELRINIXCommon.Free(m_p_bWidgetUploadCancelDialogFlg);
				m_p_bWidgetUploadCancelDialogFlg = null;
			}

			// 一覧	
			if (m_p_cBackupHistoryList != null )
			{ 
                HistoryList* p_cBackupHistoryList = m_p_cBackupHistoryList;
				if (p_cBackupHistoryList != null)
					VELRINIXHistoryList.Free(p_cBackupHistoryList, 1);
                m_p_cBackupHistoryList = null;
			}
			if( null != m_p_cRestoreHistoryList )
			{ 
                HistoryList* p_cRestoreHistoryList = m_p_cRestoreHistoryList;
				if (p_cRestoreHistoryList != null)
					VELRINIXHistoryList.Free(p_cRestoreHistoryList, 1);
				m_p_cRestoreHistoryList = null;
			}
			if( null != m_p_cDeleteHistoryList )
			{ 
                HistoryList* p_cDeleteHistoryList = m_p_cDeleteHistoryList;
				if (p_cDeleteHistoryList != null)
					VELRINIXHistoryList.Free(p_cDeleteHistoryList, 1);
				m_p_cDeleteHistoryList = null;
			}
		
			// 制御
			if( null != m_p_cBackupManagement )
			{
                System.IDisposable cTemp;
				// Managed members are disposed through IDisposable and then cleared. Every form
				// field below follows the same pattern.
				cTemp = (System.IDisposable)m_p_cBackupManagement;
				if( cTemp != null ) cTemp.Dispose();
				m_p_cBackupManagement = null;
			}
			if( null != m_p_cRestoreManagement )
			{
                System.IDisposable cTemp;
				cTemp = (System.IDisposable)m_p_cRestoreManagement;
				if( cTemp != null ) cTemp.Dispose();
				m_p_cRestoreManagement = null;
			}
			if( null != m_p_cNoticeList )
			{ 
                NoticeList* p_cNoticeList = m_p_cNoticeList;
				if (p_cNoticeList != null)
					VELRINIXNoticeList.Free(p_cNoticeList, 1);
				m_p_cNoticeList = null;
			}


			// バージョンアップ
			if( null != m_pa_chInstallerDownloadUrl )
			{
				VELRINIXCommon.Free(m_pa_chInstallerDownloadUrl);
                m_pa_chInstallerDownloadUrl = null;
			}
			if( null != m_pa_chInstallerPath )
			{
				VELRINIXCommon.Free(m_pa_chInstallerPath);
				m_pa_chInstallerPath = null;
			}

			// 20131017処理追加
			if (null != m_p_sIeId1)
                m_p_sIeId1 = null;
			// The browser id/value strings are managed, so they are only dropped here.
			if (null != m_p_sIeValue1)
				m_p_sIeValue1 = null;
			if (null != m_p_sIeId2)
				m_p_sIeId2 = null;
			if (null != m_p_sIeValue2)
				m_p_sIeValue2 = null;

			// ログインフォーム及びその他フォーム
			if( null != m_p_cImageAuthLoginForm )
			{
                System.IDisposable cTemp;
				cTemp = (System.IDisposable)m_p_cImageAuthLoginForm;
				if( cTemp != null ) cTemp.Dispose();
				m_p_cImageAuthLoginForm = null;
			}
			if( null != m_p_cLoginForm )
			{
                System.IDisposable cTemp;
				cTemp = (System.IDisposable)m_p_cLoginForm;
				if( cTemp != null ) cTemp.Dispose();
				m_p_cLoginForm = null;
			}
			if( null != m_p_cToFolderInputForm )
			{
                System.IDisposable cTemp;
				cTemp = (System.IDisposable)m_p_cToFolderInputForm;
				if( cTemp != null ) cTemp.Dispose();
				m_p_cToFolderInputForm = null;
			}
			if( null != m_p_cFromFolderInputForm )
			{
                System.IDisposable cTemp;
				cTemp = (System.IDisposable)m_p_cFromFolderInputForm;
				if( cTemp != null ) cTemp.Dispose();
				m_p_cFromFolderInputForm = null;
			}
			if( null != m_p_cBackupTimingInputForm )
			{
                System.IDisposable cTemp;
				cTemp = (System.IDisposable)m_p_cBackupTimingInputForm;
				if( cTemp != null ) cTemp.Dispose();
				m_p_cBackupTimingInputForm = null;
			}
			if( null != m_p_cFoldersForm )
			{
                System.IDisposable cTemp;
				cTemp = (System.IDisposable)m_p_cFoldersForm;
				if( cTemp != null ) cTemp.Dispose();
				m_p_cFoldersForm = null;
			}
			if( null != m_p_cFolderListScreen )
			{
                System.IDisposable cTemp;
				cTemp = (System.IDisposable)m_p_cFolderListScreen;
				if( cTemp != null ) cTemp.Dispose();
				m_p_cFolderListScreen = null;
			}

			// PROG0170
			if( null != m_p_cNoticeForm )
			{
                System.IDisposable cTemp;
				cTemp = (System.IDisposable)m_p_cNoticeForm;
				if( cTemp != null ) cTemp.Dispose();
				m_p_cNoticeForm = null;
			}

			// PROG0290
			if( null != m_p_cTerminalAuthKeyInputScreen )
			{
                System.IDisposable cTemp;
				cTemp = (System.IDisposable)m_p_cTerminalAuthKeyInputScreen;
				if( cTemp != null ) cTemp.Dispose();
				m_p_cTerminalAuthKeyInputScreen = null;
			}

			// PROA0180
			if( null != m_p_cFBSPROA0180 )
			{
                System.IDisposable cTemp;
				cTemp = (System.IDisposable)m_p_cFBSPROA0180;
				if( cTemp != null ) cTemp.Dispose();
				m_p_cFBSPROA0180 = null;
			}

			// PROA0190
			if( null != m_p_cFBSPROA0190 )
			{
                System.IDisposable cTemp;
				cTemp = (System.IDisposable)m_p_cFBSPROA0190;
				if( cTemp != null ) cTemp.Dispose();
				m_p_cFBSPROA0190 = null;
			}

			// マイフォルダ情報
			if( null != m_p_cMyfolderData )
			{
				// FileData structures are freed straight from the field with a count of 1, without
				// the local copy used above.
				VELRINIXFileData.Free(m_p_cMyfolderData, 1);
				m_p_cMyfolderData = null;
			}

			// あずけフォルダ情報
			if( null != m_p_cGroupfolderData )
			{
				VELRINIXFileData.Free(m_p_cGroupfolderData, 1);
				m_p_cGroupfolderData = null;
			}

			// 同期ルールフォルダ情報
			if( null != m_p_cSyncfolderData )
			{
				VELRINIXFileData.Free(m_p_cSyncfolderData, 1);
				m_p_cSyncfolderData = null;
			}

			// 自動バックアップフォルダ情報
			if( null != m_p_cAutobackupfolderData )
			{
				VELRINIXFileData.Free(m_p_cAutobackupfolderData, 1);
				m_p_cAutobackupfolderData = null;
			}

			// 手動バックアップフォルダ情報
			if( null != m_p_cManualbackupfolderData )
			{
				VELRINIXFileData.Free(m_p_cManualbackupfolderData, 1);
				m_p_cManualbackupfolderData = null;
			}

			// 自動バックアップフォルダリスト情報
			if( null != m_p_cAutobackupfolderList )
			{
                FileList* p_cAutobackupfolderList = m_p_cAutobackupfolderList;
				if (p_cAutobackupfolderList != null)
					VELRINIXFileList.Free(p_cAutobackupfolderList, 1);
				m_p_cAutobackupfolderList = null;
			}

			// 手動バックアップフォルダリスト情報
			if( null != m_p_cManualbackupfolderList )
			{
                FileList* p_cManualbackupfolderList = m_p_cManualbackupfolderList;
				if (p_cManualbackupfolderList != null)
					VELRINIXFileList.Free(p_cManualbackupfolderList, 1);
				m_p_cManualbackupfolderList = null;
			}

			//--------------------------------------------------------------------------------
			// プロセス間通信終了
			//--------------------------------------------------------------------------------
			try
			{
				// The flag is cleared on the marshal object before the channel goes away. A
				// process that reads it while the channel is still registered therefore sees no
				// automatic backup running.
				m_backupHistoryMarshalObject.IsAutoBackupExecuting = false;
				// UnregisterChannel throws RemotingException when the channel is not registered.
				// That case is caught and only written to the debug output, so the rest of the
				// teardown still runs.
				ChannelServices.UnregisterChannel( m_ipcServerChannel );
			}
			catch( System.Runtime.Remoting.RemotingException e )
			{
				Debug.WriteLine( e );
			}

			// Disposing the container last disposes the tray icon, menu and timers that
			// makeComponent registered with it. The two BackgroundWorkers were not added to it.
			if (components != null)
			{
				System.IDisposable cTemp;
				cTemp = (System.IDisposable)components;
				if( cTemp != null ) cTemp.Dispose();
			}
		}

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.InitializeComponent
        // 【機能概要】  Windows フォーム デザイナ サポートに必要なメソッド
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void InitializeComponent()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            components = new System.ComponentModel.Container();
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.cmsTaskTrayMenu_Opening
        // 【機能概要】  タスクトレイメニュー表示のイベント発生
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe void cmsTaskTrayMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // ウィジットバックアップ中
            if (m_p_bWidgetUploadCancelDialogFlg != null &&
                *m_p_bWidgetUploadCancelDialogFlg)   // ウィジット残留実行中
            {
                // ウィジットバックアップ中はメニュー表示しない。disableでもマウスホバー時に表示されてしまうため。
                e.Cancel = true;
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.ntiTaskTray_mouseDoubleClick
        // 【機能概要】  ダブルクリックイベント発生
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void ntiTaskTray_mouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // 戻り値
            int iRet = 0;

            // ツールを表示する
            iRet = showThisTool();
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.tsmSettings_Click
        // 【機能概要】  タスクトレイメニュー表示の設定画面表示のクリックイベント発生
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void tsmSettings_Click(object sender, System.EventArgs e)
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // 戻り値
            int iRet = 0;

            // ツールを表示する
            iRet = showThisTool();
        }

        //--------------------------------------------------------------------------------
        // 【ID】        BELLABEX-TM-INC-S-008-006
        // 【処理名】    VELRINIXApp.tsmVersion_Click
        // 【機能概要】  タスクトレイメニュー表示のバージョン表示のクリックイベント発生
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void tsmVersion_Click(object sender, System.EventArgs e)
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // データ一覧画面のメニューと同じバージョン情報画面を開く
            if (null != m_p_cFolderListScreen)
            {
                // Reuses the data list screen's About handler. When that screen is not open, the
                // click does nothing.
                m_p_cFolderListScreen.tmiAbout_Click(sender, e);
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.tsmCompressLogAndSettings_Click
        // 【機能概要】  タスクトレイメニュー表示のログ・設定ファイルの出力クリックイベント発生
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void tsmCompressLogAndSettings_Click(object sender, System.EventArgs e)
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // ローカル変数
            int iRet = 0;

            // ログファイルをZipファイルに圧縮する処理を開始する
            if (m_AfxZipThread.IsBusy())
            {
                // A second request while a compression is running is refused with error code 3002
                // instead of starting another compression.
                iRet = 3002;
            }
            else
            {
                m_AfxZipThread.AsyncCompress();
            }

            // エラーが発生していたらメッセージを表示する
            if (iRet != 0)
            {
                // システムメッセージ出力
                VELRINIXCommon.displayError(iRet);
                return;
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.tmrNotice_Tick
        // 【機能概要】  お知らせ情報取得のタイマー処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void tmrNotice_Tick(object sender, System.EventArgs e)
        {
            // 【引数】     なし
            // 【戻り値】   なし

            //--------------------------------------------------------------------------------
            // メイン処理
            //--------------------------------------------------------------------------------

            // 最新のお知らせを取得する
            asyncLoadNotice();      // フレッツ・あずける お知らせ情報取得の非同期バックグラウンド化処理

            // 外部設定取得
            asyncLoadExternalDefInfo();
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.bwNotice_ProgressChanged
        // 【機能概要】  
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void bwNotice_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // 【引数】     なし
            // 【戻り値】   なし

        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.bwNotice_RunWorkerCompleted
        // 【機能概要】  
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe void bwNotice_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // ローカル変数
            int iRet = 0;

            // 例外が発生したかどうか
            if (null != e.Error)
            {
                // DoWork must fail with an exception whose Message is a decimal error code.
                // Convert.ToInt32 throws FormatException for any other message, and that exception
                // would escape this handler.
                iRet = Convert.ToInt32(e.Error.Message);        // エラーコード

                // The notice list is refreshed even after a failure, before the error is
                // classified below.
                if (null != m_p_cNoticeList)
                    VELRINIXListFunction.refreshNoticeList(m_p_cNoticeList, false);
            }
            // キャンセルされたかどうか
            else if (e.Cancelled)
            {
                // すでに別のタイミングで他の機能よりバックグラウンド処理が
                // キャンセルされていた場合は何もしない
                return;
            }
            else
            {
                // On success the list is refreshed. If it holds at least one notice, it is
                // searched from m_iDisplayNoticeIdx; if it is empty, the index is set to -1 so no
                // stale notice is shown.
                if (null != m_p_cNoticeList)
                {
                    VELRINIXListFunction.refreshNoticeList(m_p_cNoticeList, false);
                    // お知らせ情報が取得できていたら表示するお知らせを検索する
                    if (0 < VELRINIXListFunction.getNoticeCount(m_p_cNoticeList))
                    {
                        // searchDispNoticeForm does nothing while m_iDisplayNoticeIdx is negative.
                        // A fetch on its own therefore opens a notice only when a start index has
                        // already been set.
                        searchDispNoticeForm();
                    }
                    else
                    {
                        m_iDisplayNoticeIdx = -1;
                    }
                }
                // The success path returns here, so the retry check below is reached only from the
                // error branch.
                return;
            }

            // リトライ可能なエラーでない場合はエラー表示する
            if (!VELRINIXCommon.unexpectedErrorRetryableFlag(iRet))
            {
                // システムメッセージ出力
                VELRINIXCommon.displayError(iRet);
                // Errors that unexpectedErrorRetryableFlag reports as retryable are not shown, and
                // nothing more happens until the next tmrNotice tick.
                return;
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.bwUpdate_ProgressChanged
        // 【機能概要】  
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void bwUpdate_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // 【引数】     なし
            // 【戻り値】   なし

        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.bwUpdate_RunWorkerCompleted
        // 【機能概要】  
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe void bwUpdate_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // ローカル変数
            int iRet = 0;

            // 例外が発生したかどうか
            if (null != e.Error)
            {
                // Same convention as the notice worker: the exception message must be a numeric
                // error code, which is then shown below.
                iRet = Convert.ToInt32(e.Error.Message);        // エラーコード
            }
            // キャンセルされたかどうか
            else if (e.Cancelled)
            {
                // すでに別のタイミングで他の機能よりバックグラウンド処理が
                // キャンセルされていた場合は何もしない
                return;
            }
            else
            {
                // インストーラーを起動し、アプリケーションを閉じて処理終了
                Process.Start(new string(m_pa_chInstallerPath));
                // The installer is started first and the application exits straight after, without
                // waiting for the installer process to finish.
                exitApplication();
                return;
            }

            // システムメッセージ出力
            VELRINIXCommon.displayError(iRet);
            return;
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.tmrForceLogout_Tick
        // 【機能概要】  強制ログアウトを実施
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe void tmrForceLogout_Tick(object sender, System.EventArgs e)
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // 強制ログアウト実施
            if (null != m_p_bForceLogout &&
                *m_p_bForceLogout)
            {
                // ログアウト後共通の処理を実施
                afterLogout();

                // ログインフォームを開く
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0180);
                // Returning here skips the pending backup and restore checks for this tick. Those
                // checks run again on a later tick in which the flag is false.
                return;
            }

            // 強制表示する自動バックアップ情報があればデータ一覧画面を表示する
            if (null != m_p_cBackupManagement &&
                null != m_p_cBackupManagement.getForceDisplayClientAutobackupId() &&
                0 < m_p_cBackupManagement.getForceDisplayClientAutobackupId().Length)
            {
                // Only one screen is opened per tick. A pending automatic backup id takes
                // precedence, and a pending restore id waits for a tick in which no backup id is
                // set.
                openForm(((byte)Module1.VELRINIXProgramIndex.PROG0190), m_p_cBackupManagement.getForceDisplayClientAutobackupId(), null, false, false);

                // 再帰的に設定フォームを起動しないようにプロパティは初期化する
                m_p_cBackupManagement.setForceDisplayClientAutobackupId(null);
            }
            // 強制表示するリストア情報があればデータ一覧画面を表示する
            else if (null != m_p_cRestoreManagement &&
                null != m_p_cRestoreManagement.getForceDisplayClientRestoreId() &&
                0 < m_p_cRestoreManagement.getForceDisplayClientRestoreId().Length)
            {
                // openForm for PROG0190 leaves an already open data list screen in place and
                // passes the id on to openFolderListScreen.
                openForm(((byte)Module1.VELRINIXProgramIndex.PROG0190), null, m_p_cRestoreManagement.getForceDisplayClientRestoreId(), false, false);

                // 再帰的に設定フォームを起動しないようにプロパティは初期化する
                m_p_cRestoreManagement.setForceDisplayClientRestoreId(null);
            }
        }
        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.execute
        // 【機能概要】  アプリケーション起動処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void execute()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // ローカル変数
            int iRet = 0;           // エラーコード
            // Set only when makeConnectSettings fails with a code other than 3601.
            bool bExitApplication = false;   // アプリケーション終了フラグ

            // The do/while(false) block lets each failed step break out to the shared error path
            // below. The success path returns from inside the block instead.
            do
            {
                // AfxExtendフォーマット文字列クラス初期化
                iRet = AfxExtendFormat.init();
                if (0 != iRet)
                    break;

                // javaライブラリ ユーザー情報取得
                iRet = makeLoginData();       
                // makeLoginData must succeed before anything else is built, because other methods
                // here read the account id, service status and OEM code through m_p_cLoginData.
                if (0 != iRet) 
                    break;

                // 保存データ
                iRet = makeLoginSettings();   
                if (0 != iRet) 
                    break;

                // 状態保持
                iRet = makeConnectSettings(); 
                // A failure of any maker, including the connect settings, shows an error and ends
                // the application.
                if (0 != iRet)
                {
                    // データファイル形式が旧データのとき
                    if (3601 == iRet)
                    {
                        // 3601 is the one error that is shown and then cleared. Startup then
                        // carries on with the client data and the folder structures after the
                        // message.
                        VELRINIXCommon.displayError(3601);
                        iRet = 0;
                    }
                    else
                    {
                        // その他異常系ではアプリケーションを終了させる
                        bExitApplication = true;
                        break;
                    }
                }

                // 状態保持
                iRet = makeClientData();      
                // Each maker below returns 0 on success. The first nonzero code leaves the block,
                // and every structure built so far remains allocated until releaseResources frees
                // it.
                if (0 != iRet) 
                    break;

                // 状態保持
                iRet = makeForceLogout();     
                // Allocates the shared force-logout flag that every screen is given and that
                // tmrForceLogout_Tick reads.
                if (0 != iRet) 
                    break;

                // 状態保持
                iRet = makeWidgetUploadCancelDialogFlg();     
                // Allocates the widget dialog flag that the tray menu's Opening handler reads.
                if (0 != iRet)
                    break;
            
                // フォルダ情報
                iRet = makeMyfolderData();    
                // The five folder data structures and the two folder lists are built in a fixed
                // order. They are later handed to the login, image login and folders screens.
                if (0 != iRet) 
                    break;

                // フォルダ情報
                iRet = makeGroupfolderData(); 
                if (0 != iRet) 
                    break;

                // フォルダ情報
                iRet = makeSyncfolderData();  
                if (0 != iRet) 
                    break;

                // フォルダ情報
                iRet = makeAutobackupfolderData();    
                if (0 != iRet) 
                    break;

                // フォルダ情報
                iRet = makeManualbackupfolderData();  
                if (0 != iRet) 
                    break;

                // フォルダ情報
                iRet = makeAutobackupfolderList();    
                if (0 != iRet) 
                    break;

                // フォルダ情報
                iRet = makeManualbackupfolderList();  
                if (0 != iRet) 
                    break;

                // 起動時はログインフォームを起動する
                openForm((byte)Module1.VELRINIXProgramIndex.PROG0180);

                // 最低限初期化できていたらメニュー表示できるようにする
                makeComponent();                    // コンポーネントを作成する
                // The login screen is opened before makeComponent. When makeTaskTrayMenu runs, the
                // login screen field is therefore set and not disposed, so the capacity item is
                // left out of the first menu. All timers are still disabled at this point.
                return;
            } while (false);

            // エラー処理
            VELRINIXCommon.displayError(iRet);       // システムメッセージ出力

            // アプリケーション終了
            if (bExitApplication || 0 != iRet)
            {
                // Every break above leaves iRet nonzero, so reaching this point after displayError
                // always ends the application and marks AppInitError. exitApplication checks the
                // tray icon, timers and workers for null, because on this path makeComponent never
                // ran.
                exitApplication();
                this.AppInitError = true;
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.makeComponent
        // 【機能概要】  タスクトレイ表示処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void makeComponent()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // ローカル変数
            System.Drawing.Icon cIcon = null;
            cIcon = null;

            // A new container replaces the one made by InitializeComponent. The tray icon, menu
            // and timers are registered with it so that releaseResources disposes them together.
            components = new System.ComponentModel.Container();

            cmsTaskTrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            tsmSettings = new System.Windows.Forms.ToolStripMenuItem();
            tsmWeb = new System.Windows.Forms.ToolStripMenuItem();
            tsmAdminSettings = new System.Windows.Forms.ToolStripMenuItem();
            tsmAutoDeleteList = new System.Windows.Forms.ToolStripMenuItem();
            tsmAutoDeleteMailSetting = new System.Windows.Forms.ToolStripMenuItem();
            tsmVersion = new System.Windows.Forms.ToolStripMenuItem();
            tsmCompressLogAndSettings = new System.Windows.Forms.ToolStripMenuItem();
            tsmStorageRemainingCapacity = new System.Windows.Forms.ToolStripMenuItem();
            tsmExit = new System.Windows.Forms.ToolStripMenuItem();

            ntiTaskTray = new System.Windows.Forms.NotifyIcon(components);

            tmrNotice = new System.Windows.Forms.Timer(components);
            // Both workers are created without the container, so disposing the container does not
            // dispose them.
            bwNotice = new System.ComponentModel.BackgroundWorker();
            
            tmrBackup = new System.Windows.Forms.Timer(components);
            bwUpdate = new System.ComponentModel.BackgroundWorker();

            tmrForceLogout = new System.Windows.Forms.Timer(components);

            // 
            // cmsTaskTrayMenu
            // 
            this.cmsTaskTrayMenu.Items.Add(this.tsmExit);
            // Only the exit item is added here. makeTaskTrayMenu, called at the end, clears this
            // and builds the full item list.
            this.cmsTaskTrayMenu.Name = "cmsTaskTrayMenu";
            this.cmsTaskTrayMenu.Size = new System.Drawing.Size(173, 70);
            this.cmsTaskTrayMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsTaskTrayMenu_Opening);
            // 
            // tsmSettings
            // 
			this.tsmSettings.Name = "tsmSettings";
			this.tsmSettings.Size = new System.Drawing.Size(172, 22);
			this.tsmSettings.Text = "ツールを表示する";
			// The show-tool menu item and a double-click on the tray icon both go through
			// showThisTool.
			this.tsmSettings.Click += new System.EventHandler(this.tsmSettings_Click);
            // 
            // tsmWeb
            // 
            this.tsmWeb.Name = "tsmWeb";
			this.tsmWeb.Size = new System.Drawing.Size(172, 22);
			// The web, admin and auto-delete items are wired to their handlers here whether or not
			// makeTaskTrayMenu later shows them.
			this.tsmWeb.Text = "サービス紹介ページ";
			this.tsmWeb.Click += new System.EventHandler(this.tsmWeb_Click);
			// 
			// tsmAdminSettings
			// 
			this.tsmAdminSettings.Name = "tsmAdminSettings";
			this.tsmAdminSettings.Size = new System.Drawing.Size(172, 22);
			this.tsmAdminSettings.Text = "管理者設定";
			this.tsmAdminSettings.Click += new System.EventHandler(this.tsmAdminSettings_Click);
			// 
			// tsmAutoDeleteList
			// 
			this.tsmAutoDeleteList.Name = "tsmAutoDeleteList";
			this.tsmAutoDeleteList.Size = new System.Drawing.Size(172, 22);
			this.tsmAutoDeleteList.Text = "自動削除設定状況一覧";
			this.tsmAutoDeleteList.Click += new System.EventHandler(tsmAutoDeleteList_Click);
			// 
			// tsmAutoDeleteMailSetting
			// 
			this.tsmAutoDeleteMailSetting.Name = "tsmAutoDeleteMailSetting";
			this.tsmAutoDeleteMailSetting.Size = new System.Drawing.Size(172, 22);
			this.tsmAutoDeleteMailSetting.Text = "自動削除事前メール通知設定";
			this.tsmAutoDeleteMailSetting.Click += new System.EventHandler(this.tsmAutoDeleteMailSetting_Click);
			// 
			// tsmVersion
			// 
            this.tsmVersion.Name = "tsmVersion";
            this.tsmVersion.Size = new System.Drawing.Size(172, 22);
            // The version label is read from the running executable's file version resource each
            // time makeComponent runs.
            this.tsmVersion.Text = "バージョン：v" + FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;
            this.tsmVersion.Click += new System.EventHandler(this.tsmVersion_Click);
			//
			// tsmExit
			// 
			this.tsmExit.Name = "tsmExit";
			this.tsmExit.Size = new System.Drawing.Size(172, 22);
			this.tsmExit.Text = "終了する";
			this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
			// 
			// tsmCompressLogAndSettings
			// 
			this.tsmCompressLogAndSettings.Name = "tsmCompressLogAndSettings";
			this.tsmCompressLogAndSettings.Size = new System.Drawing.Size(172, 22);
			this.tsmCompressLogAndSettings.Text = "ログ・設定ファイルの出力";
			this.tsmCompressLogAndSettings.Click += new System.EventHandler(this.tsmCompressLogAndSettings_Click);
			// 
			// tsmStorageRemainingCapacity
			// 
			this.tsmStorageRemainingCapacity.Name = "tsmStorageRemainingCapacity";
			this.tsmStorageRemainingCapacity.Size = new System.Drawing.Size(172, 22);
			this.tsmStorageRemainingCapacity.Text = "容量確認";
			this.tsmStorageRemainingCapacity.Click += new System.EventHandler(this.tsmStorageRemainingCapacity_Click);
			
			//
			// ntiTaskTray
			//
			this.ntiTaskTray.ContextMenuStrip = this.cmsTaskTrayMenu;
			this.ntiTaskTray.Visible = true;
			this.ntiTaskTray.Text = "フレッツ・あずけ〜る\u3000専用ツール";
			
			//--------------------------------------------------------------------------------
			// トレイアイコンの設定[通常]
			//--------------------------------------------------------------------------------
			if (VELRINIXCommon.getIconOfTaskTrayNormal(ref cIcon)) {
				ntiTaskTray.Icon = cIcon;
			}
            this.ntiTaskTray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ntiTaskTray_mouseDoubleClick);

            //
            // tmrNotice
            // 
            this.tmrNotice.Enabled = false;
            // Tick handlers are attached while Enabled is false and no Interval is set here. Each
            // timer stays off, at the Windows Forms default interval, until a caller enables it.
            this.tmrNotice.Tick += new System.EventHandler(this.tmrNotice_Tick);

            //
            // bwNotice
            // 
            this.bwNotice.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwNotice_DoWork);
            // The ProgressChanged handlers of both workers are empty, so progress reports from
            // DoWork have no visible effect.
            this.bwNotice.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwNotice_ProgressChanged);
            this.bwNotice.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwNotice_RunWorkerCompleted);
            this.bwNotice.WorkerReportsProgress = true;
            // WorkerSupportsCancellation must be true for the CancelAsync calls in exitApplication
            // and releaseResources, which would otherwise throw InvalidOperationException.
            this.bwNotice.WorkerSupportsCancellation = true;

            //
            // tmrBackup
            // 
            this.tmrBackup.Enabled = false;
            this.tmrBackup.Tick += new System.EventHandler(this.tmrBackup_Tick);

            //
            // bwUpdate
            // 
            this.bwUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwUpdate_DoWork);
            this.bwUpdate.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwUpdate_ProgressChanged);
            this.bwUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwUpdate_RunWorkerCompleted);
            this.bwUpdate.WorkerReportsProgress = true;
            this.bwUpdate.WorkerSupportsCancellation = true;

            //
            // tmrForceLogout
            // 
            this.tmrForceLogout.Enabled = false;
            this.tmrForceLogout.Tick += new System.EventHandler(this.tmrForceLogout_Tick);

			//
			// タスクトレイメニュー作成
			//
			makeTaskTrayMenu();
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.openForm
        // 【機能概要】  画面開く処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void openForm(int iFormType, string p_sForceDisplayClientAutobackupId, string p_sForceDisplayClientRestoreId, bool bForceDisplayAutoDeleteList, bool bForceDisplayAutoDeleteMailSetting)
        {
            // 引数
            // iFormType                                開く画面の情報
            // p_sForceDisplayClientAutobackupId        自動バックアップ情報
            // p_sForceDisplayClientRestoreId           リストア情報
            //
            // 戻り値
            // なし

            //--------------------------------------------------------------------------------
            // 他に表示中のフォームを閉じる処理
            //--------------------------------------------------------------------------------

            // すでに表示している場合は他の画面を閉じない
            if (iFormType == ((byte)Module1.VELRINIXProgramIndex.PROG0290) &&
                null != m_p_cTerminalAuthKeyInputScreen)
            {
            }
            // PROA0180
            else if (((byte)Module1.VELRINIXProgramIndex.PROA0180) == iFormType)  // FBSPROA0180選択
            {
                // Opening PROA0180 closes every other screen, including the data list screen.
                // PROA0180 itself is kept, so the open step below can activate it.
                closeAllForm(((byte)Module1.VELRINIXProgramIndex.PROA0180));
            }
            // PROA0190
            else if (((byte)Module1.VELRINIXProgramIndex.PROA0190) == iFormType)  // FBSPROA0190選択
            {
                // Same rule for PROA0190: everything else closes and PROA0190 is kept.
                closeAllForm(((byte)Module1.VELRINIXProgramIndex.PROA0190));
            }
            // PROG0180
            else if (((byte)Module1.VELRINIXProgramIndex.PROG0180) == iFormType)  // VELRINIXLoginForm
            {
                // Opening the login screen closes every screen first. An open login screen is
                // therefore closed, its field cleared, and a fresh one created by openLoginForm
                // below.
                closeAllForm();
            }
            else    // それ以外はデータ一覧画面以外を終了
            {
                // Every other type, including PROG0290 when it is not yet open, closes everything
                // except the data list screen.
                closeAllForm(((byte)Module1.VELRINIXProgramIndex.PROG0190));
            }

            //--------------------------------------------------------------------------------
            // 画面を開く処理
            //--------------------------------------------------------------------------------

            if (((byte)Module1.VELRINIXProgramIndex.PROG0210) == iFormType)  // VELRINIXImageAuthLoginForm選択
            {
                // A type that matches none of these checks only closes screens and opens nothing.
                openImageAuthLoginForm();
            }

            // PROG0180
            if (((byte)Module1.VELRINIXProgramIndex.PROG0180) == iFormType)  // VELRINIXLoginForm選択
            {
                openLoginForm();
            }

            if (((byte)Module1.VELRINIXProgramIndex.PROG0200) == iFormType)  // VELRINIXToFolderInputForm選択
            {
                openToFolderInputForm();
            }

            if (((byte)Module1.VELRINIXProgramIndex.PROG0220) == iFormType)  // VELRINIXFromFolderInputForm選択
            {
                openFromFolderInputForm();
            }

            if (((byte)Module1.VELRINIXProgramIndex.PROG0230) == iFormType)  // VELRINIXBackupTimingInputForm選択
            {
                openBackupTimingInputForm();
            }

            if (((byte)Module1.VELRINIXProgramIndex.PROG0320) == iFormType)  // VELRINIXFoldersForm選択
            {
                openFoldersForm();
            }

            if (((byte)Module1.VELRINIXProgramIndex.PROG0190) == iFormType)   // VELRINIXFolderListForm選択
            {
                // Only the data list screen receives the four extra arguments; every other opener
                // ignores them.
                openFolderListScreen(p_sForceDisplayClientAutobackupId, p_sForceDisplayClientRestoreId, bForceDisplayAutoDeleteList, bForceDisplayAutoDeleteMailSetting);
            }

            if (((byte)Module1.VELRINIXProgramIndex.PROG0290) == iFormType)   // VELRINIXTerminalAuthKeyInputForm選択
            {
                // For PROG0290, nothing was closed above when the screen already exists, and
                // openTerminalAuthKeyInputScreen then only activates it.
                openTerminalAuthKeyInputScreen();
            }

            if (((byte)Module1.VELRINIXProgramIndex.PROA0180) == iFormType)  // FBSPROA0180選択
            {
                openFBSPROA0180();
            }

            if (((byte)Module1.VELRINIXProgramIndex.PROA0190) == iFormType)  // FBSPROA0190選択
            {
                openFBSPROA0190();
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.openForm
        // 【機能概要】  画面開く処理
        // 【備考】      その他の引数は空
        //--------------------------------------------------------------------------------
        public void openForm(int iFormType)
        {
            // 引数
            // iFormType                            開く画面の情報
            //
            // 戻り値
            // なし

            // formを開く
            openForm(iFormType, null, null, false, false);
        }

        //--------------------------------------------------------------------------------
        // 【ID】         BELLABEX-TM-INC-R-003-067-LOGIN-START
        // 【処理名】     VELRINIXApp.openImageAuthLoginForm
        // 【機能概要】   画像認証ログイン画面
        // 【備考】       なし
        //--------------------------------------------------------------------------------
        public unsafe void openImageAuthLoginForm()
        {
            // 引数
            // なし
            //
            // 戻り値
            // なし

            // 開いている画面がない場合は画面を開く
            if (null == m_p_cImageAuthLoginForm)
            {
                // フォーム作成
                m_p_cImageAuthLoginForm = new VELRINIXImageAuthLoginForm();

                //--------------------------------------------------------------------------------
                // フォームオンロード時処理
                //--------------------------------------------------------------------------------
                m_p_cImageAuthLoginForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(closedImageAuthLoginForm);

                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cImageAuthLoginForm.setLocation(m_pointLocation);                                           // ログイン画面用フォーム初期処理
                // The setters hand over the app-owned pointer values themselves, so the screen
                // reads and writes the same memory that releaseResources later frees. The screen
                // must therefore be closed before those pointers are released.
                m_p_cImageAuthLoginForm.setLoginData(m_p_cLoginData);                                           // ログイン画面用フォーム初期処理
                m_p_cImageAuthLoginForm.setLoginSettings(m_p_cLoginSettings);                                   // ログイン画面用フォーム初期処理
                m_p_cImageAuthLoginForm.setConnectSettings(m_p_cConnectSettings);                               // ログイン画面用フォーム初期処理
                m_p_cImageAuthLoginForm.setClientData(m_p_cClientData);                                         // ログイン画面用フォーム初期処理
                m_p_cImageAuthLoginForm.setForceLogout(m_p_bForceLogout);                                       // ログイン画面用フォーム初期処理
                m_p_cImageAuthLoginForm.setMyfolderData(m_p_cMyfolderData);                                     // ログイン画面用フォーム初期処理
                m_p_cImageAuthLoginForm.setGroupfolderData(m_p_cGroupfolderData);                               // ログイン画面用フォーム初期処理
                m_p_cImageAuthLoginForm.setSyncfolderData(m_p_cSyncfolderData);                                 // ログイン画面用フォーム初期処理
                m_p_cImageAuthLoginForm.setAutobackupfolderData(m_p_cAutobackupfolderData);                     // ログイン画面用フォーム初期処理
                m_p_cImageAuthLoginForm.setManualbackupfolderData(m_p_cManualbackupfolderData);                 // ログイン画面用フォーム初期処理
                m_p_cImageAuthLoginForm.setAutobackupfolderList(m_p_cAutobackupfolderList);                     // ログイン画面用フォーム初期処理
                m_p_cImageAuthLoginForm.setManualbackupfolderList(m_p_cManualbackupfolderList);                 // ログイン画面用フォーム初期処理
                // showSelf comes after every setter, so the screen has all of its data before it
                // is displayed.
                m_p_cImageAuthLoginForm.showSelf();                                                             // 同画面表示
            }
            // 開いている場合は前面に移動
            else
            {
                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cImageAuthLoginForm.activateSelf();
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】       BELLABEX-TM-INC-R-003-067:LOGIN-END,BELLABEX-TM-INC-R-003-067:RESTORE_SELECT-START
        // 【処理名】   VELRINIXApp.openLoginForm
        // 【機能概要】 ログイン画面
        // 【備考】     なし
        //--------------------------------------------------------------------------------
        public unsafe void openLoginForm()
        {
            // 引数
            // なし
            //
            // 戻り値
            // なし

            // 開いている画面がない場合は画面を開く
            if (null == m_p_cLoginForm)
            {
                // フォーム作成
                m_p_cLoginForm = new VELRINIXLoginForm();

                //--------------------------------------------------------------------------------
                // フォームオンロード時処理
                //--------------------------------------------------------------------------------
                m_p_cLoginForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(closedLoginForm);
                // Shown is handled as well, so shownLoginForm runs once the screen is displayed.
                m_p_cLoginForm.Shown += new System.EventHandler(shownLoginForm);

                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cLoginForm.setLocation(m_pointLocation);                                // ログイン画面用フォーム初期処理
                m_p_cLoginForm.setLoginData(m_p_cLoginData);                                // ログイン画面用フォーム初期処理
                m_p_cLoginForm.setLoginSettings(m_p_cLoginSettings);                        // ログイン画面用フォーム初期処理
                m_p_cLoginForm.setConnectSettings(m_p_cConnectSettings);                    // ログイン画面用フォーム初期処理
                m_p_cLoginForm.setClientData(m_p_cClientData);                              // ログイン画面用フォーム初期処理
                m_p_cLoginForm.setForceLogout(m_p_bForceLogout);                            // ログイン画面用フォーム初期処理
                m_p_cLoginForm.setMyfolderData(m_p_cMyfolderData);                          // ログイン画面用フォーム初期処理
                m_p_cLoginForm.setGroupfolderData(m_p_cGroupfolderData);                    // ログイン画面用フォーム初期処理
                m_p_cLoginForm.setSyncfolderData(m_p_cSyncfolderData);                      // ログイン画面用フォーム初期処理
                m_p_cLoginForm.setAutobackupfolderData(m_p_cAutobackupfolderData);          // ログイン画面用フォーム初期処理
                m_p_cLoginForm.setManualbackupfolderData(m_p_cManualbackupfolderData);      // ログイン画面用フォーム初期処理
                m_p_cLoginForm.setAutobackupfolderList(m_p_cAutobackupfolderList);          // ログイン画面用フォーム初期処理
                m_p_cLoginForm.setManualbackupfolderList(m_p_cManualbackupfolderList);      // ログイン画面用フォーム初期処理
                // The stored id and password are copied only into a newly created screen. A login
                // screen that is already open is only activated and keeps what it was given.
                m_p_cLoginForm.LoginId  = LoginId;
                m_p_cLoginForm.LoginPass = LoginPass;                                       // 20131022Id・パスワード保持
                m_p_cLoginForm.showSelf();                                                  // 同画面表示
            }
            // 開いている場合は前面に移動
            else
            {
                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cLoginForm.activateSelf();
            }
        }
        //BELLABEX-TM-INC-R-003-067:RESTORE_SELECT-END

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.openToFolderInputForm
        // 【機能概要】  バックアップ先選択の開く処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe void openToFolderInputForm()
        {
            // 引数
            // なし
            //
            // 戻り値
            // なし

            // 開いている画面がない場合は画面を開く
            if (null == m_p_cToFolderInputForm)
            {
                // フォーム作成
                m_p_cToFolderInputForm = new VELRINIXToFolderInputForm();

                //--------------------------------------------------------------------------------
                // フォームオンロード時処理
                //--------------------------------------------------------------------------------
                m_p_cToFolderInputForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(closedToFolderInputForm);

                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cToFolderInputForm.setLocation(m_pointLocation);                                // 画面用フォーム初期処理
                // Unlike the login screens, this screen receives backup, widget, notice and
                // active-time settings and the restore history list, but no folder data.
                m_p_cToFolderInputForm.setLoginData(m_p_cLoginData);                                // 画面用フォーム初期処理
                m_p_cToFolderInputForm.setBackupSettings(m_p_cBackupSettings);                      // 画面用フォーム初期処理
                m_p_cToFolderInputForm.setWidgetSettings(m_p_cWidgetSettings);                      // 画面用フォーム初期処理
                m_p_cToFolderInputForm.setNoticeSettings(m_p_cNoticeSettings);                      // 画面用フォーム初期処理
                m_p_cToFolderInputForm.setConnectSettings(m_p_cConnectSettings);                    // 画面用フォーム初期処理
                m_p_cToFolderInputForm.setActiveTime(m_p_cActiveTime);                              // 画面用フォーム初期処理
                m_p_cToFolderInputForm.setClientData(m_p_cClientData);                              // 画面用フォーム初期処理
                m_p_cToFolderInputForm.setForceLogout(m_p_bForceLogout);                            // 画面用フォーム初期処理
                // The restore history list goes only to this screen, the notice screen and the two
                // PROA screens.
                m_p_cToFolderInputForm.setRestoreHistoryList(m_p_cRestoreHistoryList);              // 画面用フォーム初期処理
                m_p_cToFolderInputForm.showSelf();                                                  // 同画面表示
            }
            // 開いている場合は前面に移動
            else
            {
                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cToFolderInputForm.activateSelf();
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.openFromFolderInputForm
        // 【機能概要】  バックアップ元フォルダ選択の開く処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe void openFromFolderInputForm()
        {
            // 引数
            // なし
            //
            // 戻り値
            // なし

            // 開いている画面がない場合は画面を開く
            if (null == m_p_cFromFolderInputForm)
            {
                // フォーム作成
                m_p_cFromFolderInputForm = new VELRINIXFromFolderInputForm();

                //--------------------------------------------------------------------------------
                // フォームオンロード時処理
                //--------------------------------------------------------------------------------
                m_p_cFromFolderInputForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(closedFromFolderInputForm);

                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cFromFolderInputForm.setLocation(m_pointLocation);                              // 画面用フォーム初期処理
                // Receives the same settings as the destination screen, except for the restore
                // history list.
                m_p_cFromFolderInputForm.setLoginData(m_p_cLoginData);                              // 画面用フォーム初期処理
                m_p_cFromFolderInputForm.setBackupSettings(m_p_cBackupSettings);                    // 画面用フォーム初期処理
                m_p_cFromFolderInputForm.setWidgetSettings(m_p_cWidgetSettings);                    // 画面用フォーム初期処理
                m_p_cFromFolderInputForm.setNoticeSettings(m_p_cNoticeSettings);                    // 画面用フォーム初期処理
                m_p_cFromFolderInputForm.setConnectSettings(m_p_cConnectSettings);                  // 画面用フォーム初期処理
                m_p_cFromFolderInputForm.setActiveTime(m_p_cActiveTime);                            // 画面用フォーム初期処理
                m_p_cFromFolderInputForm.setClientData(m_p_cClientData);                            // 画面用フォーム初期処理
                m_p_cFromFolderInputForm.setForceLogout(m_p_bForceLogout);                          // 画面用フォーム初期処理
                m_p_cFromFolderInputForm.showSelf();                                                // 同画面表示
            }
            // 開いている場合は前面に移動
            else
            {
                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cFromFolderInputForm.activateSelf();
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.openBackupTimingInputForm
        // 【機能概要】  バックアップタイミング入力の開く処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe void openBackupTimingInputForm()
        {
            // 引数
            // なし
            //
            // 戻り値
            // なし

            // 開いている画面がない場合は画面を開く
            if (null == m_p_cBackupTimingInputForm)
            {
                // フォーム作成
                m_p_cBackupTimingInputForm = new VELRINIXBackupTimingInputForm();

                //--------------------------------------------------------------------------------
                // フォームオンロード時処理
                //--------------------------------------------------------------------------------
                m_p_cBackupTimingInputForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(closedBackupTimingInputForm);

                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cBackupTimingInputForm.setLocation(m_pointLocation);                            // 画面用フォーム初期処理
                m_p_cBackupTimingInputForm.setLoginData(m_p_cLoginData);                            // 画面用フォーム初期処理
                m_p_cBackupTimingInputForm.setBackupSettings(m_p_cBackupSettings);                  // 画面用フォーム初期処理
                m_p_cBackupTimingInputForm.setWidgetSettings(m_p_cWidgetSettings);                  // 画面用フォーム初期処理
                m_p_cBackupTimingInputForm.setNoticeSettings(m_p_cNoticeSettings);                  // 画面用フォーム初期処理
                m_p_cBackupTimingInputForm.setConnectSettings(m_p_cConnectSettings);                // 画面用フォーム初期処理
                m_p_cBackupTimingInputForm.setActiveTime(m_p_cActiveTime);                          // 画面用フォーム初期処理
                m_p_cBackupTimingInputForm.setClientData(m_p_cClientData);                          // 画面用フォーム初期処理
                m_p_cBackupTimingInputForm.setForceLogout(m_p_bForceLogout);                        // 画面用フォーム初期処理
                // This is the only screen here that receives the backup management object, which
                // is null unless something has created it by the time the screen opens.
                m_p_cBackupTimingInputForm.setBackupManagement(m_p_cBackupManagement);              // 画面用フォーム初期処理
                m_p_cBackupTimingInputForm.showSelf();                                              // 同画面表示
            }
            // 開いている場合は前面に移動
            else
            {
                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cBackupTimingInputForm.activateSelf();
            }
        }
        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.openFoldersForm
        // 【機能概要】  アカウント切替の開く処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe void openFoldersForm()
        {
            // 引数
            // なし
            //
            // 戻り値
            // なし

            // 開いている画面がない場合は画面を開く
            if (null == m_p_cFoldersForm)
            {
                // フォーム作成
                m_p_cFoldersForm = new VELRINIXFoldersForm();

                //--------------------------------------------------------------------------------
                // フォームオンロード時処理
                //--------------------------------------------------------------------------------
                m_p_cFoldersForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(closedFoldersForm);

                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cFoldersForm.setLocation(m_pointLocation);                                      // 画面用フォーム初期処理
                // The folders screen receives the settings pointers and all seven folder
                // structures, the widest set handed to any screen here.
                m_p_cFoldersForm.setLoginData(m_p_cLoginData);                                      // 画面用フォーム初期処理
                m_p_cFoldersForm.setBackupSettings(m_p_cBackupSettings);                            // 画面用フォーム初期処理
                m_p_cFoldersForm.setWidgetSettings(m_p_cWidgetSettings);                            // 画面用フォーム初期処理
                m_p_cFoldersForm.setNoticeSettings(m_p_cNoticeSettings);                            // 画面用フォーム初期処理
                m_p_cFoldersForm.setConnectSettings(m_p_cConnectSettings);                          // 画面用フォーム初期処理
                m_p_cFoldersForm.setActiveTime(m_p_cActiveTime);                                    // 画面用フォーム初期処理
                m_p_cFoldersForm.setClientData(m_p_cClientData);                                    // 画面用フォーム初期処理
                m_p_cFoldersForm.setForceLogout(m_p_bForceLogout);                                  // 画面用フォーム初期処理
                m_p_cFoldersForm.setMyfolderData(m_p_cMyfolderData);                                // 画面用フォーム初期処理
                m_p_cFoldersForm.setGroupfolderData(m_p_cGroupfolderData);                          // 画面用フォーム初期処理
                m_p_cFoldersForm.setSyncfolderData(m_p_cSyncfolderData);                            // 画面用フォーム初期処理
                m_p_cFoldersForm.setAutobackupfolderData(m_p_cAutobackupfolderData);                // 画面用フォーム初期処理
                m_p_cFoldersForm.setManualbackupfolderData(m_p_cManualbackupfolderData);            // 画面用フォーム初期処理
                m_p_cFoldersForm.setAutobackupfolderList(m_p_cAutobackupfolderList);                // 画面用フォーム初期処理
                m_p_cFoldersForm.setManualbackupfolderList(m_p_cManualbackupfolderList);            // 画面用フォーム初期処理
                m_p_cFoldersForm.showSelf();                                                        // 同画面表示
            }
            // 開いている場合は前面に移動
            else
            {
                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cFoldersForm.activateSelf();
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.openNoticeForm
        // 【機能概要】  お知らせの開く処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe void openNoticeForm(int iDisplayNoticeIdx, bool isCalledFromContextMenu)
        {
            // 引数
            // iDisplayNoticeIdx                    表示するお知らせのインデックス
            //
            // 戻り値
            // なし

            // 起動されているダイアログを閉じる
            closeNoticeForm();

            // フォーム作成
            m_p_cNoticeForm = new VELRINIXNoticeForm(isCalledFromContextMenu);

            //--------------------------------------------------------------------------------
            // フォームオンロード時処理
            //--------------------------------------------------------------------------------
            m_p_cNoticeForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(closedNoticeForm);

            //--------------------------------------------------------------------------------
            // フォーム操作
            //--------------------------------------------------------------------------------
            m_p_cNoticeForm.setNoticeData(VELRINIXListFunction.getNoticeData(m_p_cNoticeList, iDisplayNoticeIdx));  // お知らせ画面用フォーム初期処理
            // The notice entry was set just above from iDisplayNoticeIdx. The remaining setters
            // match the destination screen's, but no window location is set.
            m_p_cNoticeForm.setLoginData(m_p_cLoginData);                                                   // お知らせ画面用フォーム初期処理
            m_p_cNoticeForm.setBackupSettings(m_p_cBackupSettings);                                         // お知らせ画面用フォーム初期処理
            m_p_cNoticeForm.setWidgetSettings(m_p_cWidgetSettings);                                         // お知らせ画面用フォーム初期処理
            m_p_cNoticeForm.setNoticeSettings(m_p_cNoticeSettings);                                         // お知らせ画面用フォーム初期処理
            m_p_cNoticeForm.setConnectSettings(m_p_cConnectSettings);                                       // お知らせ画面用フォーム初期処理
            m_p_cNoticeForm.setActiveTime(m_p_cActiveTime);                                                 // お知らせ画面用フォーム初期処理
            m_p_cNoticeForm.setClientData(m_p_cClientData);                                                 // お知らせ画面用フォーム初期処理
            m_p_cNoticeForm.setForceLogout(m_p_bForceLogout);                                               // お知らせ画面用フォーム初期処理
            m_p_cNoticeForm.setRestoreHistoryList(m_p_cRestoreHistoryList);                                 // お知らせ画面用フォーム初期処理
            // Because closeNoticeForm ran first, each call replaces any open notice screen with a
            // new one. isCalledFromContextMenu is passed only to the constructor.
            m_p_cNoticeForm.showSelf();                                                                     // 同画面表示
        }

        //--------------------------------------------------------------------------------
        // 【ID】       BELLABEX-TM-INC-R-003-570-START
        // 【処理名】   VELRINIXApp.openTerminalAuthKeyInputScreen
        // 【機能概要】 端末認証キー入力画面を開く
        // 【備考】     なし
        //--------------------------------------------------------------------------------
        public unsafe void openTerminalAuthKeyInputScreen()
        {
            // 引数
            // なし
            //
            // 戻り値
            // なし

            // 開いている画面がない場合は画面を開く
            if (null == m_p_cTerminalAuthKeyInputScreen)
            {
                // フォーム作成
                m_p_cTerminalAuthKeyInputScreen = new VELRINIXTerminalAuthKeyInputForm();

                //--------------------------------------------------------------------------------
                // フォームオンロード時処理
                //--------------------------------------------------------------------------------
                m_p_cTerminalAuthKeyInputScreen.FormClosed += new System.Windows.Forms.FormClosedEventHandler(closedTerminalAuthKeyInputScreen);

                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cTerminalAuthKeyInputScreen.setLocation(m_pointLocation);                                       // 画面用フォーム初期処理
                m_p_cTerminalAuthKeyInputScreen.setLoginData(m_p_cLoginData);                                       // 画面用フォーム初期処理
                m_p_cTerminalAuthKeyInputScreen.setBackupSettings(m_p_cBackupSettings);                             // 画面用フォーム初期処理
                m_p_cTerminalAuthKeyInputScreen.setWidgetSettings(m_p_cWidgetSettings);                             // 画面用フォーム初期処理
                m_p_cTerminalAuthKeyInputScreen.setNoticeSettings(m_p_cNoticeSettings);                             // 画面用フォーム初期処理
                m_p_cTerminalAuthKeyInputScreen.setConnectSettings(m_p_cConnectSettings);                           // 画面用フォーム初期処理
                m_p_cTerminalAuthKeyInputScreen.setClientData(m_p_cClientData);                                     // 画面用フォーム初期処理
                m_p_cTerminalAuthKeyInputScreen.setForceLogout(m_p_bForceLogout);                                   // 画面用フォーム初期処理
                m_p_cTerminalAuthKeyInputScreen.showSelf();                                                         // 同画面表示
            }
            // 開いている場合は前面に移動
            else
            {
                //--------------------------------------------------------------------------------
                // フォーム操作
                //--------------------------------------------------------------------------------
                m_p_cTerminalAuthKeyInputScreen.activateSelf();
            }
        }   
        //BELLABEX-TM-INC-R-003-570-END
        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.checkServiceAvailable
        // 【機能概要】  サービス利用可能チェック
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe int checkServiceAvailable()
        {
            // 【引数】     なし
            // 【戻り値】   エラーコード

            // ローカル変数
            int iRet = 0;           // エラーコード

            // サービス利用可能でOEMコードを持つユーザーの場合
            if ('1' == VELRINIXLoginData.getServiceStatus(m_p_cLoginData) &&
                null != VELRINIXLoginData.getOemCode(m_p_cLoginData) &&
                1 <= new string(VELRINIXLoginData.getOemCode(m_p_cLoginData)).Length)
            {
                // サービスを利用する
                iRet = afterLogin();
            }
            // サービス利用不可
            else if ('1' != VELRINIXLoginData.getServiceStatus(m_p_cLoginData))
            {
                // Reached when the service status is anything other than '1', whatever the OEM
                // code is.
                this.openForm(((byte)Module1.VELRINIXProgramIndex.PROA0180));
            }
            // OEM情報が取得できていなかったらエラー
            else if (null == VELRINIXLoginData.getOemCode(m_p_cLoginData) ||
                1 > new string(VELRINIXLoginData.getOemCode(m_p_cLoginData)).Length)
            {
                // Reached when the status is '1' but the OEM code is null or empty. afterLogin
                // does not run in this case.
                this.openForm(((byte)Module1.VELRINIXProgramIndex.PROA0190));
            }

            // Returns afterLogin's code from the first branch, and 0 when one of the PROA screens
            // was opened instead.
            return iRet;
        }
				
        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.openFBSPROA0180
        // 【機能概要】  PROA0180画面の開く処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe int openFBSPROA0180()
        {
            // 【引数】     なし
            // 【戻り値】   エラーコード

            // ローカル変数
            int iRet = 0;           // エラーコード

            // クライアント状態を設定する
            VELRINIXConnectSettings.makeClientState(m_p_cConnectSettings, m_p_cClientData);

            //--------------------------------------------------------------------------------
            // メイン処理
            //--------------------------------------------------------------------------------

            // 開いている画面がない場合は画面を開く
            if (null == m_p_cFBSPROA0180)
            {

                //--------------------------------------------------------------------------------
                // フォームオンロード時処理
                //--------------------------------------------------------------------------------

                // フォーム作成
                m_p_cFBSPROA0180 = new FBSPROA0180();
                // makeClientState ran above even when the screen is already open, so the client
                // state is rebuilt on every call.
                m_p_cFBSPROA0180.FormClosed += new System.Windows.Forms.FormClosedEventHandler(closedFBSPROA0180);

                //--------------------------------------------------------------------------------
                // 操作前パラメータ設定
                //--------------------------------------------------------------------------------
                m_p_cFBSPROA0180.setLocation(m_pointLocation);                          // PROA0180画面用フォーム初期処理
                // Both PROA screens receive the login settings as well as the login data, which
                // the folder input screens do not.
                m_p_cFBSPROA0180.setLoginSettings(m_p_cLoginSettings);                  // PROA0180画面用フォーム初期処理
                m_p_cFBSPROA0180.setLoginData(m_p_cLoginData);                          // PROA0180画面用フォーム初期処理
                m_p_cFBSPROA0180.setBackupSettings(m_p_cBackupSettings);                // PROA0180画面用フォーム初期処理
                m_p_cFBSPROA0180.setWidgetSettings(m_p_cWidgetSettings);                // PROA0180画面用フォーム初期処理
                m_p_cFBSPROA0180.setConnectSettings(m_p_cConnectSettings);              // PROA0180画面用フォーム初期処理
                m_p_cFBSPROA0180.setActiveTime(m_p_cActiveTime);                        // PROA0180画面用フォーム初期処理
                m_p_cFBSPROA0180.setClientData(m_p_cClientData);                        // PROA0180画面用フォーム初期処理
                m_p_cFBSPROA0180.setForceLogout(m_p_bForceLogout);                      // PROA0180画面用フォーム初期処理
                m_p_cFBSPROA0180.setRestoreHistoryList(m_p_cRestoreHistoryList);        // PROA0180画面用フォーム初期処理
                m_p_cFBSPROA0180.ZipThread = m_AfxZipThread;

                //--------------------------------------------------------------------------------
                // フォームオンロード
                //--------------------------------------------------------------------------------

                // 同画面表示
                m_p_cFBSPROA0180.showSelf();
            }
            // 開いている場合は前面に移動
            else
            {
                // The return value is 0 on both branches.
                m_p_cFBSPROA0180.activateSelf();
            }

            //--------------------------------------------------------------------------------
            // サブプロシージャ終了処理
            //--------------------------------------------------------------------------------
            return iRet;
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.closeFBSPROA0180
        // 【機能概要】  PROA0180画面クローズ
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void closeFBSPROA0180()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // PROA0180画面を閉じる
            if (m_p_cFBSPROA0180 != null)
            {
                // The FormClosed handler is detached before closeSelf, so closing the screen from
                // here does not run closedFBSPROA0180. Removing a newly built delegate works
                // because delegates with the same target and method compare equal.
                m_p_cFBSPROA0180.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(closedFBSPROA0180);
                m_p_cFBSPROA0180.closeSelf();
            }

            // The screen is disposed and cleared here instead, so the field is null once this
            // method returns.
            if (null != m_p_cFBSPROA0180)
            {
                IDisposable cTemp;
                cTemp = (IDisposable)m_p_cFBSPROA0180;
                if (cTemp != null) cTemp.Dispose();
                m_p_cFBSPROA0180 = null;
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.openFBSPROA0190
        // 【機能概要】  PROA0190画面の開く処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe int openFBSPROA0190()
        {
            // 【引数】     なし
            // 【戻り値】   エラーコード

            // ローカル変数
            int iRet = 0;           // エラーコード

            // クライアント状態を設定する
            VELRINIXConnectSettings.makeClientState(m_p_cConnectSettings, m_p_cClientData);

            //--------------------------------------------------------------------------------
            // メイン処理
            //--------------------------------------------------------------------------------

            // 開いている画面がない場合は画面を開く
            if (null == m_p_cFBSPROA0190)
            {

                //--------------------------------------------------------------------------------
                // フォームオンロード時処理
                //--------------------------------------------------------------------------------

                // フォーム作成
                m_p_cFBSPROA0190 = new FBSPROA0190();
                m_p_cFBSPROA0190.FormClosed += new System.Windows.Forms.FormClosedEventHandler(closedFBSPROA0190);

                //--------------------------------------------------------------------------------
                // 操作前パラメータ設定
                //--------------------------------------------------------------------------------
                m_p_cFBSPROA0190.setLocation(m_pointLocation);                          // PROA0190画面用フォーム初期処理
                m_p_cFBSPROA0190.setLoginSettings(m_p_cLoginSettings);                  // PROA0190画面用フォーム初期処理
                m_p_cFBSPROA0190.setLoginData(m_p_cLoginData);                          // PROA0190画面用フォーム初期処理
                m_p_cFBSPROA0190.setBackupSettings(m_p_cBackupSettings);                // PROA0190画面用フォーム初期処理
                m_p_cFBSPROA0190.setWidgetSettings(m_p_cWidgetSettings);                // PROA0190画面用フォーム初期処理
                m_p_cFBSPROA0190.setConnectSettings(m_p_cConnectSettings);              // PROA0190画面用フォーム初期処理
                m_p_cFBSPROA0190.setActiveTime(m_p_cActiveTime);                        // PROA0190画面用フォーム初期処理
                m_p_cFBSPROA0190.setClientData(m_p_cClientData);                        // PROA0190画面用フォーム初期処理
                m_p_cFBSPROA0190.setForceLogout(m_p_bForceLogout);                      // PROA0190画面用フォーム初期処理
                m_p_cFBSPROA0190.setRestoreHistoryList(m_p_cRestoreHistoryList);        // PROA0190画面用フォーム初期処理
                m_p_cFBSPROA0190.ZipThread = m_AfxZipThread;

                //--------------------------------------------------------------------------------
                // フォームオンロード
                //--------------------------------------------------------------------------------

                // 同画面表示
                m_p_cFBSPROA0190.showSelf();
            }
            // 開いている場合は前面に移動
            else
            {
                m_p_cFBSPROA0190.activateSelf();
            }

            //--------------------------------------------------------------------------------
            // サブプロシージャ終了処理
            //--------------------------------------------------------------------------------
            return iRet;
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.closeFBSPROA0190
        // 【機能概要】  PROA0190画面クローズ
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void closeFBSPROA0190()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // PROA0190画面を閉じる
            if (m_p_cFBSPROA0190 != null)
            {
                // Same order as for PROA0180: detach the handler, close, then dispose and clear.
                m_p_cFBSPROA0190.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(closedFBSPROA0190);
                m_p_cFBSPROA0190.closeSelf();
            }

            if (null != m_p_cFBSPROA0190)
            {
                IDisposable cTemp;
                cTemp = (IDisposable)m_p_cFBSPROA0190;
                if (cTemp != null) cTemp.Dispose();
                m_p_cFBSPROA0190 = null;
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.closeImageAuthLoginForm
        // 【機能概要】  画像認証ログイン画面クローズ処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void closeImageAuthLoginForm()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // 開いている画面を閉じる
            if (null != m_p_cImageAuthLoginForm)
            {
                // 閉じる
                m_p_cImageAuthLoginForm.closeSelf();

                // 終了処理
                if (null != m_p_cImageAuthLoginForm)
                {
                    // Unlike the PROA and data list screens, the FormClosed handler stays attached
                    // during closeSelf. The field is therefore checked again afterwards, in case
                    // that handler cleared it.
                    IDisposable cTemp;
                    cTemp = (IDisposable)m_p_cImageAuthLoginForm;
                    if (cTemp != null) cTemp.Dispose();
                    m_p_cImageAuthLoginForm = null;
                }
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.closeLoginForm
        // 【機能概要】  ログイン画面クローズ処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void closeLoginForm()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // 開いている画面を閉じる
            if (null != m_p_cLoginForm)
            {
                // The flag is set before closeSelf, so the login screen's own closing logic
                // already sees it as true for this close started from code.
                m_p_cLoginForm.isNotPressCloseButton = true;                        // 20130902ログイン認証失敗連発問題対応

                // 閉じる
                m_p_cLoginForm.closeSelf();

                // 終了処理
                if (null != m_p_cLoginForm)
                {
                    IDisposable cTemp;
                    cTemp = (IDisposable)m_p_cLoginForm;
                    if (cTemp != null) cTemp.Dispose();
                    m_p_cLoginForm = null;
                }
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.closeToFolderInputForm
        // 【機能概要】  バックアップ先選択クローズ処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void closeToFolderInputForm()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // 開いている画面を閉じる
            if (null != m_p_cToFolderInputForm)
            {
                // 閉じる
                m_p_cToFolderInputForm.closeSelf();

                // 終了処理
                if (null != m_p_cToFolderInputForm)
                {
                    IDisposable cTemp;
                    cTemp = (IDisposable)m_p_cToFolderInputForm;
                    if (cTemp != null) cTemp.Dispose();
                    m_p_cToFolderInputForm = null;
                }
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.closeFromFolderInputForm
        // 【機能概要】  バックアップ元フォルダ選択クローズ処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void closeFromFolderInputForm()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // 開いている画面を閉じる
            if (null != m_p_cFromFolderInputForm)
            {
                // 閉じる
                m_p_cFromFolderInputForm.closeSelf();

                // 終了処理
                if (null != m_p_cFromFolderInputForm)
                {
                    IDisposable cTemp;
                    cTemp = (IDisposable)m_p_cFromFolderInputForm;
                    if (cTemp != null) cTemp.Dispose();
                    m_p_cFromFolderInputForm = null;
                }
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.closeBackupTimingInputForm
        // 【機能概要】  バックアップタイミング入力クローズ処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void closeBackupTimingInputForm()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // 開いている画面を閉じる
            if (null != m_p_cBackupTimingInputForm)
            {
                // 閉じる
                m_p_cBackupTimingInputForm.closeSelf();

                // 終了処理
                if (null != m_p_cBackupTimingInputForm)
                {
                    IDisposable cTemp;
                    cTemp = (IDisposable)m_p_cBackupTimingInputForm;
                    if (cTemp != null) cTemp.Dispose();
                    m_p_cBackupTimingInputForm = null;
                }
            }
        }
        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.closeFoldersForm
        // 【機能概要】  アカウント切替クローズ処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void closeFoldersForm()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // 開いている画面を閉じる
            if (null != m_p_cFoldersForm)
            {
                // 閉じる
                m_p_cFoldersForm.closeSelf();

                // 終了処理
                if (null != m_p_cFoldersForm)
                {
                    IDisposable cTemp;
                    cTemp = (IDisposable)m_p_cFoldersForm;
                    if (cTemp != null) cTemp.Dispose();
                    m_p_cFoldersForm = null;
                }
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.closeFolderListScreen
        // 【機能概要】  ファイル一覧画面クローズ
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void closeFolderListScreen()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // 開いている場合は閉じる
            if (null != m_p_cFolderListScreen)
            {
                // 閉じる
                m_p_cFolderListScreen.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(closedFolderListScreen);
                // Detaching closedFolderListScreen first keeps that handler from running for a
                // close started here.
                m_p_cFolderListScreen.closeSelf();
                    
                // 終了処理
                if (null != m_p_cFolderListScreen)
                {
                    IDisposable cTemp;
                    cTemp = (IDisposable)m_p_cFolderListScreen;
                    if (cTemp != null) cTemp.Dispose();
                    m_p_cFolderListScreen = null;
                }
            }            
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.closeNoticeForm
        // 【機能概要】  お知らせクローズ処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void closeNoticeForm()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // 開いている画面を閉じる
            if (null != m_p_cNoticeForm)
            {
                // 閉じる
                m_p_cNoticeForm.closeSelf();

                // 終了処理
                if (null != m_p_cNoticeForm)
                {
                    IDisposable cTemp;
                    cTemp = (IDisposable)m_p_cNoticeForm;
                    if (cTemp != null) cTemp.Dispose();
                    m_p_cNoticeForm = null;
                }
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】       BELLABEX-TM-INC-R-003-239
        // 【処理名】   VELRINIXApp.closeTerminalAuthKeyInputScreen
        // 【機能概要】 PROG0290クローズ処理
        // 【備考】     なし
        //--------------------------------------------------------------------------------
        public void closeTerminalAuthKeyInputScreen()
        {
            // 開いている画面を閉じる
            if (null != m_p_cTerminalAuthKeyInputScreen)
            {
                // 閉じる
                m_p_cTerminalAuthKeyInputScreen.closeSelf();

                // 終了処理
                if (null != m_p_cTerminalAuthKeyInputScreen)
                {
                    IDisposable cTemp;
                    cTemp = (IDisposable)m_p_cTerminalAuthKeyInputScreen;
                    if (cTemp != null) cTemp.Dispose();
                    m_p_cTerminalAuthKeyInputScreen = null;
                }
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.closeAllForm
        // 【機能概要】  全画面クローズ処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void closeAllForm(int iNoCloseFormType)
        {
            // 【引数】     iNoCloseFormType 閉じない画面の種別
            // 【戻り値】   なし

            // 各画面を閉じる
            closeImageAuthLoginForm();                            // 画像認証ログイン画面
            // The login, input, folders and terminal key screens are always closed. Only the data
            // list screen and the two PROA screens can be spared through iNoCloseFormType, and the
            // notice screen is not touched at all.
            closeLoginForm();                                     // ログイン画面
            closeToFolderInputForm();                              // バックアップ先選択画面
            closeFromFolderInputForm();                           // バックアップ元フォルダ選択画面
            closeBackupTimingInputForm();                             // バックアップタイミング入力画面
            closeFoldersForm();                                       // アカウント切替画面
            // Example: openForm for PROG0220 passes PROG0190 here, so every screen except the data
            // list screen is closed before the source folder screen opens.
            if (((byte)Module1.VELRINIXProgramIndex.PROG0190) != iNoCloseFormType)
                closeFolderListScreen();                           // ファイル一覧・設定画面
            // PROA0180
            if (((byte)Module1.VELRINIXProgramIndex.PROA0180) != iNoCloseFormType)
                closeFBSPROA0180();                         // PROA0180画面
            // PROA0190
            if (((byte)Module1.VELRINIXProgramIndex.PROA0190) != iNoCloseFormType)
                closeFBSPROA0190();                         // PROA0190画面
            closeTerminalAuthKeyInputScreen();                         // 認証キー入力画面
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.closeAllForm
        // 【機能概要】  全画面クローズ処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void closeAllForm()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            closeAllForm(0);
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.exitApplication
        // 【機能概要】  アプリケーション終了処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void exitApplication()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // ローカル変数
            IDisposable cTemp = null;

            //--------------------------------------------------------------------------------
            // プロパティ初期化
            //--------------------------------------------------------------------------------

            // タイマー・バックグラウンドタスク停止
            if (null != tmrNotice &&
                tmrNotice.Enabled)
                tmrNotice.Enabled = false;
            // This repeats the timer and worker shutdown from releaseResources, because
            // exitApplication can run well before Dispose. The null checks cover a failed startup
            // in which makeComponent never ran.
            if (null != tmrBackup &&
                tmrBackup.Enabled)
                tmrBackup.Enabled = false;
            if (null != tmrForceLogout &&
                tmrForceLogout.Enabled)
                tmrForceLogout.Enabled = false;
            if (null != bwNotice &&
                bwNotice.IsBusy)
                bwNotice.CancelAsync();
            if (null != bwUpdate &&
                bwUpdate.IsBusy)
                bwUpdate.CancelAsync();

            // コピー・移動処理をキャンセルする
            if( m_p_cFolderListScreen != null )
            {
			    // Copy and move work in the data list screen is asked to cancel while the screen
			    // still exists; the screen itself is not closed here.
			    m_p_cFolderListScreen.bwCancelCopy();
            }

            if( m_p_cFolderListScreen != null )
            {
			    m_p_cFolderListScreen.bwCancelMove();
            }

            // 同期、バックアップ処理のリソースを解放
            if( null != m_p_cBackupManagement &&
                null != m_p_cBackupManagement )
            {
                // The management objects are disposed and cleared here, so releaseResources later
                // finds them null and skips them.
                cTemp = m_p_cBackupManagement;
                if (cTemp != null)
                    cTemp.Dispose();
                m_p_cBackupManagement = null;
            }
            if( null != m_p_cRestoreManagement &&
                null != m_p_cRestoreManagement )
            {
                cTemp = m_p_cRestoreManagement;
                if (cTemp != null)
                    cTemp.Dispose();
                m_p_cRestoreManagement = null;
            }

            // Hiding the icon before ExitThread keeps it from staying in the notification area
            // after the loop ends.
            if( null != ntiTaskTray )
            {
                // 終了の場合はアイコン非表示
                ntiTaskTray.Visible = false;
            }

            //--------------------------------------------------------------------------------
            // アプリケーション終了
            //--------------------------------------------------------------------------------

            Application.ExitThread();                   // アプリケーション終了
            // Application.ExitThread ends the message loop of the calling thread. Unmanaged
            // buffers are left for releaseResources.
            return;
        }

        //--------------------------------------------------------------------------------
        // 【ID】        BELLABEX-TM-INC-R-003-071 再開
        // 【処理名】    VELRINIXApp.makeMoveSettings
        // 【機能概要】  移動時上書き警告設定の読み込み
        // 【備考】      
        //--------------------------------------------------------------------------------
        public unsafe int makeMoveSettings()
        {
            int iRet;
            Exception exRuntime = null;
            string strErrorMessage = null;

            // The warning defaults to on. It is switched off only when the saved file read returns
            // 1; any other result, or any exception, leaves it on.
            m_moveOverWriteWarning = true;

            int iError = 0;           // 戻り値
            try
            {
                using (GeneralSetting obj = new GeneralSetting(VELRINIXLoginData.getAccountId(m_p_cLoginData)))
                {
                    // LoadFileWord reads the move settings file through a GeneralSetting built for
                    // the account id in m_p_cLoginData, so login data must already be loaded.
                    iRet = obj.LoadFileWord(2, 2, "VELRINIXMoveSettingsU.dat");
                    if (iRet == 1)
                    {
                        m_moveOverWriteWarning = false;
                    }
                }
            }
            catch( Exception ex )
            {
                // The exception is kept only in locals, and the method returns 0 on every path.
                exRuntime = ex;
                strErrorMessage = exRuntime.Message;
            }

            return iError;
        }

        //--------------------------------------------------------------------------------
        // 【ID】BELLABEX-TM-INC-R-003-661,664対応
        // 【処理名】    VELRINIXApp.makeDeleteHistoryList
        // 【機能概要】  データ削除状況制御オブジェクトの取得
        // 【備考】      
        //--------------------------------------------------------------------------------
        public unsafe int makeDeleteHistoryList()
        {
            // unset discards the current shared instance, so getInstanceWithAccountId builds one
            // for the account read from m_p_cLoginData.
            DeleteStateService.unset();
            m_deleteStateService = DeleteStateService.getInstanceWithAccountId(VELRINIXLoginData.getAccountId(m_p_cLoginData));

            // 戻り値
            int iRet;

            // Always returns 0.
            iRet = 0;
            return iRet;
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.checkInitializeCompleted
        // 【機能概要】  
        // 【備考】      
        //--------------------------------------------------------------------------------
        public unsafe bool checkInitializeCompleted()
        {
            // A null backup settings pointer counts as not initialized, so this returns false
            // straight after execute, which does not build that structure.
            if (null == m_p_cBackupSettings ||
                false == VELRINIXBackupSettings.checkInitialized(m_p_cBackupSettings))
            {
                return false;
            }

            return true;
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.checkFoldersExists
        // 【機能概要】  
        // 【備考】      
        //--------------------------------------------------------------------------------
        public unsafe bool checkFoldersExists()
        {
            // Returns true only when the my-folder structure exists and its path, read up to the
            // first null, has at least one character.
            if (null == m_p_cMyfolderData ||
                null == VELRINIXFileData.getFilepath(m_p_cMyfolderData) ||
                0 == new string(VELRINIXFileData.getFilepath(m_p_cMyfolderData)).Length)                      // マイフォルダ情報取得済みチェック
            {
                return false;
            }

            return true;
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.toggleDispWidget
        // 【機能概要】  
        // 【備考】      
        //--------------------------------------------------------------------------------
        public unsafe void toggleDispWidget(bool bWidgetFlg)
        {
            // ローカル変数
            int iRet = 0;           // エラーコード

            // ウィジット表示有無情報の変更をローカルメモリへ保存する

            // フォームにて設定した項目だけ更新する
            VELRINIXWidgetSettings.setDispWidget(m_p_cWidgetSettings, bWidgetFlg);

            // 規定ファイルに保存
            iRet = VELRINIXWidgetSettings.saveLocalMem(m_p_cWidgetSettings);
            // The flag is changed in memory first and then saved. A nonzero save code is shown,
            // but the in-memory change stays in place.
            if (0 != iRet)
            {
                VELRINIXCommon.displayError(iRet);
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】         No10
        // 【処理名】     VELRINIXApp.asyncLoadExternalDefInfo
        // 【機能概要】   外部設定情報非同期取得処理
        // 【備考】       なし
        //--------------------------------------------------------------------------------
        public void asyncLoadExternalDefInfo()
        {
        }

        //--------------------------------------------------------------------------------
        // 【ID】        No12
        // 【処理名】    VELRINIXApp.asyncUpdate
        // 【機能概要】  バージョンアップモジュール非同期起動処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void asyncUpdate()
        {
            // すでに実行中の場合はスキップ
            if (bwUpdate.IsBusy)
            {
                // RunWorkerAsync throws InvalidOperationException on a busy worker, so a repeated
                // request returns here instead.
                return;
            }
            else
            {
                // バージョンアップ処理を開始
                bwUpdate.RunWorkerAsync();
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        No13
        // 【処理名】    VELRINIXApp.searchDispNoticeForm
        // 【機能概要】  表示するお知らせフォーム検索
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe void searchDispNoticeForm()
        {
            // ローカル変数
            NoticeData* pcTempNoticeData;
            // bDispBallonHelp keeps the result of the last already-displayed check across
            // iterations, including iterations skipped by the func test.
            bool bDispBallonHelp = false;

            // 検索開始位置が無効な場合は何もしない
            if (m_iDisplayNoticeIdx < 0)
            {
                return;
            }

            // 表示可能性のあるお知らせを探す
            while (m_iDisplayNoticeIdx < VELRINIXListFunction.getNoticeCount(m_p_cNoticeList))
            {
                // The search walks forward from the stored index and advances m_iDisplayNoticeIdx
                // itself, so it resumes from where it stopped.
                pcTempNoticeData = VELRINIXListFunction.getNoticeData(m_p_cNoticeList, m_iDisplayNoticeIdx);

                // func==1でスキップ指定なし、強制表示でない場合は次へ
                if (('1' == VELRINIXNoticeData.getFunc(pcTempNoticeData)) && (0 >= VELRINIXNoticeData.getSkip(pcTempNoticeData)) && (false == VELRINIXNoticeSettings.isForceDisplay(m_p_cNoticeSettings)))
                {
                    // A notice with func '1', a skip value of 0 or less and no forced display is
                    // passed over without checking whether it was shown.
                    m_iDisplayNoticeIdx = m_iDisplayNoticeIdx + 1;
                    continue;
                }

                //---------------------------------------
                // bDispBallonHelp:true　一度表示した
                //---------------------------------------
                bDispBallonHelp = VELRINIXListFunction.isNoticeDisplayed(m_p_cNoticeList, VELRINIXNoticeData.getId(pcTempNoticeData));
                // The first notice not yet displayed ends the search, with bDispBallonHelp false
                // and the index pointing at that notice.
                if (false == bDispBallonHelp)
                {
                    break;
                }

                m_iDisplayNoticeIdx = m_iDisplayNoticeIdx + 1;
            }

            // Example with three notices and a start index of 0. Notice 0 has func '1', skip 0 and
            // no forced display, so the index moves to 1. Notice 1 was displayed, so the flag
            // turns true and the index moves to 2. Notice 2 was not displayed, so the loop breaks
            // with the flag false and notice 2 is opened. Had notice 2 also been displayed, the
            // loop would end with the flag true and the index reset to -1.
            if (true == bDispBallonHelp)
            {
                m_iDisplayNoticeIdx = -1;
                return;
            }

            // When the loop ran off the end by skipping on func, the index equals the notice
            // count. The form then opens only if getNoticeData returns a non-null entry for that
            // index.
            if (null != VELRINIXListFunction.getNoticeData(m_p_cNoticeList, m_iDisplayNoticeIdx))
            {
                // 表示するお知らせフォームがあれば表示する
                this.openNoticeForm(m_iDisplayNoticeIdx, false);
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.isLeapYear
        // 【機能概要】  閏年判定
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public bool isLeapYear(int nYear)
        {
            // && binds tighter than ||, so this reads as (divisible by 4 and not by 100) or
            // divisible by 400. For example, 2004 gives true, 1900 gives false because it is
            // divisible by 100 but not by 400, and 2000 gives true through the 400 test.
            if (nYear % 4 == 0 && nYear % 100 != 0 || nYear % 400 == 0)
            {
                // 閏年の場合は最終日がデフォルトで「2月29日」
                return true;
            }
            else
            {
                // 閏年でない場合は最終日がデフォルトで「2月28日」となります
                return false;
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.makeTaskTrayMenu
        // 【機能概要】  タスクトレイメニュー作り直し
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public unsafe void makeTaskTrayMenu()
        {
            // メニュー作成
            cmsTaskTrayMenu.Items.Clear();
            // Clearing and re-adding the existing items keeps the Click handlers that
            // makeComponent attached once.
            cmsTaskTrayMenu.Items.Add(this.tsmSettings);
            cmsTaskTrayMenu.Items.Add(this.tsmWeb);

            // 20140129 管理者設定
            if ((m_p_cLoginData != null) && VELRINIXLoginData.getAutobackupadmin(m_p_cLoginData) == '0')
            {
                // The admin item appears only when login data exists and getAutobackupadmin
                // returns '0'. With no login data, it is left out.
                cmsTaskTrayMenu.Items.Add(this.tsmAdminSettings);
            }
            // The capacity item is added only when neither login screen is live, meaning each
            // field is null or already disposed. Example: right after startup the login screen is
            // open, so the item is omitted; once closeLoginForm has cleared the field, a rebuilt
            // menu includes it.
            if (m_p_cLoginForm == null && m_p_cImageAuthLoginForm == null) {
                // 20141118 容量確認
                cmsTaskTrayMenu.Items.Add(this.tsmStorageRemainingCapacity);
            } else if ((m_p_cLoginForm == null || m_p_cLoginForm.IsDisposed) &&
                       (m_p_cImageAuthLoginForm == null || m_p_cImageAuthLoginForm.IsDisposed)) {
                // 20141118 容量確認
                cmsTaskTrayMenu.Items.Add(this.tsmStorageRemainingCapacity);
            }

            // The log export, version and exit items always come last, in that order.
            cmsTaskTrayMenu.Items.Add(this.tsmCompressLogAndSettings);
            cmsTaskTrayMenu.Items.Add(this.tsmVersion);
            cmsTaskTrayMenu.Items.Add(this.tsmExit);
            cmsTaskTrayMenu.ResumeLayout(false);
        }        

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.changeIconNormal
        // 【機能概要】  通常アイコンへの変更処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void changeIconNormal()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // ローカル変数
            System.Drawing.Icon cIcon = null;
            cIcon = null;

            // トレイアイコンの修正[通常]
            if (VELRINIXCommon.getIconOfTaskTrayNormal(ref cIcon))
            {
                // If no icon is obtained, the current icon is kept.
                ntiTaskTray.Icon = cIcon;
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】        
        // 【処理名】    VELRINIXApp.changeIconUpload
        // 【機能概要】  アップロード中アイコンへの変更処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void changeIconUpload()
        {
            // 【引数】     なし
            // 【戻り値】   なし

            // ローカル変数
            System.Drawing.Icon cIcon = null;
            cIcon = null;

            // トレイアイコンの修正[アップロード中表示]
            if (VELRINIXCommon.getIconOfTaskTrayUpload(ref cIcon))
            {
                // If no upload icon is obtained, the current icon is kept.
                ntiTaskTray.Icon = cIcon;
            }
        }

        //--------------------------------------------------------------------------------
        // 【ID】BELLABEX-TM-INC-R-003-075
        // 【処理名】    VELRINIXApp.setIeElementValue
        // 【機能概要】  ブラウザ入力項目設定処理
        // 【備考】      なし
        //--------------------------------------------------------------------------------
        public void setIeElementValue(Object sender, ref Object e)
        {
            // 【引数】     なし
            // 【戻り値】   なし

            Type type;
            object document_type, element;
            object[] getElementById, valueName, valueInnerHtml;
            SHDocVw.InternetExplorer ie = null;


            // sender must be the SHDocVw InternetExplorer object; the cast throws
            // InvalidCastException for anything else. e is not read.
            ie = (SHDocVw.InternetExplorer)sender;

            // The type from the mhtmlfile ProgID serves only as a late-binding helper. Each
            // InvokeMember call acts on the object passed as its target.
            type = Type.GetTypeFromProgID("mhtmlfile");            
            // Reads the browser's document property by name through late binding.
            document_type = type.InvokeMember("document", BindingFlags.GetProperty, null, ie, null);

            element = null;
            // The first pair is written before the second, so if both ids name the same element,
            // the second value wins.
            if (m_p_sIeId1 != null && m_p_sIeValue1 != null)
            { 
                getElementById = new object[] { m_p_sIeId1 };
                // A missing element gives null, and that pair is skipped without an error.
                element = type.InvokeMember("getElementById", BindingFlags.InvokeMethod, null, document_type, getElementById);   
                if (element != null)
                {
                    valueName = new object[] { m_p_sIeValue1 } ;
                    type.InvokeMember("value", BindingFlags.SetProperty, null, element, valueName);  
                }
                element = null;
            }

            if ( m_p_sIeId2 != null && m_p_sIeValue2 != null)
            {
                getElementById = new object[] { m_p_sIeId2 };
                element = type.InvokeMember("getElementById", BindingFlags.InvokeMethod, null, document_type, getElementById);   
                if (element != null)
                {
                    valueInnerHtml = new object[] { m_p_sIeValue2 };
                    // Both pairs set the element's value property, so the second pair is not
                    // written as inner HTML.
                    type.InvokeMember("value", BindingFlags.SetProperty, null, element, valueInnerHtml);
                }
                element = null;    

            }


            document_type = null;
            type = null;
        }

        //--------------------------------------------------------------------------------
        // 【ID】BELLABEX-TM-INC-R-003-? 
        // 【処理名】        VELRINIXApp.enableAutoCloseAfterEndBackup
        // 【機能概要】      自動バックアップ終了後にアプリを終了させるフラグを設定する
        // 【引数】          なし
        // 【戻り値】        なし
        //-------------------------------------------------------------------------------- 
        public void enableAutoCloseAfterEndBackup()
        {
            m_bIsAutoCloseAfterEndBackup = true;
        }

        //--------------------------------------------------------------------------------
        // 【ID】BELLABEX-TM-INC-R-003-?
        // 【処理名】        VELRINIXApp.setTaskSchedulerAccountId
        // 【機能概要】      タスクスケジューラで起動した場合のアカウントIDを指定する
        // 【引数】          accountId  アカウントID
        // 【戻り値】        なし
        //-------------------------------------------------------------------------------- 
        public void setTaskSchedulerAccountId(string accountId)
        {
            m_taskSchedulerAccountId = accountId;
        }
    }
}
