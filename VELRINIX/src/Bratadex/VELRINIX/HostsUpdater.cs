/*
 * Runs the hosts updater executable from the application folder with an elevation request, either
 * inline through SyncExecute or on a BackgroundWorker through AsyncExecute. On the asynchronous
 * path the protocol character travels in a HostsUpdaterEventArgs that is the worker argument.
 * bw_OnDoWork passes it to SyncExecute and returns the same object as the result.
 * bw_OnRunWorkerCompleted raises UpdaterProcessCompleted with it only when the work neither threw
 * nor was cancelled.
 */
using System;
using Bratadex.VELRINIX.Event;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;
using System.Runtime.InteropServices;
using System.Threading;


namespace Bratadex.VELRINIX {
	public class HostsUpdater {

		/// <summary>
		/// ホストアップデータ終了イベント
		/// </summary>
		public event HostsUpdaterEventHandler UpdaterProcessCompleted;

		private BackgroundWorker m_bw;

		public HostsUpdater() {
			m_bw = new BackgroundWorker();
			m_bw.WorkerReportsProgress = true;
			m_bw.WorkerSupportsCancellation = true;
			m_bw.DoWork += new DoWorkEventHandler(this.bw_OnDoWork);
			m_bw.ProgressChanged += new ProgressChangedEventHandler(this.bw_OnProgressChanged);
			m_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_OnRunWorkerCompleted);
		}

		/// <summary>
		/// 非同期実行
		/// </summary>
		public void AsyncExecute([MarshalAs(UnmanagedType.U2)] char cInternetProtocol) {
			HostsUpdaterEventArgs e = null;

			// 引数の設定
			e = new HostsUpdaterEventArgs();
			e.InternetProtocol = cInternetProtocol;

			// ワーカースレッドの実行
			this.m_bw.RunWorkerAsync(e);

		}

		public void SyncExecute(HostsUpdaterEventArgs e) {
			ProcessStartInfo psi = null;
			String dir = null;
			String path = null;
			Process p = null;
			Win32Exception win32Exception = null;
			Exception exception = null;
			String protocol = null;

			psi = new ProcessStartInfo();
			// The runas verb requests elevation, so the user may see a consent prompt and can
			// decline it.
			psi.Verb = "runas";

			// プロセス実行引数
			dir = Application.StartupPath;
			path = Path.Combine(dir, "VELRINIXHostsUpdater.exe");
			psi.FileName = path;
			protocol = e.InternetProtocol.ToString();
			psi.Arguments = String.Format("{0}", protocol);

			try {
				// プロセスの起動
				p = Process.Start(psi);
				// Blocks the calling thread, checking every 500 ms, so ExitCode is read only after
				// the updater has exited.
				while (!p.HasExited) {
					Thread.Sleep(500);
				}
				e.ExitCode = p.ExitCode;

			} catch (Win32Exception ex) {
				win32Exception = ex;
				Debug.WriteLine(win32Exception);
				// Error 1223 becomes exit code 1; every other Win32 launch failure becomes 2.
				if (win32Exception.NativeErrorCode == 1223) {
					e.ExitCode = 1;// ユーザがキャンセルしてきた場合
				} else {
					e.ExitCode = 2;
				}
			} catch (Exception ex) {
				exception = ex;
				Debug.WriteLine(exception);
				e.ExitCode = 3;
			}
		}

		/// <summary>
		/// 実行中かどうか
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsBusy() {
			if (m_bw == null) {
				return false;
			}
			return m_bw.IsBusy;
		}

		/// <summary>
		/// キャンセル
		/// </summary>
		public void Cancel() {
			// CancelAsync only sets CancellationPending and does not stop a running updater, so
			// bw_OnDoWork sees the flag only before launch or after the process exits.
			if (IsBusy()) {
				m_bw.CancelAsync();
			}
		}

		/// <summary>
		/// 完了まで待機する
		/// </summary>
		public void WaitForCompleted() {
			if (m_bw != null) {
				// When the worker was started on a UI thread, IsBusy clears only after the posted
				// completion callback runs, so the loop pumps messages to let that callback
				// through.
				while (m_bw.IsBusy) {
					Application.DoEvents();
				}
			}
		}

		/// <summary>
		/// 終了通知
		/// </summary>
		protected void raise_UpdaterProcessCompleted(object sender, HostsUpdaterEventArgs e) {
			HostsUpdaterEventHandler handler = this.UpdaterProcessCompleted;
			if (handler != null) {
				handler(sender, e);
			}
		}

		protected virtual void bw_OnDoWork(Object sender, DoWorkEventArgs e) {
			HostsUpdaterEventArgs _e = null;
			BackgroundWorker worker = sender as BackgroundWorker;

			// 引数設定を取得する
			_e = e.Argument as HostsUpdaterEventArgs;

			// バックグラウンド処理中にキャンセルされたかチェック
			if (worker.CancellationPending == true) {
				e.Cancel = true;
				return;
			}

			// 実行
			SyncExecute(_e);
			e.Result = _e;

			// バックグラウンド処理中にキャンセルされたかチェック
			if (worker.CancellationPending == true) {
				e.Cancel = true;
				return;
			}
		}

		protected virtual void bw_OnProgressChanged(object sender, ProgressChangedEventArgs e) {
		}

		protected virtual void bw_OnRunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e) {
			HostsUpdaterEventArgs _e = null;

			// バックグラウンド処理中に例外が発生したかチェック
			if (e.Error != null) {
				// エラー
			} else if (e.Cancelled) {
				// キャンセル
			} else {
				_e = e.Result as HostsUpdaterEventArgs;
				// 完了イベントを発生させる
				raise_UpdaterProcessCompleted(this, _e);
			}
		}
	}
}
