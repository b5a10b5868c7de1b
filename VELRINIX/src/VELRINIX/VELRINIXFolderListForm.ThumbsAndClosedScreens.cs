/*
 * Starts background workers for thumbnail loading and error display, and handles the closing of
 * child forms opened from this folder list form. Each async method packs its inputs into an object
 * array and starts a new BackgroundWorker with its own DoWork, ProgressChanged and
 * RunWorkerCompleted handlers, which must unpack that array in the same order. Most close handlers
 * follow one path: save the child's location, then either close this form or reactivate it and run
 * the child's follow-up action, then act on a nonzero return code, then dispose the child and null
 * its field. Keyed screens are instead disposed and removed from their per-key lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VELRINIX
{
	#region VELRINIXFolderListForm
	public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke
	{
		#region asyncThumb
		/// <summary>
		/// 非同期サムネイル情報の作成
		/// </summary>
		/// <param name="imlSmall">ファイル用アイコンイメージリスト</param>
		/// <param name="items">ツリーノード一覧</param>
		public override void asyncThumb(System.Windows.Forms.ImageList imlSmall, System.Windows.Forms.TreeNodeCollection items)
		{
			// Each call builds its own BackgroundWorker and keeps no reference to it once started,
			// so several thumbnail jobs can run side by side and none of them can be reached from
			// here afterwards.
			System.ComponentModel.BackgroundWorker bw = null;
			
			object[] args = null;
			object[] args_new = null;
			bw = null;

			// Copies the node references into a plain array on the calling thread, so the worker
			// gets a snapshot: nodes added to or removed from the collection later are not in it.
			// An empty collection gives a zero-length array, and the worker still starts.
			args = new object[items.Count];
			for (int i = 0; i < items.Count; i++)
			{
				args[i] = items[i];
			}
			
			// The argument layout is [image list, node array]; the DoWork handler receives it
			// through DoWorkEventArgs.Argument and has to index it in this order.
			args_new = new object[] { imlSmall, args };
			
			// BackgroundWorker raises ProgressChanged and RunWorkerCompleted on the
			// synchronization context captured by RunWorkerAsync, so when this runs on the UI
			// thread those two handlers can work with controls, while DoWork runs on a pool
			// thread.
			bw = new System.ComponentModel.BackgroundWorker();
			bw.WorkerReportsProgress = true;
			bw.WorkerSupportsCancellation = true;
			bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bwThumb_DoWork);
			bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bwThumb_ProgressChanged);
			bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwThumb_RunWorkerCompleted);
			bw.RunWorkerAsync(args_new);
		}
		#endregion asyncThumb
		
		#region asyncEachThumb
		/// <summary>
		/// 非同期サムネイル情報の作成
		/// </summary>
		/// <param name="imlSmall">ファイル用アイコンイメージリスト</param>
		/// <param name="node">対象ノード</param>
		/// <param name="bRetrieveAll">全件取得フラグ</param>
		public override void asyncEachThumb(System.Windows.Forms.ImageList imlSmall, VELRINIXTreeNode node, bool bRetrieveAll)
		{
			System.ComponentModel.BackgroundWorker bw = null;
			object[] args_new = null;
			bw = null;
			
			// Unlike asyncThumb, one node and the bRetrieveAll flag are passed, so the layout for
			// bwEachThumb_DoWork is [image list, node, flag].
			args_new = new object[] { imlSmall, node, bRetrieveAll };
			
			// A fresh worker per call with its own handler set; this path and asyncThumb share no
			// worker.
			bw = new System.ComponentModel.BackgroundWorker();
			bw.WorkerReportsProgress = true;
			bw.WorkerSupportsCancellation = true;
			bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bwEachThumb_DoWork);
			bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bwEachThumb_ProgressChanged);
			bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwEachThumb_RunWorkerCompleted);
			bw.RunWorkerAsync(args_new);
		}
		#endregion asyncEachThumb
		
		#region asyncDispError
		/// <summary>
		/// 非同期エラー表示
		/// </summary>
		/// <param name="iRC">エラーコード</param>
		public override void asyncDispError(int iRC)
		{
			System.ComponentModel.BackgroundWorker bw = null;
			object[] args_new = null;
			bw = null;
			
			// The error code is boxed into a one-element array, so the DoWork handler reads
			// element 0 and casts it back to int.
			args_new = new object[] { iRC };
			
			// activateSelf runs synchronously here, before the worker starts and before any of its
			// events can fire.
			activateSelf();
			bw = new System.ComponentModel.BackgroundWorker();
			bw.WorkerReportsProgress = true;
			bw.WorkerSupportsCancellation = true;
			bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bwDispError_DoWork);
			bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bwDispError_ProgressChanged);
			bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwDispError_RunWorkerCompleted);
			bw.RunWorkerAsync(args_new);
		}
		#endregion asyncDispError

		#region closedAboutScreen
		/// <summary>
		/// Aboutフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedAboutScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Does nothing at all, not even disposing the child, when this form is already
			// disposed.
			if (this.IsDisposed) return;

			int iRC = 0;

			// The child's last position becomes m_pointLocation, a field every close handler here
			// overwrites, so it holds the position of whichever child closed most recently.
			System.Drawing.Point pointAbout = m_p_cAboutScreen.getLocation();
			m_pointLocation = pointAbout;

			// The child asked this form to close and named a nonzero form id, so closeSelf
			// receives that id. Otherwise, including a parent-close request with id 0, this form
			// is reactivated and any nonzero form id is opened in the child's form group.
			if (m_p_cAboutScreen.getParentClose() && 0 != m_p_cAboutScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cAboutScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				if (0 != m_p_cAboutScreen.getOpenFormId())
				{
					iRC = openForm(m_p_cAboutScreen.getFormGroup(), m_p_cAboutScreen.getOpenFormId());
				}
			}

			// iRC can be nonzero only after openForm; the parent-close branch leaves it at 0.
			// Reading the byte behind m_p_bForceLogout is why the method is unsafe. The message is
			// skipped in one case only: 9006 with that byte equal to 1. For example 1132 shows the
			// error and then closes; 9006 with the byte at 1 closes without a message; 1 shows the
			// error and leaves the form open.
			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				// Codes 9006, 1132 and 1133 each lead to the same call, closeSelf(true, 5).
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			// The child is disposed last, after all its getters have been read, and the field is
			// set to null so it no longer refers to a disposed form.
			if (null != m_p_cAboutScreen)
			{
				m_p_cAboutScreen.Dispose();
				m_p_cAboutScreen = null;
			}
		}
		#endregion closedAboutScreen

		#region closedAdvancedSearchScreen
		/// <summary>
		/// AdvancedSearchフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedAdvancedSearchScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed) return;

			int iRC = 0;

			// Same sequence as closedAboutScreen, applied to m_p_cAdvancedSearchScreen: record
			// location, close or reactivate and open the requested form, check the code, dispose.
			System.Drawing.Point pointAdvancedSearch = m_p_cAdvancedSearchScreen.getLocation();
			m_pointLocation = pointAdvancedSearch;

			if (m_p_cAdvancedSearchScreen.getParentClose() && 0 != m_p_cAdvancedSearchScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cAdvancedSearchScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				if (0 != m_p_cAdvancedSearchScreen.getOpenFormId())
				{
					iRC = openForm(m_p_cAdvancedSearchScreen.getFormGroup(), m_p_cAdvancedSearchScreen.getOpenFormId());
				}
			}

			// Shows the error unless it is 9006 with the force-logout byte at 1; closes with
			// argument 5 for 9006, 1132 or 1133.
			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			// Disposes the search child and clears its field.
			if (null != m_p_cAdvancedSearchScreen)
			{
				m_p_cAdvancedSearchScreen.Dispose();
				m_p_cAdvancedSearchScreen = null;
			}
		}
		#endregion closedAdvancedSearchScreen

		#region closedBackupSettingsScreen
		/// <summary>
		/// BackupSettingsフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedBackupSettingsScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed) return;

			int iRC = 0;

			// Same location, close-or-open and return-code steps as closedAboutScreen, for the
			// backup settings child.
			System.Drawing.Point pointAbout = m_p_cBackupSettingsScreen.getLocation();
			m_pointLocation = pointAbout;

			if (m_p_cBackupSettingsScreen.getParentClose() && 0 != m_p_cBackupSettingsScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cBackupSettingsScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				if (0 != m_p_cBackupSettingsScreen.getOpenFormId())
				{
					iRC = openForm(m_p_cBackupSettingsScreen.getFormGroup(), m_p_cBackupSettingsScreen.getOpenFormId());
				}
			}

			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			// Disposal comes after every read of the child's getters above.
			if (null != m_p_cBackupSettingsScreen)
			{
				m_p_cBackupSettingsScreen.Dispose();
				m_p_cBackupSettingsScreen = null;
			}
		}
		#endregion closedBackupSettingsScreen

		#region closedBackupStateScreen
		/// <summary>
		/// BackupStateフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedBackupStateScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed) return;

			int iRC = 0;

			// Same steps again for the backup state child; only the field differs.
			System.Drawing.Point pointAbout = m_p_cBackupStateScreen.getLocation();
			m_pointLocation = pointAbout;

			if (m_p_cBackupStateScreen.getParentClose() && 0 != m_p_cBackupStateScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cBackupStateScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				if (0 != m_p_cBackupStateScreen.getOpenFormId())
				{
					iRC = openForm(m_p_cBackupStateScreen.getFormGroup(), m_p_cBackupStateScreen.getOpenFormId());
				}
			}

			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			// Disposes the backup state child and clears its field.
			if (null != m_p_cBackupStateScreen)
			{
				m_p_cBackupStateScreen.Dispose();
				m_p_cBackupStateScreen = null;
			}
		}
		#endregion closedBackupStateScreen

		#region closedNoticeSettingsScreen
		/// <summary>
		/// NoticeSettingsフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedNoticeSettingsScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed) return;

			int iRC = 0;

			// Same steps for the notice settings child, with its own form group and form id.
			System.Drawing.Point pointAbout = m_p_cNoticeSettingsScreen.getLocation();
			m_pointLocation = pointAbout;

			if (m_p_cNoticeSettingsScreen.getParentClose() && 0 != m_p_cNoticeSettingsScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cNoticeSettingsScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				if (0 != m_p_cNoticeSettingsScreen.getOpenFormId())
				{
					iRC = openForm(m_p_cNoticeSettingsScreen.getFormGroup(), m_p_cNoticeSettingsScreen.getOpenFormId());
				}
			}

			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			// Disposes the notice settings child and clears its field.
			if (null != m_p_cNoticeSettingsScreen)
			{
				m_p_cNoticeSettingsScreen.Dispose();
				m_p_cNoticeSettingsScreen = null;
			}
		}
		#endregion closedNoticeSettingsScreen

		#region closedOtherSettingsScreen
		/// <summary>
		/// OtherSettingsフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedOtherSettingsScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed) return;

			int iRC = 0;

			// Same steps for the other-settings child.
			System.Drawing.Point pointAbout = m_p_cOtherSettingsScreen.getLocation();
			m_pointLocation = pointAbout;

			if (m_p_cOtherSettingsScreen.getParentClose() && 0 != m_p_cOtherSettingsScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cOtherSettingsScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				if (0 != m_p_cOtherSettingsScreen.getOpenFormId())
				{
					iRC = openForm(m_p_cOtherSettingsScreen.getFormGroup(), m_p_cOtherSettingsScreen.getOpenFormId());
				}
			}

			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			// Disposes the other-settings child and clears its field.
			if (null != m_p_cOtherSettingsScreen)
			{
				m_p_cOtherSettingsScreen.Dispose();
				m_p_cOtherSettingsScreen = null;
			}
		}
		#endregion closedOtherSettingsScreen

		#region closedPreviewScreen
		/// <summary>
		/// PreviewScreenフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override void closedPreviewScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Preview and file-detail forms share this handler; the sender is identified by type,
			// not by a field.
			string scKey = null;

			if (this.IsDisposed) return;

			System.Drawing.Point pointPropertyScreen;

			scKey = null;

			// The checks compare exact runtime types, so a subclass of either form matches neither
			// branch and scKey stays null. A preview form supplies its screen key; a file-detail
			// form supplies its FileId as the key.
			if (typeof(VELRINIXPreviewForm) == sender.GetType())
			{
				pointPropertyScreen = ((VELRINIXPreviewForm)sender).getLocation();
				m_pointLocation = pointPropertyScreen;
				scKey = ((VELRINIXPreviewForm)sender).getScreenKey();
			}
			else if (typeof(VELRINIXFileDetailForm2) == sender.GetType())
			{
				pointPropertyScreen = (sender as VELRINIXFileDetailForm2).getLocation();
				m_pointLocation = pointPropertyScreen;
				scKey = (sender as VELRINIXFileDetailForm2).FileId;
			}

			// The stored entry is disposed through IDisposable and its slot set to null before the
			// key is removed; an entry that is not IDisposable is only removed.
			if (m_pa_htPreviewScreenList.ContainsKey(scKey))
			{
				if (null != m_pa_htPreviewScreenList[scKey])
				{
					System.IDisposable screen = m_pa_htPreviewScreenList[scKey] as System.IDisposable;
					if (null != screen)
					{
						screen.Dispose();
					}
					m_pa_htPreviewScreenList[scKey] = null;
				}

				m_pa_htPreviewScreenList.Remove(scKey);
			}

			// The sender is read through the VELRINIXForm base. When parent-close is not set
			// nothing more happens: unlike most handlers there is no reactivation and no return
			// code to check.
			if ((sender as VELRINIXForm).getParentClose() && 0 != (sender as VELRINIXForm).getOpenFormId())
			{
				closeSelf(true, (sender as VELRINIXForm).getOpenFormId());
			}
		}
		#endregion closedPreviewScreen

		#region closedRestoreSettings2Screeen
		/// <summary>
		/// RestoreSettings2フォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override void closedRestoreSettings2Screen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed) return;

			// Same location and close-or-reactivate steps, but with no follow-up action, so there
			// is no return code here.
			System.Drawing.Point pointGenerationDownloadSettings2Screen = m_p_cRestoreSettings2Screen.getLocation();
			m_pointLocation = pointGenerationDownloadSettings2Screen;

			if (m_p_cRestoreSettings2Screen.getParentClose() && 0 != m_p_cRestoreSettings2Screen.getOpenFormId())
			{
				closeSelf(true, m_p_cRestoreSettings2Screen.getOpenFormId());
			}
			else
			{
				activateSelf();
			}

			// Disposes the restore settings child and clears its field.
			if (null != m_p_cRestoreSettings2Screen)
			{
				m_p_cRestoreSettings2Screen.Dispose();
				m_p_cRestoreSettings2Screen = null;
			}
		}
		#endregion closedRestoreSettings2Screeen

		#region closedGenerationDownloadSettingsScreen
		/// <summary>
		/// GenerationDownloadSettingsフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedGenerationDownloadSettingsScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed) return;

			int iRC = 0;

			// Records location and decides between closing and reactivating, as in the other
			// handlers.
			System.Drawing.Point pointGenerationDownloadSettingsScreen = m_p_cGenerationDownloadSettingsScreen.getLocation();
			m_pointLocation = pointGenerationDownloadSettingsScreen;

			if (m_p_cGenerationDownloadSettingsScreen.getParentClose() && 0 != m_p_cGenerationDownloadSettingsScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cGenerationDownloadSettingsScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				// When the child's exec flag is set, a download starts for m_p_cFileListFileData
				// and the list view's selected items, with the path and target date chosen in the
				// child. The selection is read at close time, so it is whatever is selected when
				// the child closes.
				if (m_p_cGenerationDownloadSettingsScreen.getExecFlg())
				{
					iRC = asyncDownload(m_p_cFileListFileData, lvFileList.SelectedItems, m_p_cGenerationDownloadSettingsScreen.getDownloadPath(), m_p_cGenerationDownloadSettingsScreen.getTargetDate());
				}
			}

			// A nonzero code from asyncDownload gets the same display-and-close handling as
			// openForm codes elsewhere.
			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			if (null != m_p_cGenerationDownloadSettingsScreen)
			{
				m_p_cGenerationDownloadSettingsScreen.Dispose();
				m_p_cGenerationDownloadSettingsScreen = null;
			}
		}
		#endregion closedGenerationDownloadSettingsScreen

		#region closedGenerationDownloadSettingsScreen2
		/// <summary>
		/// GenerationDownloadSettingsフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedGenerationDownloadSettingsScreen2(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed) return;

			int iRC = 0;

			// Same structure as closedGenerationDownloadSettingsScreen, but for the second
			// settings child.
			System.Drawing.Point pointGenerationDownloadSettingsScreen = m_p_cGenerationDownloadSettingsScreen2.getLocation();
			m_pointLocation = pointGenerationDownloadSettingsScreen;

			if (m_p_cGenerationDownloadSettingsScreen2.getParentClose() && 0 != m_p_cGenerationDownloadSettingsScreen2.getOpenFormId())
			{
				closeSelf(true, m_p_cGenerationDownloadSettingsScreen2.getOpenFormId());
			}
			else
			{
				activateSelf();

				// This calls the asyncDownload overload without folder data, passing the child's
				// generation number and file size instead of a target date.
				if (m_p_cGenerationDownloadSettingsScreen2.getExecFlg())
				{
					iRC = asyncDownload(lvFileList.SelectedItems, m_p_cGenerationDownloadSettingsScreen2.getDownloadPath(), m_p_cGenerationDownloadSettingsScreen2.getGenerationNumber(), m_p_cGenerationDownloadSettingsScreen2.getFileSize());
				}
			}

			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			// Disposes the second download settings child and clears its field.
			if (null != m_p_cGenerationDownloadSettingsScreen2)
			{
				m_p_cGenerationDownloadSettingsScreen2.Dispose();
				m_p_cGenerationDownloadSettingsScreen2 = null;
			}
		}
		#endregion closedGenerationDownloadSettingsScreen2

		#region closedRestoreStateScreen
		/// <summary>
		/// RestoreStateフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedRestoreStateScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed) return;

			int iRC = 0;

			// Same location, close-or-open and return-code steps, for the restore state child.
			System.Drawing.Point pointAbout = m_p_cRestoreStateScreen.getLocation();
			m_pointLocation = pointAbout;

			if (m_p_cRestoreStateScreen.getParentClose() && 0 != m_p_cRestoreStateScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cRestoreStateScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				if (0 != m_p_cRestoreStateScreen.getOpenFormId())
				{
					iRC = openForm(m_p_cRestoreStateScreen.getFormGroup(), m_p_cRestoreStateScreen.getOpenFormId());
				}
			}

			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			// Disposes the restore state child and clears its field.
			if (null != m_p_cRestoreStateScreen)
			{
				m_p_cRestoreStateScreen.Dispose();
				m_p_cRestoreStateScreen = null;
			}
		}
		#endregion closedRestoreStateScreen

		#region closedDeleteStateScreen
		/// <summary>
		/// DeleteStateフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedDeleteStateScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed) return;

			int iRC = 0;

			// Same steps for the delete state child.
			System.Drawing.Point pointAbout = m_p_cDeleteStateScreen.getLocation();
			m_pointLocation = pointAbout;

			if (m_p_cDeleteStateScreen.getParentClose() && 0 != m_p_cDeleteStateScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cDeleteStateScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				if (0 != m_p_cDeleteStateScreen.getOpenFormId())
				{
					iRC = openForm(m_p_cDeleteStateScreen.getFormGroup(), m_p_cDeleteStateScreen.getOpenFormId());
				}
			}

			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			// Disposes the delete state child and clears its field.
			if (null != m_p_cDeleteStateScreen)
			{
				m_p_cDeleteStateScreen.Dispose();
				m_p_cDeleteStateScreen = null;
			}
		}
		#endregion closedDeleteStateScreen

		#region closedTagInputScreen
		/// <summary>
		/// TagInputフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedTagInputScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed) return;

			int iRC = 0;

			// Records location and decides between closing and reactivating, as in the other
			// handlers.
			System.Drawing.Point pointTagInputScreen = m_p_cTagInputScreen.getLocation();
			m_pointLocation = pointTagInputScreen;

			if (m_p_cTagInputScreen.getParentClose() && 0 != m_p_cTagInputScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cTagInputScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				// Mode 1 uploads the child's path list with its file data, tags and target
				// control; mode 2 applies the tags to the child's items. Any other mode, or a
				// cleared exec flag, starts nothing and leaves iRC at 0.
				if (m_p_cTagInputScreen.getExecFlg())
				{
					if (1 == m_p_cTagInputScreen.getMode())
					{
						iRC = asyncUpload(m_p_cTagInputScreen.getPathList(), m_p_cTagInputScreen.getFileData(), m_p_cTagInputScreen.getTags(),m_p_cTagInputScreen.getToControl());
					}
					else if (2 == m_p_cTagInputScreen.getMode())
					{
						iRC = asyncTagSettings(m_p_cTagInputScreen.getItems(), m_p_cTagInputScreen.getTags());
					}
				}
			}

			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			// Disposes the tag input child only after its mode, lists and tags have been read.
			if (null != m_p_cTagInputScreen)
			{
				m_p_cTagInputScreen.Dispose();
				m_p_cTagInputScreen = null;
			}
		}
		#endregion closedTagInputScreen

		#region closedRenameScreen
		/// <summary>
		/// Renameフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedRenameScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed) return;

			int iRC = 0;
			// Records location and decides between closing and reactivating, as in the other
			// handlers.
			System.Drawing.Point pointRenameScreen = m_p_cRenameScreen.getLocation();
			m_pointLocation = pointRenameScreen;

			if (m_p_cRenameScreen.getParentClose() && 0 != m_p_cRenameScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cRenameScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				// With the exec flag set, the item chosen in the child is renamed to the child's
				// file name, and the child's source control is passed along.
				if (m_p_cRenameScreen.getExecFlg())
				{
					iRC = asyncRename(m_p_cRenameScreen.getItem(), m_p_cRenameScreen.getFileName(),m_p_cRenameScreen.getFromControl());
				}
			}

			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			// Disposes the rename child and clears its field.
			if (null != m_p_cRenameScreen)
			{
				m_p_cRenameScreen.Dispose();
				m_p_cRenameScreen = null;
			}
		}
		#endregion closedRenameScreen

		#region closedCreateFolderScreen
		/// <summary>
		/// CreateFolderフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedCreateFolderScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{

			if (this.IsDisposed) return;

			int iRC = 0;

			// Records location and decides between closing and reactivating, as in the other
			// handlers.
			System.Drawing.Point pointCreateFolderScreen = m_p_cCreateFolderScreen.getLocation();
			m_pointLocation = pointCreateFolderScreen;

			if (m_p_cCreateFolderScreen.getParentClose() && 0 != m_p_cCreateFolderScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cCreateFolderScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				// With the exec flag set, a folder with the child's name is created under the
				// child's parent file data, tied to the child's source control.
				if (m_p_cCreateFolderScreen.getExecFlg())
				{
					iRC = asyncCreateFolder(m_p_cCreateFolderScreen.getParentFileData(), m_p_cCreateFolderScreen.getFromControl(), m_p_cCreateFolderScreen.getFileName());
				}
			}

			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			// Disposes the create-folder child and clears its field.
			if (null != m_p_cCreateFolderScreen)
			{
				m_p_cCreateFolderScreen.Dispose();
				m_p_cCreateFolderScreen = null;
			}
		}
		#endregion closedCreateFolderScreen

		#region closedDeleteConfirmScreen
		/// <summary>
		/// DeleteConfirmフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override unsafe void closedDeleteConfirmScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.IsDisposed) return;

			int iRC = 0;

			// Records location and decides between closing and reactivating, as in the other
			// handlers.
			System.Drawing.Point pointCreateFolderScreen = m_p_cDeleteConfirmScreen.getLocation();
			m_pointLocation = pointCreateFolderScreen;

			if (m_p_cDeleteConfirmScreen.getParentClose() && 0 != m_p_cDeleteConfirmScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cDeleteConfirmScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				// Deletion starts only when the exec flag is set; otherwise closing this child
				// deletes nothing and iRC stays 0.
				if (m_p_cDeleteConfirmScreen.getExecFlg())
				{
					iRC = asyncDelete(m_p_cDeleteConfirmScreen.getItems(), m_p_cDeleteConfirmScreen.getParentFileData(), m_p_cDeleteConfirmScreen.getFromControl());
				}
			}

			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
				{
					closeSelf(true, 5);
				}
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}

			// Disposes the delete confirmation child and clears its field.
			if (null != m_p_cDeleteConfirmScreen)
			{
				m_p_cDeleteConfirmScreen.Dispose();
				m_p_cDeleteConfirmScreen = null;
			}
		}
		#endregion closedDeleteConfirmScreen

		#region closedPropertyScreen
		/// <summary>
		/// プロパティ画面のクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override void closedPropertyScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			string scKey = null;

			if (this.IsDisposed) return;

			// The sender is cast directly to VELRINIXPropertyForm, so only property forms are
			// expected here; its screen key selects the entry in m_pa_htPropertyScreenList.
			System.Drawing.Point pointPropertyScreen = ((VELRINIXPropertyForm)sender).getLocation();
			m_pointLocation = pointPropertyScreen;

			scKey = ((VELRINIXPropertyForm)sender).getScreenKey();

			// Disposes and removes the matching entry; a key with no entry leaves the list
			// unchanged. Nothing else runs: no reactivation, parent-close check or return code.
			if (m_pa_htPropertyScreenList.ContainsKey(scKey))
			{
				if (null != m_pa_htPropertyScreenList[scKey])
				{
					System.IDisposable screen = m_pa_htPropertyScreenList[scKey] as System.IDisposable;
					if (null != screen)
					{
						screen.Dispose();
					}
					m_pa_htPropertyScreenList[scKey] = null;
				}

				m_pa_htPropertyScreenList.Remove(scKey);
			}
		}
		#endregion closedPropertyscreen

		#region closedDownloadingScreen
		/// <summary>
		/// ダウンロード進捗画面のクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override void closedDownloadingScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			string scKey = null;

			if (this.IsDisposed) return;

			// The sender is cast directly to VELRINIXDownloadingForm, and its screen key selects
			// its entry in m_pa_htDownloadingScreenList.
			System.Drawing.Point pointDownloadingScreen = ((VELRINIXDownloadingForm)sender).getLocation();
			m_pointLocation = pointDownloadingScreen;

			scKey = ((VELRINIXDownloadingForm)sender).getScreenKey();

			// Same dispose, null, then remove order as the property and preview lists.
			if (m_pa_htDownloadingScreenList.ContainsKey(scKey))
			{
				if (null != m_pa_htDownloadingScreenList[scKey])
				{
					System.IDisposable screen = m_pa_htDownloadingScreenList[scKey] as System.IDisposable;
					if (null != screen)
					{
						screen.Dispose();
					}
					m_pa_htDownloadingScreenList[scKey] = null;
				}

				m_pa_htDownloadingScreenList.Remove(scKey);
			}

			// m_lScreenKeyMax is reset to 0 only when the list becomes empty; while any
			// downloading screen is still open it keeps its value.
			if (0 == m_pa_htDownloadingScreenList.Count)
			{
				m_lScreenKeyMax = 0;
			}
		}
		#endregion closedDownloadingScreen

		#region closedOfficeNewScreen
		/// <summary>
		/// OfficeNewフォームのクローズ
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータを格納しているインスタンス</param>
		public override void closedOfficeNewScreen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			VELRINIXOfficeNewForm dis = null;

			if (this.IsDisposed) return;

			// Records location and decides between closing and reactivating, as in the other
			// handlers.
			System.Drawing.Point pointOfficeNewScreen = m_p_cOfficeNewScreen.getLocation();
			m_pointLocation = pointOfficeNewScreen;

			if (m_p_cOfficeNewScreen.getParentClose() && 0 != m_p_cOfficeNewScreen.getOpenFormId())
			{
				closeSelf(true, m_p_cOfficeNewScreen.getOpenFormId());
			}
			else
			{
				activateSelf();

				// When the child's open flag is set, asyncOfficeFileEdit starts for the child's
				// file id with the string "0"; this handler has no return-code branch.
				if (m_p_cOfficeNewScreen.getOpenFlg())
				{
					asyncOfficeFileEdit(m_p_cOfficeNewScreen.getFileId(), "0");
				}
			}

			// The field is cleared before Dispose runs, through the local dis, so during and after
			// disposal m_p_cOfficeNewScreen no longer refers to the form.
			dis = m_p_cOfficeNewScreen;
			m_p_cOfficeNewScreen = null;
			if (null != dis)
			{
				dis.Dispose();
				dis = null;
			}
		}
		#endregion closedOfficeNewScreen

		#region closedBrowser
		/// <summary>
		/// 外部ブラウザ終了
		/// </summary>
		/// <param name="p_cBrowserData">ブラウザ管理情報</param>
		public override unsafe void closedBrowser(BrowserData* p_cBrowserData)
		{
			// Browser management data arrives as a raw pointer, one reason this method is unsafe.
			if (this.IsDisposed) return;

			int iRC = 0;

			// The pointer is passed straight on, and the returned code gets the same
			// display-and-close handling as the form handlers: message unless 9006 with the
			// force-logout byte at 1, and closeSelf(true, 5) for 9006, 1132 or 1133.
			iRC = AddReloadFileListOnBrowserClosedData(p_cBrowserData);
			if (0 != iRC)
			{
				if (9006 != iRC || 1 != *(Byte*)m_p_bForceLogout)
					VELRINIXCommon.displayError(iRC);
				if (9006 == iRC)
					closeSelf(true, 5);
				else if (1132 == iRC)
					closeSelf(true, 5);
				else if (1133 == iRC)
					closeSelf(true, 5);
			}
		}

		#endregion
	}
	#endregion
}
