/*
 * Change confirmation screen: when 変更 is pressed, SetRequest copies the edited folder into the
 * edit request. The completed screen then reports UpdateType.Edit.
 */
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIX;

namespace VELRINIX
{
	/// <summary>
	/// 同期フォルダ変更（確認）: shows the changes and sends them (PUT /sync/{file_id}); the completed
	/// screen FBSPROM0140 follows.
	/// </summary>
	public class FBSPROM0111 : FBSPROM0000_ConfForm
	{
		private CInterfaceSyncEditFolder m_SyncEditFolder;

		protected override void InitializeComponent()
		{
			m_SyncEditFolder = new CInterfaceSyncEditFolder();
			InitializeConf("同期フォルダ変更（確認）", "変更", "戻る", m_SyncEditFolder, UpdateType.Edit, "同期フォルダを変更しました。");
		}

		protected override unsafe void SetRequest()
		{
			m_SyncEditFolder.SessionId = new string(CParam.m_p_cLoginData->SessionId);
			m_SyncEditFolder.TerminalAuthId = new string(CParam.m_p_cConnectSettings->TerminalAuthId);
			// The FileId comes from the detail FBSPROM0110 read; the main screen learns the same
			// id through the base GetFileId.
			m_SyncEditFolder.FileId = m_SyncFolderInfo.FileId;
			m_SyncEditFolder.FolderName = m_SyncFolderInfo.FolderName;
			m_SyncEditFolder.LimitCapacity = m_SyncFolderInfo.LimitCapacity;
			m_SyncEditFolder.UsedCapacity = m_SyncFolderInfo.UsedCapacity;
			m_SyncEditFolder.AccountId = m_SyncFolderInfo.MemberAccountIds();
			m_SyncEditFolder.Message = m_SyncFolderInfo.Message;
		}
	}
}
