/*
 * Builds a list view item for one folder or file and, through Download, fetches an image for it
 * over HTTP. Download records the session, list view and image list, then sends a thumbnail-URL
 * request, a security-backup file request or a plain file request. Each request is asynchronous
 * and completes in OnRequestCompleted. That method checks that the list view and its form still
 * exist, raises a message event on HTTP failure, and on success decodes the body, appends it to
 * the shared image list and points ImageIndex at it. Sub-item 7 holds a four-digit index used for
 * sorting.
 */
#region Using Directives

using System;
using System.Drawing;
using Bratadex;
using Bratadex.EventArgs;
using System.Windows.Forms;
using System.Collections.Generic;
using Bratadex.Http;
using Bratadex.Http.Thread;
using Bratadex.Message;
using Bratadex.FolderFileListData;
using System.Management;



using Bratadex.Http.VELRINIX;

#endregion


namespace VELRINIX
{
/// <summary>
/// One file or folder in the icon list; it fetches its own thumbnail and reports failures through
/// the VELRINIXMessage event.
/// </summary>
public class FBSPROP0230_ListViewItem : ListViewItem
{
    #region 内部変数

    /// <summary>
    /// Holds the combined handlers of the VELRINIXMessage event; it is null while none are
    /// attached.
    /// </summary>
    private VELRINIXMessageHandler m_VELRINIXMessage                      = null; //　メッセージ発行イベント

    /// <summary>
    /// Both constructors set this; the Download methods return false while it is null.
    /// </summary>
    private           CFolderFileListData m_FolderFile          = null; //　フォルダ/ファイル情報

    /// <summary>
    /// Only the constructor that takes CFolderFileListData creates these three downloaders and
    /// subscribes to their completion events.
    /// </summary>
    private CInterfaceThumbUrlDownload m_DownloadThumb          = null; //　サムネイルダウンロード(非同期)
    private CInterfaceDownloadFile m_DownloadFile               = null; //　ファイルダウンロード
    private CInterfaceSecuritybackupDownload m_DownloadSecuritybackupFile   = null;//　セキュリティバックアップファイルダウンロード

    /// <summary>
    /// These stay null until Download stores them, and OnRequestCompleted returns false while
    /// either is null.
    /// </summary>
    private ListView m_lvTarget                                 = null; //　対象リストビュー
    private ImageList m_ilLarge                                 = null; //　大きいアイコンのイメージリスト

    /// <summary>
    /// Download fills these. The three Download* methods refuse to send while the session ID is
    /// empty, so calling one directly before Download returns false.
    /// </summary>
    private string m_strSessionId                               = null; //  セッションID
    private string m_strTerminalAuthId                          = null; //  端末認証ID


    #endregion


    #region 外部公開オプション


