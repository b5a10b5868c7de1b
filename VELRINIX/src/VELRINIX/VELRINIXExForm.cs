/*
 * Gives forms a shared way to open, switch and close a download-progress window. It also carries a
 * backup manager, a restore manager and two forced-display IDs, which other code sets and reads
 * through get/set pairs. Download windows live in a static Hashtable keyed by a string made from a
 * static counter, so every instance of this form class shares one table and one counter.
 * openDownloadingForm creates and registers a window under a new key and keeps that key in the
 * instance, and changeDownloadingForm later finds the window by that key to show a success or
 * error screen. A window leaves the table through closeDownloadingForm, or through
 * closedDownloadingForm when the user closes it, and the counter returns to zero whenever the
 * table becomes empty.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Security.Permissions;
using System.Security;
using System.Runtime.ExceptionServices;


namespace VELRINIX
{
	public unsafe class VELRINIXExForm : VELRINIXForm {
		// ----- protected static -----
		/** 画面キー最大値		*/ protected static int m_lScreenKeyMax = ( int )0;

		// ----- protected variable -----
		/** バックアップ管理クラス	*/	protected VELRINIXBackupManagement m_p_cBackupManagement;
		/** 復元管理クラス	*/	protected VELRINIXRestoreManagement m_p_cRestoreManagement;
		/** 強制表示するクライアント自動バックアップID	*/	protected string m_p_sForceDisplayClientAutobackupId;
		/** 強制表示するクライアント復元ID 	*/	protected string m_p_sForceDisplayClientRestoreId;
		/** ダウンロード表示画面のリスト	*/	protected static Hashtable m_htDownloadingCSVFormList = null;

		/** 画面キー	*/ protected string m_p_sScreenKey;

		/** コンストラクタ	*/
		public VELRINIXExForm() {
			// bAbortFlag becomes true only after every field is set; if any step throws, the
			// finally block sees false and disposes the base form before the exception leaves the
			// constructor.
			bool bAbortFlag = false;
			try {
				
				this.m_p_cBackupManagement = null;
				this.m_p_cRestoreManagement = null;
				this.m_p_sForceDisplayClientAutobackupId = null;
				this.m_p_sForceDisplayClientRestoreId = null;
				
				// The table is static and is created by the first instance only, so later
				// instances reuse it and see windows that other instances opened.
				if( m_htDownloadingCSVFormList == null ) {
					m_htDownloadingCSVFormList = new Hashtable();
				}
				this.m_p_sScreenKey = null;
				
				bAbortFlag = true;
			} finally {
				if( false == bAbortFlag ) {
					base.Dispose( true );
				}
			}
			
			return;
		}

		/** バックアップ管理を設定 */
		public void setBackupManagement( VELRINIXBackupManagement p_cBackupManagement ) {
			
			this.m_p_cBackupManagement = p_cBackupManagement;
			
			return;
		}
		
		/** バックアップ管理を応答	@return	バックアップ管理	*/
		public VELRINIXBackupManagement getBackupManagement() {
			
			VELRINIXBackupManagement cBackupManagement = null;
			
			cBackupManagement = this.m_p_cBackupManagement;
			return cBackupManagement;
		}
		
		/** 復元管理を設定 */
		public void setRestoreManagement( VELRINIXRestoreManagement p_cRestoreManagement ) {
			
			this.m_p_cRestoreManagement = p_cRestoreManagement;
			
			return;
		}
		
		/** 復元管理を応答	@return	復元管理	*/
		public VELRINIXRestoreManagement getRestoreManagement() {
			
			VELRINIXRestoreManagement cRestoreManagement = null;
			
			cRestoreManagement = this.m_p_cRestoreManagement;
			return cRestoreManagement;
		}

		/** 強制表示するクライアント自動バックアップIDを設定 */
		public void setForceDisplayClientAutobackupId( string p_sForceDisplayClientAutobackupId ) {
			
			if( null != this.m_p_sForceDisplayClientAutobackupId ) {
				this.m_p_sForceDisplayClientAutobackupId = null;
			}
			
			if( null != p_sForceDisplayClientAutobackupId ) {
				this.m_p_sForceDisplayClientAutobackupId = string.Copy( p_sForceDisplayClientAutobackupId );
			}
			
			return;
		}
		
		/** 強制表示するクライアント自動バックアップIDを応答	@return	強制表示するクライアント自動バックアップID	*/
		public string getForceDisplayClientAutobackupId() {
			
			string sForceDisplayClientAutobackupId = null;
			
			sForceDisplayClientAutobackupId = this.m_p_sForceDisplayClientAutobackupId;
			return sForceDisplayClientAutobackupId;
		}
		
		/** 強制表示するクライアント復元IDを設定 */
		public void setForceDisplayClientRestoreId( string p_sForceDisplayClientRestoreId ) {
			
			if( null != this.m_p_sForceDisplayClientRestoreId ) {
				this.m_p_sForceDisplayClientRestoreId = null;
			}
			
			if( null != p_sForceDisplayClientRestoreId ) {
				this.m_p_sForceDisplayClientRestoreId = p_sForceDisplayClientRestoreId ;
			}
			
			return;
		}
		
		/** 強制表示するクライアント復元IDを応答	@return	強制表示するクライアント復元ID	*/
		public string getForceDisplayClientRestoreId() {
			
			string sForceDisplayClientRestoreId = null;
			
			sForceDisplayClientRestoreId = this.m_p_sForceDisplayClientRestoreId;
			return sForceDisplayClientRestoreId;
		}

		/**
		*  リソースクリーンアップ
		*/
		private void apmc()
		{
			//1:managed解放
			
			this.m_p_cBackupManagement = null;
			// Only the references are dropped here; the backup and restore managers are not
			// disposed by this form.
			this.m_p_cRestoreManagement = null;
			if( null != this.m_p_sForceDisplayClientAutobackupId ) {
				this.m_p_sForceDisplayClientAutobackupId = null;
			}
			if( null != this.m_p_sForceDisplayClientRestoreId ) {
				this.m_p_sForceDisplayClientRestoreId = null;
			}
		}


		/**
		*  ダウンロード表への画面生成を行う
		*
		*	@param	なし
		*
		*	@return	処理結果
		*/
		protected int openDownloadingForm() {
			
			VELRINIXDownloadingCSVForm cDownloadingCSVForm = null;
			
			// 戻り値
			int iRtncode = 0;

			// 画面制御
			cDownloadingCSVForm = null;
			// The counter is static, so keys stay distinct across instances while windows are
			// open: from 0, the first call makes key "1" and a second call from any instance makes
			// "2"; this instance remembers only its most recent key.
			m_lScreenKeyMax = m_lScreenKeyMax + 1;
			this.m_p_sScreenKey = Convert.ToString( m_lScreenKeyMax );

			// 該当インスタンス作成（WINDOW）
			if( m_htDownloadingCSVFormList.ContainsKey( this.m_p_sScreenKey ) == false ) {

				// Centering example: a parent at X 100 and width 800 with a 400-wide window gives
				// X = 100 + (800 - 400) / 2 = 300, and the same formula is used vertically.
				cDownloadingCSVForm = new VELRINIXDownloadingCSVForm();
				// Subscribing closedDownloadingForm lets a close made by the user remove the table
				// entry and reset the counter.
				cDownloadingCSVForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler( closedDownloadingForm );
				// 親画面の中央に配置
				cDownloadingCSVForm.setLocation( new Point(
					this.Location.X + ( this.Size.Width - cDownloadingCSVForm.Size.Width ) / 2,
					this.Location.Y + ( this.Size.Height - cDownloadingCSVForm.Size.Height ) / 2 ) );
				cDownloadingCSVForm.setScreenKey( this.m_p_sScreenKey );
				cDownloadingCSVForm.showSelf();
				
				// The window is stored under the same key it was given through setScreenKey, so
				// closedDownloadingForm can find the entry by reading the key back from the
				// window.
				m_htDownloadingCSVFormList[ this.m_p_sScreenKey ] = cDownloadingCSVForm;

			} else {
				//一度作成されている場合は画面を表へ出す
				((VELRINIXDownloadingCSVForm)m_htDownloadingCSVFormList[ this.m_p_sScreenKey ]).activateSelf();
			}

			iRtncode = 0;

			return iRtncode;
		}

		/// <summary>
		/// ダウンロード表示画面切換
		/// </summary>
		/// <param name="bSuccess">処理結果（True:成功、False:失敗）</param>
		protected void changeDownloadingForm( [MarshalAs( UnmanagedType.U1)]Boolean bSuccess ) {
			
			VELRINIXDownloadingCSVForm cDownloadingCSVForm = null;
			
			// Uses this form's last key, and only while that key still has a window in the table.
			if( null != m_htDownloadingCSVFormList && 0 < m_htDownloadingCSVFormList.Count
				&& null != this.m_p_sScreenKey && null != m_htDownloadingCSVFormList[ this.m_p_sScreenKey ] ) {

				// ウィンドウ作成済みの場合はウィンドウ取得
				cDownloadingCSVForm = ( VELRINIXDownloadingCSVForm ) m_htDownloadingCSVFormList[ this.m_p_sScreenKey ];

				// A minimized window is restored first so that activating it brings it into view.
				if( FormWindowState.Minimized == cDownloadingCSVForm.WindowState ) {
					cDownloadingCSVForm.WindowState = FormWindowState.Normal;
				}

				cDownloadingCSVForm.activateSelf();

				// bSuccess picks between the completed screen and the error screen of the download
				// window.
				if( true == bSuccess ) {
					cDownloadingCSVForm.changeScreen ( ( int ) VELRINIXDownloadingCSVForm.Screen.RESULTE_COMPLETE );
				} else {
					cDownloadingCSVForm.changeScreen ( ( int ) VELRINIXDownloadingCSVForm.Screen.RESULTE_ERROR );
				}
				cDownloadingCSVForm = null;
			}
			return;
		}

		/// <summary>
		/// ダウンロード表示画面クローズ
		/// </summary>
		/// <memo>
		/// 機能：フォーム終了の対応
		/// </memo>
		/// <param name="sScreenKey">画面キー</param>
		protected int closeDownloadingForm( string sScreenKey ) {
			
			// Closes by key from code; an unknown key skips removal but still reaches the counter
			// reset check below.
			if( m_htDownloadingCSVFormList.ContainsKey( sScreenKey ) ) {

				//フォームクローズイベント削除
				((VELRINIXDownloadingCSVForm)m_htDownloadingCSVFormList[ sScreenKey ]).FormClosed -= new System.Windows.Forms.FormClosedEventHandler( closedDownloadingForm );

				((VELRINIXDownloadingCSVForm)m_htDownloadingCSVFormList[ sScreenKey ]).closeSelf();
				// FormClosed was detached just above, so closeSelf does not also send this window
				// through closedDownloadingForm; the entry is disposed and removed here instead.
				if( null != m_htDownloadingCSVFormList[ sScreenKey ] ) {
					if( m_htDownloadingCSVFormList[ sScreenKey ] is IDisposable ) {
						( ( IDisposable ) m_htDownloadingCSVFormList[ sScreenKey ] ).Dispose();
					}
					m_htDownloadingCSVFormList[ sScreenKey ] = null;
				}
				m_htDownloadingCSVFormList.Remove( sScreenKey );
			}

			// 0件クリア時においてカウンタも初期化
			if( m_htDownloadingCSVFormList.Count == 0 ) {
				// Resetting only when the table is empty keeps new keys from matching keys of
				// windows that are still open; after the last window closes, the next open gets
				// key "1" again.
				m_lScreenKeyMax = 0;
			}
			return 0;
		}

		/// <summary>
		///  ダウンロード表示画面クローズ
		/// </summary>
		/// <memo>
		/// 機能：フォームからのXボタンクリック対応
		/// </memo>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		protected void closedDownloadingForm( object sender, FormClosedEventArgs e ) {
			
			string sScreenKey = null;

			// If this parent form is already disposed, the handler leaves the shared table
			// untouched.
			if( this.IsDisposed ) {
				return;
			}
			// The key is read from the closing window itself, not from m_p_sScreenKey, which may
			// already name a newer window.
			sScreenKey = ((VELRINIXDownloadingCSVForm)sender).getScreenKey();

			if( m_htDownloadingCSVFormList.ContainsKey( sScreenKey ) ) {
				if( null != m_htDownloadingCSVFormList[ sScreenKey ] ) {
					if( m_htDownloadingCSVFormList[ sScreenKey ] is IDisposable ) {
						( ( IDisposable ) m_htDownloadingCSVFormList[ sScreenKey ] ).Dispose();
					}
					m_htDownloadingCSVFormList[ sScreenKey ] = null;
				}

				m_htDownloadingCSVFormList.Remove( sScreenKey );
			}
			// 0件クリア時においてカウンタも初期化
			if( m_htDownloadingCSVFormList.Count == 0 ) {
				m_lScreenKeyMax = 0;
			}

			return;
		}

/**	@brief	リソースのクリーンアップ
	*
	*	@param[in]	bDisposing			 true  = managedのDispose
	*										   false = managedのDispose←基底クラスを参照
	*
	*	@return	なし		@retval	なし
	*/
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs( UnmanagedType.U1 )]bool bDisposing) {
			// apmc runs only on the disposing path, and base.Dispose(true) sits in finally so the
			// base form is still cleaned up if apmc throws.
			if ( true == bDisposing ) {
				try {
					this.apmc();
				} finally { 
					base.Dispose( true );
				}
			} else {
				base.Dispose( false );
			}
			
			return;
		}
	}
} //namespace end
