/*
 * Handles the file list window's life-cycle events and its toolbar, paging, menu and column-header
 * clicks. Closing is gated: when a login portal ID is present and any backup, restore, delete,
 * upload, download, copy, move or compression job is active, the user must confirm, or the close
 * is cancelled. A confirmed or idle close cancels backups, waits for the delete-state lock to
 * clear and calls exitApplication, and FormClosed then asks each running background worker to
 * cancel. The toolbar, paging and column handlers set the shared sort, order, page and search
 * fields before calling asyncFileList, which reads them, so the order of those assignments
 * matters. Every handler that produces a result code ends in the same goto-based tail, which shows
 * the error and closes the form for codes 9006, 1132 and 1133.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX {
    /// <summary>
    /// VELRINIXFolderListFormクラス
    /// </summary>
    public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke
    {
        /// <summary>
        /// ファイル一覧画面Activatedイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void VELRINIXFolderListForm_Activated(object sender, EventArgs e)
        {
            // ウィンドウがアクティブになった時、再描画を行う
            activateScreen();
        }

        /// <summary>
        /// ファイル一覧画面FormClosingイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void VELRINIXFolderListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ログイン情報がnullの場合、終了
            if (null == m_p_cLoginData
                || null == Module1.getWebClientLoginPortalId(m_p_cLoginData))
            {
                // With no login data or no portal ID the close goes ahead untouched: no
                // confirmation, no backup cancel, no lock wait and no exitApplication call from
                // this handler.
                return;
            }

            // ログインポータルIDが未入力の場合、終了
            char* p_szPortalId = Module1.getWebClientLoginPortalId(m_p_cLoginData);
            // The portal ID is a null-terminated native character string. Its length is measured
            // by advancing a second pointer to the terminator, the same way strlen does.
            char* p_szPortalIdEnd = p_szPortalId;
            // The loop stops only at '\0', so it relies on the string being terminated.
            while ('\0' != *p_szPortalIdEnd)
            {
                p_szPortalIdEnd++;
            }
            // The pointer difference is the character count. For an empty string the end pointer
            // never moves, so the difference is 0 and the handler returns as in the null case. For
            // "abc" the difference is 3 and checking continues.
            if (0 >= p_szPortalIdEnd - p_szPortalId)
            {
                return;
            }

            // クローズ理由がシャットダウンの場合、アプリケーション終了
            if (CloseReason.WindowsShutDown == e.CloseReason)
            {
                // A Windows shutdown closes at once, skipping the warnings, the backup cancel and
                // the wait on the delete-state lock.
                return;
            }

            // チェック
            if( false == m_p_cBackupManagement.checkBackupExec()
             && false == m_p_cRestoreManagement.checkRestoreExec()
             && false == isDeleting()
             && false == isUploading()
             && false == isDownloading()
             && false == isCopying()
             && false == isMoving()
             && false == m_AfxZipThread.IsBusy() )
            {
                // This block is reached only when all eight activity checks are false, so no
                // confirmation is asked for.
                if( null != m_p_cBackupManagement )
                {
                    // Here the status is set before cancelling. The confirmed path further down
                    // makes the same two calls in the opposite order.
                    m_p_cBackupManagement.setAutoDeleteStopStatus( 4 );
                    m_p_cBackupManagement.cancelBackupAll();
                }
                // This loop blocks the UI thread, polling once per second through Module1.Sleep,
                // until the delete-state service stops reporting a lock. The window does not
                // respond while it waits.
                while( DeleteStateService.getInstance().isLocked() )
                    Module1.Sleep( 1000 );
                // The shutdown unset runs only after the wait loop has seen the lock released.
                DeleteStateService.unsetWithShutdown();
                // exitApplication is called from inside FormClosing. e.Cancel stays false, so the
                // close itself also continues.
                exitApplication();
                return;
            }

            // bResult stays false unless a branch below shows a dialog and the user confirms. The
            // else-if chain stops at the first active job, so at most one warning appears.
            bool bResult = false;

            // 警告メッセージ表示
            if( true == m_p_cBackupManagement.checkBackupExec() )
            {
                // Backup is checked first, so when several jobs run at once its warning wins over
                // restore, delete, upload, download, copy, move and compression.
                bResult = VELRINIXCommon.displayWarningConfirm(new string( Module1.getMessage( 3104 ) ));
            }
            else
            if( true == m_p_cRestoreManagement.checkRestoreExec() )
            {
                bResult = VELRINIXCommon.displayWarningConfirm(new string( Module1.getMessage( 3105 ) ));
            }
            else
            if( true == isDeleting() )
            {
                bResult = VELRINIXCommon.displayWarningConfirm(new string( Module1.getMessage( 3106 ) ));
            }
            else
            if( true == isUploading() )
            {
                bResult = VELRINIXCommon.displayWarningConfirm(new string( Module1.getMessage( 3107 ) ));
            }
            else
            if( true == isDownloading() )
            {
                bResult = VELRINIXCommon.displayWarningConfirm(new string( Module1.getMessage( 3108 ) ));
            }
            else
            if( true == isCopying() )
            {
                // The order of the branches, not the message numbers, decides which warning is
                // shown. Copy and move come after download even though their message numbers are
                // lower.
                bResult = VELRINIXCommon.displayWarningConfirm(new string( Module1.getMessage( 3101 ) ));
            }
            else
            if( true == isMoving() )
            {
                bResult = VELRINIXCommon.displayWarningConfirm(new string( Module1.getMessage( 3102 ) ));
            }
            else
            if( true == m_AfxZipThread.IsBusy() )
            {
                // Compression is the last job checked. If it is the only active job, this is the
                // dialog the user sees.
                bResult = VELRINIXCommon.displayWarningConfirm(new string( Module1.getMessage( 3103 ) ));
            }

            // bResult is false if the user declines. It is also false if every job finished
            // between the first check and this chain, because then no branch matched and no dialog
            // was shown. In both cases the close is cancelled.
            if (false == bResult)
            {
                // Cancelling keeps the window open, and the running jobs carry on as before.
                e.Cancel = true;
                return;
            }

            // After confirmation this runs the same shutdown sequence as the idle path, so the
            // jobs that were running are left behind once backups are cancelled.
            if( null != m_p_cBackupManagement )
            {
                m_p_cBackupManagement.cancelBackupAll();
                m_p_cBackupManagement.setAutoDeleteStopStatus( 4 );
            }
            // This is the same once-per-second wait on the delete-state lock as in the idle path.
            while( DeleteStateService.getInstance().isLocked() )
                Module1.Sleep( 1000 );
            DeleteStateService.unsetWithShutdown();
            // The handler then returns with e.Cancel still false.
            exitApplication();
        }

        /// <summary>
        /// ファイル一覧画面FormClosedイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void VELRINIXFolderListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // メッセージ表示タイマーが設定済みの場合
            if (null != tmrMessage && tmrMessage.Enabled)
            {
                // メッセージ表示タイマーを停止
                tmrMessage.Enabled = false;
            }

            // ブラウザ終了監視タイマーが設定済みであれば
            if (null != tmrBrowserMonitoring && tmrBrowserMonitoring.Enabled)
            {
                // Disabling the timer stops any further Tick events from it. A timer that is null
                // or already stopped is left alone.
                tmrBrowserMonitoring.Enabled = false;
            }

            // ログアウトスレッドが設定済みの場合
            if (null != bwLogout && bwLogout.IsBusy)
            {
                // キャンセルを行う
                bwLogout.CancelAsync();
            }
            // ストレージ領域取得（手動更新）スレッドが設定済みの場合
            if (null != bwGetManualSecuritySpace && bwGetManualSecuritySpace.IsBusy)
            {
                // キャンセルを行う
                bwGetManualSecuritySpace.CancelAsync();
            }
            // ストレージ領域取得（自動更新）スレッドが設定済みの場合
            if (null != bwGetAutoSecuritySpace && bwGetAutoSecuritySpace.IsBusy)
            {
                // キャンセルを行う
                bwGetAutoSecuritySpace.CancelAsync();
            }
            // ファイル一覧取得スレッドが設定済みの場合
            if (null != bwFileList && bwFileList.IsBusy)
            {
                // キャンセルを行う
                bwFileList.CancelAsync();

                // 親フォルダの最新化スレッドのキャンセルを行う
                m_bSearchSyncOwnerMemberFolderCancellationPending = true;
            }
            // アップロードスレッドが設定済みの場合
            if (null != bwUpload && bwUpload.IsBusy)
            {
                // キャンセルを行う
                bwUpload.CancelAsync();
                // Besides the worker's own CancellationPending, a form-level flag is set, so code
                // that reads m_bUploadCancellationPending sees the request too. CancelAsync only
                // posts a request and returns; this handler never waits for any worker to finish.
                m_bUploadCancellationPending = true;
            }
            // コピー処理が実行中の場合
            if (m_AfxCopyFiles.IsBusy())
            {
                // The copy job is tested with IsBusy() and cancelled through its own CancelAsync.
                // It is not a null-checked BackgroundWorker field like the others.
                m_AfxCopyFiles.CancelAsync();
            }
            // 移動スレッドが設定済みの場合
            if (null != bwMove && bwMove.IsBusy)
            {
                // キャンセルを行う
                bwMove.CancelAsync();
            }
            // リネームスレッドが設定済みの場合
            if (null != bwRename && bwRename.IsBusy)
            {
                // キャンセルを行う
                bwRename.CancelAsync();
            }
            // 自動タグ設定スレッドが設定済みの場合
            if (null != bwTagSettings && bwTagSettings.IsBusy)
            {
                // キャンセルを行う
                bwTagSettings.CancelAsync();
            }
            // 削除スレッドが設定済みの場合
            if (null != bwDelete && bwDelete.IsBusy)
            {
                // キャンセルを行う
                bwDelete.CancelAsync();
            }
            // ダウンロードスレッドが設定済みの場合
            if (null != bwDownload && bwDownload.IsBusy)
            {
                // キャンセルを行う
                bwDownload.CancelAsync();
                // As with upload, the download cancel is also recorded in a form field. The
                // thumbnail, error-display and Office flags below are set even when their workers
                // are idle.
                m_bDownloadCancellationPending = true;
            }
            // フォルダ作成スレッドが設定済みの場合
            if (null != bwCreateFolder && bwCreateFolder.IsBusy)
            {
                // キャンセルを行う
                bwCreateFolder.CancelAsync();
            }
            // 共有フォルダの最新化スレッドが設定済みの場合
            if (null != bwSyncFolder && bwSyncFolder.IsBusy)
            {
                // キャンセルを行う
                bwSyncFolder.CancelAsync();
            }
            // ロールバックスレッドが設定済みの場合
            if (null != bwRestorePoint && bwRestorePoint.IsBusy)
            {
                // キャンセルを行う
                bwRestorePoint.CancelAsync();
            }
            // フォルダサイズ取得スレッドが設定されている場合
            if (null != bwSize && bwSize.IsBusy)
            {
                // キャンセルを行う
                bwSize.CancelAsync();
            }

            // 自動タグ取得スレッドが設定されている場合
            if (null != bwTag && bwTag.IsBusy)
            {
                // キャンセルを行う
                bwTag.CancelAsync();
            }

            // サムネール取得スレッドが設定済みの場合
            if (null != bwFileListThumb && bwFileListThumb.IsBusy)
            {
                // キャンセルを行う
                bwFileListThumb.CancelAsync();
            }
            // サムネール取得キャンセルフラグを設定
            m_bThumbCancellationPending = true;
            // エラー表示キャンセルフラグを設定
            m_bDispErrorCancellationPending = true;

            // Officeファイル編集スレッドが設定済みの場合
            if (null != bwOfficeFileEdit && bwOfficeFileEdit.IsBusy)
            {
                // キャンセルを行う
                bwOfficeFileEdit.CancelAsync();
            }
            // Officeファイルの終了キャンセルフラグを設定
            m_bEndOfficeFileCancellationPending = true;

            // ルートフォルダー取得スレッドが設定済みの場合
            if (null != bwRootFolders && bwRootFolders.IsBusy)
            {
                // キャンセルを行う
                bwRootFolders.CancelAsync();
            }

            // ブラウザが閉じられた後のファイル一覧再取得スレッドが設定済みの場合
            if (null != bwReloadFileListOnBrowserClosed && bwReloadFileListOnBrowserClosed.IsBusy)
            {
                // キャンセルを行う
                bwReloadFileListOnBrowserClosed.CancelAsync();
            }
        }

        /// <summary>
        /// ファイル一覧画面Shownイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void VELRINIXFolderListForm_Shown(object sender, EventArgs e)
        {
            // ツリーフォーカスを設定
            trvSecuritySpace.Focus();

            // The sleep helper is optional. When the field is null, the notification is skipped.
            if (m_AfxPcSleep != null)
            {
                // Shown fires once, when the window is first displayed, so this notification is
                // sent once, after focus has moved to the tree.
                m_AfxPcSleep.NotifyToBeSuspended();
            }
        }

        /// <summary>
        /// ファイル一覧画面ResizeBeginイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void VELRINIXFolderListForm_ResizeBegin(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ファイル一覧画面ResizeEndイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void VELRINIXFolderListForm_ResizeEnd(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ファイル一覧画面自動でのサイズ調整終了イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
		public unsafe void VELRINIXFolderListForm_Resize(object sender, EventArgs e)
		{
			// Zero means success throughout. Any other value is a code handed to the shared error
			// tail.
			int iResult = 0;

			// ウィンドウが表示された後の場合
			if( true == m_bWindowLoaded )
			{
				// ウィンドウ設定情報を保存
				Module1.setWindowWidth( m_p_cWindowSettings, Width );
				// Width and Height are the window's outer size. They are stored on every Resize
				// event once the window has loaded, so dragging an edge saves many times.
				Module1.setWindowHeight( m_p_cWindowSettings, Height );
				// This writes the settings. A nonzero return jumps to the error tail.
				iResult = Module1.saveWindowSettings( m_p_cWindowSettings );
				if ( 0 != iResult )
				{
					goto BreakPos_1;
				}
			}
			// This line is reached on success and also before the window has loaded. It clears the
			// code and jumps past the error tail.
			iResult = 0;
			goto BreakPos_0;

			// メッセージ
			BreakPos_1:
				;

			// The error is shown for every nonzero code except 9006 while m_p_bForceLogout[0] is
			// already true, so an already-flagged forced logout is not reported twice. For
			// example, 9006 with the flag false shows the message and then closes; 9006 with the
			// flag true closes silently.
			if (9006 != iResult ||
				true != m_p_bForceLogout[0])
			{
				// メッセージを表示
				VELRINIXCommon.displayError(iResult);
			}
			// 状態管理(強制ログアウト)の場合
			if( 9006 == iResult )
			{
				// 対象フォームを閉じる
				closeSelf(true, 5);
			}
			// 警告書類未提出か
            else if( 1132 == iResult )
			{
				// Codes 1132 and 1133 close the form the same way as 9006, after the message. Any
				// other nonzero code only shows the message and leaves the form open.
				closeSelf(true, 5);
			}
			// ログイン停止情報取得エラー発生
            else if( 1133 == iResult )
			{
				closeSelf(true, 5);
			}

			// メッセージ
			BreakPos_0:
				;
		}


        /// <summary>
        /// 更新ボタン押下イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void btnReload_Click(object sender, EventArgs e)
        {
            // Unlike the paging, view and search handlers, this one changes no sort, page or
            // search field before reloading.
            int iResult = 0;

            // ファイル一覧の再表示処理
            iResult = reloadFileList();
            // A nonzero result from reloadFileList goes to the error tail; zero skips it.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            // This is the same tail as in Resize: a message unless a forced logout is already
            // flagged, then a close for 9006, 1132 or 1133.
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }

        /// <summary>
        /// 検索ボタン押下イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void btnSearch_Click(object sender, EventArgs e)
        {
            // A keyword that is empty or only spaces does nothing and ends as success.
            int iResult = 0;

            // 検索キーワードに文字列が入力されている場合
            if (false == string.IsNullOrEmpty(txtSearch.Text.Trim()))
            {
                // 現在のファイル一覧フォルダデータの種類がフォルダであるか
                if ('d' == Module1.getFileListFileDataType(m_p_cFileListFileData))
                {
                    // 一覧で扱っている親フォルダ名リストが存在するか
                    if (null != m_p_cSyncOwnerMemberFolderIdList)
                    {
                        // リストを開放
                        IDisposable p_cDisposable;
                        // When the current entry's type is 'd', the three owner-member folder
                        // lists are dropped, so a new search does not reuse the previous folder
                        // search's index and offset lists. Each list is disposed if it implements
                        // IDisposable, then set to null.
                        p_cDisposable = m_p_cSyncOwnerMemberFolderIdList as IDisposable;
                        if (null != p_cDisposable)
                        {
                            p_cDisposable.Dispose();
                        }
                        // A null field here is what btnPagingNext checks for. While it stays null,
                        // next-page clicks in folder search mode do not advance the page.
                        m_p_cSyncOwnerMemberFolderIdList = null;
                    }
                    if (null != m_p_cSyncOwnerMemberFolderSearchIdxList)
                    {
                        IDisposable p_cDisposable;
                        p_cDisposable = m_p_cSyncOwnerMemberFolderSearchIdxList as IDisposable;
                        if (null != p_cDisposable)
                        {
                            p_cDisposable.Dispose();
                        }
                        // btnPagingNext uses the Count of this search index list as the page limit
                        // in folder search mode.
                        m_p_cSyncOwnerMemberFolderSearchIdxList = null;
                    }
                    if (null != m_p_cSyncOwnerMemberFolderSearchOffsetList)
                    {
                        IDisposable p_cDisposable;
                        p_cDisposable = m_p_cSyncOwnerMemberFolderSearchOffsetList as IDisposable;
                        if (null != p_cDisposable)
                        {
                            p_cDisposable.Dispose();
                        }
                        // If the entry type is not 'd', all three lists are kept as they are.
                        m_p_cSyncOwnerMemberFolderSearchOffsetList = null;
                    }
                }


                // ファイル一覧取得APIモードを検索に変更
                m_iFileListApiMode = 2;
                // ページ番号をファイル一覧表示ページ初期値に設定
                m_lCurrentPage = 1;

                // 検索条件(キーワード)を格納
                m_strSearchKeyword = txtSearch.Text;

                // ファイル一覧を取得
                iResult = asyncFileList(m_p_cFileListFileData, false);
                // API mode 2, page 1 and the keyword are all set before the request. The keyword
                // is stored untrimmed; only the emptiness test used the trimmed text.
                if (0 != iResult)
                {
                    goto BreakPos_1;
                }
            }
            // This line is also reached when the keyword is blank. In that case no field has
            // changed and no list request was made.
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            // This is the shared tail: the message is suppressed only for 9006 during a flagged
            // forced logout, and the form closes for 9006, 1132 and 1133.
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }

        /// <summary>
        /// アイコンボタン押下イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void btnDispIcon_Click(object sender, EventArgs e)
        {
            // Result codes follow the same convention as the other handlers.
            int iResult = 0;

            // ファイル一覧の取得
            if (View.LargeIcon == lvFileList.View)
            {
                /* 処理なし */
                iResult = 0;
                // When the view is already large icons, control jumps past both the error tail and
                // BreakPos_0. No request is made and the sort stays as it was.
                goto BreakPos_2;
            }
            // Switching view resets the sort to name ascending and returns to page 1, discarding
            // any order chosen by column clicks.
            m_sSort = "name";
            m_sOrder = "asc";
            m_lCurrentPage = 1;
            // ファイル一覧取得処理
            iResult = asyncFileList(m_p_cFileListFileData, false,
                                    2);
            // asyncFileList gets 2 as its extra argument here, where btnDispList passes 1. This
            // handler does not set lvFileList.View itself.
            if( 0 != iResult )
            {
                goto BreakPos_1;
            }
            iResult = 0;

            // 正常
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        // BreakPos_2 follows BreakPos_0, so the no-change jump and the normal path both fall
        // through to the end.
        BreakPos_2:
            ;
        }

        /// <summary>
        /// リストボタン押下イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void btnDispList_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            // ファイル一覧の取得
            if (View.Details == lvFileList.View)
            {
                /* 表示を更新しない */
                iResult = 0;
                // When the view is already Details, this mirrors the icon handler: nothing is
                // requested and the sort is left alone.
                goto BreakPos_2;
            }

            // As in btnDispIcon, a view change forces name ascending and page 1 before the
            // request.
            m_sSort = "name";
            m_sOrder = "asc";
            m_lCurrentPage = 1;
            // ファイル一覧取得処理
            iResult = asyncFileList(m_p_cFileListFileData, false,
                                    1);
            // The only difference from the icon handler's request is the extra argument, 1 instead
            // of 2.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;

            // 正常
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        // This is the target of the no-change jump above.
        BreakPos_2:
            ;
        }

        /// <summary>
        /// メニューボタン押下イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void btnMenu_Click(object sender, EventArgs e)
        {
            // ポインタ位置を取得
            Point ptPos = Cursor.Position;
            // メニューをポインタ位置に表示
            cmsSettingsMenu.Show(ptPos);
        }
        
        /// <summary>
        /// 最初のページ表示ボタン押下イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void btnPagingFirst_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            // Focus moves off the clicked button onto the page-number box before the list is
            // requested.
            txtCurrentPage.Focus();

            // ページ番号を変更
            m_lCurrentPage = 1;

            // ファイル一覧を再取得
            iResult = asyncFileList(m_p_cFileListFileData, false);
            // Page 1 is requested even when the list is already on page 1, so the same page is
            // fetched again.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }

        /// <summary>
        /// 前のページ表示ボタン押下イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void btnPagingBack_Click(object sender, EventArgs e)
        {
            // The page number only goes down; it never drops below 1.
            int iResult = 0;

            txtCurrentPage.Focus();

            // ページ番号を変更
            if (1 < m_lCurrentPage)
            {
                m_lCurrentPage = m_lCurrentPage - 1;
            }

            // ファイル一覧を再取得
            iResult = asyncFileList(m_p_cFileListFileData, false);
            // On page 1 the number stays 1 and the same page is fetched again. For example, page 3
            // becomes 2, while page 1 stays 1.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }

        /// <summary>
        /// 次のページ表示ボタン押下イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void btnPagingNext_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            // Focus handling is the same as in the other paging buttons.
            txtCurrentPage.Focus();

            // 検索モードかつフォルダを指定している場合、
            if( ( 2 == m_iFileListApiMode )
             && ( 'd' == Module1.getFileListFileDataType( m_p_cFileListFileData ) ) )
            {
                // In search mode with a folder selected, the limit is the Count of the search
                // index list, not m_lLastPage. With 3 entries, clicks move 1→2→3 and then stay at
                // 3. If the list is null, the page never advances.
                if( ( null != m_p_cSyncOwnerMemberFolderSearchIdxList )
                 && ( m_lCurrentPage < m_p_cSyncOwnerMemberFolderSearchIdxList.Count ) )
                {
                    // ページ番号を変更
                    m_lCurrentPage = m_lCurrentPage + 1;
                }
            }
            else
            {
                // ファイル一覧の最終ページ数と現在のページ番号を比較し、
                // 現在のページ番号の方が最終ページ数より小さい場合
                if (m_lLastPage > m_lCurrentPage)
                {
                    // ページ番号を変更
                    m_lCurrentPage = m_lCurrentPage + 1;
                }
            }
            // ファイル一覧を再取得
            iResult = asyncFileList(m_p_cFileListFileData, false);
            // The list is requested again even when the page did not change, such as on the last
            // page.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }

        /// <summary>
        /// 最後のページ表示ボタン押下イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void btnPagingLast_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            // Focus handling is the same as in the other paging buttons.
            txtCurrentPage.Focus();

            // ページ番号を変更
            m_lCurrentPage = m_lLastPage;

            // ファイル一覧を再取得
            iResult = asyncFileList(m_p_cFileListFileData, false);
            // m_lLastPage is used in every mode, including folder search mode, where btnPagingNext
            // uses the search index count instead.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }

        /// <summary>
        /// 操作履歴一覧 メニュークリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void tmiHistory_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            // 表示位置を指定
            m_pointLocation = new Point( 0, 0 );
            // 操作履歴一覧を表示
            iResult = openFormA( 2 );
            // m_pointLocation is reset to the origin before the form opens. The other menu
            // handlers that call openFormA differ only in the number they pass.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }

        /// <summary>
        /// 環境設定 メニュークリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void tmiSettings_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            // 表示位置を指定
            m_pointLocation = new Point( 0, 0 );
            // 環境設定画面を表示
            iResult = openFormA( 1 );
            // This follows the same flow as the history item, with a different form number passed
            // to openFormA.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }

        /// <summary>
        /// 自動削除リスト メニュークリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void tmiAutoDeleteList_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            // 表示位置を指定
            m_pointLocation = new Point( 0, 0 );
            // 自動削除リストを表示
            iResult = openFormA( 33 );
            // A nonzero result from opening the auto-delete list goes to the shared error tail.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }
        
        /// <summary>
        /// 自動削除 メール送信設定 メニュークリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void tmiAutoDeleteMailSetting_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            // 表示位置を指定
            m_pointLocation = new Point( 0, 0 );
            // 自動削除メール送信設定画面を表示
            iResult = openFormA( 87 );
            // This follows the same open-and-report flow as the other menu items.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }


        /// <summary>
        /// 詳細検索 メニュークリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void tmiAdvancedSearch_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            // 表示位置を指定
            m_pointLocation = new Point( 0, 0 );
            // 詳細検索画面の表示
            iResult = openFormB( 20 );
            // Unlike the other menu items, this one goes through openFormB. Its result codes are
            // handled by the same tail.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }

        /// <summary>
        /// バージョン情報 メニュークリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void tmiAbout_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            // 表示位置を指定
            m_pointLocation = new Point( 0, 0 );

            // バージョン情報画面を表示
            iResult = openFormA( 7 );
            // A nonzero result from opening the about form goes to the shared tail as well.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }
        
        /// <summary>
        /// 同期ログ・設定情報 メニュークリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void tmiCompressLogAndSettings_Click(object sender, EventArgs e)
        {
            // This handler reports only through displayError. It has no forced-logout check and
            // never closes the form.
            int iResult = 0;

            // バックグラウンドスレッド実行中
            if (m_AfxZipThread.IsBusy())
            {
                // A second request while compression is running is refused with code 3002, and a
                // new compression is not started.
                iResult = 3002;
            }
            // 圧縮開始
            else
            {
                // ログ圧縮開始
                m_AfxZipThread.AsyncCompress();
            }
            // 異常
            if (0 != iResult)
            {
                // 異常処理
                VELRINIXCommon.displayError(iResult);
            }
        }

        /// <summary>
        /// マイナンバー利用申請一覧 メニュークリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void tmiMyNumberAuthManager_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            // 表示位置を指定
            m_pointLocation = new Point( 0, 0 );
            // マイナンバー利用申請一覧を表示
            iResult = openFormA( 45 );
            // This uses the same open-and-report flow as the other openFormA menu items.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }

        /// <summary>
        /// マイナンバー情報 管理 メニュークリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void tmiMyNumberInfoManager_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            // 表示位置を指定
            m_pointLocation = new Point( 0, 0 );
            // マイナンバー情報管理を表示
            iResult = openFormA( 49 );
            // This uses the same open-and-report flow, with another form number.
            if (0 != iResult)
            {
                goto BreakPos_1;
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }

        /// <summary>
        /// ファイルリスト 列クリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void lvFileList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int iResult = 0;
            int iColumnIndex = 0;
            iColumnIndex = e.Column;
            // The entry type is read once. When it is 'd' and the API mode is 2, the click is in
            // folder search mode, where the sort fields are left alone.
            char p_cFileListType  = Module1.getFileListFileDataType( m_p_cFileListFileData );

            // The layout depends on this flag. When it is set, columns 0 and 4 sort by name and
            // column 2 by save time; otherwise columns 0 and 5 sort by name and column 3 by save
            // time. Any other column does nothing, not even a refresh.
            if( m_bIsOemPlanStorageOnly )
            {
                // アイコン、タイトル、保存日時カラム以外は何もしない
                if( ( 0 == iColumnIndex )
                 || ( 2 == iColumnIndex )
                 || ( 4 == iColumnIndex ) )
                {
                    // ファイル一覧取得APIモードが検索でフォルダを指定しているときは、
                    // 並び替え条件を変更しない
                    if( false == ( ( 2 == m_iFileListApiMode )
                                && ( 'd' == p_cFileListType ) ) )
                    {
                        switch( iColumnIndex )
                        {
                        case 0: // アイコン列
                        case 4: // タイトル列
                            // Clicking the column already used for sorting flips the order, while
                            // clicking another column sorts by it ascending. For example, from
                            // name/asc a name click gives name/desc, a second click gives
                            // name/asc, and a save-time click gives save_time/asc.
                            if( 0 == string.Compare( "name", m_sSort ) )
                            {
                                if( 0 == string.Compare( "asc", m_sOrder ) )
                                {
                                    m_sOrder = "desc";
                                }
                                else
                                {
                                    // Any order other than "asc", including "desc", becomes "asc".
                                    m_sOrder = "asc";
                                }
                            }
                            else
                            {
                                m_sSort = "name";
                                m_sOrder = "asc";
                            }
                            break;
                        case 2: // 保存日時カラム
                            // The save-time column follows the same toggle, keyed on the
                            // "save_time" sort value.
                            if( 0 == string.Compare( "save_time", m_sSort ) )
                            {
                                if( 0 == string.Compare( "asc", m_sOrder ) )
                                {
                                    m_sOrder = "desc";
                                }
                                else
                                {
                                    m_sOrder = "asc";
                                }
                            }
                            else
                            {
                                m_sSort = "save_time";
                                m_sOrder = "asc";
                            }
                            break;
                        default:
                            break;
                        }
                    }
                    // ページ番号をファイル一覧表示ページ初期値に設定
                    m_lCurrentPage = 1;
                    // ファイル一覧を取得
                    iResult = asyncFileList(m_p_cFileListFileData, false);
                    // For any accepted column, the page resets to 1 and the list is fetched. This
                    // happens even in folder search mode, where the sort was left unchanged.
                    if (0 != iResult)
                    {
                        goto BreakPos_1;
                    }
                }
            }
            else
            {
                // アイコン、名前、保存日時以外のカラムは何もしない
                if( ( 0 == iColumnIndex )
                 || ( 3 == iColumnIndex )
                 || ( 5 == iColumnIndex ) )
                {
                    // ファイル一覧取得APIモードが検索でフォルダを指定しているときは、
                    // 並び替え条件を変更しない
                    if( false == ( ( 2 == m_iFileListApiMode )
                                && ( 'd' == p_cFileListType ) ) )
                    {
                        // This is the same toggle as above, with name on columns 0 and 5 and save
                        // time on column 3.
                        switch( iColumnIndex )
                        {
                        case 0: // アイコン列
                        case 5: // 名前列
                            if( 0 == string.Compare( "name", m_sSort ) )
                            {
                                if( 0 == string.Compare( "asc", m_sOrder ) )
                                {
                                    m_sOrder = "desc";
                                }
                                else
                                {
                                    m_sOrder = "asc";
                                }
                            }
                            else
                            {
                                m_sSort = "name";
                                m_sOrder = "asc";
                            }
                            break;
                        case 3: // 保存日時カラム
                            if( 0 == string.Compare( "save_time", m_sSort ) )
                            {
                                if( 0 == string.Compare( "asc", m_sOrder ) )
                                {
                                    m_sOrder = "desc";
                                }
                                else
                                {
                                    m_sOrder = "asc";
                                }
                            }
                            else
                            {
                                m_sSort = "save_time";
                                m_sOrder = "asc";
                            }
                            break;
                        default:
                            break;
                        }
                    }
                    // ページ番号をファイル一覧表示ページ初期値に設定
                    m_lCurrentPage = 1;
                    // ファイル一覧を取得
                    iResult = asyncFileList(m_p_cFileListFileData, false);
                    // A failed request goes to the shared error tail.
                    if (0 != iResult)
                    {
                        goto BreakPos_1;
                    }
                }
            }
            iResult = 0;
            goto BreakPos_0;

            // 異常系
        BreakPos_1:
            ;
            if (9006 != iResult ||
                true != m_p_bForceLogout[0])
            {
                // メッセージを表示
                VELRINIXCommon.displayError(iResult);
            }
            // 状態管理(強制ログアウト)の場合
            if (9006 == iResult)
            {
                // 対象フォームを閉じる
                closeSelf(true, 5);
            }
            // 警告書類未提出か
            else if (1132 == iResult)
            {
                closeSelf(true, 5);
            }
            // ログイン停止情報取得エラー発生
            else if (1133 == iResult)
            {
                closeSelf(true, 5);
            }

            // 正常
        BreakPos_0:
            ;
        }

        /// <summary>
        /// ファイルリスト 列幅変更完了イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public unsafe void lvFileList_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            int iResult = 0;

			// Before m_bWindowLoaded is set, width changes are not saved at all.
			if( m_bWindowLoaded )
			{
				// ウィンドウが表示された後の場合
				Module1.setColumnITSettings( m_p_cWindowSettings, clhThumbNail.Width );
				// All six column widths are written on every change, not just the column in the
				// event, and are then saved once.
				Module1.setColumnNameSettings( m_p_cWindowSettings, clhFileName.Width );
				Module1.setColumnName2Settings( m_p_cWindowSettings, clhFileName2.Width );
				Module1.setColumnSettingsInfoSettings( m_p_cWindowSettings, clhSettingsInfo.Width );
				Module1.setColumnSizeSettings( m_p_cWindowSettings, clhFileSize.Width );
				Module1.setColumnSaveDateSettings( m_p_cWindowSettings, clhSaveTime.Width );
				// ウィンドウ設定情報を保存
				iResult = Module1.saveWindowSettings( m_p_cWindowSettings );
				// A failed save goes to the same tail as the Resize handler.
				if ( 0 != iResult )
				{
					goto BreakPos_1;
				}
			}
			iResult = 0;
			goto BreakPos_0;

			// メッセージ
			BreakPos_1:
				;

			// This is the shared tail once more: the message is suppressed for a flagged forced
			// logout, and the form closes for 9006, 1132 and 1133.
			if (9006 != iResult ||
				true != m_p_bForceLogout[0])
			{
				// メッセージを表示
				VELRINIXCommon.displayError(iResult);
			}
			// 状態管理(強制ログアウト)の場合
			if( 9006 == iResult )
			{
				// 対象フォームを閉じる
				closeSelf(true, 5);
			}
			// 警告書類未提出か
            else if( 1132 == iResult )
			{
				closeSelf(true, 5);
			}
			// ログイン停止情報取得エラー発生
            else if( 1133 == iResult )
			{
				closeSelf(true, 5);
			}

			// メッセージ
			BreakPos_0:
				;
		
        }

        /// <summary>
        /// ファイルリスト 列幅変更中イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void lvFileList_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            int iColumnIndex = 0;

            iColumnIndex = e.ColumnIndex;

            if (m_bWindowLoaded)
            {
                // After the window has loaded, columns 0 and 4 cannot be resized. The switch tests
                // the same two indices as the if, so both cases run the same code.
                if (0 == iColumnIndex ||
                    4 == iColumnIndex)
                {
                    switch (iColumnIndex) {
                    case 0: // アイコン列
                    case 4: // 名前列
                        e.Cancel = true;
                        // NewWidth is reset to the column's current width alongside Cancel, so the
                        // new width reported for the column matches the unchanged one.
                        e.NewWidth = lvFileList.Columns[iColumnIndex].Width;
                        break;
                    }
                }
            }
        }
    


        /// <summary>
        /// ファイルリスト 列ヘッダー描画イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void lvFileList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // DrawDefault hands header painting back to the ListView's standard drawing.
            e.DrawDefault = true;
		}
	}
}
