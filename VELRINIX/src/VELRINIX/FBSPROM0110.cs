namespace VELRINIX
{
	/// <summary>
	/// 同期フォルダ変更（入力）: the folder as the service holds it, to change; 「次へ」 opens the
	/// confirmation FBSPROM0111.
	/// </summary>
	public class FBSPROM0110 : FBSPROM0000_InputForm
	{
		protected override void InitializeComponent()
		{
			InitializeInput("同期フォルダ変更");
		}

		protected override FBSPROM0000_ConfForm NewConf()
		{
			return new FBSPROM0111();
		}

		/// <summary>
		/// Shows the screen and reads the folder's detail; the input fills when it arrives.
		/// </summary>
		public bool Show1(string strFileId, FBSPROM0000 frmHost)
		{
			ctlFolderInfo.Initialize(Sync.FolderInfoInputMode.Edit);
			btnNext.Enabled = false;
			return ShowDetail(strFileId, frmHost);
		}

		protected override void OnFolderDetail(CSyncFolderInfo SyncFolderInfo)
		{
			ctlFolderInfo.SetInfo(SyncFolderInfo);
			btnNext.Enabled = true;
		}
	}
}
