/*
 * Starts, shows and cancels file-restore windows and keeps each one in a list so it can be found
 * again by its client restore ID. Callers first hand over native pointers to settings, client,
 * login and history data, a force-logout flag and a tray icon, and execRestore and dispRestore
 * pass all of them to each new restore form. execRestore starts a hidden restore in mode '2'
 * unless a form for the same ID is already in mode '2' or '3', while dispRestore creates or reuses
 * a form in mode '4' and shows it. When a started restore reports completion with its error-skip
 * flag set, an error-skip dialog is raised through a BackgroundWorker and tracked in a second
 * list, which closeAllErrorSkipDialogs and disposal empty.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Runtime.ExceptionServices;

namespace VELRINIX {
	public unsafe partial class VELRINIXRestoreManagement : ApplicationContext {

		/// <summary>
		/// Public and static; execRestore and dispRestore copy it onto
		/// VELRINIXRestoreState2Form.m_bm each time they create a form.
		/// </summary>
		public static object m_bm;
		private Point m_pointLocation;
		/// <summary>
		/// These native pointers are only stored here and handed to each restore form; this class
		/// never frees them.
		/// </summary>
		private BackupSettings* m_p_cBackupSettings;
		private WidgetSettings* m_p_cWidgetSettings;
		private NoticeSettings* m_p_cNoticeSettings;
		private ConnectSettings* m_p_cConnectSettings;
		private ClientData* m_p_cClientData;
		/// <summary>
		/// completedRestore dereferences this pointer, so it must point to valid memory before any
		/// started restore completes.
		/// </summary>
		private bool* m_p_bForceLogout;
		private HistoryList* m_p_cRestoreHistoryList;
		private LoginData* m_p_cLoginData;
		/// <summary>
		/// Restore forms in creation order; the indexes returned by searchExecIdx and searchDispIdx
		/// address this list, and a negative index means no match.
		/// </summary>
		private ArrayList m_p_cRestoreState2FormList;
		/// <summary>
		/// Error-skip dialogs, added in bwDisplayDialog_ProgressChanged after each dialog is shown.
		/// </summary>
		private ArrayList m_p_cErrorSkipDialogList;
		private NotifyIcon notifyIcon;
		private string m_p_sForceDisplayClientRestoreId;
		/// <summary>
		/// Set by apma; bwDisplayDialog_ProgressChanged checks it because a worker can report after
		/// disposal, when the dialog list is already null.
		/// </summary>
		private bool m_bIsDisposed;

		/** 
		 *	@brief	コンストラクタ
		*/
		public VELRINIXRestoreManagement() {
			// bAbortFlag becomes true only at the end; if construction throws earlier, the finally
			// block disposes the base context before the exception propagates.
			bool bAbortFlag = false;
			try {
				this.m_pointLocation = new Point(0,0);
				this.m_p_cBackupSettings = null;
				this.m_p_cWidgetSettings = null;
				this.m_p_cNoticeSettings = null;
				this.m_p_cConnectSettings = null;
				this.m_p_cClientData = null;
				this.m_p_bForceLogout = null;
				this.m_p_cRestoreHistoryList = null;
				this.m_p_cLoginData = null;
				this.m_p_cRestoreState2FormList = null;
				
				this.m_p_cErrorSkipDialogList = null;
				this.m_p_sForceDisplayClientRestoreId = null;
				this.m_bIsDisposed = false;

				// Both lists exist from construction on, so the Add calls in execRestore,
				// dispRestore and the progress handler rely on them not being null until apma
				// runs.
				this.m_p_cRestoreState2FormList = new ArrayList();
				
				this.m_p_cErrorSkipDialogList = new ArrayList();
			
				bAbortFlag = true;
				
			} finally {
				if( false == bAbortFlag ) {
					base.Dispose( true );
				}
			}

			return;
		}
		/** 
		 *	@brief	デストラクタ
		*/
		private void apma () {
			int lCounter = 0;
			VELRINIXRestoreState2Form cRestoreState2Form = null;
			VELRINIXErrorSkipDialogForm cErrorSkipDialogForm = null;
			
			cRestoreState2Form = null;
			cErrorSkipDialogForm = null;

			lCounter = 0;

			// The native pointers are dropped without being freed, matching the fact that this
			// class only borrows them.
			this.m_p_cBackupSettings = null;
			this.m_p_cWidgetSettings = null;
			this.m_p_cNoticeSettings = null;
			this.m_p_cConnectSettings = null;
			this.m_p_cClientData = null;
			this.m_p_bForceLogout = null;
			this.m_p_cRestoreHistoryList = null;
			this.m_p_cLoginData = null;

			if( null != this.m_p_cRestoreState2FormList ) {
				// Walking from the last index down to 0 disposes each non-null form; for an empty
				// list Count - 1 is -1 and the loop body does not run.
				for( lCounter = ( this.m_p_cRestoreState2FormList.Count - 1 ) ; 0 <= lCounter ; lCounter-- ) {
					
					cRestoreState2Form = ( VELRINIXRestoreState2Form ) this.m_p_cRestoreState2FormList[ lCounter ];
					if( null != cRestoreState2Form ) {
						
						if( cRestoreState2Form is IDisposable ) {
							(( IDisposable ) cRestoreState2Form).Dispose();
						}
						cRestoreState2Form = null;
					}
				}
				if( null != this.m_p_cRestoreState2FormList ) {
					if( this.m_p_cRestoreState2FormList is IDisposable ) {
						(( IDisposable ) this.m_p_cRestoreState2FormList).Dispose();
					}
					this.m_p_cRestoreState2FormList = null;
				}
			}

			if( null != this.m_p_cErrorSkipDialogList ) {
				for( lCounter = ( this.m_p_cErrorSkipDialogList.Count - 1 ) ; 0 <= lCounter ; lCounter-- ) {
					
					cErrorSkipDialogForm = ( VELRINIXErrorSkipDialogForm ) this.m_p_cErrorSkipDialogList[ lCounter ];
					if( null != cErrorSkipDialogForm ) {
						
						if( cErrorSkipDialogForm is IDisposable ) {
							(( IDisposable ) cErrorSkipDialogForm).Dispose();
						}
						cErrorSkipDialogForm = null;
					}
				}
				if( null != this.m_p_cErrorSkipDialogList ) {
					if( this.m_p_cErrorSkipDialogList is IDisposable ) {
						(( IDisposable ) this.m_p_cErrorSkipDialogList).Dispose();
					}
					this.m_p_cErrorSkipDialogList = null;
				}
			}

			if( null != this.m_p_sForceDisplayClientRestoreId ) {
				this.m_p_sForceDisplayClientRestoreId = null;
			}

			// Set last, after both lists are null, so a handler that checks the flag sees a fully
			// torn-down manager.
			this.m_bIsDisposed = true;

			return;
		}
		/// <summary>
		/// Each setter stores the pointer as given; this class hands the new value only to restore
		/// forms it creates after the call.
		/// </summary>
		public void setLoginData( LoginData* p_cLoginData ) {
			this.m_p_cLoginData = p_cLoginData;
			
			return;
		}
		public LoginData* getLoginData() {
			LoginData* cLoginData = null;
			
			cLoginData = this.m_p_cLoginData;
			return cLoginData;
		}
		public void setBackupSettings( BackupSettings* p_cBackupSettings ) {
			this.m_p_cBackupSettings = p_cBackupSettings;
			
			return;
		}
		public BackupSettings* getBackupSettings() {
			BackupSettings* cBackupSettings = null;
			
			cBackupSettings = this.m_p_cBackupSettings;
			return cBackupSettings;
		}
		public void setWidgetSettings( WidgetSettings* p_cWidgetSettings ) {
			this.m_p_cWidgetSettings = p_cWidgetSettings;
			
			return;
		}
		public WidgetSettings* getWidgetSettings() {
			WidgetSettings* cWidgetSettings = null;
			
			cWidgetSettings = this.m_p_cWidgetSettings;
			return cWidgetSettings;
		}
		public void setNoticeSettings( NoticeSettings* p_cNoticeSettings ) {
			this.m_p_cNoticeSettings = p_cNoticeSettings;
			
			return;
		}
		public NoticeSettings* getNoticeSettings() {
			NoticeSettings* cNoticeSettings = null;
			
			cNoticeSettings = this.m_p_cNoticeSettings;
			return cNoticeSettings;
		}
		public void setConnectSettings( ConnectSettings* p_cConnectSettings ) {
			this.m_p_cConnectSettings = p_cConnectSettings;
			
			return;
		}
		public ConnectSettings* getConnectSettings() {
			ConnectSettings* cConnectSettings = null;
			
			cConnectSettings = this.m_p_cConnectSettings;
			return cConnectSettings;
		}
		public void setClientData( ClientData* p_cClientData ) {
			this.m_p_cClientData = p_cClientData;
			
			return;
		}
		public ClientData* getClientData() {
			ClientData* cClientData = null;
			
			cClientData = this.m_p_cClientData;
			return cClientData;
		}
		public void setForceLogout( bool* p_bForceLogout ) {
			this.m_p_bForceLogout = p_bForceLogout;
			return;
		}
		public bool* getForceLogout() {
			bool* bForceLogout = null;
			
			bForceLogout = this.m_p_bForceLogout;
			return bForceLogout;
		}
		public void setRestoreHistoryList( HistoryList* p_cRestoreHistoryList ) {
			this.m_p_cRestoreHistoryList = p_cRestoreHistoryList;
			return;
		}
		public HistoryList* getRestoreHistoryList() {
			HistoryList* cRestoreHistoryList = null;
			
			cRestoreHistoryList = this.m_p_cRestoreHistoryList;
			return cRestoreHistoryList;
		}
		
