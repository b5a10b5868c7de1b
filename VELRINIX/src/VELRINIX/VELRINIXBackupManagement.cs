/*
 * Acts as the application context that keeps the addresses of caller-owned structures (backup,
 * widget, notice and connection settings, client data, login data, backup history and a
 * forced-logout flag) and passes them into a progress form for each client autobackup ID.
 * dispBackup creates, reuses or returns such a form, found through searchDispIdx in a list it
 * appends to. cancelBackup, checkExecBackup, checkDispBackup and getBackupLocation look up the
 * same list by ID. When a form raises its completion callback, completedBackup may show an
 * error-skip dialog and may queue a notice mail on the thread pool; the dialog is routed through a
 * BackgroundWorker progress report and tracked in a second list. The setters and setNotifyIcon
 * must run before dispBackup, and Dispose releases both lists and sets a flag so that late dialog
 * requests are dropped.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using VELRINIX;
/***************************************************************************************************************************
 * 概要　 : FBバックアップの管理を行うクラス
 ***************************************************************************************************************************
 * クラスの機能一覧
 * 1.フォームのリストを管理
 * 2.進捗状態フォームの表示・終了を外部から指示する
 ***************************************************************************************************************************/
namespace VELRINIX
{
    public partial class VELRINIXBackupManagement : System.Windows.Forms.ApplicationContext
    {
        // リソースマネージャ
        public static object m_rm;
        // 起動イベントハンドラに渡す起動位置
        private System.Drawing.Point m_pointLocation;
        // Backup設定構造体
        private unsafe VELRINIX.BackupSettings* m_p_cBackupSettings;
        // ウィジェット表示設定構造体
        private unsafe VELRINIX.WidgetSettings* m_p_cWidgetSettings;
        // お知らせ表示設定構造体
        private unsafe VELRINIX.NoticeSettings* m_p_cNoticeSettings;
        // サーバ接続情報設定構造体
        private unsafe VELRINIX.ConnectSettings* m_p_cConnectSettings;
        // クライアント情報構造体
        private unsafe VELRINIX.ClientData* m_p_cClientData;
        // 強制ログアウトフラグ
        private unsafe bool* m_p_bForceLogout;
        // Backup履歴一覧参照構造体
        private unsafe VELRINIX.HistoryList* m_p_cBackupHistoryList;
        // Delete履歴一覧参照構造体
        private unsafe VELRINIX.HistoryList* m_p_cDeleteHistoryList;
        // ログインデータ構造体
        private unsafe VELRINIX.LoginData* m_p_cLoginData;
        /// <summary>
        /// Holds every progress form created by dispBackup, in creation order. searchDispIdx and
        /// searchExecIdx return indexes into this list, and the lookup methods cast the entry at
        /// that index back to VELRINIXBackupState2Form.
        /// </summary>
        private System.Collections.ArrayList m_p_cBackupState2FormList;
        /// <summary>
        /// Error-skip dialogs created in bwDisplayDialog_ProgressChanged are appended here, so
        /// closeAllErrorSkipDialogs and releaseResources can close and dispose them later.
        /// </summary>
        private System.Collections.ArrayList m_p_cErrorSkipDialogList;
        /// <summary>
        /// Null until setNotifyIcon runs. changeIconNormal and changeIconUpload dereference it, and
        /// dispBackup hands each new form the reference held at that moment.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon;
        // 強制表示するクライアントオートバックアップID
        private string m_p_sForceDisplayClientAutobackupId;
        /// <summary>
        /// Set only at the end of releaseResources. bwDisplayDialog_ProgressChanged reads it so
        /// that a progress report arriving after release does not add to the list that
        /// releaseResources has set to null.
        /// </summary>
        private bool m_bIsDisposed;
        private int m_autoDeleteStopStatus;
        /// <summary>
        /// Every pointer starts null, so the caller must supply the structures through the setters
        /// before dispBackup copies them into forms. Both lists are created here so later Add calls
        /// need no null check.
        /// </summary>
        public unsafe VELRINIXBackupManagement()
        {
            System.Drawing.Point a = new System.Drawing.Point(0, 0);
            m_pointLocation = a;
            m_p_cBackupSettings = null;
            m_p_cWidgetSettings = null;
            m_p_cNoticeSettings = null;
            m_p_cConnectSettings = null;
            m_p_cClientData = null;
            m_p_bForceLogout = null;
            m_p_cBackupHistoryList = null;
            m_p_cLoginData = null;
            m_p_cBackupState2FormList = null;
            m_p_cErrorSkipDialogList = null;
            m_p_sForceDisplayClientAutobackupId = null;
            m_bIsDisposed = false;
            m_p_cBackupState2FormList = new System.Collections.ArrayList();
            m_p_cErrorSkipDialogList = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Called from Dispose. The structures behind the pointers belong to the caller and are
        /// only forgotten here, not freed. State forms lose this class's handlers but are not
        /// disposed, while error-skip dialogs are disposed. Afterwards both lists are null, so code
        /// that indexes the state form list must not run again.
        /// </summary>
        private unsafe void releaseResources()
        {
            int i;
            VELRINIX.VELRINIXBackupState2Form velriNixBackupState2Form = null;
            VELRINIX.VELRINIXErrorSkipDialogForm velriNixErrorSkipDialogForm = null;
            // VELRINIXBackupManagement用内部変数
            i = 0;
            // DllImportによって呼び出し元から渡された構造体へのポインタを解除
            m_p_cBackupSettings = null;
            // Backup設定構造体
            m_p_cWidgetSettings = null;
            // ウィジェット表示設定構造体
            m_p_cNoticeSettings = null;
            // お知らせ表示設定構造体
            m_p_cConnectSettings = null;
            // サーバ接続情報設定構造体
            m_p_cClientData = null;
            // クライアント情報構造体
            m_p_bForceLogout = null;
            // 強制ログアウトフラグ
            m_p_cBackupHistoryList = null;
            // Backup履歴一覧参照構造体
            m_p_cLoginData = null;
            // ログインデータ構造体
            if ((null != m_p_cBackupState2FormList))
            {
                for (i = (m_p_cBackupState2FormList.Count - 1); (0 <= i); i = (i - 1))
                {
                    // 進捗状態フォームリストに入っているフォームについて
                    velriNixBackupState2Form = ((VELRINIX.VELRINIXBackupState2Form)(m_p_cBackupState2FormList[i]));
                    if ((null != velriNixBackupState2Form))
                    {
                        // 進捗状態フォームのイベントハンドラを削除する
                        unchecked { velriNixBackupState2Form.VisibleChanged -= new System.EventHandler(this.visibleChangedBackup); }
                        // A delegate built from the same target and method compares equal to the
                        // one added in dispBackup, so these removals detach this class's handlers.
                        // FormClosed and VisibleChanged handlers supplied by callers of dispBackup
                        // stay attached.
                        unchecked { velriNixBackupState2Form.Disposed -= new System.EventHandler(this.disposedBackup); }
                        unchecked { velriNixBackupState2Form.BackupManagementCallback -= new System.EventHandler(this.completedBackup); }
                        velriNixBackupState2Form = null;
                    }
                }
                // 進捗状態フォームリストの内容を削除する
                m_p_cBackupState2FormList = null;
            }
            // エラーで処理をスキップしたダイアログリストの解放処理
            if ((null != m_p_cErrorSkipDialogList))
            {
                // Each stored dialog is disposed. Unlike closeAllErrorSkipDialogs, this path does
                // not call closeSelf and leaves the FormClosed handler attached.
                for (i = (m_p_cErrorSkipDialogList.Count - 1); (0 <= i); i = (i - 1))
                {
                    // エラーで処理をスキップしたダイアログリストに入っているフォームについて
                    velriNixErrorSkipDialogForm = ((VELRINIX.VELRINIXErrorSkipDialogForm)(m_p_cErrorSkipDialogList[i]));
                    if ((null != velriNixErrorSkipDialogForm))
                    {
                        {
                            System.IDisposable __obj = velriNixErrorSkipDialogForm;
                            if ((null != __obj))
                            {
                                __obj.Dispose();
                            }
                        }
                        velriNixErrorSkipDialogForm = null;
                    }
                }
                
                if ((null != m_p_cErrorSkipDialogList))
                {
                    {
                        System.IDisposable __obj = (m_p_cErrorSkipDialogList as System.IDisposable);
                        if ((null != __obj))
                        {
                            __obj.Dispose();
                        }
                    }
                    m_p_cErrorSkipDialogList = null;
                }
            }
            if ((null != m_p_sForceDisplayClientAutobackupId))
            {
                m_p_sForceDisplayClientAutobackupId = null;
            }
            // Marks the context as released for bwDisplayDialog_ProgressChanged, which may still
            // run later from a pending worker.
            m_bIsDisposed = true;
        }
        /// <summary>
        /// Stores the address only. The pointer is copied by value, so replacing it later does not
        /// change the address already handed to forms created by dispBackup.
        /// </summary>
        public unsafe void setLoginData(VELRINIX.LoginData* p_cLoginData)
        {
            // ログインデータ構造体
            m_p_cLoginData = p_cLoginData;
        }

        /// <summary>
        /// Returns the stored address unchanged; it is null if setLoginData was never called, or
        /// after release.
        /// </summary>
        public unsafe VELRINIX.LoginData* getLoginData()
        {
            VELRINIX.LoginData* cLoginData = m_p_cLoginData;
            // ログインデータ構造体
            VELRINIX.LoginData* cRetBuf = cLoginData;
            return cRetBuf;
        }

        /// <summary>
        /// Same pattern as setLoginData: the address is kept, not the structure, and dispBackup
        /// forwards it to each new form.
        /// </summary>
        public unsafe void setBackupSettings(VELRINIX.BackupSettings* p_cBackupSettings)
        {
            // Backup設定構造体
            m_p_cBackupSettings = p_cBackupSettings;
        }
        public unsafe VELRINIX.BackupSettings* getBackupSettings()
        {
            VELRINIX.BackupSettings* cBackupSettings = m_p_cBackupSettings;
            // Backup設定構造体
            VELRINIX.BackupSettings* cRetBuf = cBackupSettings;
            return cRetBuf;
        }

        /// <summary>
        /// Address kept as given and forwarded to each new progress form by dispBackup.
        /// </summary>
        public unsafe void setWidgetSettings(VELRINIX.WidgetSettings* p_cWidgetSettings)
        {
            // ウィジェット表示設定構造体
            m_p_cWidgetSettings = p_cWidgetSettings;
        }
        public unsafe VELRINIX.WidgetSettings* getWidgetSettings()
        {
            VELRINIX.WidgetSettings* cWidgetSettings = m_p_cWidgetSettings;
            // ウィジェット表示設定構造体
            VELRINIX.WidgetSettings* cRetBuf = cWidgetSettings;
            return cRetBuf;
        }

        public unsafe void setNoticeSettings(VELRINIX.NoticeSettings* p_cNoticeSettings)
        {
            // お知らせ表示設定構造体
            m_p_cNoticeSettings = p_cNoticeSettings;
        }
        public unsafe VELRINIX.NoticeSettings* getNoticeSettings()
        {
            VELRINIX.NoticeSettings* cNoticeSettings = m_p_cNoticeSettings;
            // お知らせ表示設定構造体
            VELRINIX.NoticeSettings* cRetBuf = cNoticeSettings;
            return cRetBuf;
        }

        /// <summary>
        /// Address kept as given and forwarded to each new progress form by dispBackup.
        /// </summary>
        public unsafe void setConnectSettings(VELRINIX.ConnectSettings* p_cConnectSettings)
        {
            // サーバ接続情報設定構造体
            m_p_cConnectSettings = p_cConnectSettings;
        }
        public unsafe VELRINIX.ConnectSettings* getConnectSettings()
        {
            VELRINIX.ConnectSettings* cConnectSettings = m_p_cConnectSettings;
            // サーバ接続情報設定構造体
            VELRINIX.ConnectSettings* cRetBuf = cConnectSettings;
            return cRetBuf;
        }

        public unsafe void setClientData(VELRINIX.ClientData* p_cClientData)
        {
            // クライアント情報構造体
            m_p_cClientData = p_cClientData;
        }
        public unsafe VELRINIX.ClientData* getClientData()
        {
            VELRINIX.ClientData* cClientData = m_p_cClientData;
            // クライアント情報構造体
            VELRINIX.ClientData* cRetBuf = cClientData;
            return cRetBuf;
        }

        /// <summary>
        /// completedBackup reads the flag through this pointer without a null check, so it must
        /// point to a live flag whenever a progress form can report completion.
        /// </summary>
        public unsafe void setForceLogout(bool* p_bForceLogout)
        {
            // 強制ログアウトフラグ
            m_p_bForceLogout = p_bForceLogout;
        }
        public unsafe bool* getForceLogout()
        {
            bool* pbForceLogout = m_p_bForceLogout;
            // 強制ログアウトフラグ
            bool* pRetBuf = pbForceLogout;
            return pRetBuf;
        }

        /// <summary>
        /// Forwarded to each new progress form by dispBackup; forms created earlier keep the
        /// address they received.
        /// </summary>
        public unsafe void setBackupHistoryList(VELRINIX.HistoryList* p_cBackupHistoryList)
        {
            // Backup履歴一覧参照構造体
            m_p_cBackupHistoryList = p_cBackupHistoryList;
        }

        /// <summary>
        /// Stores the address only; the structure stays owned by the caller.
        /// </summary>
        public unsafe void setDeleteHistoryList(VELRINIX.HistoryList* p_cDeleteHistoryList)
        {
            // Delete履歴一覧参照構造体
            m_p_cDeleteHistoryList = p_cDeleteHistoryList;
        }

        public unsafe VELRINIX.HistoryList* getBackupHistoryList()
        {
            VELRINIX.HistoryList* cBackupHistoryList = m_p_cBackupHistoryList;
            // Backup履歴一覧参照構造体
            VELRINIX.HistoryList* cRetBuf = cBackupHistoryList;
            return cRetBuf;
        }
        /// <summary>
        /// 進捗状態フォームを表示する
        /// </summary> 
        /// <param name="p_cHistoryData">履歴データ構造体（起動する対象のクライアントオートバックアップについて）</param>
        /// <param name="iFilteringStatusIndex">フィルタリング状態起動インデックス</param>
        /// <param name="pointLocation">起動位置</param>
        /// <param name="closedHandler">閉局イベントハンドラ</param>
        /// <param name="visibleChangedHandler">Visible属性変更イベントハンドラ</param>
        public unsafe VELRINIX.VELRINIXBackupState2Form dispBackup(VELRINIX.HistoryData* p_cHistoryData, int iFilteringStatusIndex, System.Drawing.Point pointLocation, System.Windows.Forms.FormClosedEventHandler closedHandler, System.EventHandler visibleChangedHandler)
        {
            // The looked-up index selects one of three cases. If the form is found and visible,
            // nothing changes and that form is returned. If it is found but hidden, the stored
            // form gets the new location and handlers and is shown again. If it is not found, a
            // new form is built, wired and appended. Example: a first call for an ID appends the
            // form at index 0 and shows it; a later call while it is visible just returns it.
            VELRINIX.VELRINIXBackupState2Form velriNixBackupState2Form = null;
            int i;
            // 進捗状態フォーム
            velriNixBackupState2Form = null;
            // クライアントオートバックアップIDと一致するフォームのインデックスを取得する
            // 一致するフォームがなければ-1、エラー時-2
            i = searchDispIdx(Module1.acuq(p_cHistoryData));
            // 既に起動中であれば
            if (checkDispBackup(Module1.acuq(p_cHistoryData)))
            {
            }
            else
            {
                // 一致するフォームがなかった場合、新規に起動する
                if ((0 > i))
                {
                    // The '4' argument is passed through as given. The constructor receives the
                    // caller's history data pointer, the address itself.
                    velriNixBackupState2Form = new VELRINIX.VELRINIXBackupState2Form(p_cHistoryData, '4');
                    // m_rm is static on both classes, so this assignment applies to every progress
                    // form, not only the new one.
                    VELRINIX.VELRINIXBackupState2Form.m_rm = m_rm;
                    // イベントハンドラを追加する
                    unchecked { velriNixBackupState2Form.Disposed += new System.EventHandler(this.disposedBackup); }
                    unchecked { velriNixBackupState2Form.BackupManagementCallback += new System.EventHandler(this.completedBackup); }
                    // Caller handlers are optional; a null delegate is skipped rather than
                    // subscribed.
                    if (((System.MulticastDelegate)null != (System.MulticastDelegate)closedHandler))
                    {
                        unchecked { velriNixBackupState2Form.FormClosed += closedHandler; }
                    }
                    if (((System.MulticastDelegate)null != (System.MulticastDelegate)visibleChangedHandler))
                    {
                        unchecked { velriNixBackupState2Form.VisibleChanged += visibleChangedHandler; }
                    }
                    // Added after the caller's VisibleChanged handler, so on each visibility
                    // change the caller's handler runs first.
                    unchecked { velriNixBackupState2Form.VisibleChanged += new System.EventHandler(this.visibleChangedBackup); }
                    // 進捗状態フォームのパラメータを設定する
                    velriNixBackupState2Form.setLocation(pointLocation);
                    // Each setter receives the pointer value current now, so a later call to a
                    // setter on this class reaches only forms created after it.
                    velriNixBackupState2Form.setLoginData(m_p_cLoginData);
                    velriNixBackupState2Form.setBackupSettings(m_p_cBackupSettings);
                    velriNixBackupState2Form.setWidgetSettings(m_p_cWidgetSettings);
                    // お知らせ表示設定構造体
                    velriNixBackupState2Form.setNoticeSettings(m_p_cNoticeSettings);
                    velriNixBackupState2Form.setConnectSettings(m_p_cConnectSettings);
                    velriNixBackupState2Form.setClientData(m_p_cClientData);
                    velriNixBackupState2Form.setForceLogout(m_p_bForceLogout);
                    velriNixBackupState2Form.setBackupHistoryList(m_p_cBackupHistoryList);
                    // If setNotifyIcon has not run yet, the form receives null.
                    velriNixBackupState2Form.setNotifyIcon(this.notifyIcon);
                    // 進捗状態フォームリストに登録する
                    i = m_p_cBackupState2FormList.Add(velriNixBackupState2Form);
                    // Only the local reference is cleared. The list keeps the form, and i holds
                    // the index returned by Add, which the shared code below uses.
                    velriNixBackupState2Form = null;
                }
                else
                {
                    // 一致するフォームがあった場合
                    // イベントハンドラを追加する
                    if (((System.MulticastDelegate)null != (System.MulticastDelegate)closedHandler))
                    {
                        // When a hidden form is reused, handlers given on this call are added on
                        // top of those from earlier calls, so a handler passed twice runs twice.
                        // Both the stored location and the live Location are set because the form
                        // already exists.
                        unchecked { ((VELRINIXBackupState2Form)(m_p_cBackupState2FormList[i])).FormClosed += closedHandler; }
                    }
                    if (((System.MulticastDelegate)null != (System.MulticastDelegate)visibleChangedHandler))
                    {
                        unchecked { ((VELRINIXBackupState2Form)(m_p_cBackupState2FormList[i])).VisibleChanged += visibleChangedHandler; }
                    }
                    // 進捗状態フォームのパラメータを設定する
                    ((VELRINIXBackupState2Form)(m_p_cBackupState2FormList[i])).setLocation(pointLocation);
                    // 起動位置を設定する
                    unchecked { ((VELRINIXBackupState2Form)(m_p_cBackupState2FormList[i])).Location = pointLocation; }
                }
                // フィルタリング状態起動インデックスを状態フォーム側に渡しておく
                ((VELRINIXBackupState2Form)(m_p_cBackupState2FormList[i])).setFilteringStatusIndex(iFilteringStatusIndex);
                // 進捗状態フォームを表示する
                ((VELRINIXBackupState2Form)(m_p_cBackupState2FormList[i])).disp();
            }
            // フォーム配列からフォームを返却する
            VELRINIX.VELRINIXBackupState2Form cRetForm = ((VELRINIXBackupState2Form)(m_p_cBackupState2FormList[i]));
            // In the visible case, i still holds the index from searchDispIdx, so the running form
            // is returned unchanged.
            return cRetForm;
        }
        /// <summary>
        /// バックアップ処理を中断する
        /// </summary>
        /// <param name="pa_chClientAutobackupId">クライアントオートバックアップID</param>
        public unsafe void cancelBackup(char* pa_chClientAutobackupId)
        {
            int i;
            // 該当する進捗状態フォームのインデックスを取得する
            // 1個もなかった場合はのインデックスが-1
            i = (-1);
            // This method uses searchExecIdx, not searchDispIdx. With no match the call does
            // nothing. The '3' argument is passed to cancel as given.
            i = searchExecIdx(pa_chClientAutobackupId);
            if (0 <= i)
            {
                // キャンセル処理
                ((VELRINIXBackupState2Form)(m_p_cBackupState2FormList[i])).cancel('3');
            }
        }
        /// <summary>
        /// クライアントオートバックアップの実行状態を返す
        /// </summary>
        /// <param name="pa_chClientAutobackupId">クライアントオートバックアップID</param>
        /// <returns>クライアントオートバックアップの実行状態（'0'：未実行、'1'：バックアップ（圧縮）実行中、'2'：バックアップ（アップロード）実行中、'3'：バックアップ停止済）</returns>
        [return: MarshalAs(UnmanagedType.U2)]
        public unsafe char checkExecBackup(char* pa_chClientAutobackupId)
        {
            // The return is marshalled as a 16-bit unsigned value, matching the width of a C#
            // char. '0' stays the result for any negative index.
            char cReturn = '0';
            char cMode;
            int iExecLstIdx;
            // 実行状態
            cMode = '\0';
            // 一致する進捗状態フォームを検索する
            // インデックスを取得ここから
            // クライアントオートバックアップIDと一致する
            // 進捗状態フォームのインデックス。
            // 一致するフォームがなければ-1、エラー時-2
            iExecLstIdx = (-1);
            iExecLstIdx = searchExecIdx(pa_chClientAutobackupId);
            if (0 > iExecLstIdx)
            {
                // 該当無しの場合は未実行を返す
                cReturn = '0';
            }
            else
            {
                // Any mode other than '1', '2' or '3' falls through to the final else and is
                // reported as '0', the same as no match. Example: getMode returning '2' yields
                // '2', while returning '\0' yields '0'.
                cMode = ((VELRINIXBackupState2Form)(m_p_cBackupState2FormList[iExecLstIdx])).getMode();
                if ('1' == cMode)
                {
                    cReturn = '1';
                }
                else if ('2' == cMode)
                {
                    cReturn = '2';
                }
                else if ('3' == cMode)
                {
                    cReturn = '3';
                }
                else
                {
                    cReturn = '0';
                }
            }
            char cRetBuf = cReturn;
            return cRetBuf;
        }
        /// <summary>
        /// クライアントオートバックアップの表示状態を返す
        /// </summary>
        /// <param name="pa_chClientAutobackupId">クライアントオートバックアップID</param>
        /// <returns>クライアントオートバックアップの表示状態（未起動…false、起動中…true）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool checkDispBackup(char* pa_chClientAutobackupId)
        {
            // Returned as a one-byte value through the U1 marshalling on the return.
            bool bRetVal = false;
            int i;
            bool bRetBuf;
            // 選択したクライアントオートバックアップIDのLIST上でのインデックスを求める
            // インデックスが0以上であれば、該当するクライアントオートバックアップIDの状態ファイルを参照している
            // 答えが出なければ-1
            i = -1;
            i = searchDispIdx(pa_chClientAutobackupId);
            if (0 > i)
            {
                bRetVal = false;
            }
            else if (((VELRINIXBackupState2Form)(m_p_cBackupState2FormList[i])).Visible)
            {
                // True only when the form exists and is Visible. A form still in the list but
                // hidden counts as not started, which lets dispBackup reuse it.
                bRetVal = true;
            }
            else
            {
                bRetVal = false;
            }
            bRetBuf = bRetVal;
            return bRetBuf;
        }
        /// <summary>
        /// クライアントオートバックアップの進捗状態フォームの起動位置を返却する。
        /// 開いていない場合は0を返却
        /// </summary>
        /// <param name="pa_chClientAutobackupId">クライアントオートバックアップID</param>
        /// <returns>クライアントオートバックアップの起動位置</returns>
        public unsafe System.Drawing.Point getBackupLocation(char* pa_chClientAutobackupId)
        {
            int i;
            System.Drawing.Point pointRet;
            // 該当する進捗状態フォームのインデックスを検索する
            // 起動位置を取得したいクライアントオートバックアップの進捗状態フォームがまだ起動していない場合は-1
            //−2はエラー
            i = (-1);
            // Uses the same lookup as checkDispBackup but ignores visibility, so a hidden form
            // still reports its last Location.
            i = searchDispIdx(pa_chClientAutobackupId);
            if ((0 > i))
            {
                // A negative index of any kind gives (0, 0), which cannot be told apart from a
                // form actually placed at the screen origin.
                System.Drawing.Point pointZero = new System.Drawing.Point(0, 0);
                pointRet = pointZero;
            }
            else
            {
                pointRet = ((VELRINIXBackupState2Form)(m_p_cBackupState2FormList[i])).Location;
            }
            return pointRet;
        }

        /// <summary>
        /// Must run before changeIconNormal, before changeIconUpload, and before any dispBackup
        /// call whose form should receive the tray icon.
        /// </summary>
        public void setNotifyIcon(System.Windows.Forms.NotifyIcon p_notifyIcon)
        {
            this.notifyIcon = p_notifyIcon;
        }

        public void changeIconNormal()
        {
            System.Drawing.Icon icon = null;
            icon = null;
            // The icon is replaced only when the common helper reports success; otherwise the
            // current tray icon stays.
            if (VELRINIXCommon.getIconOfTaskTrayNormal(ref icon))
            {
                notifyIcon.Icon = icon;
            }
        }

        public void changeIconUpload()
        {
            System.Drawing.Icon icon = null;
            icon = null;
            // Same rule as changeIconNormal: on failure the tray icon is left unchanged.
            if (VELRINIXCommon.getIconOfTaskTrayUpload(ref icon))
            {
                notifyIcon.Icon = icon;
            }
        }
        /// <summary>
        /// 表示するクライアントオートバックアップIDを格納する
        /// </summary>
        /// <param name="p_sForceDisplayClientAutobackupId">表示するクライアントオートバックアップID</param>
        public void setForceDisplayClientAutobackupId(string p_sForceDisplayClientAutobackupId)
        {
            // A null argument clears the stored ID; otherwise string.Copy stores a separate string
            // instance.
            if ((null != m_p_sForceDisplayClientAutobackupId))
            {
                m_p_sForceDisplayClientAutobackupId = null;
            }
            if ((null != p_sForceDisplayClientAutobackupId))
            {
                m_p_sForceDisplayClientAutobackupId = string.Copy(p_sForceDisplayClientAutobackupId);
            }
        }

        /// <summary>
        /// 格納された表示するクライアントオートバックアップIDを返す
        /// </summary>
        /// <returns>表示するクライアントオートバックアップID</returns>
        public string getForceDisplayClientAutobackupId()
        {
            // Null when nothing was set, when a null was set, or after release.
            string sRetBuf = m_p_sForceDisplayClientAutobackupId;
            // 格納されているオートバックアップIDを返す
            return sRetBuf;
        }

        /// <summary>
        /// Closes and disposes every tracked error-skip dialog, last first, then empties the list.
        /// The list itself stays usable for later dialogs, unlike in releaseResources, which sets
        /// it to null.
        /// </summary>
        public void closeAllErrorSkipDialogs()
        {
            VELRINIX.VELRINIXErrorSkipDialogForm velriNixErrorSkipDialogForm = null;
            int i;
            // エラーで処理をスキップしたフォームを順次検索する
            // 見つけたフォームの処理を中断して閉じる
            velriNixErrorSkipDialogForm = null;
            if ((null != m_p_cErrorSkipDialogList))
            {
                for (i = (m_p_cErrorSkipDialogList.Count - 1); (0 <= i); i = (i - 1))
                {
                    velriNixErrorSkipDialogForm = ((VELRINIXErrorSkipDialogForm)(m_p_cErrorSkipDialogList[i]));
                    if ((null != velriNixErrorSkipDialogForm))
                    {
                        // Detached before closeSelf, so closedErrorSkipDialogForm does not run for
                        // dialogs this loop is already handling.
                        unchecked { velriNixErrorSkipDialogForm.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.closedErrorSkipDialogForm); }
                        velriNixErrorSkipDialogForm.closeSelf();
                    }
                    
                    // The reference is still non-null here for each dialog closed above, so each
                    // one is disposed after closeSelf.
                    if ((null != velriNixErrorSkipDialogForm))
                    {
                        {
                            System.IDisposable __obj = velriNixErrorSkipDialogForm;
                            if ((null != __obj))
                            {
                                __obj.Dispose();
                            }
                        }
                        velriNixErrorSkipDialogForm = null;
                    }
                }
                // Entries are removed in one step after the loop, so the indexes stay valid during
                // iteration.
                m_p_cErrorSkipDialogList.Clear();
            }
        }
        /// <summary>
        /// state2の表示状態の変更通知イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void visibleChangedBackup(object sender, System.EventArgs e)
        {
            // Subscribed only on progress forms in dispBackup, so the cast of sender holds; a
            // sender of another type would throw InvalidCastException.
            VELRINIX.VELRINIXBackupState2Form velriNixBackupState2Form = null;
            velriNixBackupState2Form = null;
            // 送信元を進捗状態フォームにキャストする
            velriNixBackupState2Form = ((VELRINIX.VELRINIXBackupState2Form)(sender));
            if (velriNixBackupState2Form.Visible)
            {
            }
            velriNixBackupState2Form = null;
        }
        /// <summary>
        /// バックアップが完了したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private unsafe void completedBackup(object sender, System.EventArgs e)
        {
            // Raised through each progress form's BackupManagementCallback, which dispBackup
            // subscribes for new forms.
            VELRINIX.VELRINIXBackupState2Form velriNixBackupState2Form = null;
            velriNixBackupState2Form = null;
            velriNixBackupState2Form = ((VELRINIX.VELRINIXBackupState2Form)(sender));
            // A dialog is queued only when the form reports skipped files and no forced logout is
            // set.
            if (velriNixBackupState2Form.getErrorSkipFlg())
            {
                // Reads the raw byte behind the flag pointer, so only the value 1 suppresses the
                // dialog. The pointer must have been set through setForceLogout, since it is
                // dereferenced without a check.
                if ((1 != *(byte*)m_p_bForceLogout))
                {
                    // Code 1114 and the ID text are handed to asyncDisplayDialog, so the dialog is
                    // shown later rather than inside this handler.
                    this.asyncDisplayDialog(1114, new string(Module1.acuq(velriNixBackupState2Form.getHistoryData())));
                }
            }
            // 通知メール（設定が有効で、すべて正常に完了したのではない場合のみ送信される）。SMTPの応答を待つため画面のスレッドでは送らない
            VELRINIX.HistoryData* p_cNoticeHistory = velriNixBackupState2Form.getHistoryData();
            // new string(char*) reads each fixed buffer up to its first null character, so the
            // buffers must be null-terminated.
            string sNoticeTitle = "バックアップ結果：" + new string(p_cNoticeHistory->BackupFolder);
            string sNoticeBody = "バックアップフォルダ：" + new string(p_cNoticeHistory->BackupFolder) + "\r\n開始：" + new string(p_cNoticeHistory->StartDate) + "\r\n終了：" + new string(p_cNoticeHistory->EndDate) + "\r\nファイル数：" + p_cNoticeHistory->FileCount + (velriNixBackupState2Form.getErrorSkipFlg() ? "\r\nエラーのためスキップしたファイルがあります。" : "");
            // Both strings are built on the current thread before queuing, so the thread-pool work
            // item captures only strings and never touches the history structure. A Status of '1'
            // skips the mail.
            if ('1' != p_cNoticeHistory->Status)
                System.Threading.ThreadPool.QueueUserWorkItem(delegate { VELRINIX.NotifyMail.SendBackupNotice(sNoticeTitle, sNoticeBody); });
            velriNixBackupState2Form = null;
        }

