/*
 * Orders list items by comparing, as strings, the zero-padded index each item holds at
 * SubItems[7]. An argument that is not a ListViewItem, or that has fewer than eight sub-items,
 * throws.
 */
#region Using Directives

using System;
using System.Collections;
using System.Windows.Forms;

#endregion


namespace VELRINIX
{
public class FBSPROP230Sort : IComparer
{
    public int Compare( Object x, Object y )
    {
		string strx = null, stry = null;
	 	ListViewItem itemx = null, itemy = null;

		//項目Ｘ・項目Ｙを、
		//それぞれ、ListViewItemにキャスト変換をして、
		//サブ項目の（インデックス）の文字列をそれぞれ、取得する。	
		itemx = ( ListViewItem ) x;
		itemy = ( ListViewItem ) y;
		strx = itemx.SubItems[ 7 ].Text;
		stry = itemy.SubItems[ 7 ].Text;

		//文字列比較結果を返す。
		return string.Compare( strx, stry );
	}
}
}
