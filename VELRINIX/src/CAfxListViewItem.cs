/*
 * Regenerates thumbnails for dropped tree nodes and list items that are still shown in a
 * VELRINIXFolderListForm's file list: each element's file data is matched by file ID against
 * lvFileList, and every match is handed to the form's asyncEachFileListThumb.
 */
using System.Drawing.Drawing2D;

using System.Windows.Forms;


/// <summary>
/// Helpers that refresh list-view items in an VELRINIXFolderListForm.
/// </summary>
class CAfxListViewItem
{
	public CAfxListViewItem()
	{
	}

	/// <summary>
	/// 与えられたオブジェクト配列にあるアイテムのサムネを作り直す
	/// thumbsのキャッシュがなくなるので，作成に時間がかかるが，仕方ない．
	/// </summary>
	/// <param name="frmTarget">対象のフォーム</param>
	/// <param name="aryDropItem">対象のオブジェクト配列</param>
	/// <returns>成否判定</returns>
	public static bool SetItemThumbnail(Form frmTarget, object[] aryDropItem)
	{
		if (frmTarget == null)
		{
			return false;
		}
		if (frmTarget.IsDisposed)
		{
			return false;
		}

		if (aryDropItem == null)
		{
			return false;
		}

		unsafe
		{
			// The cast throws if frmTarget is not an VELRINIXFolderListForm.
			VELRINIX.VELRINIXFolderListForm frmParent = (VELRINIX.VELRINIXFolderListForm)frmTarget;

			FileData* pTargetFileData;
			VELRINIX.VELRINIXListViewItem cNewItem = null;
			VELRINIX.VELRINIXListViewItem cItem = null;
			VELRINIX.VELRINIXTreeNode cNode = null;

			cItem = null;
			cNewItem = null;

			for (int iLoop = 0; iLoop < aryDropItem.Length; iLoop++)
			{
				// Reset for each element so an element of another type does not reuse the previous
				// element's file data.
				pTargetFileData = null;
				// Exact type match, so subclasses of either type are not recognised; a null
				// element throws at GetType.
				if (aryDropItem[iLoop].GetType() == typeof(VELRINIX.VELRINIXTreeNode))
				{
					cNode = (VELRINIX.VELRINIXTreeNode)aryDropItem[iLoop];
					pTargetFileData = cNode.getFileData();
				}
				else if (aryDropItem[iLoop].GetType() == typeof(VELRINIX.VELRINIXListViewItem))
				{
					cItem = (VELRINIX.VELRINIXListViewItem)aryDropItem[iLoop];
					pTargetFileData = cItem.getFileData();
				}

				//現在表示している項目群から引数で与えられた指定項目を検索し項目が見つからない場合はnullが返却される
				cNewItem = VELRINIX.VELRINIXListView.findItem(frmParent.lvFileList.Items, Module1.getFileId(pTargetFileData));
				// Items no longer in the list are skipped, and true is still returned.
				if (cNewItem != null)
				{
					frmParent.asyncEachFileListThumb(frmParent.imlFileListLarge, frmParent.imlFileListSmall, null, 0, cNewItem, false);
				}
			}
		}

		return true;
	}
}
