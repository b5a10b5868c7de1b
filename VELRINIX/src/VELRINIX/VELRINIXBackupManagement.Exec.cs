/*
 * Starts, finds and cancels backup runs. Each run is a VELRINIXBackupState2Form kept in
 * m_p_cBackupState2FormList, and modes '1', '2' and '3' count as running. Scheduled runs go from
 * execScheduledBackup through execBackupFolder to execBackup. Both of the last two only go ahead
 * when checkExecBackup returns '0'. A form leaves the list through its Disposed handler. The
 * search helpers return -2 when the list or the id is null and -1 when nothing matches.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VELRINIX
{
    /// <summary>
    /// Starting, finding and cancelling the backup runs of VELRINIXBackupManagement: each run is one
    /// VELRINIXBackupState2Form in m_p_cBackupState2FormList (mode '2' while it runs, '4' to show a
    /// history entry).
    /// </summary>
    public partial class VELRINIXBackupManagement
    {
        // 実行中のバックアップ（'4'以外のモード）
        private static bool isExecMode(char chMode)
        {
            // Mode '4' and any other value count as not running, so such forms neither block
            // checkBackupExec nor get cancelled.
            return '1' == chMode || '2' == chMode || '3' == chMode;
        }

        /// <summary>
        /// バックアップを実行する
        /// </summary>
        /// <param name="p_cHistoryData">履歴データ（バックアップ履歴一覧に登録済みのもの）</param>
        /// <param name="completedHandler">完了時のイベントハンドラ</param>
        public unsafe int execBackup(VELRINIX.HistoryData* p_cHistoryData, System.EventHandler completedHandler)
        {
            VELRINIX.VELRINIXBackupState2Form velriNixBackupState2Form = null;
            int i;
            // Any result other than '0' returns without starting. The return value is 0 in both
            // cases, so callers cannot tell whether a run started.
            if ('0' != checkExecBackup(Module1.acuq(p_cHistoryData)))
            {
                return 0;
            }
            velriNixBackupState2Form = new VELRINIX.VELRINIXBackupState2Form(p_cHistoryData, '2');
            // The form starts hidden. Its VisibleChanged handler is wired below for when it is
            // shown later.
            velriNixBackupState2Form.Visible = false;
            // m_rm is static and shared by every state form, so this call sets it for all of them.
            VELRINIX.VELRINIXBackupState2Form.m_rm = m_rm;
            velriNixBackupState2Form.BackupManagementCallback += new System.EventHandler(this.completedBackup);
            velriNixBackupState2Form.Disposed += new System.EventHandler(this.disposedBackup);
            velriNixBackupState2Form.VisibleChanged += new System.EventHandler(this.visibleChangedBackup);
            if (null != completedHandler)
            {
                velriNixBackupState2Form.BackupCompleted += completedHandler;
            }
            // All settings and shared lists must be handed over before exec is called below.
            velriNixBackupState2Form.setLocation(m_pointLocation);
            velriNixBackupState2Form.setLoginData(m_p_cLoginData);
            velriNixBackupState2Form.setBackupSettings(m_p_cBackupSettings);
            velriNixBackupState2Form.setWidgetSettings(m_p_cWidgetSettings);
            velriNixBackupState2Form.setNoticeSettings(m_p_cNoticeSettings);
            velriNixBackupState2Form.setConnectSettings(m_p_cConnectSettings);
            velriNixBackupState2Form.setClientData(m_p_cClientData);
            velriNixBackupState2Form.setForceLogout(m_p_bForceLogout);
            velriNixBackupState2Form.setBackupHistoryList(m_p_cBackupHistoryList);
            velriNixBackupState2Form.setDeleteHistoryList(m_p_cDeleteHistoryList);
            velriNixBackupState2Form.setNotifyIcon(this.notifyIcon);
            velriNixBackupState2Form.setAutoDeleteStopStatus(m_autoDeleteStopStatus);
            // The form is added to the list before exec, so checkBackupExec and searchExecIdx
            // already see it while it runs.
            i = m_p_cBackupState2FormList.Add(velriNixBackupState2Form);
            ((VELRINIXBackupState2Form)(m_p_cBackupState2FormList[i])).exec();
            return 0;
        }

        /// <summary>
        /// バックアップフォルダのバックアップを今すぐ実行する（画面の「今すぐ実行する」と自動バックアップのタイマーから）。
        /// 履歴の先頭に新しい実行を加えて実行し、その履歴データを返す（実行中なら何もせずnull）
        /// </summary>
        public unsafe VELRINIX.HistoryData* execBackupFolder(VELRINIX.BackupFolderData* p_cBackupFolderData, System.EventHandler completedHandler)
        {
            VELRINIX.HistoryData* p_cHistoryData;
            // Returns null, and adds no history entry, when the folder or history list is missing
            // or checkExecBackup reports this folder as not startable.
            if (null == p_cBackupFolderData || null == m_p_cBackupHistoryList || '0' != checkExecBackup(p_cBackupFolderData->ClientAutobackupId))
            {
                return null;
            }
            // The history entry is created before the run so that execBackup can be given its
            // pointer.
            p_cHistoryData = VELRINIXBackupEngine.addBackupHistory(m_p_cBackupHistoryList, p_cBackupFolderData);
            execBackup(p_cHistoryData, completedHandler);
            return p_cHistoryData;
        }

        /// <summary>
        /// 自動バックアップの時刻になったバックアップフォルダをすべて実行する（VELRINIXAppのtmrBackup_Tickから毎分）。
        /// 自動バックアップが有効で、時刻がその日の設定時刻以降、その日にまだ実行していないフォルダが対象。実行した数を返す
        /// </summary>
        public unsafe int execScheduledBackup(System.DateTime dtNow)
        {
            int iCount = 0;
            if (null == m_p_cBackupSettings || !Module1.getAutoBackupFlg(m_p_cBackupSettings))
            {
                return 0;
            }
            // Nothing runs before the set time. With 09:30 set, a tick at 09:29 returns 0, and any
            // tick from 09:30 on can start the folders.
            if (dtNow.TimeOfDay < new System.TimeSpan(m_p_cBackupSettings->BackupHour, m_p_cBackupSettings->BackupMinute, 0))
            {
                return 0;
            }
            // A run counts as done today if the history's StartDate begins with this date, so both
            // must use the same "yyyy/MM/dd" form.
            string sToday = dtNow.ToString("yyyy/MM/dd");
            for (int i = 0; i < m_p_cBackupSettings->getBackupFolderCount(); i++)
            {
                VELRINIX.BackupFolderData* p_cFolder = m_p_cBackupSettings->getBackupFolderData(i);
                string sFolderId = new string(p_cFolder->ClientAutobackupId);
                bool bDone = false;
                // Scans the history until a run whose folder id, mapped through folderIdOfRun,
                // matches this folder and started today.
                for (int j = 0; j < m_p_cBackupHistoryList->getCount() && !bDone; j++)
                {
                    VELRINIX.HistoryData* p_cHistory = m_p_cBackupHistoryList->getHistoryData(j);
                    bDone = VELRINIXBackupEngine.folderIdOfRun(new string(p_cHistory->ClientAutobackupId)) == sFolderId && new string(p_cHistory->StartDate).StartsWith(sToday);
                }
                // Folders with an empty path are skipped. A folder is counted only when
                // execBackupFolder really returned a history entry.
                if (!bDone && '\0' != p_cFolder->BackupFolder[0] && null != execBackupFolder(p_cFolder, null))
                {
                    iCount++;
                }
            }
            return iCount;
        }

        /// <summary>
        /// いずれかのバックアップが実行中か
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool checkBackupExec()
        {
            if (null == m_p_cBackupState2FormList)
            {
                return false;
            }
            foreach (VELRINIXBackupState2Form velriNixBackupState2Form in m_p_cBackupState2FormList)
            {
                if (isExecMode(velriNixBackupState2Form.getMode()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 実行中のバックアップをすべて中断する
        /// </summary>
        public void cancelBackupAll()
        {
            if (null == m_p_cBackupState2FormList)
            {
                return;
            }
            // Walks from the end so that, if a form leaves the list while it is being cancelled,
            // the indexes still to be visited stay valid.
            for (int i = m_p_cBackupState2FormList.Count - 1; 0 <= i; i--)
            {
                VELRINIXBackupState2Form velriNixBackupState2Form = (VELRINIXBackupState2Form)m_p_cBackupState2FormList[i];
                if (isExecMode(velriNixBackupState2Form.getMode()))
                {
                    // The current stop status is handed to each form just before cancel('3').
                    velriNixBackupState2Form.setAutoDeleteStopStatus(m_autoDeleteStopStatus);
                    velriNixBackupState2Form.cancel('3');
                }
            }
        }

        /// <summary>
        /// The value is only stored here. execBackup and cancelBackupAll pass it on to the forms.
        /// </summary>
        public void setAutoDeleteStopStatus(int status)
        {
            m_autoDeleteStopStatus = status;
        }

        /// <summary>
        /// 実行中のフォームのインデックス（履歴のIDかバックアップフォルダのIDが一致するもの）。なければ-1
        /// </summary>
        private unsafe int searchExecIdx(char* pa_chClientAutobackupId)
        {
            if (null == m_p_cBackupState2FormList || null == pa_chClientAutobackupId)
            {
                // -2 tells null input apart from -1, which means nothing matched.
                return -2;
            }
            string sId = new string(pa_chClientAutobackupId);
            for (int i = 0; i < m_p_cBackupState2FormList.Count; i++)
            {
                VELRINIXBackupState2Form velriNixBackupState2Form = (VELRINIXBackupState2Form)m_p_cBackupState2FormList[i];
                if (!isExecMode(velriNixBackupState2Form.getMode()))
                {
                    continue;
                }
                // A running form matches by either its own client autobackup id or the id of its
                // history data.
                if (sId == velriNixBackupState2Form.getClientAutobackupId() || sId == new string(Module1.acuq(velriNixBackupState2Form.getHistoryData())))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 履歴のIDが一致するフォームのインデックス（実行中のものを優先）。なければ-1
        /// </summary>
        private unsafe int searchDispIdx(char* pa_chClientAutobackupId)
        {
            int iFound = -1;
            if (null == m_p_cBackupState2FormList || null == pa_chClientAutobackupId)
            {
                return -2;
            }
            string sId = new string(pa_chClientAutobackupId);
            for (int i = 0; i < m_p_cBackupState2FormList.Count; i++)
            {
                VELRINIXBackupState2Form velriNixBackupState2Form = (VELRINIXBackupState2Form)m_p_cBackupState2FormList[i];
                // Disposed forms are skipped. A running match returns at once. Otherwise the last
                // non-running match found is returned.
                if (velriNixBackupState2Form.IsDisposed || sId != new string(Module1.acuq(velriNixBackupState2Form.getHistoryData())))
                {
                    continue;
                }
                if (isExecMode(velriNixBackupState2Form.getMode()))
                {
                    return i;
                }
                iFound = i;
            }
            return iFound;
        }

        /// <summary>
        /// 破棄されたフォームをリストから外す
        /// </summary>
        private void disposedBackup(object sender, System.EventArgs e)
        {
            if (null != m_p_cBackupState2FormList)
            {
                // Keeps the list limited to forms that still exist, so later searches and cancels
                // never reach a disposed form.
                m_p_cBackupState2FormList.Remove(sender);
            }
        }

        /// <summary>
        /// The dialog leaves the list, passes its Param1 on if the Right button was pushed, and is
        /// then disposed.
        /// </summary>
        private void closedErrorSkipDialogForm(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (null != m_p_cErrorSkipDialogList)
            {
                m_p_cErrorSkipDialogList.Remove(sender);
            }
            // 「詳細画面」ボタン: VELRINIXApp のタイマーがその履歴を表示する
            if ((int)EnErrorSkipFormButtonType.Right == ((VELRINIXErrorSkipDialogForm)sender).getPushButton())
            {
                setForceDisplayClientAutobackupId(((VELRINIXErrorSkipDialogForm)sender).getParam1());
            }
            ((VELRINIXErrorSkipDialogForm)sender).Dispose();
        }
    }
}