    /// <summary>
    /// Builds an item from raw values. Unlike the other constructor, it creates no downloaders and
    /// subscribes to no completion events.
    /// </summary>
    public  FBSPROP0230_ListViewItem(  int nIndex
                                , int nFileFolderType
                                , string strName
                                , int nImageIndex )
    {
        string strSubItem2 = null;
        string strfileFolderType = null;
        string strnIndex = null;;
        strSubItem2 = null;
        // 名前列
        if(strName.Length > 7)
        {
            // Names longer than seven characters are cut, e.g. "Quarterly" (9) becomes "Quarter…"
            // and the full name goes into the tool tip. Names of seven characters or fewer show
            // whole with an empty tool tip.
            strSubItem2 = strName.Substring(0, 7) + "…";
            this.ToolTipText = strName;
        }
        else
        {
            strSubItem2 = strName;
            this.ToolTipText = "";
        }
        // Text is the same two lines of full-width spaces for every item, so the label under the
        // icon stays blank and sorting cannot rely on it.
        this.Text = "　\n　";
        //表示2列目
        this.SubItems.Add(strSubItem2);
        //表示3列目
        this.SubItems.Add(strName);
        strfileFolderType = Convert.ToString(nFileFolderType);
        //表示4列目
        this.SubItems.Add(strfileFolderType);
        //表示5列
        this.SubItems.Add(strName);
        //6列目
        this.SubItems.Add("");
        //7列目
        this.SubItems.Add("");
        // D4 pads to four digits, e.g. 12 becomes "0012", so string comparison in FBSPROP230Sort
        // matches numeric order. From 10000 on the width grows, and "10000" sorts before "9999".
        strnIndex = String.Format("{0:D4}", nIndex);
        //表示8列目
        this.SubItems.Add(strnIndex);

        this.ImageIndex = nImageIndex;

        m_FolderFile = new CFolderFileListData( nFileFolderType, strfileFolderType, strName);
    }
    /// <summary>
    /// Builds an item from folder/file data and connects all three downloaders to
    /// OnRequestCompleted through the handlers below.
    /// </summary>
    public  FBSPROP0230_ListViewItem(  int nIndex
                                , CFolderFileListData FolderFile )
    {
        int nDefaultImageIndex;
        string strSubItem2 = null;
        string strSubItem3 = null;
        string strnIndex;
        strnIndex = null;;

        this.m_FolderFile = FolderFile;

        this.m_DownloadThumb = new CInterfaceThumbUrlDownload();
        this.m_DownloadFile = new CInterfaceDownloadFile();
        this.m_DownloadSecuritybackupFile = new CInterfaceSecuritybackupDownload();

        this.m_DownloadThumb.OnAsyncRequestResultRetrieved    += DownloadThumbnail_OnAsyncRequestRetrieved;
        this.m_DownloadFile.OnAsyncRequestResultRetrieved    += DownloadFile_OnAsyncRequestRetrieved;
        this.m_DownloadSecuritybackupFile.OnAsyncRequestResultRetrieved    += DownloadSecuritybackupFile_OnAsyncRequestRetrieved;

        strSubItem2 = null;
        if(this.m_FolderFile.Name.Length > 7)
        {
            strSubItem2 = this.m_FolderFile.Name.Substring(0, 7) + "…";
            this.ToolTipText = this.m_FolderFile.Name;
        }
        else
        {
            strSubItem2 = this.m_FolderFile.Name;
            this.ToolTipText = "";
        }
        this.Text = "　\n　";
        // 名前列
        this.SubItems.Add(strSubItem2);

        // ファイルID
        this.SubItems.Add(this.m_FolderFile.FileId);

        strSubItem3 = Convert.ToString(this.m_FolderFile.FileFolderType);
        // 3列目
        this.SubItems.Add(strSubItem3);
        // 4列目
        this.SubItems.Add(this.m_FolderFile.FileType);
        // 5列目
        this.SubItems.Add(this.m_FolderFile.FilePath);
        // 6列目
        this.SubItems.Add(this.m_FolderFile.SaveTime);
        // 7列目
        strnIndex = String.Format("{0:D4}", nIndex);
        this.SubItems.Add(strnIndex);
        // Folder/file types 1 and 3 keep the default index, and so does a default of 14. For other
        // types a default of -1 is replaced by 7, e.g. type 2 with -1 shows image 7, while type 1
        // with -1 keeps -1.
        nDefaultImageIndex = this.m_FolderFile.GetDefaultImageIndex();
        if(this.m_FolderFile.FileFolderType == 1
            || this.m_FolderFile.FileFolderType == 3)
        {
            this.ImageIndex = nDefaultImageIndex;
        }
        else if(nDefaultImageIndex == 14)
        {
            this.ImageIndex = nDefaultImageIndex;
        }
        else if(nDefaultImageIndex == -1)
        {
            this.ImageIndex = 7;
        }
        else
        {
            this.ImageIndex = nDefaultImageIndex;
        }
    }

    #region イベント処理

    /// <summary>
    /// Removing the last handler leaves the field null, which raise_VELRINIXMessage checks before
    /// invoking.
    /// </summary>
    public event VELRINIXMessageHandler VELRINIXMessage
    {
        add
        {
            // The handler is kept in a private field so raise_VELRINIXMessage can read it
            // directly.
            this.m_VELRINIXMessage = (VELRINIXMessageHandler)
                System.Delegate.Combine(this.m_VELRINIXMessage, value);
        }
        remove
        {
            this.m_VELRINIXMessage = (VELRINIXMessageHandler)
                System.Delegate.Remove(this.m_VELRINIXMessage, value);
        }
    }

    protected   void   raise_VELRINIXMessage(
        System.Object VALUE0, CFBSMessageEventArgs VALUE1)
    {
        VELRINIXMessageHandler   ev;
        // Copying to a local keeps the null check and the call on the same delegate, even if a
        // handler is removed in between.
        ev = this.m_VELRINIXMessage;
        if (ev != null)
        {
            ev(VALUE0, VALUE1);
        }
    }
    #endregion
    #endregion

