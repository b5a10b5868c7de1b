using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIX;

namespace VELRINIX
{
	/// <summary>
	/// 同期フォルダ詳細: the folder as the service holds it. A member who is not its author can
	/// withdraw from it here (POST /sync/withdrawal); the completed screen FBSPROM0140 follows.
	/// </summary>
	public class FBSPROM0130 : FBSPROM0000_ConfForm
	{
		private bool m_bFlag;
		private CInterfaceSyncWithdrawal m_SyncWithdrawal;

		protected override void InitializeComponent()
		{
			m_SyncWithdrawal = new CInterfaceSyncWithdrawal();
			InitializeConf("同期フォルダ詳細", "脱退", "閉じる", m_SyncWithdrawal, UpdateType.Delete, "同期フォルダから脱退しました。");
			this.btnExec.Enabled = false;
		}

		public bool Show1(string strFileId, bool bFlag, FBSPROM0000 frmHost)
		{
			m_bFlag = bFlag;
			btnExec.Visible = false;
			return ShowDetail(strFileId, frmHost);
		}

		protected override void OnFolderDetail(CSyncFolderInfo SyncFolderInfo)
		{
			m_SyncFolderInfo = SyncFolderInfo;
			// The author sees the members; any other member sees the folder and may withdraw.
			if (m_SyncFolderInfo.AccountId == FBSPROM0100.getOwnAccountId())
			{
				ctlFolderInfo.LayoutDetailAuthor();
			}
			else
			{
				ctlFolderInfo.LayoutDetailParticipant();
				btnExec.Visible = true;
				btnExec.Enabled = true;
			}
			ctlFolderInfo.SetInfo(m_SyncFolderInfo);
		}

		protected override unsafe void SetRequest()
		{
			m_SyncWithdrawal.SessionId = new string(CParam.m_p_cLoginData->SessionId);
			m_SyncWithdrawal.TerminalAuthId = new string(CParam.m_p_cConnectSettings->TerminalAuthId);
			m_SyncWithdrawal.FileId = m_SyncFolderInfo.FileId;
		}
	}
}
