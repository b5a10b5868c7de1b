/*
 * Carries the protocol character into one updater run and that run's exit code back out; Clear
 * resets both so that a fresh instance reads as not yet run.
 */
using System;
using System.Runtime.InteropServices;


namespace Bratadex.VELRINIX.Event {

	/// <summary>
	/// ホストアップデータのイベント引数
	/// </summary>
	public class HostsUpdaterEventArgs : System.EventArgs {

		/// <summary>
		/// Stays -1 until SyncExecute stores the child's exit code or one of its failure codes 1, 2
		/// or 3.
		/// </summary>
		private int m_nExitCode;
		private char m_cInternetProtocal;

		public HostsUpdaterEventArgs() {
			Clear();
		}

		/// <summary>
		/// 初期値に戻す
		/// </summary>
		public void Clear() {
			m_nExitCode = -1;
			m_cInternetProtocal = '2';
		}

		/// <summary>
		/// 終了コード
		/// </summary>
		public int ExitCode {
			get {
				return m_nExitCode;
			}
			set {
				m_nExitCode = value;
			}
		}

		/// <summary>
		/// インターネットプロトコル
		/// </summary>
		public char InternetProtocol {
			[return: MarshalAs(UnmanagedType.U2)]
			get {
				return m_cInternetProtocal;
			}
			[param: MarshalAs(UnmanagedType.U2)]
			set {
				m_cInternetProtocal = value;
			}
		}
	}
}
