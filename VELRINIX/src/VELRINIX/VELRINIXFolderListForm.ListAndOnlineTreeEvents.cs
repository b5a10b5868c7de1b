/*
 * Handles the file list and the online storage folder tree of the folder list form: it owner-draws
 * list items with their icon and status badges, starts uploads or moves when something is dropped,
 * starts keyword searches, lists a folder when a tree node is chosen, loads child folders on
 * expand, and finishes background workers. Requests are started through asyncFileList,
 * asyncUpload, asyncOnlineStorageFolderList and m_DragDropMove, and these handlers react only to
 * their integer return codes. A nonzero code jumps to an ERR block, which shows the error unless
 * the code is 9006 and the byte at m_p_bForceLogout is 1. For 9006, 1132 and 1133 the ERR block
 * also closes the form with the logout close source. The tree handlers share
 * m_bOnlineStorageTreeNoProcessing: DragEnter sets it so that selection changes during a drag list
 * nothing, and DragLeave and DragDrop clear it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Web;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke
    {
        /// <summary>
        /// Paints a whole item only in LargeIcon view: the background, a gray frame, the icon, a
        /// shortened name and a row of status badges. In Details view it only keeps default drawing
        /// off, so lvFileList_DrawSubItem paints the row column by column. Every badge bitmap is
        /// loaded from an embedded resource on each paint and disposed right after it is drawn.
        /// </summary>
        public void lvFileList_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Unsafe is needed because the name, flags and key are read from the item's FileData
            // through pointers, and new string(char*) copies characters up to the first null
            // character.
            unsafe
            {
                Image iImage = null;
                int iNameStringLeft = 0;
                int iNameStringTop = 0;
                StringFormat iStringFormat = null;
                string strName = null;

                iStringFormat = null;
                iImage = null;
                iNameStringLeft = 0;
                strName = null;
                iNameStringTop = 0;
                // Widens the gray frame by 1 pixel on each side of the icon.
                int iMargin = 1;

                if (View.Details == lvFileList.View)
                {
                    // Details rows are painted per column by lvFileList_DrawSubItem, so the item
                    // itself must not be default-drawn first.
                    e.DrawDefault = false;
                }
                else if (View.LargeIcon == lvFileList.View)
                {
                    iStringFormat = new StringFormat();
                    iStringFormat.Alignment = StringAlignment.Center;
                    iStringFormat.LineAlignment = StringAlignment.Center;
                    // The full name is built here. Only its first 7 characters are shown further
                    // down.
                    strName = new string(VELRINIXCommon.getFileNamePtrFromFileData(
                        ((VELRINIXListViewItem)e.Item).getFileData()));
                    // Centres the icon horizontally in the item bounds. Example: bounds X 100,
                    // width 96, icon width 48 gives 100 + (96 - 48) / 2 = 124.
                    iNameStringLeft = e.Item.Bounds.Location.X + (e.Item.Bounds.Size.Width - lvFileList.LargeImageList.ImageSize.Width) / 2;
                    // The icon starts 2 pixels below the item top, which leaves room for the
                    // 1-pixel frame above it.
                    iNameStringTop = e.Item.Bounds.Location.Y + 2;
                    e.DrawDefault = false;
                    Rectangle rItemBackground = e.Bounds;
                    // The highlight colour is used only when the item is selected and the list has
                    // focus. A selected item in an unfocused list gets the same white background
                    // as an unselected one, and a disabled list uses the control colour.
                    if (true == e.Item.Selected && true == lvFileList.Focused)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(SystemColors.MenuHighlight), rItemBackground);
                    }
                    else
                    {
                        if (true == lvFileList.Enabled)
                        {
                            e.Graphics.FillRectangle(new SolidBrush(Color.White), rItemBackground);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(new SolidBrush(SystemColors.Control), rItemBackground);
                        }
                    }
                    // Draws the gray frame as a filled rectangle behind the icon. With the example
                    // numbers (left 124, icon 48 by 48), the rectangle is at x 123, it starts 1
                    // pixel above the icon top, and it is 50 by 50, so a 1-pixel border shows
                    // around the icon.
                    e.Graphics.FillRectangle(
                            new SolidBrush(Color.FromArgb(204, 204, 204)),
                            iNameStringLeft - iMargin,
                            iNameStringTop - iMargin,
                            lvFileList.LargeImageList.ImageSize.Width + iMargin * 2,
                            lvFileList.LargeImageList.ImageSize.Height + iMargin * 2);
                    // The icon is looked up by the item's ImageKey in LargeImageList and drawn at
                    // the centred position computed above.
                    e.Graphics.DrawImage(
                            lvFileList.LargeImageList.Images[((VELRINIXListViewItem)e.Item).ImageKey],
                        iNameStringLeft,
                        iNameStringTop);
                    // The text colour follows the same selected-and-focused test as the
                    // background, so the text stays readable on the highlight.
                    if (true == e.Item.Selected && true == lvFileList.Focused)
                    {
                        // Names longer than 7 characters are cut to 7 plus an ellipsis, so
                        // "Quarterly.xlsx" is drawn as "Quarter…". The text is centred on the
                        // item's middle and 21 pixels below the icon's bottom edge.
                        e.Graphics.DrawString((7 < strName.Length) ? strName.Substring(0, 7) + "…" : strName, e.Item.Font, new SolidBrush(SystemColors.HighlightText), e.Item.Bounds.Location.X + e.Item.Bounds.Size.Width / 2, iNameStringTop + lvFileList.LargeImageList.ImageSize.Height + 21, iStringFormat);
                    }
                    else
                    {
                        e.Graphics.DrawString((7 < strName.Length) ? strName.Substring(0, 7) + "…" : strName, e.Item.Font, new SolidBrush(e.Item.ForeColor), e.Item.Bounds.Location.X + e.Item.Bounds.Size.Width / 2, iNameStringTop + lvFileList.LargeImageList.ImageSize.Height + 21, iStringFormat);
                    }
                    // Sets where badges start, near the icon's right edge, before they are placed
                    // right to left. Example: 124 + 48 + 1 - 20 = 153.
                    iNameStringLeft = iNameStringLeft + lvFileList.LargeImageList.ImageSize.Width + iMargin - 20;

                    // The view-only badge is the rightmost one. Each badge's y puts its vertical
                    // middle on the icon's bottom edge. Example: top 2, icon height 48, badge
                    // height 16 gives 2 + 48 - 8 = 42.
                    if (VELRINIXCommon.getViewForViewerFlagFromFileData(((VELRINIXListViewItem)e.Item).getFileData()))
                    {
                        iImage = new Bitmap(
                            Assembly.GetExecutingAssembly().GetManifestResourceStream("icnViewOnlyBadge.png"));
                        e.Graphics.DrawImage(
                            iImage,
                            iNameStringLeft,
                            iNameStringTop + lvFileList.LargeImageList.ImageSize.Height - iImage.Height / 2);
                        // Moves the next badge left by this badge's width, so badges line up
                        // without a gap. A 16-wide badge moves the start from 153 to 137.
                        iNameStringLeft = iNameStringLeft - iImage.Width;
                        if (null != iImage)
                        {
                            // An empty using block disposes the bitmap as soon as it has been
                            // drawn, so no badge bitmap outlives the paint.
                            using (iImage) { }
                            iImage = null;
                        }
                    }
                    // The auto-delete badge goes left of any badge already drawn, at the same
                    // height.
                    if (VELRINIXCommon.getAutoDeleteFlagFromFileData(((VELRINIXListViewItem)e.Item).getFileData()))
                    {
                        iImage = new Bitmap(
                            Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoDeleteBadge.png"));
                        e.Graphics.DrawImage(
                            iImage,
                            iNameStringLeft,
                            iNameStringTop + lvFileList.LargeImageList.ImageSize.Height - iImage.Height / 2);
                        iNameStringLeft = iNameStringLeft - iImage.Width;
                        if (null != iImage)
                        {
                            using (iImage) { }
                            iImage = null;
                        }
                    }
                    // The attach badge is drawn into a destination rectangle of exactly its pixel
                    // width and height, so the bitmap's resolution does not scale it the way the
                    // x/y overload of DrawImage would.
                    if (VELRINIXCommon.getAttachFileFlagFromFileData(((VELRINIXListViewItem)e.Item).getFileData()))
                    {
                        iImage = new Bitmap(
                            Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAttachBadge.png"));
                        int y = iNameStringTop + lvFileList.LargeImageList.ImageSize.Height - iImage.Height / 2;
                        Rectangle rRect = new Rectangle(iNameStringLeft, y, iImage.Width, iImage.Height);
                        Rectangle gImageRect = rRect;
                        e.Graphics.DrawImage(
                            iImage,
                            gImageRect,
                            0,
                            0,
                            iImage.Width,
                            iImage.Height,
                            GraphicsUnit.Pixel);
                        iNameStringLeft = iNameStringLeft - iImage.Width;
                        if (null != iImage)
                        {
                            using (iImage) { }
                            iImage = null;
                        }
                    }
                    // The share badge appears only when the share status character is '1'. Any
                    // other character draws nothing, and the position stays where it is.
                    if ('1' == VELRINIXCommon.getShareStatusFromFileData(((VELRINIXListViewItem)e.Item).getFileData()))
                    {
                        iImage = new Bitmap(
                            Assembly.GetExecutingAssembly().GetManifestResourceStream("icnShareBadge.png"));
                        e.Graphics.DrawImage(
                            iImage,
                            iNameStringLeft,
                            iNameStringTop + lvFileList.LargeImageList.ImageSize.Height - iImage.Height / 2);
                        iNameStringLeft = iNameStringLeft - iImage.Width;
                        if (null != iImage)
                        {
                            using (iImage) { }
                            iImage = null;
                        }
                    }
                    // The update badge is keyed by the item's file key. Both
                    // m_NotificationSyncUpdated and its UpdateFolderDictionary are checked for
                    // null before the lookup, so a missing notification simply draws no badge.
                    VELRINIXListViewItem iFloItem = e.Item as VELRINIXListViewItem;
                    string iFileKey = new string(VELRINIXCommon.getFileKeyPtrFromFileData(iFloItem.getFileData()));
                    if ((null != m_NotificationSyncUpdated) &&
                        (null != m_NotificationSyncUpdated.UpdateFolderDictionary) &&
                        m_NotificationSyncUpdated.UpdateFolderDictionary.ContainsKey(iFileKey))
                    {
                        iImage = new Bitmap(
                            Assembly.GetExecutingAssembly().GetManifestResourceStream("icnUpdateBadge.png"));
                        // The update badge is scaled to 20 by 20 pixels whatever the size of its
                        // bitmap. It is the leftmost badge.
                        e.Graphics.DrawImage(
                            iImage,
                            iNameStringLeft,
                            iNameStringTop + lvFileList.LargeImageList.ImageSize.Height - iImage.Height / 2,
                            20, 20);
                        iNameStringLeft = iNameStringLeft - iImage.Width;
                        if (null != iImage)
                        {
                            using (iImage) { }
                            iImage = null;
                        }
                    }
                }

                // The StringFormat is created only in the LargeIcon branch and is disposed here,
                // after all text has been drawn with it.
                if (null != iStringFormat)
                {
                    using (iStringFormat) { }

                    iStringFormat = null;
                }
                if (null != iImage)
                {
                    using (iImage) { }

                    iImage = null;
                }
                if (null != strName)
                {
                    strName = null;
                }
            }
        }
        /// <summary>
        /// In Details view this paints a row column by column, choosing by header. The file name
        /// column and any column not listed below use default drawing. The settings column gets
        /// badges, and the thumbnail column gets a background plus the item icon. In LargeIcon view
        /// subitems are left to default drawing, since lvFileList_DrawItem paints the whole item.
        /// </summary>
        public void lvFileList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            unsafe
            {
                Image iImage = null;
                int iNameStringLeft;
                StringFormat iStringFormat = null;
                Rectangle itemRect = new System.Drawing.Rectangle(0, 0, 0, 0);
                Rectangle nameRect = new System.Drawing.Rectangle(0, 0, 0, 0);
                string strName = null;

                if (View.Details == lvFileList.View)
                {
                    if (e.Header == clhFileName)
                    {
                        e.DrawDefault = true;
                    }
                    else if (e.Header == clhSettingsInfo)
                    {
                        // Badges here go left to right from the column's left edge in this order:
                        // share, attach, auto-delete, view-only, update. Each one moves the next
                        // by its own width.
                        e.DrawDefault = false;
                        iImage = null;
                        iNameStringLeft = 0;
                        // The background covers only this column's bounds. When the list is
                        // enabled and the row is not a focused selection, it uses the subitem's
                        // own BackColor.
                        Rectangle rItemBackground = e.SubItem.Bounds;
                        if (true == e.Item.Selected && true == lvFileList.Focused)
                        {
                            e.Graphics.FillRectangle(new SolidBrush(SystemColors.MenuHighlight), rItemBackground);
                        }
                        else
                        {
                            if (true == lvFileList.Enabled)
                            {
                                e.Graphics.FillRectangle(new SolidBrush(e.SubItem.BackColor), rItemBackground);
                            }
                            else
                            {
                                e.Graphics.FillRectangle(new SolidBrush(SystemColors.Control), rItemBackground);
                            }
                        }
                        if ('1' == VELRINIXCommon.getShareStatusFromFileData(((VELRINIXListViewItem)e.Item).getFileData()))
                        {
                            iImage = new Bitmap(
                                Assembly.GetExecutingAssembly().GetManifestResourceStream("icnShareBadge.png"));
                            // Badges are drawn at the column's top edge with no vertical centring,
                            // so a badge taller than the row is cut off by the next row.
                            e.Graphics.DrawImage(
                                iImage,
                                e.SubItem.Bounds.Location.X + iNameStringLeft,
                                e.SubItem.Bounds.Location.Y);
                            // Example: a 16-wide share badge puts the next badge at column X + 16.
                            iNameStringLeft = iNameStringLeft + iImage.Width;

                            if (null != iImage)
                            {
                                using (iImage) { }

                                iImage = null;
                            }
                        }
                        if (VELRINIXCommon.getAttachFileFlagFromFileData(((VELRINIXListViewItem)e.Item).getFileData()))
                        {
                            // As in the LargeIcon view, the attach badge uses an explicit
                            // pixel-size destination rectangle instead of the x/y overload.
                            iImage = new Bitmap(
                            Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAttachBadge.png"));
                            Rectangle gImageRect = new Rectangle(
                                e.SubItem.Bounds.Location.X + iNameStringLeft,
                                e.SubItem.Bounds.Location.Y,
                                iImage.Width, iImage.Height);
                            e.Graphics.DrawImage(
                                iImage,
                                gImageRect,
                                0,
                                0,
                                iImage.Width,
                                iImage.Height,
                                GraphicsUnit.Pixel);

                            iNameStringLeft = iNameStringLeft + iImage.Width;

                            if (null != iImage)
                            {
                                using (iImage) { }

                                iImage = null;
                            }
                        }
                        if (VELRINIXCommon.getAutoDeleteFlagFromFileData(((VELRINIXListViewItem)e.Item).getFileData()))
                        {
                            // The auto-delete badge takes the position left by the share and
                            // attach badges, or the column's left edge if neither was drawn.
                            iImage = new Bitmap(
                                Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoDeleteBadge.png"));
                            e.Graphics.DrawImage(
                                iImage,
                                e.SubItem.Bounds.Location.X + iNameStringLeft,
                                e.SubItem.Bounds.Location.Y);
                            iNameStringLeft = iNameStringLeft + iImage.Width;

                            if (null != iImage)
                            {
                                using (iImage) { }

                                iImage = null;
                            }
                        }
                        if (VELRINIXCommon.getViewForViewerFlagFromFileData(((VELRINIXListViewItem)e.Item).getFileData()))
                        {
                            iImage = new Bitmap(
                                Assembly.GetExecutingAssembly().GetManifestResourceStream("icnViewOnlyBadge.png"));
                            e.Graphics.DrawImage(
                                iImage,
                                e.SubItem.Bounds.Location.X + iNameStringLeft,
                                e.SubItem.Bounds.Location.Y);
                            iNameStringLeft = iNameStringLeft + iImage.Width;

                            if (null != iImage)
                            {
                                using (iImage) { }

                                iImage = null;
                            }
                        }

                        VELRINIXListViewItem iFloItem = e.Item as VELRINIXListViewItem;
                        string iFileKey = new string(VELRINIXCommon.getFileKeyPtrFromFileData(iFloItem.getFileData()));
                        // The same null checks and file-key lookup as in lvFileList_DrawItem
                        // decide the update badge, which is again scaled to 20 by 20.
                        if ((null != m_NotificationSyncUpdated) &&
                            (null != m_NotificationSyncUpdated.UpdateFolderDictionary) &&
                            m_NotificationSyncUpdated.UpdateFolderDictionary.ContainsKey(iFileKey))
                        {
                            iImage = new Bitmap(
                                Assembly.GetExecutingAssembly().GetManifestResourceStream("icnUpdateBadge.png"));
                            e.Graphics.DrawImage(
                                iImage,
                                e.SubItem.Bounds.Location.X + iNameStringLeft,
                                e.SubItem.Bounds.Location.Y,
                                20, 20);
                            iNameStringLeft = iNameStringLeft + iImage.Width;

                            if (null != iImage)
                            {
                                using (iImage) { }

                                iImage = null;
                            }
                        }
                    }
                    else if (e.Header == clhThumbNail)
                    {
                        // NoWrap with near alignment keeps any text on one line starting at the
                        // left, centred vertically in the row.
                        iStringFormat = new StringFormat(StringFormatFlags.NoWrap);
                        iStringFormat.Alignment = StringAlignment.Near;
                        iStringFormat.LineAlignment = StringAlignment.Center;
                        // The text is an empty string, so the DrawString calls below leave only
                        // the background and the icon visible in this column.
                        strName = "";
                        // The background width is the subitem width minus the widths of the six
                        // named columns, and the height is 1 pixel shorter than the row. Example:
                        // bounds width 600 and column widths adding up to 560 give a 40-pixel-wide
                        // fill.
                        itemRect = new System.Drawing.Rectangle(
                            e.SubItem.Bounds.Location.X,
                            e.SubItem.Bounds.Location.Y,
                            e.SubItem.Bounds.Size.Width -
                                clhFileName.Width -
                                clhSettingsInfo.Width -
                                clhFileSize.Width -
                                clhSaveTime.Width -
                                clhThumbNail.Width -
                                clhFileName2.Width,
                            e.SubItem.Bounds.Size.Height - 1);
                        // The text area starts right after the icon and is narrower by the icon's
                        // width. With a 16-pixel icon and the numbers above, it begins at X + 16
                        // and is 24 pixels wide.
                        nameRect = new System.Drawing.Rectangle(
                            e.SubItem.Bounds.Location.X
                            + e.Item.ImageList.Images[e.Item.ImageKey].Width,
                            e.SubItem.Bounds.Location.Y,
                            e.SubItem.Bounds.Size.Width -
                                e.Item.ImageList.Images[e.Item.ImageKey].Width -
                                clhFileName.Width -
                                clhSettingsInfo.Width -
                                clhFileSize.Width -
                                clhSaveTime.Width -
                                clhThumbNail.Width -
                                clhFileName2.Width,
                            e.SubItem.Bounds.Size.Height - 1);
                        e.DrawDefault = false;
                        if (true == e.Item.Selected && true == lvFileList.Focused)
                        {
                            e.Graphics.FillRectangle(new SolidBrush(SystemColors.MenuHighlight), itemRect);
                        }
                        else
                        {
                            if (true == lvFileList.Enabled)
                            {
                                e.Graphics.FillRectangle(new SolidBrush(e.SubItem.BackColor), itemRect);
                            }
                            else
                            {
                                e.Graphics.FillRectangle(new SolidBrush(SystemColors.Control), itemRect);
                            }
                        }
                        // The icon comes from the item's ImageList, which in Details view is the
                        // list's small image list, and is drawn at the column's top-left corner.
                        e.Graphics.DrawImage(
                            e.Item.ImageList.Images[e.Item.ImageKey],
                            e.SubItem.Bounds.Location);
                        // DrawString needs a RectangleF layout rectangle to apply the
                        // StringFormat's alignment inside it.
                        RectangleF rectangle = (RectangleF)nameRect;
                        if (true == e.Item.Selected && true == lvFileList.Focused)
                        {
                            e.Graphics.DrawString(
                                strName,
                                e.SubItem.Font,
                                new SolidBrush(SystemColors.HighlightText),
                                rectangle,
                                iStringFormat);
                        }
                        else
                        {
                            e.Graphics.DrawString(
                                strName,
                                e.SubItem.Font,
                                new SolidBrush(e.SubItem.ForeColor),
                                rectangle,
                                iStringFormat);
                        }
                    }
                    else
                    {
                        e.DrawDefault = true;
                    }
                }
                else if (View.LargeIcon == lvFileList.View)
                {
                    e.DrawDefault = true;
                }
            }
        }
        public void lvFileList_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
        }
        /// <summary>
        /// Handles a drop on the file list. The target folder is the first selected item's file
        /// data, or the folder whose files are listed (m_p_cFileListFileData) when nothing is
        /// selected. Dropped files from outside are uploaded, either through the tag input screen
        /// or directly. Otherwise, items gathered in m_dropItems are checked for conflicts and then
        /// moved.
        /// </summary>
        public void lvFileList_DragDrop(object sender, DragEventArgs e)
        {
            unsafe
            {
                int iRet = 0;
                VELRINIXListView folv;
                string[] FileArray;
                FileData* pFileData;
                bool iDispFlg;

                FileArray = null;
                iRet = 0;
                folv = null;
                FileArray = null;

                pFileData = null;
                iDispFlg = false;

                folv = (VELRINIXListView)sender;
                // Only the first selected item counts as the target. With three items selected,
                // the one at index 0 receives the drop.
                if (0 < folv.SelectedItems.Count)
                {
                    pFileData = ((VELRINIXListViewItem)folv.SelectedItems[0]).getFileData();
                }
                else
                {
                    pFileData = m_p_cFileListFileData;
                }
                // An external file drop is handled ahead of m_dropItems, so a drag that carries
                // file paths never starts a move.
                if (true == e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    FileArray = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                    // The tag input screen is opened instead of uploading directly only when all
                    // three hold: the widget setting's tag flag is '1', the target's storage type
                    // is not '5', and m_bIsOemPlanStorageOnly is false. Its return value is not
                    // checked, so it never reaches ERR.
                    if ('1' == VELRINIXCommon.getTagFlagFromPSettingsInfo(m_p_cWidgetSettings) &&
                        '5' != VELRINIXCommon.getStorageTypeFromFileData(pFileData) &&
                        false == m_bIsOemPlanStorageOnly)
                    {
                        openTagInputScreen(FileArray, pFileData, (int)UPLOAD_SOURCE_TYPE.UPLOAD_SOURCE_COLUMNS);
                    }
                    else
                    {
                        // A nonzero return code from starting the upload goes to the error block.
                        // A zero means the upload was started, not that it has finished.
                        iRet = asyncUpload(FileArray, pFileData, null, (int)UPLOAD_SOURCE_TYPE.UPLOAD_SOURCE_COLUMNS);
                        if (0 != iRet)
                        {
                            goto ERR;
                        }
                    }
                }
                else if ((null != m_dropItems) && (0 < m_dropItems.Length))
                {
                    // The conflict check runs before the move, and any nonzero code skips the move
                    // entirely.
                    iRet = CheckConflictionOnUpload();
                    if (iRet != 0)
                    {
                        goto ERR;
                    }
                    // The move is handed to m_DragDropMove with the columns source type and runs
                    // later, not inside this handler.
                    m_DragDropMove.DelayStart(this, (int)UPLOAD_SOURCE_TYPE.UPLOAD_SOURCE_COLUMNS);
                }
                else
                {
                    // A drop carrying neither file paths nor m_dropItems does nothing.
                    iRet = 0;
                }

                goto END;
            ERR:
                {
                    // activateSelf brings the form back to the front after the message. It runs
                    // only when the message is actually shown.
                    if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(iRet);
                        activateSelf();
                    }
                    // The close runs even when the message was suppressed. Codes other than 9006,
                    // 1132 and 1133 leave the form open after the message.
                    if (9006 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1132 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1133 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else
                    { }
                }
            END:
                ;
            }
        }
        public void lvFileList_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag entering the list is offered as a move, whatever data it carries, so
            // lvFileList_DragDrop decides what the drop means. Focusing the list makes selected
            // items draw with the highlight colours, since the draw handlers test Focused.
            e.Effect = DragDropEffects.Move;
            ((VELRINIXListView)sender).Focus();
        }
        public void lvFileList_DragLeave(object sender, EventArgs e)
        {
        }
        public void lvFileList_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
        }
        public void lvFileList_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
        }
        public void lvFileList_Leave(object sender, EventArgs e)
        {
            VELRINIXListView folv;

            folv = (VELRINIXListView)sender;
        }
        /// <summary>
        /// Pressing Enter in the search box starts a keyword search in the folder being listed.
        /// Other keys, and text that is empty or only spaces, end with code 0 and do nothing.
        /// </summary>
        public void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            unsafe
            {
                int iRet = 0;

                if (Keys.Return == e.KeyCode)
                {
                    // The blank check uses trimmed text, but the stored keyword keeps any leading
                    // or trailing spaces the user typed.
                    if (false == string.IsNullOrEmpty(txtSearch.Text.Trim()))
                    {
                        m_iFileListApiMode = (int)FILE_LIST_API_MODE.FILE_LIST_API_MODE_SEARCH;
                        // A new search always starts again at page 1, and the mode is switched to
                        // search before the request so that it reads the new keyword.
                        m_lCurrentPage = 1;
                        m_strSearchKeyword = txtSearch.Text;
                        // The search runs against the folder whose files are listed now; the
                        // second argument is false here and true when a tree node is chosen.
                        iRet = asyncFileList(m_p_cFileListFileData, false);
                        if (0 != iRet)
                        {
                            goto ERR;
                        }
                    }
                }

                iRet = 0;

                goto END;
            ERR:
                {
                    if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(iRet);
                    }
                    if (9006 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1132 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1133 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else { }
                }
            END:
                ;
            }
        }
        public void bwLogout_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (true == IsDisposed)
            {
            }
        }
        /// <summary>
        /// Runs when the logout worker ends. It returns at once if the form has already been
        /// disposed, so nothing touches a disposed form.
        /// </summary>
        public void bwLogout_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            unsafe
            {
                if (true == IsDisposed)
                {
                    return;
                }

                int iRet = 0;

                if (null != e.Error)
                {
                    // Worker errors carry their numeric code as the exception message. Text that
                    // is not a decimal integer makes Convert.ToInt32 throw here instead of
                    // reaching ERR.
                    iRet = Convert.ToInt32(e.Error.Message);
                    goto ERR;
                }
                else if (true == e.Cancelled)
                {
                }
                else
                {
                    // A successful logout closes the form with false as the first argument, while
                    // the error path below passes true.
                    closeSelf(false, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                }

                iRet = 0;

                goto END;
            ERR:
                {
                    if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(iRet);
                    }
                    if (9006 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1132 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1133 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else { }
                }
            END:
                ;
            }
        }
        /// <summary>
        /// Runs when the folder list worker for the tree ends. Only errors need action here:
        /// success and cancellation both end with code 0.
        /// </summary>
        public void bwOnlineStorageFolderList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            unsafe
            {
                if (true == IsDisposed)
                {
                    return;
                }

                int iRet = 0;

                if (null != e.Error)
                {
                    iRet = Convert.ToInt32(e.Error.Message);
                    goto ERR;
                }
                else if (true == e.Cancelled)
                {
                }

                iRet = 0;

                goto END;
            ERR:
                {
                    if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(iRet);
                    }
                    if (9006 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1132 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1133 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else { }
                }
            END:
                ;
            }
        }
        /// <summary>
        /// Runs when the security space folder list worker ends. On every exit, including the early
        /// one for a disposed form, it resets VELRINIXCore.g_dwSecuritySpaceFolderListThreadId to
        /// 0.
        /// </summary>
        public void bwSecuritySpaceFolderList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            unsafe
            {
                if (true == IsDisposed)
                {
                    // The id must be reset before returning too, or it would stay set after the
                    // form is gone.
                    VELRINIXCore.g_dwSecuritySpaceFolderListThreadId = 0;
                    return;
                }

                int iRet = 0;

                if (null != e.Error)
                {
                    iRet = Convert.ToInt32(e.Error.Message);
                    goto ERR;
                }
                else if (true == e.Cancelled)
                {
                }

                iRet = 0;

                goto END;
            ERR:
                {
                    if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(iRet);
                    }
                    if (9006 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1132 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1133 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else { }
                }
            // Success and error handling both arrive at this label, so the id is cleared after any
            // message or close.
            END:
                VELRINIXCore.g_dwSecuritySpaceFolderListThreadId = 0;
            }
        }
        /// <summary>
        /// Runs when the file list worker ends, and clears
        /// m_bSearchSyncOwnerMemberFolderCancellationPending on success, cancellation and error
        /// alike. When the form is already disposed it returns early, and the flag is left
        /// unchanged.
        /// </summary>
        public void bwFileList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            unsafe
            {
                if (true == IsDisposed)
                {
                    return;
                }

                int iRet = 0;

                if (null != e.Error)
                {
                    // As for the other workers, the code is parsed from the exception message and
                    // must be numeric text.
                    iRet = Convert.ToInt32(e.Error.Message);
                    goto ERR;
                }
                else if (true == e.Cancelled)
                {
                }

                iRet = 0;

                goto END;
            ERR:
                {
                    if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(iRet);
                    }
                    if (9006 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1132 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1133 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else { }
                }
            END:
                m_bSearchSyncOwnerMemberFolderCancellationPending = false;
            }
        }
        /// <summary>
        /// Lists the files of the chosen tree folder. The request resets paging and search state
        /// first, so that a folder click never keeps an earlier search keyword or page number.
        /// </summary>
        public void trvOnlineStorage_AfterSelect(object sender, TreeViewEventArgs e)
        {
            unsafe
            {
                // The flag is true from tree DragEnter until DragLeave or DragDrop. This keeps the
                // selection changes made while hovering a drag from starting file list requests.
                if (true == m_bOnlineStorageTreeNoProcessing)
                {
                    return;
                }

                int iRet = 0;
                VELRINIXTreeNode iNode = null;

                iRet = 0;
                iNode = null;
                // Nodes that are not exactly VELRINIXTreeNode (subclasses included) are ignored.
                // Nodes without file data are ignored too.
                if ((null == e) ||
                    (null == e.Node) ||
                    (typeof(VELRINIXTreeNode) != e.Node.GetType()) ||
                    (null == (iNode = (VELRINIXTreeNode)e.Node)))
                {
                }
                else
                {
                    // A node without file data gives no request and ends with code 0.
                    if (null != iNode.getFileData())
                    {
                        // The node is recorded with setEvacuationNode before the request starts.
                        trvOnlineStorage.setEvacuationNode(iNode);
                        // Mode, page and keyword must be set before asyncFileList, which starts
                        // the request using them. Example: after searching "report" on page 3,
                        // clicking a folder requests page 1 with an empty keyword.
                        m_iFileListApiMode = (int)FILE_LIST_API_MODE.FILE_LIST_API_MODE_FOLDERCLICK;
                        m_lCurrentPage = 1;
                        m_strSearchKeyword = String.Empty;
                        iRet = asyncFileList(iNode.getFileData(), true);
                        if (0 != iRet)
                        {
                            goto ERR;
                        }
                    }

                    iRet = 0;

                    goto END;
                ERR:
                    {
                        if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
                        {
                            VELRINIXCommon.displayError(iRet);
                        }
                        if (9006 == iRet)
                        {
                            closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                        }
                        else if (1132 == iRet)
                        {
                            closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                        }
                        else if (1133 == iRet)
                        {
                            closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                        }
                        else { }
                    }
                END:
                    ;
                }
            }
        }
        public void trvOnlineStorage_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }
        public void trvOnlineStorage_BackColorChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Drops onto the tree target the tree's selected node. The selected node must be a
        /// VELRINIXTreeNode with file data, or the casts and calls here fail.
        /// </summary>
        public void trvOnlineStorage_DragDrop(object sender, DragEventArgs e)
        {
            // Unsafe is needed for reading the force-logout byte through m_p_bForceLogout in the
            // error block.
            unsafe
            {
                int iRet = 0;
                VELRINIXTreeView fotv;
                string[] FileArray;
                bool iDispFlg;

                iRet = 0;
                fotv = null;
                FileArray = null;
                iDispFlg = false;

                fotv = (VELRINIXTreeView)sender;
                // The no-processing flag is cleared at the start of the drop, so later node
                // selections list files again even if the upload below fails.
                m_bOnlineStorageTreeNoProcessing = false;
                if (true == e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    FileArray = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                    // The tag screen rule matches the file list drop, but the target is always the
                    // tree's selected node and the source type is storage.
                    if ('1' == VELRINIXCommon.getTagFlagFromPSettingsInfo(m_p_cWidgetSettings) &&
                        '5' != VELRINIXCommon.getStorageTypeFromFileData(((VELRINIXTreeNode)fotv.SelectedNode).getFileData()) &&
                        false == m_bIsOemPlanStorageOnly)
                    {
                        openTagInputScreen(FileArray, ((VELRINIXTreeNode)fotv.SelectedNode).getFileData(), (int)UPLOAD_SOURCE_TYPE.UPLOAD_SOURCE_STORAGE);
                    }
                    else
                    {
                        iRet = asyncUpload(FileArray, ((VELRINIXTreeNode)fotv.SelectedNode).getFileData(), null, (int)UPLOAD_SOURCE_TYPE.UPLOAD_SOURCE_STORAGE);
                        if (0 != iRet)
                        {
                            goto ERR;
                        }
                    }
                }
                else if ((null != m_dropItems) && (0 < m_dropItems.Length))
                {
                    // Internal items dropped on the tree follow the same conflict check and
                    // delayed move as on the file list, with the storage source type.
                    iRet = CheckConflictionOnUpload();
                    if (iRet != 0)
                    {
                        goto ERR;
                    }
                    m_DragDropMove.DelayStart(this, (int)UPLOAD_SOURCE_TYPE.UPLOAD_SOURCE_STORAGE);
                }
                else
                {
                    iRet = 0;
                }

                goto END;
            ERR:
                {
                    if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(iRet);
                        activateSelf();
                    }
                    if (9006 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1132 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else if (1133 == iRet)
                    {
                        closeSelf(true, (int)CLOSE_SOURCE_TYPE.CLOSE_SOURCE_LOGOUT);
                    }
                    else
                    { }
                }
            END:
                ;
            }
        }
        /// <summary>
        /// While a drag is over the tree, selection changes must not list files. The flag stays set
        /// until DragLeave or DragDrop clears it. The tree also takes focus.
        /// </summary>
        public void trvOnlineStorage_DragEnter(object sender, DragEventArgs e)
        {
            m_bOnlineStorageTreeNoProcessing = true;
            ((VELRINIXTreeView)sender).Focus();
        }
        /// <summary>
        /// Leaving the tree without dropping restores normal listing on selection.
        /// </summary>
        public void trvOnlineStorage_DragLeave(object sender, EventArgs e)
        {
            m_bOnlineStorageTreeNoProcessing = false;
        }
        public void trvOnlineStorage_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
        }
        public void trvOnlineStorage_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
        }
        /// <summary>
        /// Loads a folder's children on first expansion. Only nodes that have file data and still
        /// carry the dummy-child flag start a request. Other nodes expand with the children they
        /// already have.
        /// </summary>
        public void trvOnlineStorage_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            unsafe
            {
                VELRINIXTreeNode iNode = null;

                // Debug.WriteLine is conditional on the DEBUG symbol, so this trace of the method
                // name appears only in debug builds.
                Debug.WriteLine(string.Format("### {0}", new StackFrame(0).GetMethod()));

                iNode = null;
                // The direct cast throws InvalidCastException for a node of any other type. The
                // null branch is taken only when e.Node itself is null.
                iNode = (VELRINIXTreeNode)e.Node;
                if (null == iNode)
                {
                }
                else
                {
                    if ((null != iNode.getFileData()) &&
                        true == iNode.getChildDummyFlg())
                    {
                        // The loading icon, with its timer tick handler, is set up before the
                        // request starts, so it is showing while the child folders load.
                        dispLoadingTreeIcon(iNode, new EventHandler(this.tmrDispLoadingTreeIcon_Tick));
                        asyncOnlineStorageFolderList(iNode);
                    }
                }
            }
        }
        /// <summary>
        /// Stops top-level nodes, those with no parent, from being selected. A root therefore never
        /// becomes the selected node through this event, and trvOnlineStorage_AfterSelect never
        /// lists a root.
        /// </summary>
        public void trvOnlineStorage_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (null == e)
            {
            }
            else if (null == e.Node)
            {
            }
            else
            {
                if (null == e.Node.Parent)
                {
                    e.Cancel = true;
                }
            }
        }
        public void trvOnlineStorage_Enter(object sender, EventArgs e)
        {
        }
        public void trvOnlineStorage_Leave(object sender, EventArgs e)
        {
            VELRINIXTreeView fotv;

            fotv = (VELRINIXTreeView)sender;
        }
        /// <summary>
        /// Lets a left click on the node that is already selected list that folder when another
        /// folder's files are shown.
        /// </summary>
        public void trvOnlineStorage_MouseClick(object sender, MouseEventArgs e)
        {
            unsafe
            {
                VELRINIXTreeView fotv;

                fotv = (VELRINIXTreeView)sender;

                // Under Mono this comes before the tree selects the clicked node. A left click on
                // the selected node, when it is not the folder whose files are listed, lists it:
                // the tree raises no AfterSelect for the node already selected.
                if ((null != fotv.SelectedNode) && (MouseButtons.Left == e.Button) && fotv.SelectedNode.Bounds.Contains(e.Location) &&
                    (null != ((VELRINIXTreeNode)fotv.SelectedNode).getFileData()))
                {
                    // The folders are compared by their file keys as strings. An equal key means
                    // the clicked node is already listed, so no request is made.
                    if (new string(VELRINIXCommon.getFileKeyPtrFromFileData(m_p_cFileListFileData)) !=
                        new string(VELRINIXCommon.getFileKeyPtrFromFileData(((VELRINIXTreeNode)fotv.SelectedNode).getFileData())))
                    {
                        // Calls the AfterSelect handler directly with a ByMouse action, so the
                        // same reset of mode, page and keyword applies. It still returns early
                        // while m_bOnlineStorageTreeNoProcessing is set.
                        trvOnlineStorage_AfterSelect(fotv, new TreeViewEventArgs(fotv.SelectedNode, TreeViewAction.ByMouse));
                    }
                }
            }
        }
    }
}
