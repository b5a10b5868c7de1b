/*
 * Sets up a double-buffered list view that shows folder and file items as large icons from an
 * image list the caller supplies. The constructor sets the selection mode from the ListViewItemFor
 * value and installs FBSPROP230Sort, so items are ordered by the index each item carries. It also
 * adds seven named columns. The ItemFor property can replace the stored value later, but
 * MultiSelect is set only in the constructor, so a later change does not alter selection.
 */
#region Using Directives

using System.Collections.Generic;
using System.Windows.Forms;

using Bratadex.Ctrl;
using Bratadex.EventArgs;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.Thread;
using Bratadex.Message;
using Bratadex.FolderFileListData;

#endregion


namespace VELRINIX
{
/// <summary>
/// フォルダ/ファイルを大きいアイコンで表示するリストビュー
/// </summary>
public class FBSPROP0230_ListView : CDoubleBufferedListView
{
	private ListViewItemFor m_enumListViewItemFor;

	public FBSPROP0230_ListView(
		ListViewItemFor enumItemFor,
		ImageList ilLargeImageList
		)
		:base()
	{
		// If any step throws, b stays false and the finally block disposes the half-built control
		// before the exception leaves the constructor.
		bool b = false;
		try
		{


		m_enumListViewItemFor				= enumItemFor;
		this.LargeImageList					= ilLargeImageList;
		this.Sorting						= SortOrder.None;
		this.View							= View.LargeIcon;

		// The comparer reads SubItems[7] of every item, so each item added here needs at least
		// eight sub-items. Both FBSPROP0230_ListViewItem constructors add exactly eight, counting
		// Text.
		this.ListViewItemSorter				= new FBSPROP230Sort();
		// Only the Return value limits the view to one selected item; every other value allows
		// several.
		if(m_enumListViewItemFor == ListViewItemFor.Return)
		{
			this.MultiSelect				= false;
		}
		else
		{
			this.MultiSelect				= true;
		}
		this.ShowItemToolTips				= true;
		// Ascending order with the custom comparer arranges items by their zero-padded index, e.g.
		// "0002" before "0010".
		this.Sorting						= SortOrder.Ascending;
		this.View							= View.LargeIcon;
		this.BorderStyle					= BorderStyle.None;
		this.HideSelection					= false;

		// Headers and widths are visible only in Details view; in the LargeIcon view set above,
		// only the icons and item text appear.
		this.Columns.AddRange(
			new System.Windows.Forms.ColumnHeader[]
		        {
		            //列1
		            new System.Windows.Forms.ColumnHeader(),
		            //列2
		            new System.Windows.Forms.ColumnHeader(),
		            //列3
		            new System.Windows.Forms.ColumnHeader(),
		            //列4
		            new System.Windows.Forms.ColumnHeader(),
		            //列5
		            new System.Windows.Forms.ColumnHeader(),
		            //列6
		            new System.Windows.Forms.ColumnHeader(),
		            //列7
		            new System.Windows.Forms.ColumnHeader(),
		        }
		    );
        //
        //列１
        //
        this.Columns[ 0 ].Text  = "名前";
        this.Columns[ 0 ].Width = 100;
        //
        //列２
        //
        this.Columns[ 1 ].Text  = "ファイルID";
        this.Columns[ 1 ].Width = 100;
        //
        //列３
        //
        this.Columns[ 2 ].Text  = "タイプ";
        this.Columns[ 2 ].Width = 10;
        //
        //列４
        //
        this.Columns[ 3 ].Text  = "フォルダ/ファイルタイプ";
        this.Columns[ 3 ].Width = 10;
        //
        //列５
        //
        this.Columns[ 4 ].Text  = "ファイルパス";
        this.Columns[ 4 ].Width = 100;
        //
        //列６
        //
        this.Columns[ 5 ].Text  = "最終保存日時";
        this.Columns[ 5 ].Width = 60;
        //
        //列７
        //
        this.Columns[ 6 ].Text  = "インデックス";
        this.Columns[ 6 ].Width = 60;


        b = true;
		}
		finally
		{
			if(!b)
			{
				Dispose(true);
			}
		}
	}

	//プロパティ -------------------------------------------------------------
	//アイテムの表示個所
	public ListViewItemFor ItemFor
	{
		get
		{
			return m_enumListViewItemFor;
		}
		set
		{
			m_enumListViewItemFor	= value;
		}
	}
}
}
