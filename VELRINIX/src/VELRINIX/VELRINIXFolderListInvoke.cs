/*
 * Holds the state of the folder list screen and manages its many child windows. This state covers
 * native FileData blocks for the two hidden backup folders, the current listing and the drag
 * source parent, plus paging, sort and search settings, operation history, clipboard data and
 * references to dialog forms. The constructor sets almost all of this to null or a default, and
 * allocates only the source parent FileData. releaseResources frees the native blocks, disposes
 * every tracked form (including those kept in string-keyed Hashtables) and then closes all forms
 * through a CMyNumberFormManager. activateModalWindow and activateModelessWindow bring tracked
 * dialogs to the front, and the virtual busy-state queries return false unless a subclass
 * overrides them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXFolderListInvoke : VELRINIXExForm
	{

		/// <summary>
		/// Every pointer and form reference starts as null so that releaseResources can tell which
		/// ones were actually created. Paging starts at page 1 of 1, the list API mode starts at 1
		/// and the search keyword starts empty. Fields not named here, such as
		/// m_p_cDeleteStateScreen, keep their C# default values.
		/// </summary>
		public unsafe VELRINIXFolderListInvoke() : base()
		{
			m_p_cVirtualManualbackupfolderData = null;
			m_p_cVirtualAutobackupfolderData = null;
			m_p_cFileListFileData = null;
			m_sSort = null;
			m_sOrder = null;
			m_lCurrentPage = 1;
			m_lLastPage = 1;
			m_iFileListApiMode = 1;
			m_strSearchKeyword = string.Empty;
			m_pa_historyList = null;
			m_iDispHistoryIdx = 0;
			m_iSourceControl = 0;
      // This is the only native FileData allocated by the constructor, so it is live from
      // construction until releaseResources passes it to Module1.deleteFileData.
      m_p_cSourceParentFileData = Module1.newFileData();
			m_iSourceType = 0;
			m_a_oSourceFileList = null;
			m_dropItems = null;
			m_bDataFormatsFileDrop = false;
			m_iFocusPos = 0;
			m_p_cAboutScreen = null;
			m_p_cAdvancedSearchScreen = null;
			m_p_cBackupSettingsScreen = null;
			m_p_cBackupStateScreen = null;
			m_p_cNoticeSettingsScreen = null;
			m_p_cOtherSettingsScreen = null;
			m_pa_htPreviewScreenList = null;
			m_p_cRestoreSettings2Screen = null;
			m_p_cGenerationDownloadSettingsScreen = null;
			m_p_cGenerationDownloadSettingsScreen2 = null;
			m_p_cRestoreStateScreen = null;
			m_p_cTagInputScreen = null;
			m_p_cRenameScreen = null;
			m_p_cCreateFolderScreen = null;
			m_p_cDeleteConfirmScreen = null;
			m_pa_htPropertyScreenList = null;
			m_pa_htDownloadingScreenList = null;
			m_p_cOfficeReminderScreen = null;
			m_p_cOfficeNewScreen = null;
      m_p_cBrowserList = null;
			m_p_cOfficeExclusiveControlScreen = null;
			m_p_cOfficeExclusiveControlReEditScreen = null;
			m_p_cOfficeExclusiveControlFileUpdateScreen = null;
			m_p_cOfficeFileSelectionScreen = null;
			m_p_cOfficeUnsupportedFileScreen = null;
			m_p_cAutoDeleteListScreen = null;
			// The move overwrite warning is enabled by default, while the error code list and the
			// move helper are created empty here rather than left null.
			m_moveOverWriteWarning = true;
			m_lstErrorCode = new List<int>();
			m_Move = new CAfxMove();
			// The screen key counter starts at zero.
			m_lScreenKeyMax = 0;
		}

		protected string m_strSearchKeyword;
		public FBSPROG0270_NotificationData m_NotificationSyncUpdated;
		// 隠しフォルダ（簡単バックアップ）
		protected unsafe FileData* m_p_cVirtualManualbackupfolderData;
		// 隠しフォルダ（自動バックアップ）
		protected unsafe FileData* m_p_cVirtualAutobackupfolderData;
		/// <summary>
		/// Native FileData for the current listing, owned by this form; releaseResources deletes it
		/// and resets it to null.
		/// </summary>
		public unsafe FileData* m_p_cFileListFileData;
		// ファイル一覧画面で表示する項目：ソート
		public string m_sSort;
		// ファイル一覧画面で表示する項目：ソート順
		public string m_sOrder;
		/// <summary>
		/// Page numbers are 1-based, matching the constructor's initial values of 1 for both the
		/// current and the last page.
		/// </summary>
		public int m_lCurrentPage;
		public int m_lLastPage;
		public int m_iFileListApiMode;
		public ArrayList m_pa_historyList;
		public int m_iDispHistoryIdx;
		// ファイル一覧画面の操作記録の識別用
		public int m_iSourceControl;
		/// <summary>
		/// Owned native block, allocated in the constructor rather than on demand.
		/// </summary>
		public unsafe FileData* m_p_cSourceParentFileData;
		public object[] m_dropItems;
		public int m_iSourceType;
		public object[] m_a_oSourceFileList;
		public bool m_bDataFormatsFileDrop;
		public int m_iFocusPos;
		public VELRINIXAboutForm m_p_cAboutScreen;
		public VELRINIXAdvancedSearchForm m_p_cAdvancedSearchScreen;
		public VELRINIXBackupSettingsForm m_p_cBackupSettingsScreen;
		public VELRINIXBackupStateForm m_p_cBackupStateScreen;
		public VELRINIXNoticeSettingsForm m_p_cNoticeSettingsScreen;
		public VELRINIXOtherSettingsForm m_p_cOtherSettingsScreen;
		/// <summary>
		/// String-keyed table whose values may be either VELRINIXPreviewForm or
		/// VELRINIXFileDetailForm2; both releaseResources and activateModelessWindow branch on the
		/// exact runtime type of each value.
		/// </summary>
		public Hashtable m_pa_htPreviewScreenList;
		public VELRINIXRestoreSettings2Form m_p_cRestoreSettings2Screen;
		public VELRINIXGenerationDownloadSettingsForm m_p_cGenerationDownloadSettingsScreen;
		public VELRINIXGenerationDownloadSettingsForm2 m_p_cGenerationDownloadSettingsScreen2;
		public VELRINIXRestoreStateForm m_p_cRestoreStateScreen;
		public VELRINIXDeleteStateForm m_p_cDeleteStateScreen;
		public VELRINIXTagInputForm m_p_cTagInputScreen;
		public VELRINIXRenameForm m_p_cRenameScreen;
		public VELRINIXCreateFolderForm m_p_cCreateFolderScreen;
		public VELRINIXDeleteConfirmForm m_p_cDeleteConfirmScreen;
		/// <summary>
		/// String-keyed table whose values are all cast to VELRINIXPropertyForm wherever it is
		/// read.
		/// </summary>
		public Hashtable m_pa_htPropertyScreenList;
		/// <summary>
		/// String-keyed table of VELRINIXDownloadingForm values, disposed one by one in
		/// releaseResources.
		/// </summary>
		public Hashtable m_pa_htDownloadingScreenList;
		public VELRINIXOfficeReminderForm m_p_cOfficeReminderScreen;
		public VELRINIXOfficeNewForm m_p_cOfficeNewScreen;
		public BrowserList m_p_cBrowserList = null;
		public VELRINIXOfficeExclusiveControlForm m_p_cOfficeExclusiveControlScreen;
		public VELRINIXOfficeExclusiveControlReEditForm m_p_cOfficeExclusiveControlReEditScreen;
		public VELRINIXOfficeExclusiveControlFileUpdateForm m_p_cOfficeExclusiveControlFileUpdateScreen;
		public VELRINIXOfficeFileSelectionForm m_p_cOfficeFileSelectionScreen;
		public VELRINIXOfficeUnsupportedFileForm m_p_cOfficeUnsupportedFileScreen;
		public VELRINIXAutoDeleteListForm m_p_cAutoDeleteListScreen;
		/// <summary>
		/// Clipboard state for file paths, together with the drag effect that goes with them.
		/// </summary>
		public string[] m_aryFilePathOnClipboard;
		public System.Windows.Forms.DragDropEffects m_ddeOnClipboard;
		public FBSPROP0010 m_p_cProp0010;
		public FBSPROP0030 m_p_cProp0030;
		public FBSPROM0000 m_p_cProM0000;
		public FBSPRON0160 m_p_cProN0160;
		public FBSPRON0200 m_p_cProN0200;
		public bool bStartFlg;
		public int m_lScreenKeyMax;
		public int m_iCall;
		public int m_iRespCount;
		public unsafe int* m_iMoveOffSet;   //VB互換用
		public List<int> m_lstErrorCode;
		public int m_iProcErrorCode;
		public CAfxMove m_Move;
		public bool m_bIsOemPlanStorageOnly;

		/// <summary>
		/// Returns false in this class; a subclass can override it to report a busy file list
		/// worker.
		/// </summary>
		protected virtual bool bwFileListIsBusy()
		{
			bool _bwFileListIsBusy = false;

			return _bwFileListIsBusy;
		}
		/// <summary>
		/// Reports success without copying anything and ignores pToFolder; a subclass supplies the
		/// real copy.
		/// </summary>
		protected virtual bool OnCopyFiles(FileData pToFolder)
		{
			bool _OnCopyFiles = true;

			return _OnCopyFiles;
		}

		/// <summary>
		/// Releases resources in three stages: native FileData blocks first, then the history and
		/// source lists, then every tracked form, and finally a global close of all forms. Each
		/// field is set to null right after it is freed, so a second call skips anything already
		/// released and never deletes the same native block twice.
		/// </summary>
		private unsafe void releaseResources()
		{
			string sScrrnKey;
			VELRINIXDownloadingForm pScrrn0000;
			VELRINIXPropertyForm pScrrn0010;
			VELRINIXFileDetailForm2 pScrrn0020;
			VELRINIXPreviewForm pScrrn0021 = null;
			IEnumerator Enumerator;
			VELRINIXDownloadingCSVForm pScrrn0100;

			sScrrnKey = null;
			pScrrn0021 = null;
			pScrrn0020 = null;
			pScrrn0010 = null;
			pScrrn0000 = null;

			if (null != m_p_cVirtualManualbackupfolderData) {
				// Module1.deleteFileData frees the native block; the pointer is then nulled so the
				// block is not used after it has been freed.
				Module1.deleteFileData(m_p_cVirtualManualbackupfolderData, 1u);
				m_p_cVirtualManualbackupfolderData = null;
			}
			if (null != m_p_cVirtualAutobackupfolderData) {
				Module1.deleteFileData(m_p_cVirtualAutobackupfolderData, 1u);
				m_p_cVirtualAutobackupfolderData = null;
			}
			if (null != m_p_cFileListFileData) {
				Module1.deleteFileData(m_p_cFileListFileData, 1u);
				m_p_cFileListFileData = null;
			}
			// ArrayList does not implement IDisposable, so this check fails and the branch only
			// drops the reference.
			if (null != m_pa_historyList) {
				if (m_pa_historyList is IDisposable)
					((IDisposable)m_pa_historyList).Dispose();
				m_pa_historyList = null;
			}
			if (null != m_p_cSourceParentFileData) {
				Module1.deleteFileData(m_p_cSourceParentFileData, 1u);
				m_p_cSourceParentFileData = null;
			}
		    // The source file list is released through its own helper, between the native blocks
		    // and the forms.
		    releaseSourceFileList();
			if (null != m_dropItems) {
				m_dropItems = null;
				m_dropItems = null;
			}
			// Each single dialog follows the same pattern: if it was ever created, dispose it and
			// clear the field, so a form that was never opened costs nothing.
			if (null != m_p_cAboutScreen) {
				m_p_cAboutScreen.Dispose();
				m_p_cAboutScreen = null;
			}
			if (null != m_p_cAdvancedSearchScreen) {
				m_p_cAdvancedSearchScreen.Dispose();
				m_p_cAdvancedSearchScreen = null;
			}
			if (null != m_p_cBackupSettingsScreen) {
				m_p_cBackupSettingsScreen.Dispose();
				m_p_cBackupSettingsScreen = null;
			}
			if (null != m_p_cBackupStateScreen) {
				m_p_cBackupStateScreen.Dispose();
				m_p_cBackupStateScreen = null;
			}
			if (null != m_p_cDeleteStateScreen) {
				m_p_cDeleteStateScreen.Dispose();
				m_p_cDeleteStateScreen = null;
			}
			if (null != m_p_cNoticeSettingsScreen) {
				m_p_cNoticeSettingsScreen.Dispose();
				m_p_cNoticeSettingsScreen = null;
			}
			if (null != m_p_cOtherSettingsScreen) {
				m_p_cOtherSettingsScreen.Dispose();
				m_p_cOtherSettingsScreen = null;
			}
			//解放されたフォームオブジェクトのFormClosedイベント刈り取りに失敗する対策
			if (null != m_pa_htPreviewScreenList) {
				// The preview table holds two form types under string keys. Only
				// VELRINIXPreviewForm and VELRINIXFileDetailForm2 entries are disposed here; an
				// entry of any other type is left as it is.
				Enumerator = m_pa_htPreviewScreenList.Keys.GetEnumerator();
				while (Enumerator.MoveNext()) {
					sScrrnKey = (string)Enumerator.Current;
					// The comparison is on the exact runtime type, so a subclass of either form
					// matches neither branch. GetType is called on every value, so a null value in
					// this table would throw here.
					if (typeof(VELRINIXPreviewForm) == m_pa_htPreviewScreenList[sScrrnKey].GetType()) {
						pScrrn0021 = (VELRINIXPreviewForm)m_pa_htPreviewScreenList[sScrrnKey];
						if (null != pScrrn0021) {
							pScrrn0021.Dispose();
							pScrrn0021 = null;
						}
					} else if (typeof(VELRINIXFileDetailForm2) == m_pa_htPreviewScreenList[sScrrnKey].GetType()) {
						pScrrn0020 = (VELRINIXFileDetailForm2)m_pa_htPreviewScreenList[sScrrnKey];
						if (null != pScrrn0020) {
							pScrrn0020.Dispose();
							pScrrn0020 = null;
						}
					}
				}
				if (null != m_pa_htPreviewScreenList) {
					// Hashtable does not implement IDisposable, so in practice only the reference
					// is cleared.
					if (m_pa_htPreviewScreenList is IDisposable)
						((IDisposable)m_pa_htPreviewScreenList).Dispose();
					m_pa_htPreviewScreenList = null;
				}
			}
			if (null != m_p_cRestoreSettings2Screen) {
				m_p_cRestoreSettings2Screen.Dispose();
				m_p_cRestoreSettings2Screen = null;
			}
			if (null != m_p_cGenerationDownloadSettingsScreen) {
				m_p_cGenerationDownloadSettingsScreen.Dispose();
				m_p_cGenerationDownloadSettingsScreen = null;
			}
			if (null != m_p_cGenerationDownloadSettingsScreen2) {
				m_p_cGenerationDownloadSettingsScreen2.Dispose();
				m_p_cGenerationDownloadSettingsScreen2 = null;
			}
			if (null != m_p_cRestoreStateScreen) {
				m_p_cRestoreStateScreen.Dispose();
				m_p_cRestoreStateScreen = null;
			}
			if (null != m_p_cTagInputScreen) {
				m_p_cTagInputScreen.Dispose();
				m_p_cTagInputScreen = null;
			}
			if (null != m_p_cRenameScreen) {
				m_p_cRenameScreen.Dispose();
				m_p_cRenameScreen = null;
			}
			if (null != m_p_cCreateFolderScreen) {
				m_p_cCreateFolderScreen.Dispose();
				m_p_cCreateFolderScreen = null;
			}
			if (null != m_p_cDeleteConfirmScreen) {
				m_p_cDeleteConfirmScreen.Dispose();
				m_p_cDeleteConfirmScreen = null;
			}
			//解放されたフォームオブジェクトのFormClosedイベント刈り取りに失敗する対策
			if (null != m_pa_htPropertyScreenList) {
				// Every value in the property table is cast to VELRINIXPropertyForm, so only that
				// type may be stored here.
				Enumerator = m_pa_htPropertyScreenList.Keys.GetEnumerator();
				while (Enumerator.MoveNext()) {
					sScrrnKey = (string)Enumerator.Current;
					// A value of any other type would throw InvalidCastException here, while a
					// null value is skipped by the check below.
					pScrrn0010 = (VELRINIXPropertyForm)m_pa_htPropertyScreenList[sScrrnKey];
					if (null != pScrrn0010) {
						pScrrn0010.Dispose();
						pScrrn0010 = null;
					}
				}
				if (null != m_pa_htPropertyScreenList) {
					if (m_pa_htPropertyScreenList is IDisposable)
						((IDisposable)m_pa_htPropertyScreenList).Dispose();
					m_pa_htPropertyScreenList = null;
				}
			}
			if (null != m_pa_htDownloadingScreenList) {
				Enumerator = m_pa_htDownloadingScreenList.Keys.GetEnumerator();
				while (Enumerator.MoveNext()) {
					sScrrnKey = (string)Enumerator.Current;
					// Same pattern as the property table; every value is cast to
					// VELRINIXDownloadingForm before it is disposed.
					pScrrn0000 = (VELRINIXDownloadingForm)m_pa_htDownloadingScreenList[sScrrnKey];
					if (null != pScrrn0000) {
						pScrrn0000.Dispose();
						pScrrn0000 = null;
					}
				}
				if (null != m_pa_htDownloadingScreenList) {
					if (m_pa_htDownloadingScreenList is IDisposable)
						((IDisposable)m_pa_htDownloadingScreenList).Dispose();
					m_pa_htDownloadingScreenList = null;
				}
			}
			// The CSV download forms are released the same way as the other downloading forms.
			// Their table is kept apart because it holds VELRINIXDownloadingCSVForm values.
			if (null != m_htDownloadingCSVFormList) {
				Enumerator = m_htDownloadingCSVFormList.Keys.GetEnumerator();
				while (Enumerator.MoveNext()) {
					sScrrnKey = (string)Enumerator.Current;
					pScrrn0100 = (VELRINIXDownloadingCSVForm)m_htDownloadingCSVFormList[sScrrnKey];
					if (null != pScrrn0100) {
						pScrrn0100.Dispose();
						pScrrn0100 = null;
					}
				}
				if (null != m_htDownloadingCSVFormList) {
					if (m_htDownloadingCSVFormList is IDisposable)
						((IDisposable)m_htDownloadingCSVFormList).Dispose();
					m_htDownloadingCSVFormList = null;
				}
			}
			//Office文書のロック確認画面
			if (null != m_p_cOfficeReminderScreen) {
				m_p_cOfficeReminderScreen.Dispose();
				m_p_cOfficeReminderScreen = null;
			}
			if (null != m_p_cOfficeNewScreen) {
				m_p_cOfficeNewScreen.Dispose();
				m_p_cOfficeNewScreen = null;
			}
			// The browser list is disposed in the same way as the Office dialogs around it.
			if (null != m_p_cBrowserList) {
				m_p_cBrowserList.Dispose();
				m_p_cBrowserList = null;
			}
			if (null != m_p_cOfficeExclusiveControlScreen) {
				m_p_cOfficeExclusiveControlScreen.Dispose();
				m_p_cOfficeExclusiveControlScreen = null;
			}
			if (null != m_p_cOfficeExclusiveControlReEditScreen) {
				m_p_cOfficeExclusiveControlReEditScreen.Dispose();
				m_p_cOfficeExclusiveControlReEditScreen = null;
			}
			if (null != m_p_cOfficeExclusiveControlFileUpdateScreen) {
				m_p_cOfficeExclusiveControlFileUpdateScreen.Dispose();
				m_p_cOfficeExclusiveControlFileUpdateScreen = null;
			}
			if (null != m_p_cOfficeFileSelectionScreen) {
				m_p_cOfficeFileSelectionScreen.Dispose();
				m_p_cOfficeFileSelectionScreen = null;
			}
			if (null != m_p_cOfficeUnsupportedFileScreen) {
				m_p_cOfficeUnsupportedFileScreen.Dispose();
				m_p_cOfficeUnsupportedFileScreen = null;
			}
			if (null != m_p_cAutoDeleteListScreen) {
				m_p_cAutoDeleteListScreen.Dispose();
				m_p_cAutoDeleteListScreen = null;
			}

			//すべてのフォームを閉じる。
			Bratadex.Form.CMyNumberFormManager os_CMyNumberFormManager = new Bratadex.Form.CMyNumberFormManager();
			// CloseAll runs on a newly created manager after all individually tracked forms have
			// been disposed, so it acts on whatever forms that manager reaches and not on the
			// fields of this class.
			os_CMyNumberFormManager.CloseAll();
		}

		/// <summary>
		/// Opens at most one forced history screen per call, and the autobackup id takes priority
		/// over the restore id. Each branch first resets the window location to (0,0) and then
		/// calls openFormA with code 2 and the autobackup id, or code 4 and the restore id. A
		/// nonzero result is returned at once and the id is kept, so a later call retries it. On
		/// success the id is cleared and the method returns 0. Example: with both ids set, only the
		/// autobackup history opens; the restore id stays set for the next call. With neither id
		/// set, nothing opens and the result is 0.
		/// </summary>
		public int forceDisplayHistory()
		{
			int _forceDisplayHistory = 0;


			if (null != m_p_sForceDisplayClientAutobackupId) {
				m_pointLocation = new System.Drawing.Point(0, 0);
				_forceDisplayHistory = openFormA(2, m_p_sForceDisplayClientAutobackupId, null);
				if (0 != _forceDisplayHistory) {
					return _forceDisplayHistory;
				}
				if (null != m_p_sForceDisplayClientAutobackupId) {
					// The id is cleared only after openFormA has returned 0, which marks the
					// forced display as done.
					m_p_sForceDisplayClientAutobackupId = null;
				}
			} else if (null != m_p_sForceDisplayClientRestoreId) {
				m_pointLocation = new System.Drawing.Point(0, 0);
				_forceDisplayHistory = openFormA(4,null,m_p_sForceDisplayClientRestoreId);
				if (0 != _forceDisplayHistory) {
					return _forceDisplayHistory;
				}
				if (null != m_p_sForceDisplayClientRestoreId) {
					m_p_sForceDisplayClientRestoreId = null;
				}
			}
			_forceDisplayHistory = 0;
			return _forceDisplayHistory;
		}
		/// <summary>
		/// Resets the location to the origin, opens form code 33 and passes openFormA's result
		/// straight back to the caller.
		/// </summary>
		public int forceDisplayAutoDeleteList()
		{
			int _forceDisplayAutoDeleteList = 0;

			m_pointLocation = new System.Drawing.Point(0, 0);
			_forceDisplayAutoDeleteList = openFormA(33);
			return _forceDisplayAutoDeleteList;
		}
		/// <summary>
		/// Same as forceDisplayAutoDeleteList, but opens form code 87.
		/// </summary>
		public int forceDisplayAutoDeleteMailSetting()
		{
			int _forceDisplayAutoDeleteMailSetting = 0;

			m_pointLocation = new System.Drawing.Point(0, 0);
			_forceDisplayAutoDeleteMailSetting = openFormA(87);
			return _forceDisplayAutoDeleteMailSetting;
		}
		/// <summary>
		/// Returns the tracked backup state form, which is null if that form was never created or
		/// after releaseResources has run.
		/// </summary>
		public VELRINIXBackupStateForm getBackupStateFormInst()
		{
			VELRINIXBackupStateForm _getBackupStateFormInst = m_p_cBackupStateScreen;

			return _getBackupStateFormInst;
		}

		/// <summary>
		/// Activates only the first non-null dialog in this fixed priority order, from tag input
		/// down to m_p_cProN0200. Example: if both the rename and delete confirm screens are set,
		/// only the rename screen is activated. Visibility is not checked, so a reference that is
		/// still set counts as open.
		/// </summary>
		public void activateModalWindow()
		{
			if (null != m_p_cTagInputScreen) {
				//クリップ用入力フォーム
				m_p_cTagInputScreen.activateSelf();
			} else if (null != m_p_cRenameScreen) {
				//　リネーム画面
				m_p_cRenameScreen.activateSelf();
			} else if (null != m_p_cCreateFolderScreen) {
				//　フォルダ作成画面
				m_p_cCreateFolderScreen.activateSelf();
			} else if (null != m_p_cDeleteConfirmScreen) {
				//　削除確認画面
				m_p_cDeleteConfirmScreen.activateSelf();
				//ワンクリック復元
			} else if (null != m_p_cRestoreSettings2Screen) {
				m_p_cRestoreSettings2Screen.activateSelf();
				//世代一括DL
			} else if (null != m_p_cGenerationDownloadSettingsScreen) {
				m_p_cGenerationDownloadSettingsScreen.activateSelf();
			} else if (null != m_p_cGenerationDownloadSettingsScreen2) {
				m_p_cGenerationDownloadSettingsScreen2.activateSelf();
			} else if (null != m_p_cOfficeReminderScreen) {
				//Office文書のロック確認画面
				m_p_cOfficeReminderScreen.activateSelf();
			} else if (null != m_p_cOfficeNewScreen) {
				m_p_cOfficeNewScreen.activateSelf();
			} else if (null != m_p_cOfficeExclusiveControlScreen) {
				//Office文書の排他制御確認画面
				m_p_cOfficeExclusiveControlScreen.activateSelf();
			} else if (null != m_p_cOfficeExclusiveControlReEditScreen) {
				//Office文書の排他制御確認画面２
				m_p_cOfficeExclusiveControlReEditScreen.activateSelf();
			} else if (null != m_p_cOfficeExclusiveControlFileUpdateScreen) {
				//Office文書の排他制御確認画面２
				m_p_cOfficeExclusiveControlFileUpdateScreen.activateSelf();
			} else if (null != m_p_cOfficeFileSelectionScreen) {
				//Officeと通常ファイルの取り扱い選択画面
				m_p_cOfficeFileSelectionScreen.activateSelf();
			} else if (null != m_p_cOfficeUnsupportedFileScreen) {
				//保存できないOffice文書のお知らせ
				m_p_cOfficeUnsupportedFileScreen.activateSelf();
			} else if (null != m_p_cProM0000) {
				m_p_cProM0000.activateSelf();
			} else if (null != m_p_cProN0160) {
				m_p_cProN0160.activateSelf();
			} else if (null != m_p_cProN0200) {
				m_p_cProN0200.activateSelf();
			}
		}

		/// <summary>
		/// Activates every property form and every preview or file detail form, and after that at
		/// most one status or settings window.
		/// </summary>
		public void activateModelessWindow()
		{
			string sScrrnKey;
			IEnumerator Enumerator;

			sScrrnKey = null;
			if (null != m_pa_htPropertyScreenList) {
				Enumerator = m_pa_htPropertyScreenList.Keys.GetEnumerator();
				while (Enumerator.MoveNext()) {
					sScrrnKey = (string)Enumerator.Current;
					((VELRINIXPropertyForm)m_pa_htPropertyScreenList[sScrrnKey]).activateSelf();
				}
			}
			if (null != m_pa_htPreviewScreenList) {
				Enumerator = m_pa_htPreviewScreenList.Keys.GetEnumerator();
				while (Enumerator.MoveNext()) {
					sScrrnKey = (string)Enumerator.Current;
					// Same exact-type dispatch as in releaseResources; a value of any other type
					// is passed over without being activated.
					if (typeof(VELRINIXPreviewForm) == m_pa_htPreviewScreenList[sScrrnKey].GetType()) {
						((VELRINIXPreviewForm)m_pa_htPreviewScreenList[sScrrnKey]).activateSelf();
					} else if (typeof(VELRINIXFileDetailForm2) == m_pa_htPreviewScreenList[sScrrnKey].GetType()) {
						((VELRINIXFileDetailForm2)m_pa_htPreviewScreenList[sScrrnKey]).activateSelf();
					}
				}
			}
			// Unlike the modal chain, each of these windows must be both non-null and Visible.
			// Only the first match in the order backup state, restore state, auto delete list,
			// backup settings, about is activated.
			if (null != m_p_cBackupStateScreen && m_p_cBackupStateScreen.Visible) {
				m_p_cBackupStateScreen.activateSelf();
			} else if (null != m_p_cRestoreStateScreen && m_p_cRestoreStateScreen.Visible) {
				m_p_cRestoreStateScreen.activateSelf();
			} else if (null != m_p_cAutoDeleteListScreen && m_p_cAutoDeleteListScreen.Visible) {
				m_p_cAutoDeleteListScreen.activateSelf();
			} else if (null != m_p_cBackupSettingsScreen && m_p_cBackupSettingsScreen.Visible) {
				m_p_cBackupSettingsScreen.activateSelf();
			} else if (null != m_p_cAboutScreen && m_p_cAboutScreen.Visible) {
				m_p_cAboutScreen.activateSelf();
			}
		}

		/// <summary>
		/// Like the other busy-state queries below, this returns false in this class and reports
		/// work in progress only when a subclass overrides it.
		/// </summary>
		public virtual bool isCopying()
		{
			bool _isCopying = false;

			return _isCopying;
		}

		public virtual bool isMoving()
		{
			bool _isMoving = false;

			return _isMoving;
		}

		/// <summary>
		/// Returns false here; a subclass can override it to report an active download.
		/// </summary>
		public virtual bool isDownloading()
		{
			bool _isDownloading = false;

			return _isDownloading;
		}

		public virtual bool isUploading()
		{
			bool _isUploading = false;

			return _isUploading;
		}

		/// <summary>
		/// Returns false here; a subclass can override it to report an active restore.
		/// </summary>
		public virtual bool isRestoring()
		{
			bool _isRestoring = false;

			return _isRestoring;
		}

		/// <summary>
		/// Returns false here; a subclass can override it to report an active delete.
		/// </summary>
		public virtual bool isDeleting()
		{
			bool _isDeleting = false;

			return _isDeleting;
		}
	}
}
