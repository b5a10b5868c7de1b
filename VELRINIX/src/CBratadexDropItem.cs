/*
 * Reads and updates the native FileData pointers held by drag-and-drop items, which may be a
 * VELRINIXTreeNode or a VELRINIXListViewItem. Any other type gives null or leaves state unchanged.
 * SetAfterMovingFileData moves the current pointer into the old slot and stores the new one, so
 * GetOldFileData afterwards returns what GetFileData returned before the move.
 */
using System;
using VELRINIX;
using Bratadex.Http.ResponseData;

internal class CBratadexDropItem
{
	public CBratadexDropItem()
	{
	}

	/// <summary>
	/// Types are matched exactly, so a subclass of VELRINIXTreeNode or VELRINIXListViewItem, or any other
	/// type, yields null.
	/// </summary>
	public static unsafe FileData* GetFileData(object objDropItem)
	{
		FileData* p = null;
		if (objDropItem == null)
		{
			return null;
		}
		else
		{
			p = null;
			VELRINIXTreeNode objVELRINIXTreeNode = null;
			VELRINIXListViewItem objVELRINIXListViewItem = null;

			if (objDropItem.GetType() == typeof(VELRINIXTreeNode))
			{
				objVELRINIXTreeNode = (VELRINIXTreeNode)objDropItem;
				p = objVELRINIXTreeNode.getFileData();
			}
			else if (objDropItem.GetType() == typeof(VELRINIXListViewItem))
			{
				objVELRINIXListViewItem = (VELRINIXListViewItem)objDropItem;
				p = objVELRINIXListViewItem.getFileData();
			}

			return p;
		}
	}

	/// <summary>
	/// Uses the same exact-type dispatch as GetFileData, but reads the pointer saved by
	/// SetAfterMovingFileData.
	/// </summary>
	public static unsafe FileData* GetOldFileData(object objDropItem)
	{
		FileData* p = null;
		if (objDropItem == null)
		{
			return null;
		}
		else
		{
			p = null;
			VELRINIXTreeNode objVELRINIXTreeNode = null;
			VELRINIXListViewItem objVELRINIXListViewItem = null;

			if (objDropItem.GetType() == typeof(VELRINIXTreeNode))
			{
				objVELRINIXTreeNode = (VELRINIXTreeNode)objDropItem;
				p = objVELRINIXTreeNode.getOldFileData();
			}
			else if (objDropItem.GetType() == typeof(VELRINIXListViewItem))
			{
				objVELRINIXListViewItem = (VELRINIXListViewItem)objDropItem;
				p = objVELRINIXListViewItem.getOldFileData();
			}

			return p;
		}
	}

	/// <summary>
	/// A tree item's parent comes from the tree structure, while a list item's parent folder is
	/// looked up natively from the item's own FileData.
	/// </summary>
	public static unsafe FileData* GetParentFileData(object objDropItem)
	{
		VELRINIXTreeNode objVELRINIXTreeNodeParent = null;
		FileData* p = null;
		VELRINIXTreeNode objVELRINIXTreeNode = null;
		VELRINIXListViewItem objVELRINIXListViewItem = null;
		if (objDropItem == null)
		{
			return null;
		}
		else
		{
			p = null;

			if (objDropItem.GetType() == typeof(VELRINIXTreeNode))
			{
				objVELRINIXTreeNode = (VELRINIXTreeNode)objDropItem;
				// This cast throws if the parent node is a TreeNode that is not an VELRINIXTreeNode.
				objVELRINIXTreeNodeParent = (VELRINIXTreeNode)objVELRINIXTreeNode.Parent;
				// A top-level tree node has no parent, so the result is null.
				if (objVELRINIXTreeNodeParent != null)
				{
					if (objVELRINIXTreeNodeParent.getFileData() != null)
					{
						p = objVELRINIXTreeNodeParent.getFileData();
					}
				}
			}
			else if (objDropItem.GetType() == typeof(VELRINIXListViewItem))
			{
				objVELRINIXListViewItem = (VELRINIXListViewItem)objDropItem;
				if (NativeFunctions.GetParentFolderFileData(objVELRINIXListViewItem.getFileData()) != null)
				{
					p = NativeFunctions.GetParentFolderFileData(objVELRINIXListViewItem.getFileData());
				}
			}
			return p;
		}
	}

	/// <summary>
	/// Returns true whenever both arguments are non-null, even when the item's type matches neither
	/// branch and nothing is changed.
	/// </summary>
	public static unsafe Boolean SetAfterMovingFileData(object objDropItem, FileData* pAfterMovingFileData)
	{
		if (objDropItem == null)
		{
			return false;
		}
		if (pAfterMovingFileData == null)
		{
			return false;
		}

		VELRINIXTreeNode objVELRINIXTreeNode = null;
		VELRINIXListViewItem objVELRINIXListViewItem = null;

		if (objDropItem.GetType() == typeof(VELRINIXTreeNode))
		{
			objVELRINIXTreeNode = (VELRINIXTreeNode)objDropItem;
			// The old pointer must be saved before setFileData overwrites the current one;
			// otherwise the pre-move pointer is lost.
			objVELRINIXTreeNode.setOldFileData(objVELRINIXTreeNode.getFileData());
			objVELRINIXTreeNode.setFileData(pAfterMovingFileData);
		}
		else if (objDropItem.GetType() == typeof(VELRINIXListViewItem))
		{
			objVELRINIXListViewItem = (VELRINIXListViewItem)objDropItem;
			objVELRINIXListViewItem.setOldFileData(objVELRINIXListViewItem.getFileData());
			objVELRINIXListViewItem.setFileData(pAfterMovingFileData);
		}

		return true;
	}
}
