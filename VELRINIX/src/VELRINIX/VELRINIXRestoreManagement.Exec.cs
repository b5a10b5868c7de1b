/*
 * Looks up restore state forms by client restore id. Disposed forms are skipped rather than
 * removed, so the index of any other form stays valid. searchIdx serves both lookups: a running or
 * suspended form ('2' or '3') is returned at once, and a history form is remembered only when
 * bExecOnly is false. The closed handler of an error-skip dialog removes it from its list, may
 * request a forced display and then disposes it.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VELRINIX
{
	/// <summary>
	/// Finding the restore forms of VELRINIXRestoreManagement: a form of mode '2' or '3' is a running
	/// restore, '4' shows a history entry. Entries stay in the list (indexes are kept by callers).
	/// </summary>
	public unsafe partial class VELRINIXRestoreManagement {

		/** 実行中の復元があるか */
		[return:MarshalAs( UnmanagedType.U1 )]
		public Boolean checkRestoreExec() {
			if( null == this.m_p_cRestoreState2FormList ) {
				return false;
			}
			foreach( VELRINIXRestoreState2Form cRestoreState2Form in this.m_p_cRestoreState2FormList ) {
				if( !cRestoreState2Form.IsDisposed && ( '2' == cRestoreState2Form.getMode() ) ) {
					return true;
				}
			}
			return false;
		}

		/** 実行中フォームのインデックス（なければ-1） */
		private Int32 searchExecIdx( Char* pa_chClientRestoreId ) {
			return searchIdx( pa_chClientRestoreId, true );
		}

		/** 表示フォームのインデックス（実行中を優先、なければ-1） */
		private Int32 searchDispIdx( Char* pa_chClientRestoreId ) {
			return searchIdx( pa_chClientRestoreId, false );
		}

		private Int32 searchIdx( Char* pa_chClientRestoreId, Boolean bExecOnly ) {
			Int32 lFound = -1;
			// A null list or a null id gives -2, which differs from the -1 that means no matching
			// form.
			if( null == this.m_p_cRestoreState2FormList || null == pa_chClientRestoreId ) {
				return -2;
			}
			string sId = new string( pa_chClientRestoreId );
			for( Int32 lCounter = 0 ; lCounter < this.m_p_cRestoreState2FormList.Count ; lCounter++ ) {
				VELRINIXRestoreState2Form cRestoreState2Form = ( VELRINIXRestoreState2Form )this.m_p_cRestoreState2FormList[ lCounter ];
				if( cRestoreState2Form.IsDisposed || sId != cRestoreState2Form.getClientRestoreId() ) {
					continue;
				}
				if( '2' == cRestoreState2Form.getMode() || '3' == cRestoreState2Form.getMode() ) {
					return lCounter;
				}
				// Example: forms [0] and [1] both in mode '4' with id X. The exec search returns
				// -1, while the display search returns 1, because each later match overwrites
				// lFound.
				if( !bExecOnly ) {
					lFound = lCounter;
				}
			}
			return lFound;
		}

		private void disposedRestore( object sender, System.EventArgs e ) {
		}

		private void closedErrorSkipDialogForm( object sender, FormClosedEventArgs e ) {
			if( null != this.m_p_cErrorSkipDialogList ) {
				this.m_p_cErrorSkipDialogList.Remove( sender );
			}
			// 「詳細画面」ボタン: VELRINIXApp のタイマーがその履歴を表示する
			if( ( int )EnErrorSkipFormButtonType.Right == (( VELRINIXErrorSkipDialogForm )sender).getPushButton() ) {
				setForceDisplayClientRestoreId( (( VELRINIXErrorSkipDialogForm )sender).getParam1() );
			}
			(( VELRINIXErrorSkipDialogForm )sender).Dispose();
		}
	}
}