    #region 外部公開メソッド
    /// <summary>
    /// ダウンロード。
    /// </summary>
    /// <param name="strSessionId">
    /// [in] セッションID。
    /// </param>
    /// <param name="strTerminalAuthId">
    /// [in] 端末認証ID。
    /// </param>
    /// <param name="lvTarget">
    /// [in] 対象リストビュー。
    /// </param>
    /// <param name="ilLarge">
    /// [in] 大きいアイコンのリスト。
    /// </param>
    /// <returns>
    /// 正常に処理されたとき true、それ以外のとき false。
    /// </returns>
    public  bool   Download(
            string strSessionId        ,
            string strTerminalAuthId   ,
            ListView lvTarget, ImageList ilLarge )
    {
        // These are stored before the null check, so they are kept even when this call returns
        // false.
        m_strSessionId      = strSessionId;
        m_strTerminalAuthId = strTerminalAuthId;

        this.m_ilLarge = ilLarge;
        this.m_lvTarget = lvTarget;

        bool bRtn = false;
        if(this.m_FolderFile == null)
        {
            return bRtn;
        }
        // A non-empty ThumbUrl takes priority. Otherwise a StorageFolder equal to "3", ignoring
        // case, selects the security-backup request. Anything else, including a null
        // StorageFolder, goes to the plain file request.
        if(!string.IsNullOrEmpty(this.m_FolderFile.ThumbUrl))
        {
            //サムネイルのダウンロード
            bRtn = this.DownloadThumbnail();
        }
        else if(string.Compare(this.m_FolderFile.StorageFolder, "3", true) == 0)
        {
            // セキュリティー・バックアップのファイルダウンロード
            bRtn = this.DownloadSecuritybackupFile();
        }
        else
        {
            // ファイルダウンロード
            bRtn = this.DownloadFile();
        }
        // This is whatever the chosen method returned when sending; the image itself is applied
        // later in OnRequestCompleted.
        return bRtn;
    }

    /// <summary>
    /// サムネイルダウンロード。
    /// </summary>
    /// <returns>
    /// 正常に処理されたとき true、それ以外のとき false。
    /// </returns>
    public  bool   DownloadThumbnail()
    {

        if(string.IsNullOrEmpty(this.m_strSessionId))
        {
            return false;
        }
        if(this.m_FolderFile == null)
        {
            return false;
        }
        if(string.IsNullOrEmpty(this.m_FolderFile.ThumbUrl))
        {
            return false;
        }

        // Credentials and URL are copied onto the downloader on every call, so a repeated call
        // resends with the current values.
        this.m_DownloadThumb.SessionId = this.m_strSessionId;
        this.m_DownloadThumb.TerminalAuthId = this.m_strTerminalAuthId;
        this.m_DownloadThumb.ThumbUrl = this.m_FolderFile.ThumbUrl;
        bool bRtn = this.m_DownloadThumb.AsyncRequest();
        return bRtn;
    }

    /// <summary>
    /// ファイルダウンロード。
    /// </summary>
    /// <returns>
    /// 正常に処理されたとき true、それ以外のとき false。
    /// </returns>
    public  bool   DownloadFile()
    {

        if(string.IsNullOrEmpty(this.m_strSessionId))
        {
            return false;
        }
        if(this.m_FolderFile == null)
        {
            return false;
        }
        if(string.IsNullOrEmpty(this.m_FolderFile.FileId))
        {
            return false;
        }

        this.m_DownloadFile.SessionId = this.m_strSessionId;
        this.m_DownloadFile.TerminalAuthId = this.m_strTerminalAuthId;
        this.m_DownloadFile.FileId = this.m_FolderFile.FileId;
        this.m_DownloadFile.ImageSize = ImageSize.Thumb;
        bool bRtn = this.m_DownloadFile.AsyncRequest();
        return bRtn;
    }


    /// <summary>
    /// セキュリティー・バックアップのファイルダウンロード。
    /// </summary>
    /// <returns>
    /// 正常に処理されたとき true、それ以外のとき false。
    /// </returns>
    public  bool   DownloadSecuritybackupFile()
    {

        if(string.IsNullOrEmpty(this.m_strSessionId))
        {
            return false;
        }
        if(this.m_FolderFile == null)
        {
            return false;
        }
        // Like DownloadFile, this requires a FileId and sets the same fields, differing only in
        // which downloader object sends the request.
        if(string.IsNullOrEmpty(this.m_FolderFile.FileId))
        {
            return false;
        }

        this.m_DownloadSecuritybackupFile.SessionId = this.m_strSessionId;
        this.m_DownloadSecuritybackupFile.TerminalAuthId = this.m_strTerminalAuthId;
        this.m_DownloadSecuritybackupFile.FileId = this.m_FolderFile.FileId;
        this.m_DownloadSecuritybackupFile.ImageSize = ImageSize.Thumb;
        bool bRtn = this.m_DownloadSecuritybackupFile.AsyncRequest();
        return bRtn;
    }

