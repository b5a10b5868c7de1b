/*
 * Fetches the service's notice list and storage figures through synchronous requests that carry
 * the login session id and terminal auth id, and starts and stops the sync-folder update listener.
 * loadNoticeList appends each new notice to m_p_cNoticeList as a natively allocated NoticeData. It
 * skips hidden ids and, through findNotice, ids already listed, and rearms m_iDisplayNoticeIdx for
 * the display search. The capacity pair turns the response into an info message through
 * formatCapacity. startSyncUpdateNotify and stopSyncUpdateNotify share m_frmProg0270, so at most
 * one live listener form exists at a time.
 */
using System;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;

//--------------------------------------------------------------------------------
// フレッツ・あずける 専用ツールアプリケーションクラス（お知らせ取得・同期フォルダ更新通知・容量確認）
//--------------------------------------------------------------------------------
namespace VELRINIX
{
    partial class VELRINIXApp
    {
        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.loadNoticeList
        // 【機能概要】  サービスのお知らせ一覧を取得し、お知らせ一覧に加える
        // 【備考】      一覧にあるもの、「次回以降表示しない」としたものは加えない。戻り値はエラーコード
        //--------------------------------------------------------------------------------
        public unsafe int loadNoticeList()
        {
            CInterfaceGetNoticeList cGetNoticeList = new CInterfaceGetNoticeList();
            CRequestResult rr = null;
            CNoticeListRoot cRoot = null;
            int nRC = 0;

            cGetNoticeList.SessionId = new string(m_p_cLoginData->SessionId);
            cGetNoticeList.TerminalAuthId = new string(m_p_cConnectSettings->TerminalAuthId);
            rr = cGetNoticeList.SyncRequest();
            // Any nonzero result code is handed back unchanged; under bwNotice_DoWork that code
            // becomes the exception message.
            nRC = Bratadex.VELRINIXThread.CRequestResultCode.Of(rr);
            if (nRC != 0)
            {
                return nRC;
            }
            cRoot = rr.XmlData as CNoticeListRoot;
            // A response with no parsed root or no notices counts as success with nothing added.
            if (cRoot == null || cRoot.Notices == null)
            {
                return 0;
            }
            // The list is allocated on demand so the method still works if no login has created it
            // yet.
            if (null == m_p_cNoticeList)
            {
                m_p_cNoticeList = NativeMemory.New<NoticeList>();
            }
            foreach (CNotice cNotice in cRoot.Notices)
            {
                // Hidden ids are checked first. findNotice also sees notices added earlier in this
                // loop, so an id repeated within one response is added only once.
                if (VELRINIXNoticeForm.isNoticeHidden(cNotice.NoticeId) || findNotice(cNotice.NoticeId))
                {
                    continue;
                }
                NoticeData* pData = NativeMemory.New<NoticeData>();
                NativeMemory.Set(pData->Id, NativeMemory.ID, cNotice.NoticeId);
                pData->Func = NativeMemory.Code(cNotice.Func);
                pData->Skip = cNotice.Skip;
                NativeMemory.Set(pData->ChangePlanUrl, NativeMemory.PATH, cNotice.ChangePlanUrl);
                NativeMemory.Set(pData->BackgroundImageUrl, NativeMemory.PATH, cNotice.ImageUrl);
                NativeMemory.Set(pData->LinkUrl, NativeMemory.PATH, cNotice.LinkUrl);
                // Only a value of exactly 1 shows the checkbox; any other value hides it.
                pData->ShowCheckbox = (cNotice.Checkbox == 1);
                m_p_cNoticeList->m_cItems.Add(pData);
                // The search starts over from the first notice; those shown already are passed.
                if (m_iDisplayNoticeIdx < 0)
                {
                    m_iDisplayNoticeIdx = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Linear scan that reads each stored id back into a string and compares it with strId. It
        /// relies on m_p_cNoticeList being non-null, as loadNoticeList ensures before the loop.
        /// </summary>
        private unsafe bool findNotice(string strId)
        {
            for (int i = 0; i < VELRINIXListFunction.getNoticeCount(m_p_cNoticeList); i++)
            {
                if (new string(VELRINIXNoticeData.getId(VELRINIXListFunction.getNoticeData(m_p_cNoticeList, i))) == strId)
                {
                    return true;
                }
            }
            return false;
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.startSyncUpdateNotify
        // 【機能概要】  同期フォルダ更新通知（PROG0270）の待ち受けを始める（ログイン後）
        //--------------------------------------------------------------------------------
        public unsafe void startSyncUpdateNotify()
        {
            // A live form means the listener is already running, so a repeated call does nothing;
            // a disposed form is replaced.
            if (null != m_frmProg0270 && !m_frmProg0270.IsDisposed)
            {
                return;
            }
            m_frmProg0270 = new FBSPROG0270();
            // The notice keeps its folders under the login id it reads from CParam; the first poll
            // answers before the main screen has handed CParam its data.
            Bratadex.VELRINIX.CParam.m_p_cLoginData = m_p_cLoginData;
            m_frmProg0270.WaitForUpdate(new string(m_p_cLoginData->SessionId), new string(m_p_cConnectSettings->TerminalAuthId));
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.stopSyncUpdateNotify
        // 【機能概要】  同期フォルダ更新通知の待ち受けを終える（ログアウト・終了時）
        //--------------------------------------------------------------------------------
        public void stopSyncUpdateNotify()
        {
            if (null != m_frmProg0270)
            {
                // StopWaiting runs before the field is cleared, so the next start creates a fresh
                // form.
                m_frmProg0270.StopWaiting();
                m_frmProg0270 = null;
            }
        }

        //--------------------------------------------------------------------------------
        // 【処理名】    VELRINIXApp.showStorageCapacity
        // 【機能概要】  サービスが計算した使用容量と空き容量を表示する
        //--------------------------------------------------------------------------------
        public unsafe void showStorageCapacity()
        {
            // Uses the current login's pointers; the static overload lets callers that hold their
            // own pointers show the same message.
            showStorageCapacity(m_p_cLoginData, m_p_cConnectSettings);
        }

        /// <summary>The tray's and the main screen's capacity item.</summary>
        public static unsafe void showStorageCapacity(LoginData* p_cLoginData, ConnectSettings* p_cConnectSettings)
        {
            CInterfaceGetCapacity cGetCapacity = new CInterfaceGetCapacity();
            CRequestResult rr = null;
            CCapacityRoot cRoot = null;
            int nRC = 0;

            cGetCapacity.SessionId = new string(p_cLoginData->SessionId);
            cGetCapacity.TerminalAuthId = new string(p_cConnectSettings->TerminalAuthId);
            rr = cGetCapacity.SyncRequest();
            nRC = Bratadex.VELRINIXThread.CRequestResultCode.Of(rr);
            // A failed request shows the error for its code and no figures; otherwise the root's
            // used and total values are formatted and shown.
            if (nRC != 0)
            {
                VELRINIXCommon.displayError(nRC);
                return;
            }
            cRoot = (CCapacityRoot)rr.XmlData;
            VELRINIXCommon.displayInfo(formatCapacity(cRoot.UsedCapacity, cRoot.TotalCapacity));
        }

        /// <summary>
        /// 「使用容量：… / 空き容量：…」 in MB with one decimal.
        /// </summary>
        public static string formatCapacity(long lUsed, long lTotal)
        {
            // Free space is clamped at zero when used exceeds total. The values are divided by
            // 1048576 as bytes to MB: used 1572864 and total 5242880 give 1.5MB used and 3.5MB
            // free.
            long lFree = Math.Max(0L, lTotal - lUsed);
            return string.Format("使用容量：{0:0.0}MB\n空き容量：{1:0.0}MB", lUsed / 1048576.0, lFree / 1048576.0);
        }
    }
}
