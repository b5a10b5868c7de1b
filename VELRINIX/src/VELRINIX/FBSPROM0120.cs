/*
 * Delete confirmation screen: Show1 lays the screen out for deletion and reads the folder's
 * detail. OnFolderDetail keeps that detail and enables 削除, and SetRequest sends only its file id.
 */
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIX;

namespace VELRINIX
{
	/// <summary>
	/// 同期フォルダ削除（確認）: shows the folder as the service holds it and deletes it
	/// (POST /sync/delete); the completed screen FBSPROM0140 follows.
	/// </summary>
	public class FBSPROM0120 : FBSPROM0000_ConfForm
	{
		private CInterfaceSyncDeleteFolder m_SyncDeleteFolder;

		protected override void InitializeComponent()
		{
			m_SyncDeleteFolder = new CInterfaceSyncDeleteFolder();
			InitializeConf("同期フォルダ削除", "削除", "キャンセル", m_SyncDeleteFolder, UpdateType.Delete, "同期フォルダを削除しました。");
			this.btnExec.Enabled = false;
		}

		public bool Show1(string strFileId, FBSPROM0000 frmHost)
		{
			ctlFolderInfo.LayoutDelete();
			return ShowDetail(strFileId, frmHost);
		}

		protected override void OnFolderDetail(CSyncFolderInfo SyncFolderInfo)
		{
			// No input screen hands the folder over, so the detail becomes m_SyncFolderInfo here.
			// SetRequest and GetFileId need it, so 削除 stays disabled until then.
			m_SyncFolderInfo = SyncFolderInfo;
			ctlFolderInfo.SetInfo(m_SyncFolderInfo);
			btnExec.Enabled = true;
		}

		protected override unsafe void SetRequest()
		{
			m_SyncDeleteFolder.SessionId = new string(CParam.m_p_cLoginData->SessionId);
			m_SyncDeleteFolder.TerminalAuthId = new string(CParam.m_p_cConnectSettings->TerminalAuthId);
			m_SyncDeleteFolder.FileId = m_SyncFolderInfo.FileId;
		}
	}
}
