/*
 * Opens one window per selected entry and keeps each open window in a hashtable keyed by its file
 * id, so asking again for an open entry brings that window forward instead of opening a second
 * one. The native file data of each item decides which kind of screen it gets. Each new screen is
 * placed at the saved position or centred on this window and handed the shared login and
 * connection pointers. It is tied to closedPreviewScreen through FormClosed.
 */
namespace VELRINIX
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class VELRINIXFolderListInvoke : VELRINIXExForm
	{
		#region プレビュー

		/// <summary>
		/// Opens a screen per selected file, kept under its file id: a file the service can
		/// preview opens the preview screen, any other entry the file detail screen (without
		/// the tag area on a storage-only plan). An entry already open is brought forward.
		/// </summary>
		public unsafe int openPreviewScreen(object[] items, bool bIsOemPlanStorageOnly)
		{
			// A null array opens nothing; this method returns 0 on every path.
			if (null == items)
			{
				return 0;
			}
			if (null == m_pa_htPreviewScreenList)
			{
				m_pa_htPreviewScreenList = new System.Collections.Hashtable();
			}
			foreach (object item in items)
			{
				// Items that yield no file data are skipped without error.
				FileData* p_cFileData = CBratadexDropItem.GetFileData(item);
				if (null == p_cFileData)
				{
					continue;
				}
				string sFileId = new string(Module1.getFileId(p_cFileData));
				if (m_pa_htPreviewScreenList.ContainsKey(sFileId))
				{
					((VELRINIXForm)m_pa_htPreviewScreenList[sFileId]).activateSelf();
					continue;
				}
				VELRINIXForm oScreen;
				// A folder (flag '1') or a file whose PreviewSupportFile is 0 takes the detail
				// branch.
				if ('1' != p_cFileData->FolderFlg && 0 != p_cFileData->PreviewSupportFile)
				{
					VELRINIXPreviewForm oPreview = new VELRINIXPreviewForm();
					oPreview.setScreenKey(sFileId);
					oPreview.setItem(item);
					oScreen = oPreview;
				}
				else
				{
					VELRINIXFileDetailForm2 oDetail = new VELRINIXFileDetailForm2();
					string[] asPath = VELRINIXCommon.convertFilePathToClientPath(p_cFileData, m_p_cLoginData, m_p_cAutobackupfolderList, m_p_cManualbackupfolderList);
					oDetail.SetParam(new string(Module1.getSessionId(m_p_cLoginData)), new string(Module1.getTerminalAuthId(m_p_cConnectSettings)), sFileId, asPath[0], m_p_cAutobackupfolderList, m_p_cManualbackupfolderList);
					if (bIsOemPlanStorageOnly)
					{
						oDetail.DonotDisplayTagArea();
					}
					oScreen = oDetail;
				}
				// The handler is attached before the screen is shown, so every close of it reaches
				// closedPreviewScreen.
				oScreen.FormClosed += new FormClosedEventHandler(this.closedPreviewScreen);
				// A saved location of (0,0) counts as unset. Example: this window is 800x600 at
				// (100,50) and the screen is 400x300, so the screen goes to (300,200).
				if (0 != m_pointLocation.X || 0 != m_pointLocation.Y)
				{
					oScreen.setLocation(m_pointLocation);
				}
				else
				{
					oScreen.setLocation(new Point(this.Location.X + (this.Size.Width - oScreen.Size.Width) / 2, this.Location.Y + (this.Size.Height - oScreen.Size.Height) / 2));
				}
				oScreen.setLoginData(m_p_cLoginData);
				oScreen.setLoginSettings(m_p_cLoginSettings);
				oScreen.setConnectSettings(m_p_cConnectSettings);
				oScreen.setClientData(m_p_cClientData);
				oScreen.setForceLogout(m_p_bForceLogout);
				// The entry is stored before showSelf under the same id given as the preview
				// screen key.
				m_pa_htPreviewScreenList[sFileId] = oScreen;
				oScreen.showSelf();
			}
			return 0;
		}

		#endregion
	}
}
