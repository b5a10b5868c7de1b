/*
 * Looks up a list item by file ID, comparing a native null-terminated character string against the
 * ID stored in each item's native file data. findItem walks the items in order, skips entries
 * without usable data, and returns the first exact match. The caller keeps the ID buffer; nothing
 * is freed here.
 */
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// List view whose items are VELRINIXListViewItem instances carrying native file records;
    /// findItem casts every non-null item to that type.
    /// </summary>
    public class VELRINIXListView : ListView
    {
        /// <summary>
        /// ListViewItemを、ファイル IDをもとに探します。
        /// </summary>
        /// <param name="items">項目の一覧</param>
        /// <param name="pa_chFileId">ファイル ID</param>
        /// <returns>見つかったFBSListViewItem、失敗：null</returns>
        unsafe public static VELRINIXListViewItem findItem(ListView.ListViewItemCollection items, char* pa_chFileId)
        {
            int i;                          // カウンタ
            VELRINIXListViewItem itemItem;       // 見つかった ListViewItem

            // A null collection or ID returns null instead of throwing.
            if (items == null) return null;
            if (pa_chFileId == null) return null;

            itemItem = null;
            for (i = 0; i < items.Count; i++)
            {
                // Items with no file data, no ID, or an empty ID are skipped.
                if (items[i] == null) continue;
                if (((VELRINIXListViewItem)items[i]).getFileData() == null) continue;
                if (Module1.FileData_getFileId(((VELRINIXListViewItem)items[i]).getFileData()) == null) continue;

                char* pa_chTargetFileId = Module1.FileData_getFileId(((VELRINIXListViewItem)items[i]).getFileData());   // 比較対象ファイル ID
                char* p;

                // Counts characters up to the terminator; a length of 0 means an empty ID, which
                // is never matched.
                p = pa_chTargetFileId;
                while (*p != '\0') p++;

                uint pa_chTargetFileId_length = (uint)(p - pa_chTargetFileId);      // 比較対象ファイル ID の長さ
                if (pa_chTargetFileId_length <= 0) continue;

                int iCmpRes = 0;        // 比較結果
                char* p1;               // pa_chTargetFileId へのポインタ。
                char* p2;               // pa_chFileId へのポインタ。
                char c1, c2;            // 比較対象の文字

                p1 = Module1.FileData_getFileId(((VELRINIXListViewItem)items[i]).getFileData());
                p2 = pa_chFileId;
                // Compares both strings char by char, ordinal and case-sensitive; the first
                // difference ends the loop, and reaching '\0' on both means equal. For example,
                // "AB" against "AC" stops at index 1 with -1, and "AB" against "ABC" stops at
                // index 2 because '\0' is below 'C'.
                while (true)
                {
                    c1 = *p1;
                    c2 = *p2;
                    if (c1 < c2)
                    {
                        iCmpRes = -1;
                        break;
                    }
                    else if (c2 < c1)
                    {
                        iCmpRes = 1;
                        break;
                    }
                    else if (c1 == (char)(0))        // c2 も '\0'
                    {
                        break;
                    }
                    p1++;
                    p2++;
                }
                if (iCmpRes != 0) continue;

                // Stops at the first match, so with duplicate IDs the earliest item wins.
                itemItem = (VELRINIXListViewItem)items[i];
                break;
            }
            return itemItem;
        }
    }
}
