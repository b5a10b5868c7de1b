/*
 * Creation confirmation screen. When 作成 is pressed, the shared confirmation flow calls SetRequest,
 * which copies the checked input into the create request. On success, GetFileId gives the main
 * screen the id the service assigned to the new folder.
 */
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.VELRINIX;

namespace VELRINIX
{
	/// <summary>
	/// 同期フォルダ作成（確認）: shows the input and creates the folder (POST /sync); the completed
	/// screen FBSPROM0140 follows.
	/// </summary>
	public class FBSPROM0101 : FBSPROM0000_ConfForm
	{
		private CInterfaceSyncCreateFolder m_SyncCreateFolder;

		protected override void InitializeComponent()
		{
			m_SyncCreateFolder = new CInterfaceSyncCreateFolder();
			InitializeConf("同期フォルダ作成（確認）", "作成", "戻る", m_SyncCreateFolder, UpdateType.Add, "同期フォルダを作成しました。");
		}

		protected override unsafe void SetRequest()
		{
			m_SyncCreateFolder.SessionId = new string(CParam.m_p_cLoginData->SessionId);
			m_SyncCreateFolder.TerminalAuthId = new string(CParam.m_p_cConnectSettings->TerminalAuthId);
			m_SyncCreateFolder.FolderName = m_SyncFolderInfo.FolderName;
			m_SyncCreateFolder.LimitCapacity = m_SyncFolderInfo.LimitCapacity;
			m_SyncCreateFolder.UsedCapacity = m_SyncFolderInfo.UsedCapacity;
			// Only the members' account ids are sent; an empty member list gives an empty list,
			// not null.
			m_SyncCreateFolder.AccountId = m_SyncFolderInfo.MemberAccountIds();
			m_SyncCreateFolder.Message = m_SyncFolderInfo.Message;
		}

		/// <summary>The new folder's id comes with the answer.</summary>
		protected override string GetFileId(CRequestResult rr)
		{
			CSyncCreateFolderRoot cRoot = rr.XmlData as CSyncCreateFolderRoot;
			// A reply without a File part gives a null id to the main screen, not an exception.
			return (cRoot == null || cRoot.File == null) ? null : cRoot.File.FileId;
		}
	}
}
