/*
 * A modal dialog for searching and picking files, shown through ShowDialog1, which stores the
 * session, the caller mode (lCallFlg) and the list of files already being registered. On load it
 * reads the folder IDs from CParam and then requests the sync folder list, requests the root list,
 * or (for mode 3) draws the first screen at once. The search button gathers the target, keyword
 * and tag into fields and sends an asynchronous search of at most 100 entries at offset
 * lPageOffset * 100; the paging buttons and the page box resend those saved conditions at another
 * offset. Results are drawn in an owner-drawn large-icon list view whose selection handler enables
 * the register buttons by the caller's rules. Most buttons do nothing while GetBusyThreadIndex
 * reports a busy request, and the dialog ends through closeSelf with 75, 9999 or 5.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using Bratadex.FolderFileListData;
using System.Text.RegularExpressions;
using Bratadex.Ctrl;
using Bratadex.Data;
using Bratadex.Http.VELRINIX;
using CParam = Bratadex.VELRINIX.CParam;

namespace VELRINIX
{
    public partial class FBSPROP0231 : VELRINIXExForm
    {
        /// <summary>
        /// Set to true in VELRINIXProp0231_FormClosing before pending requests are cancelled; the
        /// constructor resets it to false.
        /// </summary>
        private bool bProp0231CancelFlg = false; // 画面＿キャンセルフラグ
        private bool bSecurityInfoFlg = false;   // セキュリティフォルダ情報取得済フラグ
        /// <summary>
        /// True while the processing overlay from ShowProcessing is up. Prop0231Error_Common1 and
        /// the load handler hide the overlay only when this is set, and then clear it.
        /// </summary>
        private bool bReFreshFlg = false;        // 再描画フラグ
        private bool bRootCancelFlg = false;     // ルートリスト取得キャンセルフラグ
        /// <summary>
        /// Set by Prop0231Cancel when it cancels a busy sync folder list request.
        /// Prop0231GetContractorList_Request cancels without setting it.
        /// </summary>
        private bool bContractorCancelFlg = false;  // 契約者リスト取得キャンセルフラグ
        /// <summary>
        /// Set by Prop0231Cancel when it cancels a busy search; Prop0231SerchList_Request cancels
        /// an older search without setting it.
        /// </summary>
        private bool bSearchCancelFlg = false;   // 検索リスト取得キャンセルフラグ
        private bool bSecurityCancelFlg = false; // セキュリティフォルダ情報取得キャンセルフラグ

        // パラメータ設定関係
        private int lPageOffset = 0;             // ページオフセット
        private int lPageCount = 0;              // ページ数
        /// <summary>
        /// Caller mode passed to ShowDialog1. 2 is registration: single selection, files only,
        /// extension and size checks, grey drawing and btnSelectFileReg. 3 skips the list requests
        /// at load and uses btnSelectFolderFileReg.
        /// </summary>
        private int lCallFlg = 0;               // 呼出元
        /// <summary>
        /// Stored from ShowDialog1; the constructor resets it to 0.
        /// </summary>
        private int lNowSelectCount = 0;        // ファイル選択数
        /// <summary>
        /// Holds the offset of the last page, not a page count. btnPagingNext_Click compares it
        /// with lPageOffset, and btnPagingLast_Click copies it into lPageOffset.
        /// </summary>
        private int lLastPage = 0;              // ページ最大値
        /// <summary>
        /// 0 for a new search and 1 for a page move, copied from the mode argument by
        /// Prop0231SerchList_Request.
        /// </summary>
        private int lSearchMode = 0;            // 検索モード

        /// <summary>
        /// Copy of the sync folder ID taken at load. When it is set and lCallFlg is not 3, the
        /// folders under it are requested for the combo box.
        /// </summary>
        private string strContractorFileId = null;  // 契約者間同期フォルダファイルID
        private string strSecurityFileId = null; // セキュリティフォルダファイルID

        /// <summary>
        /// Child screen opened for tag selection. closedVELRINIXProp0232Screen reads its position
        /// and result, then disposes it and sets this back to null.
        /// </summary>
        private FBSPROP0232 m_p_cProp0232 = null; // ＦＢＳＰＲＯＰ０２３２画面

        // ＷＥＢ通信関係
        private CInterfaceGetFileFolderList m_RootList = null;      // ルートフォルダ一覧取得用
        /// <summary>
        /// Request for the folders under the sync folder. While it is busy GetBusyThreadIndex
        /// returns 3 and most buttons do nothing.
        /// </summary>
        private CInterfaceGetFileFolderList m_GetContractorList = null;   // 契約者間同期フォルダ一覧取得用
        /// <summary>
        /// Search request, replaced by a new object for every search and page move. While it is
        /// busy GetBusyThreadIndex returns 4.
        /// </summary>
        private CInterfaceFileSearch m_SearchList = null;            // 検索結果取得用
        /// <summary>
        /// Fetches the manual backup folders when the security area is searched before they are
        /// known. Created once in the constructor with its result handler attached.
        /// </summary>
        private FBSPROP0230_GetFolders m_GetFolders = null;          // 手動バックアップフォルダ取得用

        private Bratadex.Http.ResponseData.CFileFolderListRoot xmlRootFolderList = null;       // ルートフォルダ一覧取得結果
        private Bratadex.Http.ResponseData.CFileFolderListRoot xmlContractList = null;        // 契約者間同期フォルダ一覧取得結果
        private Bratadex.Http.ResponseData.CFileSearchRoot xmlSearchList = null;            // 検索結果取得結果
        private Bratadex.Http.ResponseData.CSecurityFileFolderListRoot xmlSecurityFolderList = null;    // セキュリティフォルダ一覧取得結果

        // グローバルデータ
        private unsafe ConnectSettings* m_pConnnectSettings = null;      // 接続設定
        /// <summary>
        /// Copied from CParam in ShowDialog1 together with the connection settings and client data,
        /// and passed on to m_GetFolders.AsyncRequest.
        /// </summary>
        private unsafe LoginData* m_pLoginData = null;           // ログインデータ
        private unsafe ClientData* m_pClientData = null;          // クライアントデータ
        /// <summary>
        /// Sent with every root list, sync folder list and search request, together with
        /// m_strTerminalAuthId.
        /// </summary>
        private System.String m_strSessionId = null;            // セッションＩＤ
        private System.String m_strTerminalAuthId = null;       // 端末認証ＩＤ

        // ルートフォルダ情報
        List<CFolderFileListData> m_lstRootList = null;       // ルートフォルダファイルリスト
        /// <summary>
        /// Used as the target folder ID when only the My folder box is checked.
        /// </summary>
        private System.String m_strMyFolderFileId = null;       // マイフォルダファイルＩＤ     
        /// <summary>
        /// Used as the target folder ID when only the Group folder box is checked.
        /// </summary>
        private System.String m_strGroupFolderFileId = null;    // グループフォルダファイルＩＤ     
        /// <summary>
        /// Read at load; whether it is empty decides between requesting the sync folder list and
        /// the root list.
        /// </summary>
        private System.String m_strSyncFolderFileId = null;     // 同期フォルダファイルＩＤ     

        // 契約者間同期フォルダリスト
        List<CFolderFileListData> m_lstContractDataList = null; // 契約者間同期フォルダリスト

        // 検索結果リスト
        List<CFolderFileListData> m_lstSearchList = null;    // 検索ファイルリスト

        // 検索結果件数
        private int m_nSearchResultCount = 0;

        // 契約者間同期フォルダ検索条件保存用
        private string strBeDateTime = null;            // 保存年月日(前)
        /// <summary>
        /// strBeDateTime and this value are sent unchanged as FromDatetime and ToDatetime on every
        /// search request.
        /// </summary>
        private string strAfDateTime = null;            // 保存年月日(後)
        /// <summary>
        /// Folder ID that limits the search. It is null when both My and Group folder are checked,
        /// so only the folder type list limits the search then.
        /// </summary>
        private string strTargetFolderId = null;        // 検索対象フォルダ
        /// <summary>
        /// Values are -1 (not set), 0 (my and group folder), 1 (my folder), 2 (group folder), 3
        /// (own manual backup) and 4 (sync folder). With 4, no folder type list is sent, only the
        /// folder ID.
        /// </summary>
        private int lTargetFloder = 0;                  // 検索対象フォルダ
        /// <summary>
        /// Set to 1 at the start of every new search and to 0 only when the security area is the
        /// target.
        /// </summary>
        private int lSecretDisable = 0;                 //  セキュリティ領域除外フラグ 0:含む、1：除外 
        /// <summary>
        /// Sent as SyncRootDisable. It is 1 by default and 0 only when the sync folder is the
        /// target.
        /// </summary>
        private int lSyncRootDisable = 0;               // 契約者間同期フォルダ除外フラグ 0:含む、1：除外 
        /// <summary>
        /// Search name with half-width spaces trimmed from both ends, saved so page moves resend
        /// the same keyword.
        /// </summary>
        private string strKeyword = null;               // キーワード
        /// <summary>
        /// Tag text trimmed at both ends only; it is split on commas when the request is built.
        /// </summary>
        private string strTag = null;                   // タグ

        /// <summary>戻り値用配列</summary>
        private Object[] ReturnData = null;

        //登録中ファイルリスト
        List<CEmployeeRelationFile> m_RegFileList = null;


        // （内部関数）ListView用のonItemSelectionChanged  
        private void Lv_OnItemSelectionChanged(object sender,
          ListViewItemSelectionChangedEventArgs e)
        {
            // Recomputes which results are selected and whether the register button may be
            // enabled. The rules depend on lCallFlg: 2 enables btnSelectFileReg, 3 enables
            // btnSelectFolderFileReg.
            int lMaxSize = 0;               // ファイルリスト選択件数
            // FolderFile holds the data behind each selected item; folderfile is used to walk
            // m_lstSearchList when the flags are cleared.
            CFolderFileListData FolderFile; // フォルダファイルリスト（アイテム１）
            string strExtension;            // アイテムの拡張子[strExtension]
            ListView lv = null;             // ListViewオブジェクト
            int lItemCount = 0;               // ファイルリスト選択数
            FBSPROP0231_ListViewItem item;  // ListViewオブジェクト（アイテム）
            CFolderFileListData folderfile = null; //フォルダファイルリスト（複数選択用）

            // リストビューのインスタンスを取得
            lv = sender as ListView;

            // リスト項目のインスタンスを取得
            lItemCount = lv.SelectedItems.Count;

            // When nothing is selected, the caller's button stays visible but disabled. Which of
            // the two buttons shows depends on lCallFlg.
            if (lItemCount == 0)
            {
                // ０件の場合
                if (lCallFlg == 2)
                {
                    // Registration mode keeps btnSelectFileReg visible but unusable, and hides the
                    // other register button that sits at the same place.
                    btnSelectFileReg.Enabled = false;
                    btnSelectFileReg.Visible = true;
                    btnSelectFolderFileReg.Visible = false;
                }
                else
                {
                    // Every other mode shows btnSelectFolderFileReg instead. Both buttons share
                    // the location (724, 532), so only one may be visible.
                    btnSelectFileReg.Visible = false;
                    btnSelectFolderFileReg.Enabled = false;
                    btnSelectFolderFileReg.Visible = true;
                }
            }
            else
            {
                // Every SelectFlg in the current result list is cleared first, then only the
                // selected items are set to 1. SelectFlg therefore always mirrors the current
                // selection.
                int llistCount = m_lstSearchList.Count;

                // Clearing runs over the whole result list, not only the items on screen, so
                // earlier selections never keep SelectFlg 1.
                for (int i = 0; i < llistCount; i++)
                {
                    folderfile = m_lstSearchList[i];
                    folderfile.SelectFlg = 0;
                }

                // lMaxSize limits how many selected items are checked and marked below.
                lMaxSize = lItemCount;

                // At most 100 selected items are examined, the same as the page size used for the
                // search request and the display.
                if (lMaxSize > 100)
                {
                    lMaxSize = 100;
                }

                // 初期化
                bool enablebtn = true;

                // Each selected item is cast to FBSPROP0231_ListViewItem and its FolderFile is
                // checked. SelectFlg is set on the object the item holds.
                for (int i = 0; i < lMaxSize; i++)
                {
                    // アイテムを取り出す
                    item = lv.SelectedItems[i] as FBSPROP0231_ListViewItem;
                    // The rules below only read the item; marking it comes at the end of the loop.
                    FolderFile = item.FolderFile;
                    // For registration, one item that fails any rule disables the button. An item
                    // passes only if its FileFolderType is 2 or 4, its extension is in the list
                    // (case-insensitive) and its size is not zero.
                    if (lCallFlg == 2)
                    {

                        // Only FileFolderType 2 or 4 can be registered. An item with type 1 or 3
                        // disables the button, and in this list those are the types that react to
                        // a double-click.
                        if (FolderFile.FileFolderType != 2 && FolderFile.FileFolderType != 4)
                        {
                            enablebtn = false;
                        }


                        // アイテムの拡張子を取り出す
                        strExtension = FolderFile.Extension;

                        // 条件が一致するか判定し、
                        // しない場合、ボタンを非活性にする。
                        if ((String.Compare("jpeg", strExtension, true) == 0)
                         || (String.Compare("jpg", strExtension, true) == 0)
                         || (String.Compare("gif", strExtension, true) == 0)
                         || (String.Compare("png", strExtension, true) == 0)
                         || (String.Compare("doc", strExtension, true) == 0)
                         || (String.Compare("docx", strExtension, true) == 0)
                         || (String.Compare("ppt", strExtension, true) == 0)
                         || (String.Compare("pptx", strExtension, true) == 0)
                         || (String.Compare("xls", strExtension, true) == 0)
                         || (String.Compare("xlsx", strExtension, true) == 0)
                         || (String.Compare("pdf", strExtension, true) == 0)
                         || (String.Compare("txt", strExtension, true) == 0))
                        {

                        }
                        else
                        {
                            // An extension outside the list disables the button. Example: "ZIP"
                            // fails, while "PDF" passes because the comparison ignores case.
                            enablebtn = false;
                        }
                        // FileSize is compared with decimal zero. Example: an empty "a.txt" has
                        // size 0 and disables the button even though txt is in the list.
                        decimal dec = 0;
                        if (FolderFile.FileSize == dec)
                        {
                            enablebtn = false;
                        }
                    }
                    else if (lCallFlg == 3)
                    {
                        //対応拡張子：1(txt) 2(doc) 3(docx) 4(jpg) 7 (xls) a(xlsx) b(gif) c(png) d(pdf)
                        if ("1" == FolderFile.FileType || "2" == FolderFile.FileType
                            || "3" == FolderFile.FileType
                            || "4" == FolderFile.FileType || "5" == FolderFile.FileType
                            || "7" == FolderFile.FileType || "a" == FolderFile.FileType
                            || "b" == FolderFile.FileType || "c" == FolderFile.FileType
                            || "d" == FolderFile.FileType || "8" == FolderFile.ParentFileType)
                        {
                            // In mode 3 the button is disabled when the item's FileType is one of
                            // the listed codes or its ParentFileType is "8"; any other item leaves
                            // the button enabled.
                            enablebtn = false;
                        }

                    }
                    // The item is marked as selected even when it disabled the button.
                    FolderFile.SelectFlg = 1;
                }

                // ボタンＯＫボタンのステータス更新
                // "登録"ボタンが押下された場合
                if (lCallFlg == 2)
                {
                    // One failing item is enough to disable the button. Registration allows only
                    // one selection, so here the result is that item's own check.
                    btnSelectFileReg.Enabled = enablebtn;
                }
                else if (lCallFlg == 3)
                {
                    // Example: in mode 3, selecting two items where one has FileType "d" leaves
                    // the button disabled.
                    btnSelectFolderFileReg.Enabled = enablebtn;
                }
            }
        }

        // （内部関数）ListView用のonMouseDoubleClick
        private void Lv_OnMouseDoubleClick(object sender,
          MouseEventArgs e)
        {
            // Finds the item under the mouse and returns its folder data to the caller when it is
            // a folder-like entry.
            ListView lv = null;     // ListViewオブジェクト
            FBSPROP0231_ListViewItem item = null;// ListViewオブジェクト（アイテム）
            CFolderFileListData folderfile = null; //フォルダファイルリスト（複数選択用）

            // ListView取得
            lv = sender as ListView;

            // マウスカレントポジション
            Point p = e.Location;
            // ヒット箇所からアイテム取得
            item = lv.HitTest(p).Item as FBSPROP0231_ListViewItem;
            // The double-click position is mapped to an item with HitTest, and its folder data is
            // read.
            folderfile = item.FolderFile;

            String filetype = "";

            // アイテムが見つかった場合
            m_DblClickedItemData = null;
            // The type is turned into text for the returned data. Example: 3 becomes "3".
            filetype = String.Format("{0}", folderfile.FileFolderType);
            // Only FileFolderType 1 or 3 reacts to a double-click. The item's ID and paths are
            // kept for DblClickedItemData, and the dialog closes with 75.
            if (folderfile.FileFolderType == 1 || folderfile.FileFolderType == 3)
            {

                // The returned data holds the item ID, path and ID path. The caller reads it
                // through DblClickedItemData after ShowDialog returns.
                m_DblClickedItemData = new FBSPROP0231_DoubleClickedItemData(filetype, folderfile.FileId, folderfile.FilePath, folderfile.FileIdPath);

                // 106P_ファイル登録/71P_ファイルの選択/72Pログアウト/016P_共通の処理
                closeSelf(false, 75, false);
            }
        }

        // ListView用のOnDrawItem
        private void Lv_OnDrawItem(object sender,
              DrawListViewItemEventArgs e)
        {
            // Converted to a decimal below for the zero-size test.
            int lZero = 0;
            String strExtension;            // アイテムの拡張子[strExtension]
            ListView lv = null;             // ListViewオブジェクト
            FBSPROP0231_ListViewItem item = null;// ListViewオブジェクト（アイテム）

            // リストビューのインスタンスを取得
            lv = sender as ListView;

            // In details view the default drawing is turned off and nothing else is drawn here.
            // Items are painted only in large-icon view, the view that dispFileList sets.
            if (lv.View == View.Details)
            {
                // ビューの描画は標準で行わない
                e.DrawDefault = false;
            }
            else if (lv.View == View.LargeIcon)
            {
                // Each item was created as FBSPROP0231_ListViewItem, so its folder data is
                // available for naming and greying.
                item = e.Item as FBSPROP0231_ListViewItem;
                CFolderFileListData folderfile = item.FolderFile;
                //サムネイルの位置
                int iX = e.Item.Bounds.Location.X + (e.Item.Bounds.Size.Width - lv.LargeImageList.ImageSize.Width) / 2;
                // Two pixels below the top of the item bounds, leaving room for the one-pixel
                // frame drawn around the image.
                int iY = e.Item.Bounds.Location.Y + 2;
                // Frame thickness in pixels around the thumbnail.
                int diff = 1;
                // A frame of diff pixels surrounds the thumbnail on each side. A 64x64 image gets
                // a 66x66 grey background drawn at (iX - 1, iY - 1).
                int iWidth_backG = lv.LargeImageList.ImageSize.Width + diff * 2;
                // Together with the width above, this gives the size of the grey frame rectangle.
                int iHeight_backG = lv.LargeImageList.ImageSize.Height + diff * 2;

                //名称の位置
                float iX_name = e.Item.Bounds.Location.X + e.Item.Bounds.Size.Width / 2;
                // The label center sits 21 pixels below the bottom of the thumbnail.
                float iY_name = iY + lv.LargeImageList.ImageSize.Height + 21;

                //名前（省略可能）
                string name;
                // Names longer than 7 characters are cut to 7 and get "…". Example: "abcdefghij"
                // is drawn as "abcdefg…".
                if (7 < folderfile.Name.Length)
                {
                    name = folderfile.Name.Substring(0, 7) + "…";
                }
                else
                {
                    name = folderfile.Name;
                }

                //名前の横幅を算定し、中央寄せにする
                StringFormat strFormat = new StringFormat();
                // Centering on both axes makes DrawString place the middle of the label at
                // (iX_name, iY_name).
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Center;
                SizeF sizeF;
                // Measured with a 1000-pixel width limit in the item's font.
                sizeF = e.Graphics.MeasureString(name, item.Font, 1000, strFormat);

                // 背景描画範囲の取得
                RectangleF rect = (RectangleF)e.Bounds;

                // 標準背景色を取得
                Color colorBackground = Color.White;
                //変更用
                if (item.Selected)
                {
                    // Selection takes precedence over the disabled state. A selected item uses the
                    // highlight color even when the list is disabled.
                    colorBackground = SystemColors.MenuHighlight;
                }
                else if (lv.Enabled)
                {
                    // An unselected item in an enabled list keeps a white background.
                    colorBackground = Color.White; ;
                }
                else
                {
                    // A disabled list paints unselected items in the control color so they look
                    // inactive.
                    colorBackground = SystemColors.Control;
                }
                // Selected text uses the highlight text color. Otherwise the item's own ForeColor
                // is kept.
                Color colorText = Color.Black;
                if (item.Selected)
                {
                    colorText = SystemColors.HighlightText;
                }
                else
                {
                    // Unselected items keep the item's own ForeColor.
                    colorText = item.ForeColor;
                }

                // 条件にあてはまらないアイテムの背景色を変更する
                if (lCallFlg == 2)
                {
                    // アイテムの拡張子を取り出す
                    strExtension = folderfile.Extension;

                    // 条件が一致するか判定し、
                    // しない場合、アイテムの背景色を変更する。
                    if ((String.Compare("jpeg", strExtension, true) == 0)
                     || (String.Compare("jpg", strExtension, true) == 0)
                     || (String.Compare("gif", strExtension, true) == 0)
                     || (String.Compare("png", strExtension, true) == 0)
                     || (String.Compare("doc", strExtension, true) == 0)
                     || (String.Compare("docx", strExtension, true) == 0)
                     || (String.Compare("ppt", strExtension, true) == 0)
                     || (String.Compare("pptx", strExtension, true) == 0)
                     || (String.Compare("xls", strExtension, true) == 0)
                     || (String.Compare("xlsx", strExtension, true) == 0)
                     || (String.Compare("pdf", strExtension, true) == 0)
                     || (String.Compare("txt", strExtension, true) == 0)) { }
                    else
                    {
                        // 背景色を灰色に変更
                        colorBackground = System.Drawing.SystemColors.ControlDark;
                        // Registration mode greys out items whose extension is not in the list.
                        // Grey replaces the selection color, so a selected unsupported file still
                        // looks grey.
                        colorText = System.Drawing.SystemColors.InactiveCaptionText;
                    }

                    // Zero-size files are greyed as well. The drawing does not check
                    // FileFolderType, unlike the selection rule.
                    decimal dec = lZero;
                    if (folderfile.FileSize == dec)
                    {
                        // 背景色を灰色に変更
                        colorBackground = System.Drawing.SystemColors.ControlDark;
                        // Same grey as for an unsupported extension.
                        colorText = System.Drawing.SystemColors.InactiveCaptionText;
                    }


                }

                // ビューの描画は標準で行わない
                e.DrawDefault = false;
                // Paint order matters: the item background first, then the grey frame, then the
                // icon, then the text on top.
                e.Graphics.FillRectangle(new SolidBrush(colorBackground), rect);
                // Light grey used for the frame behind each thumbnail.
                Color colorFile = Color.FromArgb(204, 204, 204);
                // The frame starts diff pixels left of and above the image so it shows as a border
                // around it.
                e.Graphics.FillRectangle(new SolidBrush(colorFile), iX - diff, iY - diff, iWidth_backG, iHeight_backG);

                // アイテムの描画
                e.Graphics.DrawImage(lv.LargeImageList.Images[item.ImageIndex], iX, iY);
                // The label is drawn after the image so the text lies on top of the background.
                e.Graphics.DrawString(name, item.Font, new SolidBrush(colorText), iX_name, iY_name, strFormat);

            }
        }

        #region 支援関数

        // パネルにメッセージを表示
        public void ShowProcessing(string strMessage)
        {
            // 処理中画面の最前列設定
            lstFileList2.BringToFront();

            // 切替対象のパネルを非表示化
            this.lstFileList.Visible = false;

            // メッセージを表示
            this.lblRetrieving.Text = strMessage;

            // 処理中画面の表示設定
            this.lblRetrieving.Visible = true;
            // lstFileList2 covers the whole client area (944x602 at 0,0) and holds pnlRetrieving.
            // Once it is in front, everything else is hidden while a request runs.
            this.picRetrieving.Visible = true;
            // The label, image and inner panel start hidden in the designer, so all three must be
            // made visible.
            this.pnlRetrieving.Visible = true;

            // 切替対象のパネルを表示
            this.lstFileList2.Visible = true;
        }
        // パネルのメッセージをクリア
        public void HideProcessing()
        {
            // 切替対象のパネルを表示
            this.lstFileList.Visible = true;

            // メッセージをクリア
            this.lblRetrieving.Text = "";

            // 処理中画面の表示設定
            this.lblRetrieving.Visible = false;
            // Same three controls as in ShowProcessing, switched back off.
            this.picRetrieving.Visible = false;
            this.pnlRetrieving.Visible = false;

            // 切替対象のパネルを非表示化
            this.lstFileList2.Visible = false;
        }

        /// <summary>
        /// Returns 3 while the sync folder list is being fetched, 4 while a search is running, and
        /// 0 otherwise. The root list and manual backup requests are not counted here.
        /// </summary>
        public int GetBusyThreadIndex()
        {
            // Used as the busy guard at the top of the close, search, tag and paging handlers.
            int ret;

            // The sync folder list is checked first, so the result is 3 when both requests are
            // busy.
            if (m_GetContractorList != null && m_GetContractorList.IsAsyncBusy())
            {
                // 契約者リスト取得中
                ret = 3;
            }
            else if (m_SearchList != null && m_SearchList.IsAsyncBusy())
            {
                // 検索中
                ret = 4;
            }
            else
            {
                ret = 0;
            }

            // 0 means no tracked request is running and the caller may go on.
            return ret;
        }
        // 同期フォルダ取得
        public void ComposeSyncItemDataList(List<CFolderFileListData> lstItemData,
                                                Bratadex.Http.ResponseData.CFileFolderListRoot xmlResponse)
        {

            // ローカル変数定義
            Int32 i;
            // Appends one CFolderFileListData per folder in response order, each built by
            // ComposeRootFolder. The list passed in is not cleared, so repeated calls add to it.
            CFolderFileListData objItemData;
            Bratadex.Http.ResponseData.CFileFolderListFolder objFolder = null;

            objItemData = null;

            // フォルダ情報
            if (xmlResponse.Folders != null)
            {
                // A response whose Folders element has no Folder list adds nothing. A response
                // without Folders also adds nothing.
                if (xmlResponse.Folders.Folder == null)
                {
                    return;
                }
                for (i = 0; i < xmlResponse.Folders.Folder.Count; i++)
                {
                    // Folders are read by index from the response list.
                    objFolder = xmlResponse.Folders.Folder[i];
                    objItemData = new CFolderFileListData();

                    // データ作成
                    objItemData.ComposeRootFolder(objFolder);

                    // リストデータとして保持
                    lstItemData.Add(objItemData);
                }
            }

            return;
        }

        // ファイルアイテムデータ作成
        public void ComposeItemDataList(List<CFolderFileListData> lstItemData,
                                                Bratadex.Http.ResponseData.CFileSearchRoot xmlResponse)
        {
            // Appends folders first, then files, to lstItemData. A null response adds nothing, and
            // entries with an empty FilePath are skipped.
            Int32 i, j;
            Bratadex.Http.ResponseData.CFileSearchFile objFile;
            Bratadex.Http.ResponseData.CFileSearchFolder objFolder = null;

            // 件数
            Int32 lFileCount;
            Int32 lFolderCount;
            CFolderFileListData objItemData;
            CFolderFileListData objFolderItemData = null;
            objFile = null;
            objItemData = null;

            // ファイルリスト未作成
            if (xmlResponse == null)
            {
                return;
            }

            // フォルダ情報
            lFolderCount = 0;
            // Both the container and its inner list must be present; otherwise the count stays 0
            // and the loop does not run.
            if ((xmlResponse.Folders != null) && (xmlResponse.Folders.Folder != null))
            {
                lFolderCount = xmlResponse.Folders.Folder.Count;
            }
            for (j = 0; j < lFolderCount; j++)
            {
                objFolder = xmlResponse.Folders.Folder[j];

                // Folders without a path are skipped, the same rule as for files below.
                if (String.IsNullOrEmpty(objFolder.FilePath))
                {
                    continue;
                }

                // The folder form of the constructor builds the list entry straight from the
                // response folder.
                objFolderItemData = new CFolderFileListData(objFolder);

                // リストデータとして保持
                lstItemData.Add(objFolderItemData);
            }

            // ファイルリスト
            lFileCount = 0;
            if ((xmlResponse.Files != null) && (xmlResponse.Files.File != null))
            {
                // Files are counted separately, so a response with only folders or only files
                // still works.
                lFileCount = xmlResponse.Files.File.Count;
            }
            // Files are appended after all folders, so folders come first in the list.
            for (i = 0; i < lFileCount; i++)
            {
                objFile = xmlResponse.Files.File[i];

                // ファイルパスが無い時は、該当ファイルにアクセスできないのでスルー
                if (String.IsNullOrEmpty(objFile.FilePath))
                {
                    continue;
                }
                objItemData = new CFolderFileListData(objFile);

                // リストデータとして保持
                lstItemData.Add(objItemData);
            }

            return;
        }


        /// <summary>
        /// Turns a server path into the path shown in the tooltip. An empty path gives null. Any
        /// path that does not start with the security folder prefix is returned unchanged.
        /// </summary>
        public String ComposeClientFilePath(char cLoginDataAuthority, String strLoginDataLoginId,
                                            String strLoginDataAccountId, String strFilePath)
        {
            // The result depends only on the path prefix and the authority character. The account
            // ID argument takes no part in any branch.
            String strClientFilePath = null;

            // パスがない場合
            if (String.IsNullOrEmpty(strFilePath))
            {
                return null;
            }

            // ローカル変数定義
            strClientFilePath = null;

            // セキュリティ以外はそのまま表示
            if (0 != strFilePath.IndexOf("//セキュリティフォルダ"))
            {
                // Example: "//x/a.txt" is returned as it is because it does not start with the
                // security prefix.
                strClientFilePath = strFilePath;
                return strClientFilePath;
            }

            // セキュリティ領域
            //
            // 管理者 ： 管理者フォルダ(ログインID) として表示
            // 利用者 ： 利用者フォルダ(ログインID) として表示
            //
            if (0 == strFilePath.IndexOf("//セキュリティフォルダ/【手動バックアップ】"))
            {
                // 管理者
                if (cLoginDataAuthority == '0')
                {
                    // Example: "//セキュリティフォルダ/【手動バックアップ】/管理者フォルダ/a.txt" with login ID "u1" becomes
                    // "//手動バックアップ/管理者フォルダ(u1)/a.txt". Authority '0' selects the administrator
                    // form.
                    strClientFilePath = strFilePath.Replace("//セキュリティフォルダ/【手動バックアップ】/管理者フォルダ",
                        "//手動バックアップ/管理者フォルダ(" + strLoginDataLoginId + ")");
                }
                // 利用者
                else
                {
                    // User example: with login ID "u2", "//セキュリティフォルダ/【手動バックアップ】/利用者フォルダ/b.txt"
                    // becomes "//手動バックアップ/利用者フォルダ(u2)/b.txt".
                    strClientFilePath = strFilePath.Replace("//セキュリティフォルダ/【手動バックアップ】/利用者フォルダ",
                        "//手動バックアップ/利用者フォルダ(" + strLoginDataLoginId + ")");
                }
            }
            else if (0 != strFilePath.IndexOf("//自動バックアップ"))
            {
                // 管理者
                if (cLoginDataAuthority == '0')
                {
                    // This branch handles security paths outside the manual backup part.
                    // Administrators get the prefix replaced by the auto backup path plus login
                    // ID. Example: "//セキュリティフォルダ/x" with ID "u1" becomes
                    // "//自動バックアップ/管理者フォルダ(u1)/x".
                    strClientFilePath = strFilePath.Replace("//セキュリティフォルダ",
                        "//自動バックアップ/管理者フォルダ(" + strLoginDataLoginId + ")");

                }
                // 利用者
                else
                {
                    // Users get only the prefix replaced. Example: "//セキュリティフォルダ/x" becomes
                    // "//自動バックアップ/x". Replace changes every occurrence, not only the first.
                    strClientFilePath = strFilePath.Replace("//セキュリティフォルダ",
                                                                  "//自動バックアップ");

                }
            }

            // For a non-empty path every branch assigns a string, so dispFileList can read its
            // Length. Null is returned only for an empty path.
            return strClientFilePath;
        }
        #endregion
        /// <summary>
        /// ルートの取得
        /// </summary>
        public void RequestRootListInfo()
        {
            // A busy earlier request is cancelled before the field is replaced with a new
            // interface object.
            if (m_RootList != null && m_RootList.IsAsyncBusy())
            {
                // Cancelling first keeps an older root request from running alongside the new one.
                m_RootList.AsyncCancel();
            }


            // ファイルフォルダ一覧要求（VELRINIX00030）インタフェース制御に対するリンク情報変更
            m_RootList = new CInterfaceGetFileFolderList();

            // The session and terminal IDs must be set before AsyncRequest, because they travel
            // with the request.
            m_RootList.SessionId = m_strSessionId;
            m_RootList.TerminalAuthId = m_strTerminalAuthId;
            // The handler is attached to each new object, so the result arrives in
            // Prop0231GetRootList_AsyncRequestRetrieved whichever object sent it.
            m_RootList.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(Prop0231GetRootList_AsyncRequestRetrieved);


            // 親ファイル（VELRINIX00030）変更
            m_RootList.ParentFileId = null;
            // 種別「フォルダ」（VELRINIX00030）変更
            m_RootList.Kind = Kind.Folder;

            // ルート同期ＯＦＦ
            m_RootList.SyncRootDisable = 0;
            // The sync root is included (0). Stopped, withdrawn and free-space entries under sync
            // folders are excluded (1), as in the sync folder list request.
            m_RootList.SyncStopDisable = 1;
            m_RootList.SyncWithdrawalDisable = 1;
            m_RootList.SyncPlanfreeDisable = 1;

            // 非同期に（ＦＢＳ００００３０）リクエスト配信 変更
            m_RootList.AsyncRequest();

            // The result is handled asynchronously; the processing overlay shown at load stays up
            // until then.
            return;
        }
        #region パブリック関数
        /// <summary>
        /// Null unless the last double-click hit an item of FileFolderType 1 or 3. Every
        /// double-click resets it first.
        /// </summary>
        public FBSPROP0231_DoubleClickedItemData DblClickedItemData
        {
            // Read by the caller after ShowDialog1 returns.
            get { return m_DblClickedItemData; }
        }



        /// <summary>
        /// ファイル選択画面の表示
        /// </summary>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ShowDialog1(
                            System.String strSessionId,
                            System.String strTerminalAuthId,
                            int lCallFlg,
                            int lNowSelectCount,
                            List<CEmployeeRelationFile> FileList)
        {
            // セッションＩＤが空の場合
            if (String.IsNullOrEmpty(strSessionId))
            {
                // An empty session ID returns false without showing the form, so no request is
                // sent without a session.
                return false;
            }


            // ＦＢＳＰＲＯＰ０２３１画面の表示設定
            m_strSessionId = strSessionId;
            // The terminal ID is stored as given, even when empty.
            m_strTerminalAuthId = strTerminalAuthId;

            // The caller's values are stored before ShowDialog, because the Load handler already
            // reads lCallFlg.
            this.lCallFlg = lCallFlg;

            // Stored only; no shown code reads it afterwards.
            this.lNowSelectCount = lNowSelectCount;

            // Kept as the caller's list; Sub_RepeatedCheck reads it to find duplicates.
            this.m_RegFileList = FileList;
            // 接続設定保持（ConnectSettings:UnmanagedType）
            m_pConnnectSettings = CParam.m_p_cConnectSettings;
            // 契約者データ保持（LoginData:UnmanagedType）
            m_pLoginData = CParam.m_p_cLoginData;
            // クライアントデータ（ClientData:UnmanagedType）
            m_pClientData = CParam.m_p_cClientData;

            // Modal call. The method returns true whatever the dialog result. The outcome is read
            // afterwards from DblClickedItemData or GetSelectDatas.
            ShowDialog();

            // false is returned only for a missing session ID.
            return true;
        }
        #endregion


        // コンストラクタ
        public FBSPROP0231()
        {

            // Stays false until every step below has finished without an exception.
            bool blDispose = false;

            // blDispose becomes true only after the last step. Any exception before that disposes
            // the form in the finally block and is still passed on.
            try
            {
                // Designer controls must exist before the button images and handlers below are set
                // on them.
                InitializeComponent();

                // Thread上げ下げ
                m_GetFolders = new FBSPROP0230_GetFolders();
                // The handler is attached once to the single m_GetFolders object used for every
                // security area search.
                m_GetFolders.AsyncRequestRetrieved += new FBSPROP0230_GetFoldersEventHandler(m_GetFolders_OnAsyncRequestRetrieved);

                // 戻り値用配列
                m_DblClickedItemData = null;

                // 画面＿キャンセルフラグ
                bProp0231CancelFlg = false;

                // セキュリティフォルダ情報取得済フラグ
                bSecurityInfoFlg = false;

                // 再描画フラグ
                bReFreshFlg = false;

                // ルートリスト取得キャンセルフラグ
                bRootCancelFlg = false;

                // 契約者リスト取得キャンセルフラグ
                bContractorCancelFlg = false;

                // 検索リスト取得キャンセルフラグ
                bSearchCancelFlg = false;

                // セキュリティフォルダ情報取得キャンセルフラグ
                bSecurityCancelFlg = false;

                // ページング情報
                lPageOffset = 0;
                // The paging state is zero, so the first search starts at offset 0.
                lPageCount = 0;

                // 呼出元
                lCallFlg = 0;

                // ファイル選択数
                lNowSelectCount = 0;

                // ページ最大値
                lLastPage = 0;

                // 装置フォルダファイル
                strContractorFileId = null;

                // カレント画面情報
                m_p_cProp0232 = null;

                // フォルダ情報
                xmlRootFolderList = null;
                xmlContractList = null;
                xmlSearchList = null;

                // 候補リスト取得用（VELRINIX00030Sync）
                m_lstRootList = null;
                // 契約者リスト取得用（VELRINIX00030）
                m_lstContractDataList = null;
                // 該当ファイル取得用（VELRINIX00033）
                m_lstSearchList = null;

                // 契約者間同期フォルダ検索条件保存用
                strBeDateTime = null;            // 保存年月日(前)
                strAfDateTime = null;            // 保存年月日(後)
                strTargetFolderId = null;        // 検索対象フォルダ
                lTargetFloder = 0;                  // 検索対象フォルダ
                lSecretDisable = 0;                 //  セキュリティ領域除外フラグ 0:含む、1：除外 
                lSyncRootDisable = 0;               // 契約者間同期フォルダ除外フラグ 0:含む、1：除外 
                strKeyword = null;               // キーワード
                strTag = null;                   // タグ

                // 戻り値用配列
                ReturnData = null;

                // No registered files are known until ShowDialog1 passes the list in.
                m_RegFileList = null;

                //セッションID
                m_strSessionId = null;
                // Both IDs stay null until ShowDialog1 sets them.
                m_strTerminalAuthId = null;

                //マイフォルダファイルID	
                m_strMyFolderFileId = null;

                //グループフォルダファイルID	
                m_strGroupFolderFileId = null;

                //同期フォルダファイルID	
                m_strSyncFolderFileId = null;

                //その他画像ファイル読み込み
                btnPagingFirst.ImageNormal = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("btnPagingFirst.png"));
                // Each button gets a normal and a hover bitmap from embedded resources. If a
                // resource cannot be loaded the constructor throws, and the finally block disposes
                // the form.
                btnPagingFirst.ImageHover = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("btnPagingFirstOver.png"));

                // btnPagingForword is the previous-page button and uses the "back" images.
                btnPagingForword.ImageNormal = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("btnPagingBack.png"));
                btnPagingForword.ImageHover = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("btnPagingBackOver.png"));

                btnPagingNext.ImageNormal = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("btnPagingNext.png"));
                btnPagingNext.ImageHover = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("btnPagingNextOver.png"));

                btnPagingLast.ImageNormal = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("btnPagingLast.png"));
                btnPagingLast.ImageHover = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("btnPagingLastOver.png"));


                // The close, register, search-file, tag and search buttons follow the same normal
                // and hover pattern.
                btnClose.ImageNormal = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("imgBtnClSm.png"));

                btnClose.ImageHover = new Bitmap(
                     System.Reflection.Assembly.GetExecutingAssembly().
                     GetManifestResourceStream("imgBtnClSmOv.png"));

                btnSelectFileReg.ImageNormal = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("imgBtnRgtSelFl.png"));
                btnSelectFileReg.ImageHover = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("imgBtnRgtSelFlOv.png"));

                btnSelectFolderFileReg.ImageNormal = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("imgBtnRgtSelFlFd.png"));
                btnSelectFolderFileReg.ImageHover = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("imgBtnRgtSelFlFdOv.png"));

                btnSearchFile.ImageNormal = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("imgBtnSelBkFlLs.png"));
                btnSearchFile.ImageHover = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("imgBtnSelBkFlLsOv.png"));

                btnSelectTag.ImageNormal = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("imgBtnRctPtTg.png"));
                btnSelectTag.ImageHover = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("imgBtnRctPtTgOv.png"));

                btnSearch.ImageNormal = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("imgBtnSrch.png"));
                btnSearch.ImageHover = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("imgBtnSrchOv.png"));

                // ルートフォルダ一覧要求（VELRINIX00030）インタフェース制御に対するリンク情報変更
                m_RootList = new CInterfaceGetFileFolderList();
                // This object is replaced again by RequestRootListInfo when the form loads without
                // a sync folder.
                if (m_RootList != null)
                {
                    // The handler is attached only if the object exists, which is always the case
                    // right after new.
                    m_RootList.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(Prop0231GetRootList_AsyncRequestRetrieved);
                }

                // ここまで来たら dispose 不要
                blDispose = true;
            }
            finally
            {
                // 初期化が成功していない場合、破棄する
                if (!blDispose)
                {
                    // base.Dispose is called directly, so the overridden Dispose and
                    // ReleaseMembers do not run for a form that failed halfway.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 動的確保メンバの開放
        /// </summary>
        private void ReleaseMembers()
        {
            // Disposes the list items only if they implement IDisposable, then drops the lists and
            // the root list request.
            Int32 i;
            // Holds each object cast to IDisposable; the cast gives null when the type does not
            // implement it.
            IDisposable disposable;

            // 候補リスト取得用（VELRINIX00030Sync）
            if (null != m_lstRootList)
            {
                // Each entry is disposed only if it implements IDisposable; null entries are
                // skipped.
                for (i = 0; i < m_lstRootList.Count; i++)
                {
                    CFolderFileListData objItem = m_lstRootList[i];
                    if (null != objItem)
                    {
                        disposable = objItem as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                        // Setting objItem to null clears only the local variable. The whole list
                        // is dropped below.
                        objItem = null;
                    }
                }
                if (null != m_lstRootList)
                {
                    // List<T> does not implement IDisposable, so this cast gives null and only the
                    // field is cleared.
                    disposable = m_lstRootList as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    m_lstRootList = null;
                }
            }

            // 契約者間同期フォルダ リスト取得用
            if (null != m_lstContractDataList)
            {
                for (i = 0; i < m_lstContractDataList.Count; i++)
                {
                    CFolderFileListData objItem = m_lstContractDataList[i];
                    // Same treatment as the root list entries above.
                    if (null != objItem)
                    {
                        disposable = objItem as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                        objItem = null;
                    }
                }
                if (null != m_lstContractDataList)
                {
                    disposable = m_lstContractDataList as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    // The list field is cleared so later code sees no list.
                    m_lstContractDataList = null;
                }
            }



            // ルートフォルダ一覧要求（VELRINIX00030）インタフェース制御に対するリンク情報変更
            if (null != m_RootList)
            {
                // A running request is cancelled before its object is disposed.
                if (m_RootList.IsAsyncBusy())
                {
                    // A running root request is cancelled before the object is dropped.
                    m_RootList.AsyncCancel();
                }

                if (null != m_RootList)
                {
                    // The request object is disposed only if it implements IDisposable.
                    disposable = m_RootList as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    m_RootList = null;
                }
            }

            // components owns the designer ImageList imgFileLarge, so disposing it releases the
            // icon list too.
            if (components != null)
            {
                (components).Dispose();
            }

        }

        #region Windows Form デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0231));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.pnlSearchInfo = new System.Windows.Forms.Panel();
            this.pnlSearchTargerGroup2 = new System.Windows.Forms.Panel();
            this.lblAttention2 = new System.Windows.Forms.Label();
            this.lblDay2 = new System.Windows.Forms.Label();
            this.lblMonth2 = new System.Windows.Forms.Label();
            this.lblyear2 = new System.Windows.Forms.Label();
            this.cmbSaveBeforeDay = new System.Windows.Forms.ComboBox();
            this.cmbSaveBeforeMonth = new System.Windows.Forms.ComboBox();
            this.cmbSaveBeforeYear = new System.Windows.Forms.ComboBox();
            this.lblDay1 = new System.Windows.Forms.Label();
            this.lblMonth1 = new System.Windows.Forms.Label();
            this.lblyear1 = new System.Windows.Forms.Label();
            this.cmbSaveAfterDay = new System.Windows.Forms.ComboBox();
            this.cmbSaveAfterMonth = new System.Windows.Forms.ComboBox();
            this.cmbSaveAfterYear = new System.Windows.Forms.ComboBox();
            this.btnSelectTag = new VELRINIX.VELRINIXImageButton();
            this.txtInputSearchName = new BratadexPlaceholderTextBox();
            this.txtInputTag = new System.Windows.Forms.TextBox();
            this.lblSeparator1 = new System.Windows.Forms.Label();
            this.lblHeadSave = new System.Windows.Forms.Label();
            this.lblHeadTag = new System.Windows.Forms.Label();
            this.lblHeadSearchName = new System.Windows.Forms.Label();
            this.btnSearch = new VELRINIX.VELRINIXImageLabelButton();
            this.pnlSearchTargerGroup = new System.Windows.Forms.Panel();
            this.chkMyFolder = new System.Windows.Forms.CheckBox();
            this.chkGroupFolder = new System.Windows.Forms.CheckBox();
            this.lblAttention1 = new System.Windows.Forms.Label();
            this.lblSupplement1 = new System.Windows.Forms.Label();
            this.cmbSoftFomat = new System.Windows.Forms.ComboBox();
            this.rdbAgreementFolder = new System.Windows.Forms.RadioButton();
            this.rdbSecurityDir = new System.Windows.Forms.RadioButton();
            this.rdbOnlinedir = new System.Windows.Forms.RadioButton();
            this.lblHeadSearchTarger = new System.Windows.Forms.Label();
            this.btnPagingLast = new VELRINIX.VELRINIXImageLabelButton();
            this.btnPagingNext = new VELRINIX.VELRINIXImageLabelButton();
            this.btnPagingForword = new VELRINIX.VELRINIXImageLabelButton();
            this.btnPagingFirst = new VELRINIX.VELRINIXImageLabelButton();
            this.txtCurrentPage = new System.Windows.Forms.TextBox();
            this.lblPageSeparator = new System.Windows.Forms.Label();
            this.lblLastPage = new System.Windows.Forms.Label();
            this.lstFileList = new System.Windows.Forms.Panel();
            this.btnSearchFile = new VELRINIX.VELRINIXImageButton();
            this.btnClose = new VELRINIX.VELRINIXImageButton();
            this.btnSelectFileReg = new VELRINIX.VELRINIXImageButton();
            this.btnSelectFolderFileReg = new VELRINIX.VELRINIXImageButton();
            this.imgFileLarge = new System.Windows.Forms.ImageList(this.components);
            this.lstFileList2 = new System.Windows.Forms.Panel();
            this.pnlRetrieving = new System.Windows.Forms.Panel();
            this.lblRetrieving = new System.Windows.Forms.Label();
            this.picRetrieving = new System.Windows.Forms.PictureBox();
            this.lblAttention3 = new System.Windows.Forms.Label();
            this.picAttention3 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.pnlSearchInfo.SuspendLayout();
            this.pnlSearchTargerGroup2.SuspendLayout();
            this.pnlSearchTargerGroup.SuspendLayout();
            this.lstFileList2.SuspendLayout();
            this.pnlRetrieving.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRetrieving)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.picAttention3);
            this.panel1.Controls.Add(this.lblAttention3);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.lblMessage1);
            this.panel1.Controls.Add(this.pnlSearchInfo);
            this.panel1.Controls.Add(this.btnPagingLast);
            this.panel1.Controls.Add(this.btnPagingNext);
            this.panel1.Controls.Add(this.btnPagingForword);
            this.panel1.Controls.Add(this.btnPagingFirst);
            this.panel1.Controls.Add(this.txtCurrentPage);
            this.panel1.Controls.Add(this.lblPageSeparator);
            this.panel1.Controls.Add(this.lblLastPage);
            this.panel1.Controls.Add(this.lstFileList);
            this.panel1.Controls.Add(this.btnSearchFile);
            this.panel1.Location = new System.Drawing.Point(64, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(816, 500);
            this.panel1.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(69, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "ファイル登録";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage1
            // 
            this.lblMessage1.AutoSize = true;
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(21, 37);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(183, 12);
            this.lblMessage1.TabIndex = 2;
            this.lblMessage1.Text = "登録したいファイルを選択してください。";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSearchInfo
            // 
            this.pnlSearchInfo.BackColor = System.Drawing.Color.White;
            this.pnlSearchInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSearchInfo.BackgroundImage")));
            this.pnlSearchInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSearchInfo.Controls.Add(this.pnlSearchTargerGroup2);
            this.pnlSearchInfo.Controls.Add(this.pnlSearchTargerGroup);
            this.pnlSearchInfo.Controls.Add(this.lblHeadSearchTarger);
            this.pnlSearchInfo.Location = new System.Drawing.Point(31, 68);
            this.pnlSearchInfo.Name = "pnlSearchInfo";
            this.pnlSearchInfo.Size = new System.Drawing.Size(765, 214);
            this.pnlSearchInfo.TabIndex = 11;
            // 
            // pnlSearchTargerGroup2
            // 
            this.pnlSearchTargerGroup2.BackColor = System.Drawing.Color.White;
            this.pnlSearchTargerGroup2.Controls.Add(this.lblAttention2);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblDay2);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblMonth2);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblyear2);
            this.pnlSearchTargerGroup2.Controls.Add(this.cmbSaveBeforeDay);
            this.pnlSearchTargerGroup2.Controls.Add(this.cmbSaveBeforeMonth);
            this.pnlSearchTargerGroup2.Controls.Add(this.cmbSaveBeforeYear);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblDay1);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblMonth1);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblyear1);
            this.pnlSearchTargerGroup2.Controls.Add(this.cmbSaveAfterDay);
            this.pnlSearchTargerGroup2.Controls.Add(this.cmbSaveAfterMonth);
            this.pnlSearchTargerGroup2.Controls.Add(this.cmbSaveAfterYear);
            this.pnlSearchTargerGroup2.Controls.Add(this.btnSelectTag);
            this.pnlSearchTargerGroup2.Controls.Add(this.txtInputSearchName);
            this.pnlSearchTargerGroup2.Controls.Add(this.txtInputTag);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblSeparator1);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblHeadSave);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblHeadTag);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblHeadSearchName);
            this.pnlSearchTargerGroup2.Controls.Add(this.btnSearch);
            this.pnlSearchTargerGroup2.Location = new System.Drawing.Point(3, 86);
            this.pnlSearchTargerGroup2.Name = "pnlSearchTargerGroup2";
            this.pnlSearchTargerGroup2.Size = new System.Drawing.Size(759, 124);
            this.pnlSearchTargerGroup2.TabIndex = 32;
            // 
            // lblAttention2
            // 
            this.lblAttention2.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention2.ForeColor = System.Drawing.Color.Red;
            this.lblAttention2.Location = new System.Drawing.Point(20, 77);
            this.lblAttention2.Name = "lblAttention2";
            this.lblAttention2.Size = new System.Drawing.Size(274, 21);
            this.lblAttention2.TabIndex = 52;
            this.lblAttention2.Text = "※保存年月日のみを指定した検索は行えません。";
            this.lblAttention2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDay2
            // 
            this.lblDay2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDay2.AutoSize = true;
            this.lblDay2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDay2.Location = new System.Drawing.Point(285, 66);
            this.lblDay2.Name = "lblDay2";
            this.lblDay2.Size = new System.Drawing.Size(17, 12);
            this.lblDay2.TabIndex = 51;
            this.lblDay2.Text = "日";
            // 
            // lblMonth2
            // 
            this.lblMonth2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMonth2.AutoSize = true;
            this.lblMonth2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMonth2.Location = new System.Drawing.Point(230, 66);
            this.lblMonth2.Name = "lblMonth2";
            this.lblMonth2.Size = new System.Drawing.Size(17, 12);
            this.lblMonth2.TabIndex = 50;
            this.lblMonth2.Text = "月";
            // 
            // lblyear2
            // 
            this.lblyear2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblyear2.AutoSize = true;
            this.lblyear2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblyear2.Location = new System.Drawing.Point(175, 66);
            this.lblyear2.Name = "lblyear2";
            this.lblyear2.Size = new System.Drawing.Size(17, 12);
            this.lblyear2.TabIndex = 49;
            this.lblyear2.Text = "年";
            // 
            // cmbSaveBeforeDay
            // 
            this.cmbSaveBeforeDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveBeforeDay.FormattingEnabled = true;
            this.cmbSaveBeforeDay.Location = new System.Drawing.Point(247, 56);
            this.cmbSaveBeforeDay.Name = "cmbSaveBeforeDay";
            this.cmbSaveBeforeDay.Size = new System.Drawing.Size(38, 20);
            this.cmbSaveBeforeDay.TabIndex = 48;
            // 
            // cmbSaveBeforeMonth
            // 
            this.cmbSaveBeforeMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveBeforeMonth.FormattingEnabled = true;
            this.cmbSaveBeforeMonth.Location = new System.Drawing.Point(192, 56);
            this.cmbSaveBeforeMonth.Name = "cmbSaveBeforeMonth";
            this.cmbSaveBeforeMonth.Size = new System.Drawing.Size(38, 20);
            this.cmbSaveBeforeMonth.TabIndex = 47;
            // 
            // cmbSaveBeforeYear
            // 
            this.cmbSaveBeforeYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveBeforeYear.FormattingEnabled = true;
            this.cmbSaveBeforeYear.Location = new System.Drawing.Point(125, 56);
            this.cmbSaveBeforeYear.Name = "cmbSaveBeforeYear";
            this.cmbSaveBeforeYear.Size = new System.Drawing.Size(50, 20);
            this.cmbSaveBeforeYear.TabIndex = 46;
            // 
            // lblDay1
            // 
            this.lblDay1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDay1.AutoSize = true;
            this.lblDay1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDay1.Location = new System.Drawing.Point(479, 66);
            this.lblDay1.Name = "lblDay1";
            this.lblDay1.Size = new System.Drawing.Size(17, 12);
            this.lblDay1.TabIndex = 45;
            this.lblDay1.Text = "日";
            // 
            // lblMonth1
            // 
            this.lblMonth1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMonth1.AutoSize = true;
            this.lblMonth1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMonth1.Location = new System.Drawing.Point(424, 66);
            this.lblMonth1.Name = "lblMonth1";
            this.lblMonth1.Size = new System.Drawing.Size(17, 12);
            this.lblMonth1.TabIndex = 44;
            this.lblMonth1.Text = "月";
            // 
            // lblyear1
            // 
            this.lblyear1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblyear1.AutoSize = true;
            this.lblyear1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblyear1.Location = new System.Drawing.Point(369, 66);
            this.lblyear1.Name = "lblyear1";
            this.lblyear1.Size = new System.Drawing.Size(17, 12);
            this.lblyear1.TabIndex = 43;
            this.lblyear1.Text = "年";
            // 
            // cmbSaveAfterDay
            // 
            this.cmbSaveAfterDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveAfterDay.FormattingEnabled = true;
            this.cmbSaveAfterDay.Location = new System.Drawing.Point(441, 56);
            this.cmbSaveAfterDay.Name = "cmbSaveAfterDay";
            this.cmbSaveAfterDay.Size = new System.Drawing.Size(38, 20);
            this.cmbSaveAfterDay.TabIndex = 42;
            // 
            // cmbSaveAfterMonth
            // 
            this.cmbSaveAfterMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveAfterMonth.FormattingEnabled = true;
            this.cmbSaveAfterMonth.Location = new System.Drawing.Point(386, 56);
            this.cmbSaveAfterMonth.Name = "cmbSaveAfterMonth";
            this.cmbSaveAfterMonth.Size = new System.Drawing.Size(38, 20);
            this.cmbSaveAfterMonth.TabIndex = 41;
            // 
            // cmbSaveAfterYear
            // 
            this.cmbSaveAfterYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveAfterYear.FormattingEnabled = true;
            this.cmbSaveAfterYear.Location = new System.Drawing.Point(319, 56);
            this.cmbSaveAfterYear.Name = "cmbSaveAfterYear";
            this.cmbSaveAfterYear.Size = new System.Drawing.Size(50, 20);
            this.cmbSaveAfterYear.TabIndex = 40;
            // 
            // btnSelectTag
            // 
            this.btnSelectTag.AutoSize = true;
            this.btnSelectTag.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSelectTag.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectTag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectTag.FlatAppearance.BorderSize = 0;
            this.btnSelectTag.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelectTag.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelectTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectTag.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectTag.Image")));
            this.btnSelectTag.ImageHover = null;
            this.btnSelectTag.ImageInvalid = null;
            this.btnSelectTag.ImageNormal = null;
            this.btnSelectTag.Location = new System.Drawing.Point(412, 23);
            this.btnSelectTag.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectTag.Name = "btnSelectTag";
            this.btnSelectTag.Size = new System.Drawing.Size(158, 30);
            this.btnSelectTag.TabIndex = 33;
            this.btnSelectTag.UseVisualStyleBackColor = false;
            this.btnSelectTag.Click += new System.EventHandler(this.btnSelectTag_Click);
            // 
            // txtInputSearchName
            // 
            this.txtInputSearchName.Location = new System.Drawing.Point(124, 5);
            this.txtInputSearchName.Name = "txtInputSearchName";
            this.txtInputSearchName.Size = new System.Drawing.Size(252, 19);
            this.txtInputSearchName.TabIndex = 37;
            this.txtInputSearchName.WatermarkText = null;
            this.txtInputSearchName.TextChanged += new System.EventHandler(this.Prop0231TextBox_TextChanged);
            // 
            // txtInputTag
            // 
            this.txtInputTag.Location = new System.Drawing.Point(124, 29);
            this.txtInputTag.Name = "txtInputTag";
            this.txtInputTag.Size = new System.Drawing.Size(252, 19);
            this.txtInputTag.TabIndex = 38;
            this.txtInputTag.TextChanged += new System.EventHandler(this.Prop0231TextBox_TextChanged);
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator1.AutoSize = true;
            this.lblSeparator1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSeparator1.Location = new System.Drawing.Point(302, 66);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new System.Drawing.Size(17, 12);
            this.lblSeparator1.TabIndex = 39;
            this.lblSeparator1.Text = "〜";
            // 
            // lblHeadSave
            // 
            this.lblHeadSave.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadSave.Location = new System.Drawing.Point(20, 56);
            this.lblHeadSave.Name = "lblHeadSave";
            this.lblHeadSave.Size = new System.Drawing.Size(98, 21);
            this.lblHeadSave.TabIndex = 36;
            this.lblHeadSave.Text = "保存年月日";
            this.lblHeadSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeadTag
            // 
            this.lblHeadTag.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadTag.Location = new System.Drawing.Point(20, 29);
            this.lblHeadTag.Name = "lblHeadTag";
            this.lblHeadTag.Size = new System.Drawing.Size(98, 21);
            this.lblHeadTag.TabIndex = 35;
            this.lblHeadTag.Text = "タグ";
            this.lblHeadTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeadSearchName
            // 
            this.lblHeadSearchName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadSearchName.Location = new System.Drawing.Point(20, 5);
            this.lblHeadSearchName.Name = "lblHeadSearchName";
            this.lblHeadSearchName.Size = new System.Drawing.Size(98, 21);
            this.lblHeadSearchName.TabIndex = 34;
            this.lblHeadSearchName.Text = "検索名";
            this.lblHeadSearchName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageHover = null;
            this.btnSearch.ImageInvalid = null;
            this.btnSearch.ImageNormal = null;
            this.btnSearch.Location = new System.Drawing.Point(313, 74);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(139, 49);
            this.btnSearch.TabIndex = 32;
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnlSearchTargerGroup
            // 
            this.pnlSearchTargerGroup.BackColor = System.Drawing.Color.White;
            this.pnlSearchTargerGroup.Controls.Add(this.chkMyFolder);
            this.pnlSearchTargerGroup.Controls.Add(this.chkGroupFolder);
            this.pnlSearchTargerGroup.Controls.Add(this.lblAttention1);
            this.pnlSearchTargerGroup.Controls.Add(this.lblSupplement1);
            this.pnlSearchTargerGroup.Controls.Add(this.cmbSoftFomat);
            this.pnlSearchTargerGroup.Controls.Add(this.rdbAgreementFolder);
            this.pnlSearchTargerGroup.Controls.Add(this.rdbSecurityDir);
            this.pnlSearchTargerGroup.Controls.Add(this.rdbOnlinedir);
            this.pnlSearchTargerGroup.Location = new System.Drawing.Point(120, 5);
            this.pnlSearchTargerGroup.Name = "pnlSearchTargerGroup";
            this.pnlSearchTargerGroup.Size = new System.Drawing.Size(614, 78);
            this.pnlSearchTargerGroup.TabIndex = 17;
            // 
            // chkMyFolder
            // 
            this.chkMyFolder.AutoSize = true;
            this.chkMyFolder.Location = new System.Drawing.Point(154, 9);
            this.chkMyFolder.Name = "chkMyFolder";
            this.chkMyFolder.Size = new System.Drawing.Size(77, 16);
            this.chkMyFolder.TabIndex = 22;
            this.chkMyFolder.Text = "マイフォルダ";
            this.chkMyFolder.UseVisualStyleBackColor = true;
            this.chkMyFolder.Click += new System.EventHandler(this.Prop0231CheckBox_Click);
            // 
            // chkGroupFolder
            // 
            this.chkGroupFolder.AutoSize = true;
            this.chkGroupFolder.Location = new System.Drawing.Point(275, 9);
            this.chkGroupFolder.Name = "chkGroupFolder";
            this.chkGroupFolder.Size = new System.Drawing.Size(97, 16);
            this.chkGroupFolder.TabIndex = 21;
            this.chkGroupFolder.Text = "グループフォルダ";
            this.chkGroupFolder.UseVisualStyleBackColor = true;
            this.chkGroupFolder.CheckedChanged += new System.EventHandler(this.Prop0231CheckBox_Click);
            // 
            // lblAttention1
            // 
            this.lblAttention1.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention1.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1.Location = new System.Drawing.Point(261, 29);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.Size = new System.Drawing.Size(274, 21);
            this.lblAttention1.TabIndex = 20;
            this.lblAttention1.Text = "※自身の手動バックアップのみが検索対象となります。";
            this.lblAttention1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupplement1
            // 
            this.lblSupplement1.BackColor = System.Drawing.Color.Transparent;
            this.lblSupplement1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSupplement1.Location = new System.Drawing.Point(154, 29);
            this.lblSupplement1.Name = "lblSupplement1";
            this.lblSupplement1.Size = new System.Drawing.Size(98, 21);
            this.lblSupplement1.TabIndex = 18;
            this.lblSupplement1.Text = "手動バックアップ";
            this.lblSupplement1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSoftFomat
            // 
            this.cmbSoftFomat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoftFomat.FormattingEnabled = true;
            this.cmbSoftFomat.Location = new System.Drawing.Point(154, 52);
            this.cmbSoftFomat.Name = "cmbSoftFomat";
            this.cmbSoftFomat.Size = new System.Drawing.Size(261, 20);
            this.cmbSoftFomat.TabIndex = 17;
            this.cmbSoftFomat.TextChanged += new System.EventHandler(this.cmbSoftFomat_TextChanged);
            // 
            // rdbAgreementFolder
            // 
            this.rdbAgreementFolder.AutoSize = true;
            this.rdbAgreementFolder.Location = new System.Drawing.Point(5, 53);
            this.rdbAgreementFolder.Name = "rdbAgreementFolder";
            this.rdbAgreementFolder.Size = new System.Drawing.Size(130, 16);
            this.rdbAgreementFolder.TabIndex = 13;
            this.rdbAgreementFolder.TabStop = true;
            this.rdbAgreementFolder.Text = "契約者間同期フォルダ";
            this.rdbAgreementFolder.UseVisualStyleBackColor = true;
            this.rdbAgreementFolder.Click += new System.EventHandler(this.Prop0231RadioButton_Click);
            // 
            // rdbSecurityDir
            // 
            this.rdbSecurityDir.AutoSize = true;
            this.rdbSecurityDir.Location = new System.Drawing.Point(5, 31);
            this.rdbSecurityDir.Name = "rdbSecurityDir";
            this.rdbSecurityDir.Size = new System.Drawing.Size(145, 16);
            this.rdbSecurityDir.TabIndex = 14;
            this.rdbSecurityDir.TabStop = true;
            this.rdbSecurityDir.Text = "セキュリティ領域（フォルダ）";
            this.rdbSecurityDir.UseVisualStyleBackColor = true;
            this.rdbSecurityDir.Click += new System.EventHandler(this.Prop0231RadioButton_Click);
            // 
            // rdbOnlinedir
            // 
            this.rdbOnlinedir.AutoSize = true;
            this.rdbOnlinedir.Location = new System.Drawing.Point(5, 9);
            this.rdbOnlinedir.Name = "rdbOnlinedir";
            this.rdbOnlinedir.Size = new System.Drawing.Size(113, 16);
            this.rdbOnlinedir.TabIndex = 12;
            this.rdbOnlinedir.TabStop = true;
            this.rdbOnlinedir.Text = "オンラインストレージ";
            this.rdbOnlinedir.UseVisualStyleBackColor = true;
            this.rdbOnlinedir.Click += new System.EventHandler(this.Prop0231RadioButton_Click);
            // 
            // lblHeadSearchTarger
            // 
            this.lblHeadSearchTarger.BackColor = System.Drawing.Color.Transparent;
            this.lblHeadSearchTarger.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadSearchTarger.Location = new System.Drawing.Point(20, 10);
            this.lblHeadSearchTarger.Name = "lblHeadSearchTarger";
            this.lblHeadSearchTarger.Size = new System.Drawing.Size(98, 21);
            this.lblHeadSearchTarger.TabIndex = 2;
            this.lblHeadSearchTarger.Text = "検索対象";
            this.lblHeadSearchTarger.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPagingLast
            // 
            this.btnPagingLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagingLast.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagingLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagingLast.Image = ((System.Drawing.Image)(resources.GetObject("btnPagingLast.Image")));
            this.btnPagingLast.ImageHover = null;
            this.btnPagingLast.ImageInvalid = null;
            this.btnPagingLast.ImageNormal = null;
            this.btnPagingLast.Location = new System.Drawing.Point(725, 467);
            this.btnPagingLast.Margin = new System.Windows.Forms.Padding(0);
            this.btnPagingLast.Name = "btnPagingLast";
            this.btnPagingLast.Size = new System.Drawing.Size(73, 25);
            this.btnPagingLast.TabIndex = 4;
            this.btnPagingLast.Click += new System.EventHandler(this.btnPagingLast_Click);
            // 
            // btnPagingNext
            // 
            this.btnPagingNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagingNext.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagingNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagingNext.Image = ((System.Drawing.Image)(resources.GetObject("btnPagingNext.Image")));
            this.btnPagingNext.ImageHover = null;
            this.btnPagingNext.ImageInvalid = null;
            this.btnPagingNext.ImageNormal = null;
            this.btnPagingNext.Location = new System.Drawing.Point(668, 467);
            this.btnPagingNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnPagingNext.Name = "btnPagingNext";
            this.btnPagingNext.Size = new System.Drawing.Size(53, 25);
            this.btnPagingNext.TabIndex = 3;
            this.btnPagingNext.Click += new System.EventHandler(this.btnPagingNext_Click);
            // 
            // btnPagingForword
            // 
            this.btnPagingForword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagingForword.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingForword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagingForword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagingForword.Image = ((System.Drawing.Image)(resources.GetObject("btnPagingForword.Image")));
            this.btnPagingForword.ImageHover = null;
            this.btnPagingForword.ImageInvalid = null;
            this.btnPagingForword.ImageNormal = null;
            this.btnPagingForword.Location = new System.Drawing.Point(516, 467);
            this.btnPagingForword.Margin = new System.Windows.Forms.Padding(0);
            this.btnPagingForword.Name = "btnPagingForword";
            this.btnPagingForword.Size = new System.Drawing.Size(53, 25);
            this.btnPagingForword.TabIndex = 2;
            this.btnPagingForword.Click += new System.EventHandler(this.btnPagingForword_Click);
            // 
            // btnPagingFirst
            // 
            this.btnPagingFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagingFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagingFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagingFirst.Image = ((System.Drawing.Image)(resources.GetObject("btnPagingFirst.Image")));
            this.btnPagingFirst.ImageHover = null;
            this.btnPagingFirst.ImageInvalid = null;
            this.btnPagingFirst.ImageNormal = null;
            this.btnPagingFirst.Location = new System.Drawing.Point(438, 467);
            this.btnPagingFirst.Margin = new System.Windows.Forms.Padding(0);
            this.btnPagingFirst.Name = "btnPagingFirst";
            this.btnPagingFirst.Size = new System.Drawing.Size(73, 25);
            this.btnPagingFirst.TabIndex = 1;
            this.btnPagingFirst.Click += new System.EventHandler(this.btnPagingFirst_Click);
            // 
            // txtCurrentPage
            // 
            this.txtCurrentPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrentPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCurrentPage.Location = new System.Drawing.Point(574, 470);
            this.txtCurrentPage.MaxLength = 4;
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new System.Drawing.Size(32, 19);
            this.txtCurrentPage.TabIndex = 6;
            this.txtCurrentPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCurrentPage_KeyDown);
            this.txtCurrentPage.Leave += new System.EventHandler(this.txtCurrentPage_Leave);
            // 
            // lblPageSeparator
            // 
            this.lblPageSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageSeparator.AutoSize = true;
            this.lblPageSeparator.BackColor = System.Drawing.Color.Transparent;
            this.lblPageSeparator.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPageSeparator.Location = new System.Drawing.Point(610, 474);
            this.lblPageSeparator.Name = "lblPageSeparator";
            this.lblPageSeparator.Size = new System.Drawing.Size(17, 12);
            this.lblPageSeparator.TabIndex = 5;
            this.lblPageSeparator.Text = "／";
            // 
            // lblLastPage
            // 
            this.lblLastPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastPage.AutoSize = true;
            this.lblLastPage.BackColor = System.Drawing.Color.Transparent;
            this.lblLastPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLastPage.Location = new System.Drawing.Point(632, 473);
            this.lblLastPage.Name = "lblLastPage";
            this.lblLastPage.Size = new System.Drawing.Size(29, 12);
            this.lblLastPage.TabIndex = 7;
            this.lblLastPage.Text = "9999";
            // 
            // lstFileList
            // 
            this.lstFileList.BackColor = System.Drawing.Color.White;
            this.lstFileList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstFileList.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lstFileList.Location = new System.Drawing.Point(31, 292);
            this.lstFileList.Name = "lstFileList";
            this.lstFileList.Size = new System.Drawing.Size(762, 161);
            this.lstFileList.TabIndex = 8;
            // 
            // btnSearchFile
            // 
            this.btnSearchFile.AutoSize = true;
            this.btnSearchFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSearchFile.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchFile.FlatAppearance.BorderSize = 0;
            this.btnSearchFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSearchFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSearchFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchFile.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchFile.Image")));
            this.btnSearchFile.ImageHover = null;
            this.btnSearchFile.ImageInvalid = null;
            this.btnSearchFile.ImageNormal = null;
            this.btnSearchFile.Location = new System.Drawing.Point(623, 8);
            this.btnSearchFile.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearchFile.Name = "btnSearchFile";
            this.btnSearchFile.Size = new System.Drawing.Size(178, 43);
            this.btnSearchFile.TabIndex = 0;
            this.btnSearchFile.UseVisualStyleBackColor = false;
            this.btnSearchFile.Click += new System.EventHandler(this.btnSearchFile_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = null;
            this.btnClose.ImageInvalid = null;
            this.btnClose.ImageNormal = null;
            this.btnClose.Location = new System.Drawing.Point(60, 532);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(138, 43);
            this.btnClose.TabIndex = 91;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSelectFileReg
            // 
            this.btnSelectFileReg.AutoSize = true;
            this.btnSelectFileReg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSelectFileReg.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectFileReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectFileReg.FlatAppearance.BorderSize = 0;
            this.btnSelectFileReg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelectFileReg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelectFileReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFileReg.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectFileReg.Image")));
            this.btnSelectFileReg.ImageHover = null;
            this.btnSelectFileReg.ImageInvalid = null;
            this.btnSelectFileReg.ImageNormal = null;
            this.btnSelectFileReg.Location = new System.Drawing.Point(724, 532);
            this.btnSelectFileReg.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectFileReg.Name = "btnSelectFileReg";
            this.btnSelectFileReg.Size = new System.Drawing.Size(158, 43);
            this.btnSelectFileReg.TabIndex = 92;
            this.btnSelectFileReg.UseVisualStyleBackColor = false;
            this.btnSelectFileReg.Click += new System.EventHandler(this.btnSelectFileReg_Click);
            // 
            // btnSelectFolderFileReg
            // 
            this.btnSelectFolderFileReg.AutoSize = true;
            this.btnSelectFolderFileReg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSelectFolderFileReg.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectFolderFileReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectFolderFileReg.FlatAppearance.BorderSize = 0;
            this.btnSelectFolderFileReg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelectFolderFileReg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelectFolderFileReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFolderFileReg.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectFolderFileReg.Image")));
            this.btnSelectFolderFileReg.ImageHover = null;
            this.btnSelectFolderFileReg.ImageInvalid = null;
            this.btnSelectFolderFileReg.ImageNormal = null;
            this.btnSelectFolderFileReg.Location = new System.Drawing.Point(724, 532);
            this.btnSelectFolderFileReg.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectFolderFileReg.Name = "btnSelectFolderFileReg";
            this.btnSelectFolderFileReg.Size = new System.Drawing.Size(158, 43);
            this.btnSelectFolderFileReg.TabIndex = 93;
            this.btnSelectFolderFileReg.UseVisualStyleBackColor = false;
            this.btnSelectFolderFileReg.Click += new System.EventHandler(this.btnSelectFolderFileReg_Click);
            // 
            // imgFileLarge
            // 
            this.imgFileLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgFileLarge.ImageStream")));
            this.imgFileLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imgFileLarge.Images.SetKeyName(0, "icnOnlineStorage.png");
            this.imgFileLarge.Images.SetKeyName(1, "icnSecurityArea.png");
            this.imgFileLarge.Images.SetKeyName(2, "icnMyFolder.png");
            this.imgFileLarge.Images.SetKeyName(3, "icnGroupFolder.png");
            this.imgFileLarge.Images.SetKeyName(4, "icnSyncFolderRoot.png");
            this.imgFileLarge.Images.SetKeyName(5, "icnManualBackupFolder.png");
            this.imgFileLarge.Images.SetKeyName(6, "icnFolder.png");
            this.imgFileLarge.Images.SetKeyName(7, "icnFile.png");
            this.imgFileLarge.Images.SetKeyName(8, "icnExcel.png");
            this.imgFileLarge.Images.SetKeyName(9, "icnWord.png");
            this.imgFileLarge.Images.SetKeyName(10, "icnPdf.png");
            this.imgFileLarge.Images.SetKeyName(11, "icnPowerpoint.png");
            this.imgFileLarge.Images.SetKeyName(12, "icnMovie.png");
            this.imgFileLarge.Images.SetKeyName(13, "icnSound.png");
            this.imgFileLarge.Images.SetKeyName(14, "icnImage.png");
            // 
            // lstFileList2
            // 
            this.lstFileList2.AutoScroll = true;
            this.lstFileList2.BackColor = System.Drawing.Color.White;
            this.lstFileList2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstFileList2.Controls.Add(this.pnlRetrieving);
            this.lstFileList2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lstFileList2.Location = new System.Drawing.Point(0, 0);
            this.lstFileList2.Name = "lstFileList2";
            this.lstFileList2.Size = new System.Drawing.Size(944, 602);
            this.lstFileList2.TabIndex = 94;
            // 
            // pnlRetrieving
            // 
            this.pnlRetrieving.Controls.Add(this.lblRetrieving);
            this.pnlRetrieving.Controls.Add(this.picRetrieving);
            this.pnlRetrieving.Location = new System.Drawing.Point(326, 222);
            this.pnlRetrieving.Name = "pnlRetrieving";
            this.pnlRetrieving.Size = new System.Drawing.Size(300, 156);
            this.pnlRetrieving.TabIndex = 4;
            this.pnlRetrieving.Visible = false;
            // 
            // lblRetrieving
            // 
            this.lblRetrieving.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblRetrieving.Location = new System.Drawing.Point(102, 131);
            this.lblRetrieving.Name = "lblRetrieving";
            this.lblRetrieving.Size = new System.Drawing.Size(80, 16);
            this.lblRetrieving.TabIndex = 1;
            this.lblRetrieving.Text = "取得中";
            this.lblRetrieving.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRetrieving.Visible = false;
            // 
            // picRetrieving
            // 
            this.picRetrieving.Image = ((System.Drawing.Image)(resources.GetObject("picRetrieving.Image")));
            this.picRetrieving.Location = new System.Drawing.Point(102, 7);
            this.picRetrieving.Name = "picRetrieving";
            this.picRetrieving.Size = new System.Drawing.Size(80, 80);
            this.picRetrieving.TabIndex = 0;
            this.picRetrieving.TabStop = false;
            this.picRetrieving.Visible = false;
            // 
            // lblAttention3
            // 
            this.lblAttention3.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention3.ForeColor = System.Drawing.Color.Red;
            this.lblAttention3.Location = new System.Drawing.Point(34, 466);
            this.lblAttention3.Name = "lblAttention3";
            this.lblAttention3.Size = new System.Drawing.Size(274, 21);
            this.lblAttention3.TabIndex = 53;
            this.lblAttention3.Text = "※背景が      (灰色)のファイルは登録できません。";
            this.lblAttention3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picAttention3
            // 
            this.picAttention3.BackColor = System.Drawing.Color.DarkGray;
            this.picAttention3.Location = new System.Drawing.Point(86, 467);
            this.picAttention3.Name = "picAttention3";
            this.picAttention3.Size = new System.Drawing.Size(16, 16);
            this.picAttention3.TabIndex = 54;
            this.picAttention3.TabStop = false;
            // 
            // FBSPROP0231
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnSelectFolderFileReg);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSelectFileReg);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lstFileList2);
            this.Name = "FBSPROP0231";
            this.ShowIcon = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXProp0231_FormClosing);
            this.Load += new System.EventHandler(this.FBSPROP0231Form_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSearchInfo.ResumeLayout(false);
            this.pnlSearchTargerGroup2.ResumeLayout(false);
            this.pnlSearchTargerGroup2.PerformLayout();
            this.pnlSearchTargerGroup.ResumeLayout(false);
            this.pnlSearchTargerGroup.PerformLayout();
            this.lstFileList2.ResumeLayout(false);
            this.pnlRetrieving.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRetrieving)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer container that owns imgFileLarge; ReleaseMembers disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label lblTitle;
        private Label lblMessage1;
        private Panel pnlSearchInfo;
        private Panel pnlSearchTargerGroup;
        private RadioButton rdbOnlinedir;
        private CheckBox chkMyFolder;
        private CheckBox chkGroupFolder;
        private RadioButton rdbSecurityDir;
        private Label lblSupplement1;
        private Label lblAttention1;
        private RadioButton rdbAgreementFolder;
        private ComboBox cmbSoftFomat;
        private Label lblHeadSearchTarger;
        private Panel pnlSearchTargerGroup2;
        private Label lblAttention2;
        private Label lblHeadSearchName;
        private Label lblHeadTag;
        private Label lblHeadSave;
        private BratadexPlaceholderTextBox txtInputSearchName;
        private TextBox txtInputTag;
        private ComboBox cmbSaveBeforeYear;
        private Label lblyear1;
        private ComboBox cmbSaveBeforeMonth;
        private Label lblMonth1;
        private ComboBox cmbSaveBeforeDay;
        private Label lblDay1;
        private Label lblSeparator1;
        private ComboBox cmbSaveAfterYear;
        private Label lblyear2;
        private ComboBox cmbSaveAfterMonth;
        private Label lblMonth2;
        private ComboBox cmbSaveAfterDay;
        private Label lblDay2;
        /// <summary>
        /// Hosts the list view built by dispFileList. Its controls are cleared before each new
        /// search and page move.
        /// </summary>
        private Panel lstFileList;

        /// <summary>
        /// Shows the page offset plus one. The designer limits it to 4 characters.
        /// </summary>
        private TextBox txtCurrentPage;
        private Label lblPageSeparator;
        private Label lblLastPage;
        private VELRINIX.VELRINIXImageButton btnSelectTag;
        private VELRINIX.VELRINIXImageLabelButton btnSearch;
        private VELRINIX.VELRINIXImageButton btnSearchFile;
        private VELRINIX.VELRINIXImageButton btnClose;
        private VELRINIX.VELRINIXImageButton btnSelectFileReg;
        private VELRINIX.VELRINIXImageButton btnSelectFolderFileReg;
        private VELRINIX.VELRINIXImageLabelButton btnPagingLast;
        private VELRINIX.VELRINIXImageLabelButton btnPagingNext;
        private VELRINIX.VELRINIXImageLabelButton btnPagingForword;
        private VELRINIX.VELRINIXImageLabelButton btnPagingFirst;
        /// <summary>
        /// Fifteen designer icons with keys 0 to 14. sub_ResetFileLarge rebuilds exactly this order
        /// when the count grows past 15.
        /// </summary>
        private ImageList imgFileLarge;
        /// <summary>
        /// Full-window overlay used by ShowProcessing and HideProcessing.
        /// </summary>
        private Panel lstFileList2;
        private Panel pnlRetrieving;
        private Label lblRetrieving;
        private PictureBox picRetrieving;
        /// <summary>
        /// The latest list view built by dispFileList, replaced on each rebuild.
        /// </summary>
        private ListView m_lvCurrFile = null;
        /// <summary>
        /// Shown only in registration mode (lCallFlg 2), together with picAttention3 as the grey
        /// sample.
        /// </summary>
        private Label lblAttention3;
        private PictureBox picAttention3;


        #region フォーム イベント処理

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {

            // 非同期スレッドの中で一つでも動いていたら処理はできない
            int iProcessing = GetBusyThreadIndex();
            // Closing is ignored while the sync folder list or a search is still running.
            if (iProcessing != 0)
            {
                // Returning here keeps the dialog open while the sync folder list or a search is
                // still running.
                return;
            }

            // Pending requests are cancelled before the dialog closes with 9999.
            Prop0231Cancel();

            // 068/065P_ファイル保存/69P_ファイルの保存/72Pログアウト/016P_共通の処理
            closeSelf(false, 9999, false);
        }

        /// <summary>
        /// 「検索ファイル」ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchFile_Click(object sender, EventArgs e)
        {
            // 非同期スレッドの中で一つでも動いていたら処理はできない
            int iProcessing = GetBusyThreadIndex();
            // Same busy guard as the close button.
            if (iProcessing != 0)
            {
                return;
            }

            // Closes with the same value 75 as a double-click on a folder.
            Prop0231Cancel();

            // 106P_ファイル登録/71P_ファイルの選択/72Pログアウト/016P_共通の処理
            closeSelf(false, 75, false);
        }

        /// <summary>
        /// 「検索」ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Holds the code from the pre-search check; 0 means the search may go ahead.
            int lRet = 0;
            int iProcessing = GetBusyThreadIndex();
            // A search cannot start while the sync folder list or another search is running.
            if (iProcessing != 0)
            {
                return;
            }

            // ボタン押下事前チェック
            lRet = btnSearchClickBeforCheck();

            // A nonzero code from btnSearchClickBeforCheck goes to Prop0231Error_Common1, which
            // shows it and closes the dialog for 9006, 1132 or 1133.
            if (0 != lRet)
            {
                // 共通エラー処理
                Prop0231Error_Common1(lRet);
                return;
            }

            // The old list view is removed so no stale results show while the new search runs.
            if (this.lstFileList.Controls.Count != 0)
            {
                // Clearing removes the list view, so its selection handler no longer fires for old
                // items.
                this.lstFileList.Controls.Clear();
            }

            // A new search always starts at the first page. Mode 0 also reads the search
            // conditions from the input fields again.
            lPageOffset = 0;

            // Mode 0 also resets the result count and shows the processing overlay before the
            // request.
            btnSearchExce(0);

            return;
        }

        /// <summary>
        /// 登録するタグの選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectTag_Click(object sender, EventArgs e)
        {

            // ローカル変数定義
            int lRet = 0;
            // Same busy guard as the other buttons.
            Int32 iProcessing;

            // 非同期スレッドの中で一つでも動いていたら処理はできない
            iProcessing = GetBusyThreadIndex();
            if (iProcessing != 0)
            {
                // Returning here leaves the form visible and the tag screen unopened.
                return;
            }

            // キャンセル処理
            Prop0231Cancel();

            // 106P_ファイル登録/76P_文書情報更新/75P_検索情報入力/72Pログアウト/016P_共通の処理
            hideSelf();
            // The form is hidden while the tag screen (76) is open. closedVELRINIXProp0232Screen
            // shows it again.
            lRet = openMyNumberProp0232Screen(76);

            // Error codes 9006, 1132 and 1133 from opening the screen close this dialog through
            // Prop0231Error_Common1.
            if (0 != lRet)
            {
                // 共通エラー処理
                Prop0231Error_Common1(lRet);
            }

            // The tag text is filled later by closedVELRINIXProp0232Screen, not here.
            return;
        }

        /// <summary>
        /// 最初のページ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPagingFirst_Click(object sender, EventArgs e)
        {
            // The return value is not checked; Sub_btnPagingClick always returns 0.
            int lRet = 0;
            Int32 iProcessing;

            // 非同期スレッドの中で一つでも動いていたら処理はできない
            iProcessing = GetBusyThreadIndex();
            // Paging while a search runs would start a second request, so the click is ignored.
            if (iProcessing != 0)
            {
                return;
            }

            // 先頭ページのオフセット値
            lPageOffset = 0;

            // 画面表示制御
            lRet = Sub_btnPagingClick();

            // The new page arrives asynchronously.
            return;
        }

        /// <summary>
        /// 前ページに戻る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPagingForword_Click(object sender, EventArgs e)
        {
            int lRet = 0;
            Int32 iProcessing;

            // 非同期スレッドの中で一つでも動いていたら処理はできない
            iProcessing = GetBusyThreadIndex();
            // Busy guard as for the other paging buttons.
            if (iProcessing != 0)
            {
                return;
            }

            // 今のページから－１してオフセット取得
            if (0 > (this.lPageOffset - 1))
            {
                // On the first page (offset 0) the click does nothing.
                return;
            }

            // Example: offset 3 becomes 2, and the request then asks for 100 entries starting at
            // 200.
            lPageOffset = lPageOffset - 1;

            // 画面表示制御
            lRet = Sub_btnPagingClick();

            return;
        }

        /// <summary>
        /// 次のページへ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPagingNext_Click(object sender, EventArgs e)
        {
            int lRet = 0;
            Int32 iProcessing;

            // 非同期スレッドの中で一つでも動いていたら処理はできない
            iProcessing = GetBusyThreadIndex();
            // Busy guard as for the other paging buttons.
            if (iProcessing != 0)
            {
                return;
            }

            // MAXページ数が超えている
            if (this.lLastPage < (this.lPageOffset + 1))
            {
                // Example: lLastPage 4 and lPageOffset 4 gives 4 < 5, so there is no move past the
                // last page.
                return;
            }

            // 今のページから＋１してオフセット取得
            lPageOffset = lPageOffset + 1;

            // 画面表示制御
            lRet = Sub_btnPagingClick();

            // The new page arrives asynchronously.
            return;
        }

        /// <summary>
        /// 最終ページ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPagingLast_Click(object sender, EventArgs e)
        {
            int lRet = 0;
            Int32 iProcessing;

            // 非同期スレッドの中で一つでも動いていたら処理はできない
            iProcessing = GetBusyThreadIndex();
            // Busy guard as for the other paging buttons.
            if (iProcessing != 0)
            {
                return;
            }

            // Jumps straight to the stored last offset.
            lPageOffset = lLastPage;

            // 画面表示制御
            lRet = Sub_btnPagingClick();

            // Pressing it on the last page fetches that page again.
            return;
        }

        /// <summary>
        /// 現在ページでエンターキー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            // Holds the code from pageJump; nonzero means the jump failed.
            int lRet;
            string strCompCurrentPage = null;

            lRet = 0;

            if (Keys.Return == e.KeyCode)
            {
                // An empty field is ignored.
                if (0 < (this.txtCurrentPage.Text).Length)
                {
                    // The field shows offset + 1. Entering the page already shown does nothing, so
                    // the same page is not fetched again.
                    strCompCurrentPage = Convert.ToString(lPageOffset + 1);

                    // The comparison is textual and ignores case. "03" differs from "3" and is
                    // handed to pageJump.
                    if (0 == String.Compare(this.txtCurrentPage.Text, strCompCurrentPage, true))
                    {
                        return;
                    }

                    // A nonzero return from pageJump is treated as failure.
                    lRet = this.pageJump();

                    if (0 != lRet)
                    {
                        // After a failed jump, the field is reset to the page currently shown
                        // before the error is displayed.
                        this.txtCurrentPage.Text = Convert.ToString(lPageOffset + 1);

                        // 共通エラー処理
                        Prop0231Error_Common1(lRet);
                    }
                }
            }

            // Keys other than Return are ignored.
            return;
        }

        /// <summary>
        /// 現在ページでフォーカスアウト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCurrentPage_Leave(object sender, EventArgs e)
        {
            // Mirrors the Enter handler, so a typed page also takes effect when focus moves away.
            int lRet;
            string strCompCurrentPage = null;

            lRet = 0;

            // An empty field is ignored here as well.
            if (0 < (this.txtCurrentPage.Text).Length)
            {
                strCompCurrentPage = Convert.ToString(lPageOffset + 1);

                if (0 == String.Compare(this.txtCurrentPage.Text, strCompCurrentPage, true))
                {
                    return;
                }

                lRet = this.pageJump();

                if (0 != lRet)
                {
                    // Resetting the text first means the field shows the current page again once
                    // the error is shown.
                    this.txtCurrentPage.Text = Convert.ToString(lPageOffset + 1);

                    // 共通エラー処理
                    Prop0231Error_Common1(lRet);
                }
            }

            return;
        }


        /// <summary>
        /// 共通エラー処理
        /// </summary>
        /// <param name="lErrorCode">エラー識別情報</param>
        private unsafe void Prop0231Error_Common1(int lErrorCode)
        {
            // The processing panel is hidden first, so the error does not appear behind it.
            if (bReFreshFlg)
            {
                // 処理中画面の非表示化
                this.HideProcessing();

                // Cleared so a later error or load does not hide the overlay a second time.
                bReFreshFlg = false;
            }

            // セッションチェックNGで強制ログアウト中の場合はエラー表示しない
            if ((9006 != lErrorCode) || (*(byte*)m_p_bForceLogout == 0))
            {
                // Errors other than 9006 are always displayed. 9006 is displayed only when the
                // byte at m_p_bForceLogout is zero.
                VELRINIXCommon.displayError(lErrorCode);
            }

            // Errors 9006, 1132 and 1133 also close this dialog with 5.
            if (9006 == lErrorCode)
            {
                // All three codes close with the same arguments (true, 5); every other code leaves
                // the dialog open.
                closeSelf(true, 5);
            }
            else if (1132 == lErrorCode)
            {
                closeSelf(true, 5);
            }
            else if (1133 == lErrorCode)
            {
                closeSelf(true, 5);
            }
        }

        #endregion 

        /// <summary>
        /// Set by the double-click handler just before it closes with 75. btnSearchFile_Click also
        /// closes with 75 without setting it.
        /// </summary>
        private FBSPROP0231_DoubleClickedItemData m_DblClickedItemData;
        private void closedVELRINIXProp0232Screen(object sender, FormClosedEventArgs e)
        {

            // 破棄された場合は処理なし
            if (this.IsDisposed)
            {
                // The child may close after this form has been disposed, so the handler then does
                // nothing.
                return;
            }


            // Whether the child reported its parent should close, which the tag handling below
            // treats as a confirmed selection.
            bool bParentClose = false;
            int lOpenFormId = 0;

            // 子画面の表示位置を取得し、設定
            Point ptChild = m_p_cProp0232.Location;

            // 親ウィンドウの再表示
            Location = ptChild;
            // The form takes the child's position, so it reappears where the user left the child.
            setLocation(m_p_cProp0232.Location);

            // 親ウィンドウクローズフラグ保存
            bParentClose = m_p_cProp0232.getParentClose();
            // The child's open form ID tells which screen closed; 76 is the tag screen opened by
            // btnSelectTag_Click.
            lOpenFormId = m_p_cProp0232.getOpenFormId();


            // 親ウィンドウ表示
            activateSelf();

            // タグ選択画面で確定された場合、入力タグを反映する
            if (true == bParentClose &&
                76 == lOpenFormId)
            {
                // Only a confirmed tag screen (ID 76) overwrites the tag field. Setting Text fires
                // Prop0231TextBox_TextChanged, which recomputes the search button.
                txtInputTag.Text = m_p_cProp0232.GetInputTagList();
            }


            // カレント画面情報開放
            if (null != m_p_cProp0232)
            {
                (m_p_cProp0232 as IDisposable).Dispose();
                // Cleared after dispose so the field no longer refers to the closed child.
                m_p_cProp0232 = null;
            }

            return;
        }
        /// <summary>
        /// 候補取得
        /// </summary>
        /// <param name="strFileId"></param>
        private void Prop0231GetContractorList_Request(
                                                            string strFileId)
        {
            // Any previous request is cancelled before a new one is created.
            if (m_GetContractorList != null)
            {
                // Unlike Prop0231Cancel, this cancels without checking busy state and without
                // setting bContractorCancelFlg.
                m_GetContractorList.AsyncCancel();
            }

            // ファイルフォルダ一覧要求（VELRINIX00030）インタフェース制御に対するリンク情報変更
            m_GetContractorList = new CInterfaceGetFileFolderList();

            // The handler must be attached before AsyncRequest so the result is not missed.
            m_GetContractorList.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(Prop0231GetContractorList_AsyncRequestRetrieved);

            // Session and terminal IDs travel with the request.
            m_GetContractorList.SessionId = m_strSessionId;
            m_GetContractorList.TerminalAuthId = m_strTerminalAuthId;

            // 親ファイル（VELRINIX00030）変更
            m_GetContractorList.ParentFileId = strFileId;

            // ソート順 変更
            m_GetContractorList.OrderBy = OrderBy.Asc;

            // ソート種別の基準 変更
            m_GetContractorList.SortBy = SortBy.Default;

            // Limit
            m_GetContractorList.Limit = 0;

            // オフセット
            m_GetContractorList.Offset = 0;

            // 種別 変更
            m_GetContractorList.Kind = Kind.Folder;

            // セキュリティ領域除外
            m_GetContractorList.SecretDisable = 1;

            // 閲覧のみ領域除外
            m_GetContractorList.ViewOnlyDisable = 1;

            // ファイル配置閲覧のみ領域除外
            m_GetContractorList.FilePlacementViewOnlyDisable = 1;

            // FTP公開領域除外
            m_GetContractorList.FtpDisable = 1;

            // 契約者間同期フォルダ除外
            m_GetContractorList.SyncRootDisable = 0;

            // 契約者間同期フォルダ配下同期停止除外
            m_GetContractorList.SyncStopDisable = 1;

            // 契約者間同期フォルダ配下取消対象除外
            m_GetContractorList.SyncWithdrawalDisable = 1;

            // 契約者間同期フォルダ_配下フリースペース要求除外
            m_GetContractorList.SyncPlanfreeDisable = 1;

            // 非同期に（VELRINIX00030）リクエスト配信 変更
            m_GetContractorList.AsyncRequest();

            // The folders arrive in Prop0231GetContractorList_AsyncRequestRetrieved.
            return;
        }
        /// <summary>
        /// 検索
        /// </summary>
        /// <param name="lMode">モード</param>
        private void Prop0231SerchList_Request(int lMode)
        {

            // ローカル変数定義
            List<FolderType> pFolders = null;
            // Index over the split tag pieces.
            Int32 i;
            char[] achSplitDelimiter2;
            String[] aDelimitedTag = null;
            achSplitDelimiter2 = null;

            if (m_SearchList != null)
            {
                // An older search is cancelled before its object is replaced; bSearchCancelFlg is
                // not set here.
                m_SearchList.AsyncCancel();
            }

            // インタフェースの初期化
            m_SearchList = new CInterfaceFileSearch();
            // Each new search object gets the same result handler.
            m_SearchList.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(Prop0231SerchList_AsyncRequestRetrieved);

            // lSearchMode keeps whether this request was a new search (0) or a page move (1).
            lSearchMode = lMode;
            // セッションＩＤ
            m_SearchList.SessionId = m_strSessionId;
            // Session and terminal IDs travel with the request.
            m_SearchList.TerminalAuthId = m_strTerminalAuthId;
            // ソート順
            m_SearchList.OrderBy = OrderBy.Asc;
            // ソート種別の基準
            m_SearchList.SortBy = SortBy.Default;
            // Limit
            m_SearchList.Limit = 100;
            // オフセット
            m_SearchList.Offset = (lPageOffset * 100);
            // 種別
            m_SearchList.Kind = Kind.All;
            // 検索対象フォルダ
            m_SearchList.TargetFolder = null;

            // For 4 (sync folder), no folder type list is sent and only TargetFolderId limits the
            // search.
            if (4 != lTargetFloder)
            {
                // A new list is built per request from the saved lTargetFloder.
                pFolders = new List<FolderType>();
                if (0 == lTargetFloder)
                {
                    // Value 0 searches My and Group folders together.
                    pFolders.Add(FolderType.My);
                    pFolders.Add(FolderType.Group);
                }
                else if (1 == lTargetFloder)
                {
                    pFolders.Add(FolderType.My);
                }
                else if (2 == lTargetFloder)
                {
                    pFolders.Add(FolderType.Group);
                }
                else if (3 == lTargetFloder)
                {
                    pFolders.Add(FolderType.Backup);
                }

                // With -1 the list stays empty but is still sent.
                m_SearchList.TargetFolder = pFolders;
            }
            // 検索対象フォルダＩＤ
            m_SearchList.TargetFolderId = strTargetFolderId;
            // セキュリティ領域除外
            m_SearchList.SecretDisable = 0;
            // 同期フォルダ除外
            m_SearchList.SyncRootDisable = lSyncRootDisable;
            // 種別 変更
            m_SearchList.Kind = Kind.All;
            // キーワード
            m_SearchList.Keyword = strKeyword;

            // タグ設定
            if (String.IsNullOrEmpty(strTag))
            {
                // An empty tag string sends no tag filter at all rather than an empty list.
                m_SearchList.Tag = null;
            }
            else
            {
                m_SearchList.Tag = new List<string>();
                achSplitDelimiter2 = new char[] { ',' };
                // Example: "a, b,,c " splits into "a", " b", "" and "c "; trimming half-width
                // spaces gives tags a, b and c, and the empty piece is skipped.
                aDelimitedTag = strTag.Split(achSplitDelimiter2);

                char[] achSplitDelimiter3;
                achSplitDelimiter3 = new char[] { ' ' };
                String strSetTagData;

                for (i = 0; i < aDelimitedTag.Length; i++)
                {
                    // Only half-width spaces are trimmed, the same as in Sub_btnSearchEnabled.
                    strSetTagData = aDelimitedTag[i].Trim(achSplitDelimiter3);

                    // 入力タグが空の場合は次の要素へ
                    if (String.IsNullOrEmpty(strSetTagData))
                    {
                        continue;
                    }

                    // Tags are added in the order they were typed.
                    m_SearchList.Tag.Add(strSetTagData);
                }
            }

            // 前日付時間
            m_SearchList.FromDatetime = strBeDateTime;
            // 後日付時間
            m_SearchList.ToDatetime = strAfDateTime;
            // ファイル配置閲覧のみ領域除外
            m_SearchList.FilePlacementViewOnlyDisable = (0x01);
            // FTP公開領域除外
            m_SearchList.FtpDisable = (0x01);
            // 登録画面の場合、ファイルのみ対象とする
            if (2 == lCallFlg)
            {
                // Registration searches return files only; this replaces the Kind.All set above.
                m_SearchList.Kind = Kind.File;
            }

            // A new search resets the result count. A page move keeps it.
            if (lMode == 0)
            {
                // Page moves keep the count so the paging display stays the same across pages.
                m_nSearchResultCount = 0;
            }

            // 非同期に要求
            m_SearchList.AsyncRequest();

            // The result is handled in Prop0231SerchList_AsyncRequestRetrieved.
            return;
        }
        #region ラジオボタン押下1

        /// <summary>
        /// 検索対象のラジオボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Prop0231RadioButton_Click(object sender, EventArgs e)
        {
            // ローカル変数定義
            Boolean bRdbOnlinedir = true;
            // All three flags stay true; they are only compared with the Checked states.
            Boolean bRdbSecuritydir = true;
            Boolean bRdbAgreementFolder = true;

            // Tag input is enabled again on every click; only the sync folder branch disables it.
            lblHeadTag.Enabled = true;
            txtInputTag.Enabled = true;
            btnSelectTag.Enabled = true;

            // The flags are always true, so each test is simply whether that radio button is
            // checked.
            if (bRdbOnlinedir == rdbOnlinedir.Checked)
            {
                // Online storage lets the user choose My and Group folders; the sync folder combo
                // box is hidden.
                chkMyFolder.Enabled = true;
                chkGroupFolder.Enabled = true;
                cmbSoftFomat.Enabled = false;
                cmbSoftFomat.Visible = false;

                //レイアウト修正 20130710
                this.chkMyFolder.Checked = true;
                // Both boxes are checked, so a new search here defaults to My and Group together
                // (lTargetFloder 0).
                this.chkGroupFolder.Checked = true;
            }
            else if (bRdbSecuritydir == rdbSecurityDir.Checked)
            {
                // The security area has no folder choice, so both boxes are disabled and cleared.
                chkMyFolder.Enabled = false;
                chkGroupFolder.Enabled = false;
                cmbSoftFomat.Enabled = false;
                cmbSoftFomat.Visible = false;

                //レイアウト修正 20130710
                this.chkMyFolder.Checked = false;
                this.chkGroupFolder.Checked = false;
            }
            else if (bRdbAgreementFolder == rdbAgreementFolder.Checked)
            {
                // The sync folder target is chosen only from the combo box.
                chkMyFolder.Enabled = false;
                chkGroupFolder.Enabled = false;
                cmbSoftFomat.Enabled = true;
                cmbSoftFomat.Visible = true;

                //レイアウト修正 20130710
                this.chkMyFolder.Checked = false;
                this.chkGroupFolder.Checked = false;

                // レイアウト修正 20130626
                lblHeadTag.Enabled = false;
                // Tag search is not offered for the sync folder target.
                txtInputTag.Enabled = false;
                btnSelectTag.Enabled = false;

                // レイアウト修正 20130626
                txtInputTag.Text = null;
            }

            // Outside registration, the sync folder option and its combo box are always turned off
            // again after the choice above.
            if (2 != lCallFlg)
            {
                // For callers other than 2, the sync folder radio button and its combo box are
                // disabled after every click.
                rdbAgreementFolder.Enabled = false;
                cmbSoftFomat.Enabled = false;
                cmbSoftFomat.Visible = false;
                // The security area stays selectable for these callers.
                rdbSecurityDir.Enabled = true;
            }

            // The search button state is recomputed after every change of target.
            Sub_btnSearchEnabled();
        }
        #endregion

        #region 保存ファイル形式コンボボックスの変更
        /// <summary>
        /// 保存ファイル形式コンボボックスの変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Prop0231ComboBox_TextChanged(object sender, EventArgs e)
        {
            if (
                !(rdbOnlinedir.Checked) &&
                !(rdbSecurityDir.Checked) &&
                !(rdbAgreementFolder.Checked))
            {
                return;
            }

            return;
        }
        #endregion


        #region テキストボックス
        /// <summary>
        /// 検索名、キーワード、検索対象、前日付、後日付テキストに変更があった場合、行う処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Prop0231TextBox_TextChanged(object sender, EventArgs e)
        {
            // These flags stay true; !flag is false, so each test below holds when that radio
            // button is unchecked.
            Boolean bRdbOnlinedir = true;
            Boolean bRdbSecuritydir = true;
            Boolean bRdbAgreementFolder = true;

            // Returns only when no search target is checked. Otherwise the button state is
            // recomputed.
            if ((!bRdbOnlinedir == rdbOnlinedir.Checked) &&
                (!bRdbSecuritydir == rdbSecurityDir.Checked) &&
                (!bRdbAgreementFolder == rdbAgreementFolder.Checked))
            {
                return;
            }

            // Called after every edit of the name or tag field while a target is chosen.
            Sub_btnSearchEnabled();

            return;
        }

        #endregion

        /// <summary>
        /// Choosing a sync folder changes the combo text, so whether search is allowed is checked
        /// again.
        /// </summary>
        private void cmbSoftFomat_TextChanged(object sender, EventArgs e)
        {
            Sub_btnSearchEnabled();
        }

        private void Sub_btnSearchEnabled()
        {
            // The search button needs a name or at least one non-empty tag. Online storage also
            // needs a folder box checked, and the sync folder needs a combo entry selected. The
            // security area needs nothing more.
            char[] achSplitDelimiter;
            // Index over the tag pieces.
            Int32 i;
            bool bInputtag;
            String[] aDelimitedTag = null;
            String strCompInputName;
            String strCompInputTag;
            Boolean bRdbOnlinedir = true;
            Boolean bRdbAgreementFolder = true;

            achSplitDelimiter = null;
            aDelimitedTag = null;
            strCompInputName = null;
            strCompInputTag = null;

            // 検索対象が未選択の場合は処理しない
            if (!rdbOnlinedir.Checked
                && !rdbSecurityDir.Checked
                && !rdbAgreementFolder.Checked)
            {
                return;
            }

            // Only half-width spaces are trimmed, the same as when the search is sent.
            achSplitDelimiter = new char[] { ' ' };
            // The placeholder text box is read through its TextBox Text property.
            strCompInputName = ((System.Windows.Forms.TextBox)txtInputSearchName).Text.Trim(achSplitDelimiter);
            strCompInputTag = txtInputTag.Text.Trim(achSplitDelimiter);

            bInputtag = false;

            // A tag field such as ", ," contains no real tag and counts as empty.
            if (!(String.IsNullOrEmpty(strCompInputTag)))
            {
                aDelimitedTag = strCompInputTag.Split(new Char[] { ',' });

                for (i = 0; i < aDelimitedTag.Length; i++)
                {
                    if (!(String.IsNullOrEmpty(aDelimitedTag[i].Trim(achSplitDelimiter))))
                    {
                        bInputtag = true;
                        break;
                    }
                }
            }

            // Example: an empty name and tag " , " give bInputtag false, so the button is disabled
            // whatever the target.
            if (String.IsNullOrEmpty(strCompInputName) && !(bInputtag))
            {
                // 検索名・タグ共に未入力
                this.btnSearch.Enabled = false;
            }
            else if (bRdbOnlinedir == rdbOnlinedir.Checked)
            {
                // Online storage with neither folder box checked has nothing to search.
                if (false == chkMyFolder.Checked && false == chkGroupFolder.Checked)
                {
                    this.btnSearch.Enabled = false;
                }
                else
                {
                    this.btnSearch.Enabled = true;
                }
            }
            else if (bRdbAgreementFolder == rdbAgreementFolder.Checked)
            {
                // -1 means no sync folder is picked yet. btnSearchExce relies on this to index
                // m_lstContractDataList.
                if (-1 == this.cmbSoftFomat.SelectedIndex)
                {
                    this.btnSearch.Enabled = false;
                }
                else
                {
                    this.btnSearch.Enabled = true;
                }
            }
            else
            {
                // Security area: a name or tag is enough.
                this.btnSearch.Enabled = true;
            }

            // With no target chosen the button state is left as it was.
            return;
        }
        /// <summary>
        /// 表示領域に一覧を表示する
        /// </summary>
        /// <param name="lvFileList">表示領域</param>
        /// <param name="ListData">リストデータ</param>
        private unsafe void dispFileList(
            System.Windows.Forms.Panel lvFileList,
            List<CFolderFileListData> ListData)
        {
            // ローカル変数定義
            Bratadex.Ctrl.CDoubleBufferedListView pListView;
            int lItemIndex;                 // アイテムインデックス
            FBSPROP0231_ListViewItem item;  // リスト表示項目のインスタンスを作成
            String strClientFilePath;       // クライアントパス
            int lCount;                     // データサイズ
            CFolderFileListData folderfile = null;  //フォルダファイルリスト

            // Rebuilds the result view: the old list view is removed and a new one is filled with
            // up to 100 entries.
            item = null;

            // ファイルリスト表示

            // ＬＶクリア
            if (lvFileList.Controls.Count != 0)
            {
                // Clearing the panel removes the old list view from it.
                lvFileList.Controls.Clear();
            }

            char cLoginDataAuthority;
            string strLoginDataLoginId = null;
            string strLoginDataAccountId = null;
            string strFilePath = null;

            // 大きいアイコンのサイズを調整する
            int ImageListCount = imgFileLarge.Images.Count;
            // The designer list holds 15 built-in icons. Any extra images are cleared and the 15
            // icons are reloaded, so indices 0 to 14 keep their meaning.
            if (ImageListCount > 15)
            {
                // Only extra images are a reason to rebuild; at exactly 15 the list is left alone.
                sub_ResetFileLarge(imgFileLarge);
            }

            // A double-buffered list view is used; a new one is made for every display.
            pListView = new CDoubleBufferedListView();
            // Kept so the current list view stays reachable after it is placed in the panel.
            m_lvCurrFile = pListView;
            // 大きいアイコン用のImageListをセットする。
            pListView.LargeImageList = imgFileLarge;
            // ビューリストアップされるアイコン
            pListView.Sorting = SortOrder.None;
            // ビューを「Large」に指定する
            pListView.View = View.LargeIcon;
            // The sorter is attached while Sorting is None. makeListViewInfo then sets Sorting to
            // Ascending, so the items are ordered with this sorter.
            pListView.ListViewItemSorter = new FBSPROP230Sort();
            // Registration allows one selection only. Other callers may select several items.
            if (lCallFlg == 2)
            {
                // Single selection matches the one-item rule in Lv_OnItemSelectionChanged.
                pListView.MultiSelect = false;
            }
            else
            {
                pListView.MultiSelect = true;
            }

            // リスト作成
            this.makeListViewInfo(pListView);

            // リスト表示
            lvFileList.Controls.Add(pListView);

            // データ件数取得
            lCount = ListData.Count;

            //表示件数上限チェック
            if (lCount > 100)
            {
                // Example: with 250 entries only the first 100 are shown, matching the request
                // limit of 100.
                lCount = 100;
            }

            for (lItemIndex = 0; lItemIndex < lCount; lItemIndex++)
            {
                // Each item keeps its index and the folder data it was built from.
                folderfile = ListData[lItemIndex];

                // リスト項目のインスタンスを作成する
                item = new FBSPROP0231_ListViewItem(lItemIndex, folderfile);

                // ログインデータから取得
                cLoginDataAuthority = Module1.GetAuthority(CParam.m_p_cLoginData);
                // Login data is read again for every item; the values do not change within the
                // loop.
                strLoginDataLoginId = new String(Module1.GetLoginId(CParam.m_p_cLoginData));
                strLoginDataAccountId = new String(Module1.GetAccountId(CParam.m_p_cLoginData));

                //ファイルパスを取得
                strFilePath = folderfile.FilePath;

                strClientFilePath = ComposeClientFilePath(cLoginDataAuthority,
                                strLoginDataLoginId,
                                strLoginDataAccountId,
                                strFilePath);

                // The tooltip shows the converted path, not the server path.
                item.ToolTipText = strClientFilePath;

                //フルパス名が1000の字数を越える場合は"…"を追加して1001にしてツールティップに入力する
                if (strClientFilePath.Length > 1000)
                {
                    // Example: a 1200-character path shows the first 1000 characters plus "…".
                    item.ToolTipText = strClientFilePath.Substring(0, 1000) + "…";
                }

                // ListViewItemを追加する
                pListView.Items.Add(item);


                // ダウンロードしてアイコンに読み込む
                item.Download(m_strSessionId, m_strTerminalAuthId, pListView, this.imgFileLarge);

            }


            // Icons are loaded by each item's Download call with the session and terminal IDs.
            return;
        }

        // リストの作成（LV用）
        private void makeListViewInfo(ListView ListViewOrg)
        {
            // ローカル変数定義
            ColumnHeader ObjectNameR;
            // Column headers are built below; only the header objects are kept in locals.
            ColumnHeader FileId;
            ColumnHeader VolumeTypeR;
            ColumnHeader VolumeSize;
            ColumnHeader InspectionDay;
            ColumnHeader FileDeletedDateTime;
            ColumnHeader Index;

            ObjectNameR = null;
            FileId = null;
            VolumeTypeR = null;
            VolumeSize = null;
            InspectionDay = null;
            FileDeletedDateTime = null;

            ColumnHeader[] AllChils;
            Index = null;
            AllChils = null;


            // Sets up the list view for owner-drawn large icons and attaches the selection,
            // double-click and draw handlers.
            ListViewOrg.ShowItemToolTips = true;

            // 行単位の選択を可能にする
            ListViewOrg.FullRowSelect = true;

            // 項目のセパレータを表示する
            ListViewOrg.GridLines = true;

            // アイテムラベルのソート
            ListViewOrg.Sorting = SortOrder.Ascending;

            // ビューは「大きいアイコン」
            ListViewOrg.View = View.LargeIcon;

            // ListViewのサイズを変更する
            ListViewOrg.Size = this.lstFileList.ClientSize;

            // ListViewの表示位置を変更する
            ListViewOrg.Location = new Point(0, 0);

            //ListViewのボーダーを消す
            ListViewOrg.BorderStyle = BorderStyle.None;

            // ListViewのフォーカス状態を保持する
            ListViewOrg.HideSelection = false;

            // OwnerDraw
            ListViewOrg.OwnerDraw = true;

            // カラムヘッダを作成する
            // １列目を作成する
            ObjectNameR = new ColumnHeader();
            ObjectNameR.Text = "名前";
            // Columns show only in details view. The list view runs in large-icon view, where
            // Lv_OnDrawItem paints every item.
            ObjectNameR.Width = 100;

            // ２列目を作成する
            FileId = new ColumnHeader();
            FileId.Text = "ファイルID";
            FileId.Width = 100;

            VolumeTypeR = new ColumnHeader();
            VolumeTypeR.Text = "タイプ";
            VolumeTypeR.Width = 10;

            VolumeSize = new ColumnHeader();
            VolumeSize.Text = "フォルダ/ファイルタイプ";
            VolumeSize.Width = 10;

            InspectionDay = new ColumnHeader();
            InspectionDay.Text = "ファイルパス";
            InspectionDay.Width = 100;

            FileDeletedDateTime = new ColumnHeader();
            FileDeletedDateTime.Text = "最終保存日時";
            FileDeletedDateTime.Width = 60;

            Index = new ColumnHeader();
            FileId.Text = "インデックス";
            FileId.Width = 60;

            AllChils = new ColumnHeader[] { ObjectNameR,
                                            FileId,
                                            VolumeTypeR,
                                            VolumeSize,
                                            InspectionDay,
                                            FileDeletedDateTime,
                                            Index
                                            };


            // ListViewに追加する
            ListViewOrg.Columns.AddRange(AllChils);

            // Handlers are attached once, because each search builds a new list view.
            ListViewOrg.ItemSelectionChanged += new

            ListViewItemSelectionChangedEventHandler(Lv_OnItemSelectionChanged);
            // Because OwnerDraw is true, DrawItem must be handled or items are not painted.
            ListViewOrg.MouseDoubleClick += new
            MouseEventHandler(Lv_OnMouseDoubleClick);
            ListViewOrg.DrawItem += new
            DrawListViewItemEventHandler(Lv_OnDrawItem);


            // The caller adds the list view to the panel after this returns.
            return;
        }


        #region 支援関数
        /// <summary>
        /// 戻り値用配列
        /// </summary>
        /// <param name="SetData">戻り値用配列</param>
        private void SetSelectDatas(Object[] SetData)
        {

            // GetSelectDatas returns this same array; it stays null unless this method is called.
            ReturnData = SetData;
        }

        /// <summary>
        /// アイコンサイズの変更
        /// </summary>
        /// <param name="FileLarge">基準情報</param>
        private void sub_ResetFileLarge(

            System.Windows.Forms.ImageList FileLarge)
        {            
            // The order of the adds sets the image indices and must match the key order 0 to 14 in
            // the designer list.
            FileLarge.Images.Clear();

            // Bitmaps are loaded from embedded resources in the same order as the designer keys,
            // so image indices keep their meaning.
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnOnlineStorage.png")));
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnSecurityArea.png")));
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnMyFolder.png")));
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnGroupFolder.png")));
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnSyncFolderRoot.png")));
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnManualBackupFolder.png")));
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnFolder.png")));// フォルダ
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnFile.png")));// ファイル
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnExcel.png")));// エクセル
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnWord.png")));// ワード
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnPdf.png"))); // PDF               
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnPowerpoint.png")));// パワーポイント
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnMovie.png")));// 動画
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnSound.png")));// サウンド
            FileLarge.Images.Add(new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("icnImage.png")));// 画像
        }
        #endregion
        #region チェックボックス押下
        /// <summary>
        /// 検索対象のチェックボックス押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Prop0231CheckBox_Click(object sender, EventArgs e)
        {
            // Wired to chkMyFolder.Click and chkGroupFolder.CheckedChanged, so setting the group
            // box from code also recomputes the button.
            Sub_btnSearchEnabled();
        }
        #endregion

        /// <summary>
        /// 検索処理（ファイル）
        /// </summary>
        private unsafe void btnSearchExce(int lMode)
        {
            // Always true; it only takes part in the Checked comparison below.
            Boolean bRdbOnlinedir = true;
            char[] achSplitDelimiter1;
            Int32 i;
            bool btagCheckFlg;

            achSplitDelimiter1 = null;
            i = 0;

            btagCheckFlg = false;

            // The previous results are emptied before any new request.
            if (null != m_lstSearchList)
            {
                // Clear keeps the list object; a null list is left null.
                m_lstSearchList.Clear();
            }

            if (0 == lMode)
            {
                // A new search starts counting from zero and shows the overlay.
                m_nSearchResultCount = 0;
                bReFreshFlg = true;
                // Prop0231Error_Common1 hides this overlay again when bReFreshFlg is set.
                this.ShowProcessing("取得中");

                strTargetFolderId = null;
                // Defaults exclude the security area and the sync folder. Each target branch below
                // re-enables only what it needs.
                lSecretDisable = 1;
                lSyncRootDisable = 1;
                strKeyword = null;
                strTag = null;
                // -1 remains only if no radio button is checked.
                lTargetFloder = -1;

                if (bRdbOnlinedir == rdbOnlinedir.Checked)
                {
                    // Only one folder box can be checked when this else is reached:
                    // Sub_btnSearchEnabled disables the button when neither is checked.
                    if (this.chkMyFolder.Checked && this.chkGroupFolder.Checked)
                    {
                        // No folder ID, so the My and Group folder types limit the search.
                        strTargetFolderId = null;
                        lTargetFloder = 0;
                    }
                    else if (this.chkMyFolder.Checked)
                    {
                        strTargetFolderId = m_strMyFolderFileId;
                        // Only My folder checked: both the ID and the type limit the search.
                        lTargetFloder = 1;
                    }
                    else
                    {
                        strTargetFolderId = m_strGroupFolderFileId;
                        // Only Group folder checked.
                        lTargetFloder = 2;
                    }
                }
                else if (rdbSecurityDir.Checked)
                {
                    // 手動バックアップフォルダが未取得の場合は取得してから検索する
                    if (m_GetFolders.IsEmpty(FBSPROP0230.m_pManualbackupFolderList))
                    {
                        // A second click while the folder request runs does not start another; in
                        // both cases no search is sent now.
                        if (!m_GetFolders.IsBusy())
                        {
                            // The global settings, client data and login data are passed to fetch
                            // the folders under the security root.
                            m_GetFolders.AsyncRequest(m_pConnnectSettings, m_pClientData, m_pLoginData, FBSPROP0230.m_pSecurityRoot);
                        }
                        // The overlay is already shown and bReFreshFlg is set at this point.
                        return;
                    }

                    // 自身の手動バックアップフォルダを検索対象とする
                    strTargetFolderId = new String(Module1.GetFileId(FBSPROP0230.m_pSelfManualbackupFolder));
                    // The security area is allowed only for this target.
                    lSecretDisable = 0;
                    lTargetFloder = 3;
                }
                else if (rdbAgreementFolder.Checked)
                {
                    // SelectedIndex is not -1 here, because the search button stays disabled until
                    // a sync folder is picked.
                    i = this.cmbSoftFomat.SelectedIndex;
                    // The combo box entries are in the same order as m_lstContractDataList, so the
                    // selected index picks the folder ID.
                    strTargetFolderId = m_lstContractDataList[i].FileId;

                    lSyncRootDisable = 0;

                    // With 4 no folder type list is sent; see Prop0231SerchList_Request.
                    lTargetFloder = 4;
                }

                achSplitDelimiter1 = new char[] { ' ' };
                // Example: "  report " becomes "report"; full-width spaces are kept.
                strKeyword = ((System.Windows.Forms.TextBox)txtInputSearchName).Text.Trim(achSplitDelimiter1);


                // Tags are split and trimmed one by one only when the request is built.
                strTag = this.txtInputTag.Text.Trim(achSplitDelimiter1);
            }
            else
            {
                // Page moves reuse the conditions saved by the last new search. Edits in the input
                // fields do not change the query until the search button is pressed.
                bReFreshFlg = true;
                // The saved conditions, lTargetFloder and the result count stay untouched, so the
                // next page uses the same query.
                this.ShowProcessing("取得中");
            }
            // btagCheckFlg is never set in this method, so the request is always sent here.
            if (!btagCheckFlg)
            {
                // For the security area without known folders the method returned earlier and does
                // not reach this line.
                this.Prop0231SerchList_Request(lMode);
            }
        }
        #region 再描画
        /// <summary>
        /// （「ページ移動」用）再描画
        /// </summary>
        /// <returns>実行結果</returns>
        private int Sub_btnPagingClick()
        {

            // Kept for the caller's error checks; nothing here sets it to anything but 0.
            int lRet = 0;

            // Clears the shown page, then reruns the saved search at the current lPageOffset.
            // Always returns 0.
            if (this.lstFileList.Controls.Count != 0)
            {
                // The old page is removed before the next one is requested.
                this.lstFileList.Controls.Clear();
            }
            // Mode 1 keeps the saved conditions; lPageOffset must already hold the target page.
            btnSearchExce(1);

            lRet = 0;

            return lRet;
        }
        #endregion
        /// <summary>
        /// キャンセル
        /// </summary>
        private void Prop0231Cancel()
        {
            // The cancel flags are set so the result handlers can tell a cancellation from a
            // failure.
            if (m_GetContractorList != null && m_GetContractorList.IsAsyncBusy())
            {
                // Only busy requests are cancelled, so the flags are set only when a cancel really
                // happens.
                bContractorCancelFlg = true;
                m_GetContractorList.AsyncCancel();
            }
            if (m_SearchList != null && m_SearchList.IsAsyncBusy())
            {
                // Same pattern for the search request.
                bSearchCancelFlg = true;
                m_SearchList.AsyncCancel();
            }                                
        }
        /// <summary>
        /// 重複チェック（登録ファイル用）
        /// </summary>
        /// <param name="strCheckFileId">チェック対象ファイル</param>
        private bool Sub_RepeatedCheck(string strCheckFileId)
        {
            // Returns false if the file ID is already in the list of files being registered, and
            // true otherwise. A null list counts as no duplicates.
            int i;
            // Walks the registered file list and compares each ID with the one given.
            CEmployeeRelationFile mEmployeeRelationFile = null;
            string strFirstFileId = null;
            int lSelectCount = 0;
            bool bRet = true;

            i = 0;

            lSelectCount = 0;

            strFirstFileId = null;
            mEmployeeRelationFile = null;

            if (null != m_RegFileList)
            {
                // A null list leaves the count at 0, so the loop does not run and true is
                // returned.
                lSelectCount = m_RegFileList.Count;
            }
            for (i = 0; i < lSelectCount; i++)
            {
                mEmployeeRelationFile = m_RegFileList[i];
                strFirstFileId = mEmployeeRelationFile.FileId;
                // Plain string equality: a null ID matches only a null ID.
                if (strFirstFileId == strCheckFileId)
                {
                    // The first match ends the search.
                    bRet = false;
                    break;
                }
            }

            // Example: registered IDs A and B with check ID B returns false after the second
            // entry.
            return bRet;
        }
        /// <summary>
        /// 選択したデータを取得する
        /// </summary>
        public Object[] GetSelectDatas()
        {
            // Returns the array set by SetSelectDatas, or null if none was set.
            Object[] SelectedFolder = ReturnData;

            return SelectedFolder;
        }

        /// <summary>
        /// 「Form Load」イベント処理
        /// 初期化処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void FBSPROP0231Form_Load(object sender, EventArgs e)
        {
            // 再描画フラグを設定
            bReFreshFlg = true;

            // 処理中画面の表示準備
            this.ShowProcessing("取得中");

            // ファイル登録画面
            if (lCallFlg == 2)
            {
                // 登録不可ファイルの注意書きを表示
                this.lblAttention3.Visible = true;
                // The grey-background note applies only to registration, where unsupported files
                // are drawn grey.
                this.picAttention3.Visible = true;
            }
            else
            {
                this.lblAttention3.Visible = false;
                this.picAttention3.Visible = false;
            }

            // マイフォルダファイルＩＤ
            if (CParam.m_p_cMyfolderData != null)
            {
                // Each folder ID is read only when its global pointer is set; otherwise the field
                // stays null.
                m_strMyFolderFileId = new String(Module1.GetFileId(CParam.m_p_cMyfolderData));
            }

            // グループフォルダファイルＩＤ
            if (CParam.m_p_cGroupfolderData != null)
            {
                m_strGroupFolderFileId = new String(Module1.GetFileId(CParam.m_p_cGroupfolderData));
            }

            // 同期フォルダファイルＩＤ
            if (CParam.m_p_cSyncfolderData != null)
            {
                // This ID decides below which list is requested.
                m_strSyncFolderFileId = new String(Module1.GetFileId(CParam.m_p_cSyncfolderData));
            }

            // The sync folder ID becomes the parent for the sync folder list request.
            strContractorFileId = m_strSyncFolderFileId;
            // 契約者間同期フォルダの選択リストを作成
            if ((!string.IsNullOrEmpty(strContractorFileId)) && (3 != lCallFlg))
            {
                // 契約者間同期フォルダの選択リストを作成すると終了する。
                this.Prop0231GetContractorList_Request(strContractorFileId);
            }
            else if ((string.IsNullOrEmpty(strContractorFileId)) && (3 != lCallFlg))
            {
                // Without a sync folder the root list is requested instead; the overlay stays up
                // for that result.
                RequestRootListInfo();
            }
            else
            {
                // 初期表示の処理
                this.dispFirstScreen();

                // 処理中画面の表示終了
                if (bReFreshFlg)
                {
                    // Only mode 3 reaches here. It draws the first screen at once and removes the
                    // overlay straight away.
                    this.HideProcessing();
                    bReFreshFlg = false;
                }

            }

        }
        /// <summary>
        /// Runs for every way the dialog closes, including closeSelf.
        /// </summary>
        private void VELRINIXProp0231_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            // The flag is set before cancelling, so handlers that run during closing see that the
            // dialog is going away.
            bProp0231CancelFlg = true;

            //キャンセル処理
            Prop0231Cancel();
        }

        #region Dispose メソッド

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The members are released first. base.Dispose runs in finally, so the form is
            // disposed even when releasing fails.
            if (disposing)
            {
                // ReleaseMembers runs only for an explicit dispose, not from a finalizer.
                try
                {
                    ReleaseMembers();
                }
                finally
                {
                    // base.Dispose(true) runs even when ReleaseMembers throws.
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        #endregion
    }
}