    /// <summary>
    /// リクエスト完了時の処理を行います。
    /// </summary>
    /// <param name="rr">
    /// [in] リクエスト結果。
    /// </param>
    /// <returns>
    /// 正常に処理された場合はtrue、それ以外の場合はfalseを返します。
    /// </returns>
    public virtual bool OnRequestCompleted(
        CRequestResult rr)
    {
            // ターゲットリストビューが廃棄されていたら、処理をせず終了する。
            if(this.m_lvTarget == null)
            {
                return false;
            }
            if(this.m_lvTarget.IsDisposed == true)
            {
                return false;
        }
        // When the result arrives, the list view may have no form or its form may be disposed; in
        // either case nothing is changed and false is returned.
        if(this.m_lvTarget.FindForm() == null)
        {
            return false;
        }
        if(this.m_lvTarget.FindForm().IsDisposed == true)
        {
            return false;
        }
        // The decoded image goes into this list, so without it there is nowhere to put the result.
        if(this.m_ilLarge == null)
        {
            return false;
        }

        //
        // リクエスト失敗時の処理
        // 
        if(rr.RequestStatus != RequestStatus.Success)
        {
            // A 401 whose description matches "Trust Failure" exactly, case included, raises
            // MEPCZ126, and any other failed request raises MEPCZ903. Both paths return false and
            // leave ImageIndex unchanged.
            if(rr.ResponseStatusCode == 401
                && string.Compare(rr.ResponseStatusDescription, "Trust Failure", false) == 0)
            {
                CFBSMessageEventArgs eMsg =
                new CFBSMessageEventArgs(
                    "FBSPROP0230_ListViewItem.cpp",
                    227, VELRINIXMessageCode.MEPCZ126, null );
                // メッセージを発行させる。
                raise_VELRINIXMessage(this, eMsg);

                return false;
            }

            CFBSMessageEventArgs eMessage =
                new CFBSMessageEventArgs(
                    "FBSPROP0230_ListViewItem.cpp",
                    236, VELRINIXMessageCode.MEPCZ903, null );
            // メッセージを発行させる。
            raise_VELRINIXMessage(this, eMessage);

            return false;
        }

        //
        // ステータスコードが200以外の時の処理
        // 
        if(rr.ResponseStatusCode != 200)
        {
            // The internal code is read from the response headers and mapped together with the
            // status code. When the mapping yields OK no message is raised, but false is still
            // returned.
            int nInternalResultCode
                = Module1.GetInternalResultCode(rr.ResponseHeader);

            VELRINIXMessageCode enumMsgCode
                = Module1.GetMessageCode(
                        rr.ResponseStatusCode,
                        nInternalResultCode);
            if(enumMsgCode != VELRINIXMessageCode.OK)
            {
                CFBSMessageEventArgs eMessage =
                    new CFBSMessageEventArgs(
                       "FBSPROP0230_ListViewItem.cpp",
                       250,   enumMsgCode, null );
                // メッセージを発行させる。
                raise_VELRINIXMessage(this, eMessage);
            }

            return false;
        }

        //レスポンスヘッダを取得する。
        string strResponseContentType = rr.ResponseHeader["content-type"] as string;

        //レスポンスボディを取得する。
        List<byte> bodyData  = rr.ByteData;

        //
        // 返却内容を画面反映
        // 
        if(bodyData != null)
        {
            ImageConverter converter = null;
            byte[] byteArray = null;
            Image returnImage = null;
            //バイナリデータを[Image]に変換する。
            converter = new ImageConverter();
            // Bytes that cannot be decoded as an image end in the catch, which shows image 7 and
            // returns false.
            byteArray = bodyData.ToArray();
            try
            {
                returnImage
                    = (Image)converter.ConvertFrom(byteArray);
            }
            catch (Exception)
            {
                this.ImageIndex = 7;
                return false;
            }
            // Because the image is appended to the shared list, its index is the old count, e.g. a
            // list holding 20 images stores it at 20. Nothing here removes images, so the list
            // grows with each successful download.
            this.m_ilLarge.Images.Add(returnImage);
            this.ImageIndex
                = this.m_ilLarge.Images.Count - 1;
        }
        else
        {
            // A null body still counts as success: the item shows image 7 and true is returned.
            this.ImageIndex = 7;
        }

        return true;
    }

    /// <summary>
    /// All three completion handlers pass the result to OnRequestCompleted and ignore its return
    /// value, so an override of that virtual method changes the handling for every request type.
    /// </summary>
    void DownloadThumbnail_OnAsyncRequestRetrieved(object sender, CRequestResultRetrievedEventArgs e)
    {
        this.OnRequestCompleted(e.RequestResult);
    }
    void DownloadFile_OnAsyncRequestRetrieved(object sender, CRequestResultRetrievedEventArgs e)
    {
        this.OnRequestCompleted(e.RequestResult);
    }

    void DownloadSecuritybackupFile_OnAsyncRequestRetrieved(object sender, CRequestResultRetrievedEventArgs e)
    {
        this.OnRequestCompleted(e.RequestResult);
    }


	//プロパティ -------------------------------------------------------------

    //フォルダファイルリストデータを返す。
    public CFolderFileListData FolderFile
    {
        // Returns the data the constructor received or built.
        get
        {
            return this.m_FolderFile;
        }
    }


    #endregion
}
}