        /// <summary>
        /// The error code and ID travel through the worker as a two-element object array.
        /// bwDisplayDialog_ProgressChanged reads element 0 as an int and element 1 as a string, so
        /// the order must match.
        /// </summary>
        private void asyncDisplayDialog(int iErrorCode, string p_sClientAutobackupId)
        {
            System.ComponentModel.BackgroundWorker bwDisplayDialog;
            object[] args;
            object[] object_arry = null;
            bwDisplayDialog = null;
            args = null;
            object_arry = null;
            bwDisplayDialog = null;
            args = new object[2];
            {
                args[0] = iErrorCode;
                args[1] = p_sClientAutobackupId;
                object_arry = args;
            }
            bwDisplayDialog = new System.ComponentModel.BackgroundWorker();
            // Required for ReportProgress in bwDisplayDialog_DoWork; without it, that call throws
            // InvalidOperationException.
            bwDisplayDialog.WorkerReportsProgress = true;
            bwDisplayDialog.WorkerSupportsCancellation = true;
            unchecked { bwDisplayDialog.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDisplayDialog_DoWork); }
            unchecked { bwDisplayDialog.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwDisplayDialog_ProgressChanged); }
            unchecked { bwDisplayDialog.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDisplayDialog_RunWorkerCompleted); }
            // BackgroundWorker raises ProgressChanged on the synchronization context captured
            // here. When this runs on the UI thread, the dialog is therefore created there rather
            // than on the worker thread.
            bwDisplayDialog.RunWorkerAsync(object_arry);
        }

        /// <summary>
        /// Runs on a thread-pool thread and does no work of its own; it only forwards the argument
        /// array through ReportProgress so the dialog is built in ProgressChanged.
        /// </summary>
        private void bwDisplayDialog_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            object[] args;
            System.ComponentModel.BackgroundWorker bwDisplayDialog = null;
            args = null;
            bwDisplayDialog = null;
            args = null;
            bwDisplayDialog = ((System.ComponentModel.BackgroundWorker)(sender));
            args = ((object[])(e.Argument));
            bwDisplayDialog.ReportProgress(0, args);
        }

        private unsafe void bwDisplayDialog_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            VELRINIXErrorSkipDialogForm velriNixErrorSkipDialogForm;
            object[] args = null;
            velriNixErrorSkipDialogForm = null;
            // After releaseResources the error-skip list is null, so a late report is dropped
            // instead of creating an untracked dialog.
            if (m_bIsDisposed)
            {
            }
            else
            {
                args = ((object[])(e.UserState));
                velriNixErrorSkipDialogForm = new VELRINIXErrorSkipDialogForm();
                unchecked { velriNixErrorSkipDialogForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.closedErrorSkipDialogForm); }
                velriNixErrorSkipDialogForm.setType(1);
                // The message text comes from Module1.ahwp for the error code, and the ID string
                // becomes the dialog's first parameter.
                velriNixErrorSkipDialogForm.setMessage(new string(Module1.ahwp((int)(args[0]))));
                velriNixErrorSkipDialogForm.setParam1(((string)(args[1])));
                velriNixErrorSkipDialogForm.setMessageAutoSize(true);
                velriNixErrorSkipDialogForm.showSelf();
                // Added after showSelf, so that closeAllErrorSkipDialogs and releaseResources can
                // find it later.
                m_p_cErrorSkipDialogList.Add(velriNixErrorSkipDialogForm);
                velriNixErrorSkipDialogForm = null;
            }
        }

        /// <summary>
        /// Nothing is done on completion; the dialog was already shown from ProgressChanged.
        /// </summary>
        private void bwDisplayDialog_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Managed cleanup runs only when disposing is true, and the finally block makes sure
        /// base.Dispose still runs if releaseResources throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    releaseResources();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                // On the finalizer path, the forms and lists are managed objects and are left
                // alone; only the base class is disposed.
                base.Dispose(disposing);
            }
        }
    }
}
