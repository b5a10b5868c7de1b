/*
 * Rebuilds or edits tree nodes in a VELRINIXFolderListForm while both of the form's
 * tree-processing flags are raised. InitNode picks the security-area tree or the online-storage
 * tree from the file data, finds the node by client path and resets its children to a placeholder
 * through AddDummyNode. AddNode and DeleteNode hand the drop items and both trees to the form's
 * addTreeNode and deleteTreeNode. The methods that take a form return false when it is null or
 * disposed, then cast it to VELRINIXFolderListForm, which throws for any other form.
 */
using System;
using System.Drawing.Drawing2D;

using System.Windows.Forms;


/// <summary>
/// Helpers that rebuild tree nodes in an VELRINIXFolderListForm, choosing the security-area tree or the
/// online-storage tree.
/// </summary>
class CAfxTreeNode
{
	public CAfxTreeNode()
	{
	}

	/// <summary>
	/// 与えられたファイルデータに対応するノードを探し，ダミーノードを入れ直す
	/// </summary>
	/// <param name="frmTarget">対象のフォーム</param>
	/// <param name="pTargetFileData">対象のファイルデータ</param>
	/// <returns>成否判定</returns>
	public static unsafe bool InitNode(Form frmTarget, FileData* pTargetFileData)
	{
		if (frmTarget == null)
		{
			return false;
		}
		if (frmTarget.IsDisposed)
		{
			return false;
		}

		if (pTargetFileData == null)
		{
			return false;
		}

		unsafe
		{
			VELRINIX.VELRINIXFolderListForm frmParent = (VELRINIX.VELRINIXFolderListForm)frmTarget;


			VELRINIX.VELRINIXTreeView velrinixTreeView = null;
			VELRINIX.VELRINIXTreeNode velrinixTreeNode = null;

			String[] clientPath = null;

			velrinixTreeView = null;
			velrinixTreeNode = null;


			// Only clientPath[0] is used below, as the key findNode searches for among the
			// children of the tree's first root node.
			clientPath = VELRINIX.VELRINIXCommon.convertFilePathToClientPath(pTargetFileData, frmParent.m_p_cLoginData, frmParent.m_p_cAutobackupfolderList, frmParent.m_p_cManualbackupfolderList);

			// 対象ノードがセキュリティ領域かを確認
			if (VELRINIX.VELRINIXCommon.isSecurityNode(pTargetFileData, frmParent.m_p_cLoginData))
			{
				// セキュリティ領域
				velrinixTreeView = frmParent.trvSecuritySpace;
			}
			else
			{
				// その他
				velrinixTreeView = frmParent.trvOnlineStorage;
			}

			// 対象ノードの取得
			velrinixTreeNode = VELRINIX.VELRINIXTreeView.findNode(velrinixTreeView.Nodes[0].Nodes, clientPath[0], pTargetFileData);

			// 選択中のノードが消えても一覧を切り替えない
			frmParent.m_bOnlineStorageTreeNoProcessing = true;
			frmParent.m_bSecuritySpaceTreeNoProcessing = true;
			// ダミーノードを入れる
			bool bAdded = AddDummyNode(velrinixTreeNode);
			// The flags are cleared before the result is checked, so they are reset whether or not
			// a node was found; a node that findNode did not locate reaches AddDummyNode as null
			// and yields false.
			frmParent.m_bOnlineStorageTreeNoProcessing = false;
			frmParent.m_bSecuritySpaceTreeNoProcessing = false;
			if (!bAdded)
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// 与えられたオブジェクトにダミーノードを追加します
	/// </summary>
	/// <param name="nodeParent">追加したいノードの親のオブジェクト</param>
	/// <returns>成否判定</returns>
	public static bool AddDummyNode(TreeNode nodeParent)
	{
		// Clearing the children and adding a single "..." child, then collapsing and expanding,
		// makes the node load its children again. nodeParent must be an VELRINIXTreeNode or the cast
		// throws.
		VELRINIX.VELRINIXTreeNode velrinixTreeNode = null;

		if (nodeParent == null)
		{
			return false;
		}

		velrinixTreeNode = (VELRINIX.VELRINIXTreeNode)nodeParent;

		velrinixTreeNode.Nodes.Clear();
		velrinixTreeNode.Nodes.Add("...");
		velrinixTreeNode.setChildDummyFlg(true);
		velrinixTreeNode.Collapse();
		velrinixTreeNode.Expand();

		return true;
	}

	public static unsafe bool AddNode(Form frmTarget, FileData* pDirFileData, object[] aryDropItem)
	{
		if (frmTarget == null)
		{
			return false;
		}
		if (frmTarget.IsDisposed)
		{
			return false;
		}

		if (pDirFileData == null)
		{
			return false;
		}

		// aryDropItem is forwarded without a null check, and true is returned whenever the form
		// checks pass.
		VELRINIX.VELRINIXFolderListForm frmParent = (VELRINIX.VELRINIXFolderListForm)frmTarget;

		//再描画しないで処理を進める
		frmParent.m_bOnlineStorageTreeNoProcessing = true;
		frmParent.m_bSecuritySpaceTreeNoProcessing = true;

		//オンラインストレージのトレービューにノードを追加
		frmParent.addTreeNode(frmParent.trvOnlineStorage, frmParent.trvSecuritySpace, pDirFileData, aryDropItem);

		//処理の終了
		frmParent.m_bOnlineStorageTreeNoProcessing = false;
		frmParent.m_bSecuritySpaceTreeNoProcessing = false;
		
		return true;
	}

	public static bool DeleteNode(Form frmTarget, object[] aryDropItem)
	{
		if (frmTarget == null)
		{
			return false;
		}
		if (frmTarget.IsDisposed)
		{
			return false;
		}

		// Same flag bracketing as AddNode; the result of deleteTreeNode is not read, so true only
		// reports that the form checks passed.
		VELRINIX.VELRINIXFolderListForm frmParent = (VELRINIX.VELRINIXFolderListForm)frmTarget;

		//再描画しないで処理を進める
		frmParent.m_bOnlineStorageTreeNoProcessing = true;
		frmParent.m_bSecuritySpaceTreeNoProcessing = true;

		//オンラインストレージのトレービューからノードを削除
		frmParent.deleteTreeNode(frmParent.trvOnlineStorage, frmParent.trvSecuritySpace, aryDropItem,true);

		//処理の終了
		frmParent.m_bOnlineStorageTreeNoProcessing = false;
		frmParent.m_bSecuritySpaceTreeNoProcessing = false;

		return true;
	}
}