/************************************************************************/
/**	@brief	実行復元情報処理
*
*	@param[in]	p_cHistoryData							履歴
*				chExecution								実行方法
*				completedHandler						復元完了時のイベントハンドラ
*
*	@return	0を返す
*
/************************************************************************/
		public int execRestore(
			HistoryData* p_cHistoryData, 
			[MarshalAs( UnmanagedType.U2 )]Char chExecution, 
			System.EventHandler completedHandler ) {
			
			VELRINIXRestoreState2Form cRestoreState2Form = null;
			int lScreenKeyIdx = 0;
			int lReturn = 0;
			cRestoreState2Form = null;
			
			lScreenKeyIdx = -1;
			
			// checkExecRestore returns '0' when no form for this ID is in mode '2' or '3'; any
			// other result means a restore is already under way, so nothing starts and 0 is still
			// returned.
			if( '0' != checkExecRestore( NativeFunctions.getClientRestoreId( p_cHistoryData ) ) ) {
				lReturn = 0;
			} else {
				
				//	フォーム生成
				cRestoreState2Form = new VELRINIXRestoreState2Form( p_cHistoryData, '2' );
				// Forms made by execRestore start hidden, unlike those made by dispRestore, which
				// are shown through disp.
				cRestoreState2Form.Visible = false;
				
				VELRINIXRestoreState2Form.m_bm = m_bm;

				//	復元従事クラスのイベントハンドラ追加
				cRestoreState2Form.RestoreManagementCallback += new EventHandler( completedRestore );
				cRestoreState2Form.Disposed += new EventHandler( disposedRestore );
				cRestoreState2Form.VisibleChanged += new EventHandler( visibleChangedRestore );
				// The caller's handler is optional and goes on RestoreCompleted, apart from
				// RestoreManagementCallback, which this class uses to decide on the error-skip
				// dialog.
				if( null != completedHandler ) {
					cRestoreState2Form.RestoreCompleted += completedHandler;
				}
				cRestoreState2Form.setLocation( new Point( 0,0 ) );
				cRestoreState2Form.setLoginData( this.m_p_cLoginData );
				cRestoreState2Form.setBackupSettings( this.m_p_cBackupSettings );
				cRestoreState2Form.setWidgetSettings( this.m_p_cWidgetSettings );
				cRestoreState2Form.setNoticeSettings( this.m_p_cNoticeSettings );
				cRestoreState2Form.setConnectSettings( this.m_p_cConnectSettings );
				cRestoreState2Form.setClientData( this.m_p_cClientData );
				cRestoreState2Form.setForceLogout( this.m_p_bForceLogout );
				cRestoreState2Form.setRestoreHistoryList( this.m_p_cRestoreHistoryList );
				cRestoreState2Form.setNotifyIcon( this.notifyIcon );
				// Add returns the new index, which is then used to fetch the form and call exec;
				// the local reference is cleared so the list is what keeps the form reachable from
				// this class.
				lScreenKeyIdx = this.m_p_cRestoreState2FormList.Add( cRestoreState2Form );
				cRestoreState2Form = null;

				((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[ lScreenKeyIdx ]).exec();
				
				lReturn = 0;
			}

			return lReturn;
		}
		
/************************************************************************/
/**	@brief	展開復元情報処理
*
*	@param[in]	p_cHistoryData							履歴
*				pointLocation							表示座標
*				closedHandler							復元画面閉じたときのイベントハンドラ
*				visibleChangedHandler					表示再表示時のイベントハンドラ
*
*	@return	展開した復元フォームを返す
*
/************************************************************************/
		public VELRINIXRestoreState2Form dispRestore(
			HistoryData* p_cHistoryData, 
			Point pointLocation, 
			FormClosedEventHandler closedHandler, 
			EventHandler visibleChangedHandler ) {
			
			VELRINIXRestoreState2Form cRestoreState2Form = null;
			int lScreenKeyIdx = 0;
			
			cRestoreState2Form = null;
			
			// The index is found before the visibility check; a negative value means no form for
			// this ID exists yet.
			lScreenKeyIdx = searchDispIdx( NativeFunctions.getClientRestoreId( p_cHistoryData ) );
			
			// A form that is already visible is left as it is, and the existing form is returned
			// below.
			if( true == checkDispRestore( NativeFunctions.getClientRestoreId( p_cHistoryData ) ) ) {
				
			} else {
				if( 0 > lScreenKeyIdx ) {
	
					// A missing form is created in mode '4', configured and appended, and is then
					// shown by disp below just like a reused one.
					cRestoreState2Form = new VELRINIXRestoreState2Form( p_cHistoryData, '4' );
	
					VELRINIXRestoreState2Form.m_bm = m_bm;
					
					//	フォームのイベントハンドラ追加
					cRestoreState2Form.Disposed     += new EventHandler( disposedRestore );
					if( null != closedHandler ) {
						cRestoreState2Form.FormClosed += closedHandler;
					}
					if( null != visibleChangedHandler ) {
						cRestoreState2Form.VisibleChanged += visibleChangedHandler;
					}
					cRestoreState2Form.VisibleChanged += new EventHandler( visibleChangedRestore );
					cRestoreState2Form.setLocation( pointLocation );
					cRestoreState2Form.setLoginData( this.m_p_cLoginData );
					cRestoreState2Form.setBackupSettings( this.m_p_cBackupSettings );
					cRestoreState2Form.setWidgetSettings( this.m_p_cWidgetSettings );
					cRestoreState2Form.setNoticeSettings( this.m_p_cNoticeSettings );
					cRestoreState2Form.setConnectSettings( this.m_p_cConnectSettings );
					cRestoreState2Form.setClientData( this.m_p_cClientData );
					cRestoreState2Form.setForceLogout( this.m_p_bForceLogout );
					cRestoreState2Form.setRestoreHistoryList( this.m_p_cRestoreHistoryList );
					cRestoreState2Form.setNotifyIcon( this.notifyIcon );
					lScreenKeyIdx = this.m_p_cRestoreState2FormList.Add( cRestoreState2Form );
					cRestoreState2Form = null;
					
				} else {
					// For an existing hidden form, the caller's handlers are added to it and both
					// its stored position and its actual Location move to pointLocation before it
					// is shown.
					if( null != closedHandler ) {
						((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[ lScreenKeyIdx ]).FormClosed += closedHandler;
					}
					if( null != visibleChangedHandler ) {
						((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[ lScreenKeyIdx ]).VisibleChanged += visibleChangedHandler;
					}
					((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[ lScreenKeyIdx ]).setLocation( pointLocation );
					((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[ lScreenKeyIdx ]).Location = pointLocation;
				}
				
				((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[ lScreenKeyIdx ]).disp();
			}
			// lScreenKeyIdx is non-negative on every path here: checkDispRestore is true only when
			// a form was found, and the other path either found a form or just added one.
			cRestoreState2Form = ((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[ lScreenKeyIdx ]);
			
			return cRestoreState2Form;
		}

/************************************************************************/
/**	@brief	復元取消情報処理
*
*	@param[in]	pa_chClientRestoreId						クライアント復元ID
*
*	@return	なし
*
/************************************************************************/
		public void cancelRestore(
			Char* pa_chClientRestoreId ) {
			
			Int32 lScreenKeyIdx = -1;
			
			// Only a form found by searchExecIdx is cancelled, with the argument '3'; an unknown
			// ID is ignored.
			lScreenKeyIdx = searchExecIdx( pa_chClientRestoreId );
			if( 0 <= lScreenKeyIdx ) {
				((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[ lScreenKeyIdx ]).cancel( '3' );
			}

			return;
		}
		
/************************************************************************/
/**	@brief	復元の状態を調べる
*
*	@param[in]	pa_chClientRestoreId 					クライアント復元ID
*
*	@return	復元ID状態番号を返す
*
/************************************************************************/
		[return:MarshalAs( UnmanagedType.U2 )]
		public Char checkExecRestore(
			Char* pa_chClientRestoreId ) {
			
			Char lReturn = '0';
			Char chMode = '\0';
			Int32 lScreenKeyIdx = -1;
			chMode = '\0';
			
			lScreenKeyIdx = searchExecIdx( pa_chClientRestoreId );
			if( 0 > lScreenKeyIdx ) {
			
				lReturn = '0';
				
			} else {
				
				// Example: mode '2' yields '2', mode '3' yields '3', and any other mode, such as
				// '4', yields '0', which execRestore treats as free to start.
				chMode = ((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[ lScreenKeyIdx ]).getMode();
				if( '2' == chMode ) {
					lReturn = '2';
				} else if( '3' == chMode ) {
					lReturn = '3';
				} else {
					lReturn = '0';
				}
			}
			return lReturn;
		}

/************************************************************************/
/**	@brief	復元画面の状態を調べる
*
*	@param[in]	pa_chRestoreId		復元ID
*
*	@return	復元ID状態を返す
*
/************************************************************************/
		[return:MarshalAs( UnmanagedType.U1)]
		public Boolean checkDispRestore( Char* pa_chRestoreId )
		{
			Boolean bReturn = false;
			Int32 lScreenKeyIdx = -1;
			lScreenKeyIdx = -1;
			
			// True only when a form for this ID exists and is visible at this moment.
			lScreenKeyIdx = searchDispIdx( pa_chRestoreId );
			if( 0 > lScreenKeyIdx ) {
				bReturn = false;
			} else if( true == ((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[ lScreenKeyIdx ]).Visible ) {
				bReturn = true;
			} else {
				bReturn = false;
			}
			
			return bReturn;
		}

		public Point getRestoreLocation( 
			Char* pa_chRestoreId ) {
			
			Point pointLocation = new Point();
			
			Int32 lScreenKeyIdx = -1;
			lScreenKeyIdx = searchDispIdx( pa_chRestoreId );
			// Falls back to (0,0) when no form matches the ID.
			if( 0 > lScreenKeyIdx ) {
				pointLocation = new Point( 0,0 );
			} else {
				pointLocation = ( ( VELRINIXRestoreState2Form ) this.m_p_cRestoreState2FormList[ lScreenKeyIdx ] ).Location;
			}
			
			return pointLocation;
		}

		public void setNotifyIcon( NotifyIcon p_cNotifyIcon ) {
			this.notifyIcon = p_cNotifyIcon;
			
			return;
		}
		public void changeIconNormal() {
			Icon cIcon = null;
			cIcon = null;
			// The tray icon is replaced only when VELRINIXCommon supplies one; notifyIcon must
			// have been set through setNotifyIcon before this is called.
			if( true == VELRINIXCommon.getIconOfTaskTrayNormal( ref cIcon ) ) {
				this.notifyIcon.Icon = cIcon;
			}
			
			return;
		}
		public void changeIconUpload() {
			Icon cIcon = null;
			cIcon = null;
			
			if( true == VELRINIXCommon.getIconOfTaskTrayUpload( ref cIcon ) ) {
				this.notifyIcon.Icon = cIcon;
			}
			
			return;
		}
		public void setForceDisplayClientRestoreId( string p_sForceDisplayClientRestoreId ) {
			
			if( null != this.m_p_sForceDisplayClientRestoreId ) {
				this.m_p_sForceDisplayClientRestoreId = null;
			}
			
			if( null != p_sForceDisplayClientRestoreId ) {
				this.m_p_sForceDisplayClientRestoreId = string.Copy( p_sForceDisplayClientRestoreId );
			}

			return;
		}
		public string getForceDisplayClientRestoreId() {
			string sReturn = null;
			
			sReturn = this.m_p_sForceDisplayClientRestoreId;

			return sReturn;
		}

/************************************************************************/
/**	@brief	エラー回避ダイアログを全て閉じる
*
*	@param[in]	なし
*	
*	@return	なし
*
/************************************************************************/
		public void closeAllErrorSkipDialogs() {
			
			VELRINIXErrorSkipDialogForm cErrorSkipDialogForm = null;
			int lCounter = 0;
			
			cErrorSkipDialogForm = null;
			
			if( null != this.m_p_cErrorSkipDialogList ) {
				// Each dialog's FormClosed handler is removed before closeSelf, so
				// closedErrorSkipDialogForm does not run for closes made here; each dialog is
				// disposed, and the list is cleared once after the loop instead of item by item.
				for( lCounter = ( this.m_p_cErrorSkipDialogList.Count - 1 ) ; 0 <= lCounter ; lCounter-- ) {
		
					cErrorSkipDialogForm = ( VELRINIXErrorSkipDialogForm ) this.m_p_cErrorSkipDialogList[ lCounter ];
					if( null != cErrorSkipDialogForm ) {
						
						cErrorSkipDialogForm.FormClosed -= closedErrorSkipDialogForm;
						cErrorSkipDialogForm.closeSelf();
					}
					if( null != cErrorSkipDialogForm ) {
						if( cErrorSkipDialogForm is IDisposable ) {
							(( IDisposable ) cErrorSkipDialogForm).Dispose();
						}
						cErrorSkipDialogForm = null;
					}
				}
				this.m_p_cErrorSkipDialogList.Clear();
			}

			return;
		}

		#region Private Methods

/************************************************************************/
/**
*	ファイル復元のフォーム	可視状態変更時のイベントハンドラ
*
*	@param[in]  sender  イベントの送信元
*				e		イベント データを参照する EventArgs
*
*	@return	なし
*
/************************************************************************/
		private void visibleChangedRestore( object sender, System.EventArgs e ) {
			VELRINIXRestoreState2Form cRestoreState2Form = null;

			cRestoreState2Form = null;

			// Only casts the sender; no further action is taken on a visibility change.
			cRestoreState2Form = ( VELRINIXRestoreState2Form )sender;

			cRestoreState2Form = null;

			return;
		}

/************************************************************************/
/**
*	完了時のイベントハンドラ
*
*	@param[in]  sender  イベントの送信元
*				e		イベント データを参照する EventArgs
*
*	@return	なし
*
/************************************************************************/
		private void completedRestore(
			object sender, 
			System.EventArgs e ) {
			
			VELRINIXRestoreState2Form cRestoreState2Form = null;
			
			cRestoreState2Form = null;

			cRestoreState2Form = ( VELRINIXRestoreState2Form )sender;
			
			// The dialog is raised only when the finished form reports its error-skip flag and the
			// force-logout flag is false; 1115 is passed as the message code and the client
			// restore ID as text.
			if( ( true == cRestoreState2Form.getErrorSkipFlg() ) && ( false == (*this.m_p_bForceLogout) ) ) {
				asyncDisplayDialog(
					1115,
					new string( NativeFunctions.getClientRestoreId( cRestoreState2Form.getHistoryData() ) ) );
			}
			cRestoreState2Form = null;

			return;
		}
		
/************************************************************************/
/**
*	エラー回避ダイアログを開く非同期直前
*
*	@param[in]	iErrorCode				エラーコード（渡し）
*				p_sClientRestoreId		クライアント復元ID（渡し）
*
*	@return	なし
*
/************************************************************************/
		private void asyncDisplayDialog(
			int iErrorCode,
			string p_sClientRestoreId ) {
			
			BackgroundWorker bwDisplayDialog = null;
			object[] aryBackgroundWorkerArguments = null;
			object[] cObjectArray = null;
			
			bwDisplayDialog = null;
			aryBackgroundWorkerArguments = null;
			
			cObjectArray = null;

			bwDisplayDialog = null;

			// The error code goes at index 0 and the restore ID at index 1;
			// bwDisplayDialog_ProgressChanged reads them back by these positions.
			aryBackgroundWorkerArguments = new object[ 2 ];
			aryBackgroundWorkerArguments[ 0 ] = iErrorCode;
			aryBackgroundWorkerArguments[ 1 ] = p_sClientRestoreId;
			
			cObjectArray = aryBackgroundWorkerArguments;
			
			bwDisplayDialog = new BackgroundWorker();
			bwDisplayDialog.WorkerReportsProgress = true;
			bwDisplayDialog.WorkerSupportsCancellation = true;
			bwDisplayDialog.DoWork += new DoWorkEventHandler( bwDisplayDialog_DoWork );
			bwDisplayDialog.ProgressChanged += new ProgressChangedEventHandler( bwDisplayDialog_ProgressChanged );
			bwDisplayDialog.RunWorkerCompleted += new RunWorkerCompletedEventHandler( bwDisplayDialog_RunWorkerCompleted );
			// RunWorkerAsync runs DoWork on a thread-pool thread, while ProgressChanged is raised
			// through the synchronization context that was current when the worker started, which
			// is the UI thread when called from a form event.
			bwDisplayDialog.RunWorkerAsync( cObjectArray );
			
			return;
		}

/************************************************************************/
/**
*	エラー回避ダイアログを開く非同期処理
*
*	@param[in]  sender  イベントの送信元
*				e		イベント データを参照する EventArgs
*
*	@return	なし
*
/************************************************************************/
		private void bwDisplayDialog_DoWork(
			object sender, 
			DoWorkEventArgs e ) {
			
			object[] myObjectArray = null;
			BackgroundWorker worker = null;
			
			myObjectArray = null;
			worker = null;
			
			myObjectArray = null;

			worker = ( BackgroundWorker )sender;
			myObjectArray = ( object[] )e.Argument;

			// DoWork does no work of its own; it forwards the arguments through ReportProgress so
			// that the dialog is built in ProgressChanged rather than on the worker thread.
			worker.ReportProgress( 0 , myObjectArray );
			
			return;
		}

/************************************************************************/
/**
*	エラー回避ダイアログを開く非同期進捗状況
*
*	@param[in]  sender  イベントの送信元
*				e		イベント データを参照する EventArgs
*
*	@return	なし
*
/************************************************************************/
		private void bwDisplayDialog_ProgressChanged(
			object sender, 
			ProgressChangedEventArgs e ) {
			
			VELRINIXErrorSkipDialogForm cErrorSkipDialogForm = null;
			object[] cObjectArray = null;
			
			cErrorSkipDialogForm = null;

			// After apma has run, the dialog list is null, so a late report is dropped here.
			if( true == m_bIsDisposed ) {
				return;
			}
			
			cObjectArray = null;
			cErrorSkipDialogForm = null;

			cObjectArray = ( object[] )e.UserState;
			
			cErrorSkipDialogForm = new VELRINIXErrorSkipDialogForm();
			// add eventhandler
			cErrorSkipDialogForm.FormClosed += new FormClosedEventHandler( closedErrorSkipDialogForm );
			cErrorSkipDialogForm.setType( 1 );
			// The code at index 0 is turned into message text through NativeFunctions.getMessage,
			// and the restore ID becomes the first parameter.
			cErrorSkipDialogForm.setMessage( new string( NativeFunctions.getMessage( ( int )cObjectArray[ 0 ] ) ) );
			cErrorSkipDialogForm.setParam1( ( string )cObjectArray[ 1 ] );
			cErrorSkipDialogForm.setMessageAutoSize( true );
			
			cErrorSkipDialogForm.showSelf();
			
			// Added after showSelf, so the dialog is tracked for closeAllErrorSkipDialogs and for
			// disposal.
			this.m_p_cErrorSkipDialogList.Add( cErrorSkipDialogForm );
			
			return;
		}
		
/************************************************************************/
/**
*	エラー回避ダイアログを開く非同期完了のイベント
*
*	@param[in]  sender  イベントの送信元
*				e		イベント データを参照する EventArgs
*
*	@return	なし
*
/************************************************************************/
		private void bwDisplayDialog_RunWorkerCompleted(
			object sender, 
			RunWorkerCompletedEventArgs e ) {
			
			// Nothing is done on completion; the dialog was already shown in the progress handler.
			return;
		}
		#endregion
		#region リソース解放

/************************************************************************/
/**
*	リソースのクリーンアップ
*
*	@param[in]	bDisposing				 true:managedのDispose
*										   false:managedのDispose←基底クラスを参照
*
*	@return	なし
*
/************************************************************************/
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs( UnmanagedType.U1)]Boolean bDisposing) {
			
			// apma runs only on the disposing path, and base.Dispose(true) sits in finally so the
			// base context is still cleaned up if apma throws.
			if ( true == bDisposing ) {
				try {
					this.apma();
				} finally { 
					base.Dispose( true );
				}
			} else {
				base.Dispose( false );
			}
			
			return;
		}

		#endregion
	}
} // namespace VELRINIX
