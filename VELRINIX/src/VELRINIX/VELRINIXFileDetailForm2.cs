/*
 * Shows one stored file's attributes in a fixed-size dialog: a thumbnail, name, type, size, last
 * save time, tags, location and up to four badges. A caller supplies the session, terminal auth
 * ID, file ID and path through SetParam or Show1, then Show1 opens the dialog modally and the Load
 * event calls GetFileDetail. GetFileDetail sends one of two asynchronous info requests, and each
 * result comes back through its own handler wired in the constructor. A successful handler joins
 * the tags, shows a Base64 preview or starts a thumbnail URL download, and passes the values to
 * DisplayValue, which fills the labels and places the badges. For security backup files the server
 * path is first rewritten by ComposeClientFilePath, using m_dicAccount, a shared map of IDs to
 * login IDs that SetParam fills from native lists and the folder list handler fills from a server
 * response. Failure paths show a message, hide the loading indicators and, for some errors, close
 * the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Bratadex;
using Bratadex.VELRINIX;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Bratadex.Ctrl;

namespace VELRINIX
{
    // ファイル属性表示画面
    public class VELRINIXFileDetailForm2 : VELRINIXExForm
    {
        /// <summary>
        /// Designer-created controls. The auto-delete pair starts hidden and is shown only by
        /// DisplayValue when the auto-delete flag is "1".
        /// </summary>
        Label lblAutoDeleteDate;
        Label lblAutoDeleteDateTitle;
        /// <summary>
        /// Image loading indicator, visible from construction until HideProcessingImage runs on a
        /// success or failure path.
        /// </summary>
        PictureBox picImageLoading;
        Label lblImageLoading;
        /// <summary>
        /// Tag loading indicator. DisplayValue hides it, and so does every error path that calls
        /// HideProcessingTag.
        /// </summary>
        PictureBox picTagLoading;
        Label lblTagLoading;
        /// <summary>
        /// The four badges start hidden at their designer positions. DisplayValue shows the ones
        /// whose flag is "1" and moves them into a packed row.
        /// </summary>
        PictureBox picViewOnlyBadge;
        PictureBox picAutoDeleteBadge;
        PictureBox picShareBadge;
        PictureBox picAttachedFileBadge;
        Label lblFileSize;
        Label lblFileSizeTitle;
        Label lblFileType;
        Label lblFileTypeTitle;
        PictureBox picFile;
        /// <summary>
        /// The value fields are CDragableTextBox controls set read-only in the designer, placed
        /// inside the bordered Label next to them.
        /// </summary>
        CDragableTextBox lblFilePathValue;
        Label lblFilePath;
        CDragableTextBox lblTagValue;
        Label lblTag;
        Label lblSaveTime;
        Label lblFilePathTitle;
        Label lblTagTitle;
        Label lblSaveTimeTitle;
        CDragableTextBox lblFileNameValue;
        Label lblFileName;
        Label lblFileNameTitle;

        // メンバ変数
        string m_strSessionId;
        /// <summary>
        /// Copied into every request object as TerminalAuthId. Unlike the session and file IDs it
        /// is never checked for null or empty here.
        /// </summary>
        string m_strTerminalAuthId;
        /// <summary>
        /// Sent as FileId by both info requests. GetFileInfo, GetSecuritybackupFileInfo and
        /// ThumbUrlDownload refuse to start when it is empty.
        /// </summary>
        string m_strFileId;
        /// <summary>
        /// Used here only to decide m_bSecurityFile. The path shown to the user comes from the
        /// server response instead.
        /// </summary>
        string m_strFilePath;
        /// <summary>
        /// Set to false by the constructor and only ever set to true afterwards, by SetParam or
        /// Show1. GetFileDetail reads it to choose which info request to send.
        /// </summary>
        bool m_bSecurityFile;        
        /// <summary>
        /// Each request object is created once in the constructor with its handler attached, and
        /// reused. Its properties are overwritten before each AsyncRequest.
        /// </summary>
        CInterfaceThumbUrlDownload m_ThumbUrlDownload;
        CInterfaceGetFileInfo m_GetFileInfo;
        CInterfaceGetSecuritybackupFileInfo m_GetSecuritybackupFileInfo;
        CInterfaceGetSecurityFileFolderList m_GetSecurityFileFolderList;
        /// <summary>
        /// Key to login ID map. SetParam adds folder IDs from the native lists as keys, and the
        /// folder list handler adds account IDs as keys. The security backup handler looks up the
        /// file's AccountId.
        /// </summary>
        Dictionary<string, string> m_dicAccount;

        // プロパティアクセス（ファイルID取得）
        public string FileId
        {
            get { 
                string strResult;
                // Returns whatever was last set by SetParam or Show1. The value is null until one
                // of them is called.
                strResult = m_strFileId;
                return strResult; 
            }
        }

        // パラメータ設定
        public unsafe void SetParam(string strSessionId, string strTerminalAuthId, string strFileId, string strFilePath, FileList* pAutobackupfolderList, FileList* pManualbackupfolderList)
        {
            // SetParam builds the folder ID to login ID map from the two native lists. The
            // pointers are read only during this call.
            int i;
            // nCount and pFileData are reused by both loops below. Each loop reads its own list's
            // count first.
            int nCount;
            FileData* pFileData;
            string strFolderId = null;
            string strAccountId = null;
            string strFolderId2 = null;
            string strAccountId2 = null;

            // 初期化
            strFolderId = null;
            strAccountId = null;
            strFolderId2 = null;
            strAccountId2 = null;

            // セット...
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            m_strFileId = strFileId;
            m_strFilePath = strFilePath;

            // セキュリティファイルか？
            if (!string.IsNullOrEmpty(m_strFilePath) && m_strFilePath.IndexOf("//セキュリティフォルダ") != -1)
            { // yes...
                // The marker may appear anywhere in the path here, because only IndexOf != -1 is
                // tested. ComposeClientFilePath instead requires the marker at index 0.
                m_bSecurityFile = true;
            }

            // 自動バックアップフォルダ一覧
            if (pAutobackupfolderList != null)
            {
                // The auto backup list is read first, so on a duplicate folder ID its login ID
                // wins over the manual list.
                nCount = CFBS2.get_FileList_m_nCount(pAutobackupfolderList);
                // Entries are visited by index through the CFBS2 accessors. A count of zero or
                // less skips the loop and adds nothing.
                for (i = 0; i < nCount; i++)
                {
                    pFileData = CFBS2.get_FileList_m_pFileData_element(pAutobackupfolderList, i);
                    // The folder ID and login ID are both copied into managed strings before the
                    // empty checks. An entry missing either is skipped.
                    strFolderId = new string(CFBS2.get_FileData_m_szId(pFileData));
                    strAccountId = new string(CFBS2.get_FileData_m_szLoginId(pFileData));
                    if (string.IsNullOrEmpty(strFolderId))
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(strAccountId))
                    {
                        continue;
                    }
                    // Duplicate keys are skipped rather than added, because Dictionary.Add throws
                    // on an existing key.
                    if (m_dicAccount.ContainsKey(strFolderId))
                    {
                        continue;
                    }
                    m_dicAccount.Add(strFolderId, strAccountId);
                }
            }

            // 手動バックアップフォルダ一覧
            if (pManualbackupfolderList != null)
            {
                // The manual list gets the same empty and duplicate checks as the auto list, so it
                // can only add folder IDs the auto list did not supply.
                nCount = CFBS2.get_FileList_m_nCount(pManualbackupfolderList);
                for (i = 0; i < nCount; i++)
                {
                    pFileData = CFBS2.get_FileList_m_pFileData_element(pManualbackupfolderList, i);
                    strFolderId2 = new string(CFBS2.get_FileData_m_szId(pFileData));
                    strAccountId2 = new string(CFBS2.get_FileData_m_szLoginId(pFileData));
                    if (string.IsNullOrEmpty(strFolderId2))
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(strAccountId2))
                    {
                        continue;
                    }
                    if (m_dicAccount.ContainsKey(strFolderId2))
                    {
                        continue;
                    }
                    m_dicAccount.Add(strFolderId2, strAccountId2);
                }
            }
        }

        // ファイル詳細表示
        public bool Show1(string strSessionId, string strTerminalAuthId, string strFileId, string strFilePath)
        {
            // Without a session or file ID the dialog is never shown and false is returned.
            if (string.IsNullOrEmpty(strSessionId))
            {
                // An empty session ID returns false before any field changes, so values from an
                // earlier SetParam remain.
                return false;
            }
            if (string.IsNullOrEmpty(strFileId))
            {
                return false;
            }

            // セット...
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            m_strFileId = strFileId;
            m_strFilePath = strFilePath;

            // セキュリティファイルか？
            if (!string.IsNullOrEmpty(m_strFilePath) && m_strFilePath.IndexOf("//セキュリティフォルダ") != -1)
            { // yes...
                m_bSecurityFile = true;
            }

            // This call blocks until the dialog closes. The result is true whatever the dialog
            // result was.
            this.ShowDialog();

            // Reached only after the dialog has closed, including when a handler closed it because
            // of an error.
            return true;
        }

        // クライアントファイルパス生成
        public string ComposeClientFilePath(char cLoginDataAuthority, string strLoginDataLoginId, string strLoginDataAccountId, string strFileDataLoginId, string strFileDataAccountId, string strFilePath)
        {
            // Maps a server path under the security folder marker to the path shown to the user.
            // Paths outside it come back unchanged. A null strFilePath makes the first IndexOf
            // throw.
            string strClientFilePath = null;

            strClientFilePath = null;

            // セキュリティフォルダか？
            if (strFilePath.IndexOf("//セキュリティフォルダ") != 0)
            { // no...
                // Covers every path that does not start exactly with the marker, including one
                // that holds the marker later in the string.
                strClientFilePath = strFilePath;
                return strClientFilePath;
            }

            // 手動バックアップか？
            if (strFilePath.IndexOf("//セキュリティフォルダ/【手動バックアップ】") == 0)
            { // yes...
                // 管理者か？
                if (cLoginDataAuthority == '0')
                { // yes...
                    // ログインID = ファイルID
                    if (string.Compare(strLoginDataAccountId, strFileDataAccountId) == 0)
                    { // yes...
                        // An administrator viewing their own file gets the administrator folder
                        // labelled with their own login ID. Another user's file is labelled with
                        // that file owner's login ID.
                        strClientFilePath = strFilePath.Replace("//セキュリティフォルダ/【手動バックアップ】/管理者フォルダ", "//手動バックアップ/管理者フォルダ(" + strLoginDataLoginId + ")");
                    }
                    else
                    { // no...
                        // Example: with file login ID "u1",
                        // "//セキュリティフォルダ/【手動バックアップ】/利用者フォルダ/a.txt" becomes
                        // "//手動バックアップ/利用者フォルダ(u1)/a.txt". If the path lacks that exact segment,
                        // Replace leaves it unchanged.
                        strClientFilePath = strFilePath.Replace("//セキュリティフォルダ/【手動バックアップ】/利用者フォルダ", "//手動バックアップ/利用者フォルダ(" + strFileDataLoginId + ")");
                    }
                }
                else
                { // no...
                    // A non-administrator always gets their own login ID in the label, whoever
                    // owns the file.
                    strClientFilePath = strFilePath.Replace("//セキュリティフォルダ/【手動バックアップ】/利用者フォルダ", "//手動バックアップ/利用者フォルダ(" + strLoginDataLoginId + ")");
                }
            }
            else
            { // no...
                // 自動バックアップか？
                if (strFilePath.IndexOf("//自動バックアップ") != 0)
                { // no...
                    // 管理者か？
                    if (cLoginDataAuthority == '0')
                    { // yes...
                        // ログインID = ファイルID
                        if (string.Compare(strLoginDataAccountId, strFileDataAccountId) == 0)
                        { // yes...
                            // Example: with own login ID "L", "//セキュリティフォルダ/x/a.txt" becomes
                            // "//自動バックアップ/管理者フォルダ(L)/x/a.txt". string.Compare treats two null
                            // account IDs as equal, so that case takes this branch.
                            strClientFilePath = strFilePath.Replace("//セキュリティフォルダ", "//自動バックアップ/管理者フォルダ(" + strLoginDataLoginId + ")");
                        }
                        else
                        { // no...
                            // A null strFileDataLoginId concatenates as an empty string, giving
                            // "利用者フォルダ()" in the result.
                            strClientFilePath = strFilePath.Replace("//セキュリティフォルダ", "//自動バックアップ/利用者フォルダ(" + strFileDataLoginId + ")");
                        }
                    }
                    else
                    { // no...
                        // String.Replace rewrites every occurrence of the marker, not only the
                        // leading one.
                        strClientFilePath = strFilePath.Replace("//セキュリティフォルダ", "//自動バックアップ");
                    }
                }
            }

            // The returned path is what DisplayValue later cuts back to its folder part by
            // removing the file name.
            return strClientFilePath;
        }

        // クライアントファイルID取得
        public string ComposeClientFileIdPath(char cLoginDataAuthority, string strLoginDataLoginId, string strLoginDataAccountId, string strFileDataLoginId, string strFileDataAccountId, string strFilePath, string strFileIdPath)
        {
            // Same branch structure as ComposeClientFilePath, but it rewrites strFileIdPath. Every
            // branch decision is still made from strFilePath.
            string strClientFileIdPath = null;

            strClientFileIdPath = null;

            // セキュリティフォルダか？
            if (strFilePath.IndexOf("//セキュリティフォルダ") != 0)
            { // no...
                // strFileIdPath is returned as given, even when it is null, because only
                // strFilePath has been examined.
                strClientFileIdPath = strFileIdPath;
                return strClientFileIdPath;
            }

            // 手動バックアップか？
            if (strFilePath.IndexOf("//セキュリティフォルダ/【手動バックアップ】") == 0)
            { // yes...
                // 管理者か？
                if (cLoginDataAuthority == '0')
                { // yes...
                    // ログインID = ファイルID
                    if (string.Compare(strLoginDataAccountId, strFileDataAccountId) == 0)
                    { // yes...
                        // The first three path segments are collapsed onto the virtual manual
                        // root, keeping the third. For example, "//S/M/U/f.txt" becomes
                        // "//virtualManualbackupfolder/U/f.txt". All three branches here produce
                        // the same result.
                        strClientFileIdPath = Regex.Replace(strFileIdPath, @"^//[^/]+/[^/]+/([^/]+)", "//virtualManualbackupfolder/$1");
                    }
                    else
                    { // no...
                        // The pattern needs three segments after "//". A path such as "//S/M" does
                        // not match, and Regex.Replace returns it unchanged.
                        strClientFileIdPath = Regex.Replace(strFileIdPath, @"^//[^/]+/[^/]+/([^/]+)", "//virtualManualbackupfolder/$1");
                    }
                }
                else
                { // no...
                    // The authority and account arguments never change the result in this branch.
                    strClientFileIdPath = Regex.Replace(strFileIdPath, @"^//[^/]+/[^/]+/([^/]+)", "//virtualManualbackupfolder/$1");
                }
            }
            else
            { // no...
                // 自動バックアップか？
                if (strFilePath.IndexOf("//自動バックアップ") != 0)
                { // no...
                    // 管理者か？
                    if (cLoginDataAuthority == '0')
                    { // yes...
                        // ログインID = ファイルID
                        if (string.Compare(strLoginDataAccountId, strFileDataAccountId) == 0)
                        { // yes...
                            // The first segment is kept under the virtual auto root. For example,
                            // "//S/f.txt" becomes "//virtualAutobackupfolder/S/f.txt", for
                            // every authority.
                            strClientFileIdPath = Regex.Replace(strFileIdPath, @"^//([^/]+)", "//virtualAutobackupfolder/$1");
                        }
                        else
                        { // no...
                            // The leading "^" anchors the match at the start, so a later "//" in
                            // the path is not rewritten.
                            strClientFileIdPath = Regex.Replace(strFileIdPath, @"^//([^/]+)", "//virtualAutobackupfolder/$1");
                        }
                    }
                    else
                    { // no...
                        // A path that is just "//" has no segment to capture and comes back
                        // unchanged. A null strFileIdPath makes Regex.Replace throw.
                        strClientFileIdPath = Regex.Replace(strFileIdPath, @"^//([^/]+)", "//virtualAutobackupfolder/$1");
                    }
                }
            }

            // When no branch assigns a value, the initial null is returned.
            return strClientFileIdPath;
        }

        // サムネイルURLダウンロード
        public bool ThumbUrlDownload(string strThumbUrl)
        {
            // All three values must be non-empty. A false result means no request was sent and no
            // handler will run.
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                // The session check runs first, so an empty session returns false even when a
                // thumbnail URL is supplied.
                return false;
            }
            if (string.IsNullOrEmpty(m_strFileId))
            {
                return false;
            }
            if (string.IsNullOrEmpty(strThumbUrl))
            {
                return false;
            }

            // セット...
            m_ThumbUrlDownload.SessionId = m_strSessionId;
            // The shared request object is updated in place. Values from an earlier thumbnail
            // request are replaced here.
            m_ThumbUrlDownload.TerminalAuthId = m_strTerminalAuthId;
            m_ThumbUrlDownload.ThumbUrl = strThumbUrl;

            // 非同期リクエスト
            if (!m_ThumbUrlDownload.AsyncRequest())
            {
                // A false here reaches the info handler, which then returns before DisplayValue.
                return false;
            }

            // A true result means the image spinner stays visible until
            // ThumbUrlDownload_OnAsyncRequestResultRetrieved runs.
            return true;
        }

        // ファイル情報取得
        public bool GetFileDetail()
        {
            // The request follows m_bSecurityFile. Both requests return immediately, and the
            // result arrives later in the matching handler.
            if (m_bSecurityFile)
            {
                // A false result comes from the empty-field checks or from AsyncRequest itself.
                // Form_OnLoad ignores it, so the spinners then stay visible.
                if (!GetSecuritybackupFileInfo())
                {
                    return false;
                }
            }
            else
            {
                // Plain files send only the file ID. No account map is needed for them.
                if (!GetFileInfo())
                {
                    return false;
                }
            }
            return true;
        }

        // ファイル情報取得
        public bool GetFileInfo()
        {
            // Both checks leave the request object untouched when they fail.
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                return false;
            }
            if (string.IsNullOrEmpty(m_strFileId))
            {
                return false;
            }

            // セット...
            m_GetFileInfo.SessionId = m_strSessionId;
            // The three values are copied onto the shared request object before each send. The
            // reply reaches GetFileInfo_OnAsyncRequestResultRetrieved.
            m_GetFileInfo.TerminalAuthId = m_strTerminalAuthId;
            m_GetFileInfo.FileId = m_strFileId;

            // 非同期リクエスト
            if (!m_GetFileInfo.AsyncRequest())
            {
                return false;
            }

            return true;
        }

        // セキュリティバックアップファイル情報取得
        public bool GetSecuritybackupFileInfo()
        {
            // Same guard order as GetFileInfo. This method is also called from the folder list
            // handler once the account map is filled.
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                return false;
            }
            if (string.IsNullOrEmpty(m_strFileId))
            {
                return false;
            }

            // セット...
            m_GetSecuritybackupFileInfo.SessionId = m_strSessionId;
            // The reply is handled by GetSecuritybackupFileInfo_OnAsyncRequestResultRetrieved,
            // which also rewrites the displayed path.
            m_GetSecuritybackupFileInfo.TerminalAuthId = m_strTerminalAuthId;
            m_GetSecuritybackupFileInfo.FileId = m_strFileId;

            // 非同期リクエスト
            if (!m_GetSecuritybackupFileInfo.AsyncRequest())
            {
                // When called from the folder list handler, a false here is shown there as a
                // system error.
                return false;
            }

            return true;
        }

        // アカウントディクショナリ作成
        public bool CreateAccountDictionary()
        {
            // The map is filled in by GetSecurityFileFolderList_OnAsyncRequestResultRetrieved,
            // which then requests the file info itself.
            if (m_dicAccount == null)
            {
                // The constructor always creates the map, so this check fails only if the field is
                // later set to null.
                return false;
            }

            // セット...
            m_GetSecurityFileFolderList.SessionId = m_strSessionId;
            // Unlike the info requests, the session ID is not checked here before sending.
            m_GetSecurityFileFolderList.TerminalAuthId = m_strTerminalAuthId;
            // A null parent with Kind.All asks for the full list rather than one folder's
            // children.
            m_GetSecurityFileFolderList.ParentFileId = null;
            m_GetSecurityFileFolderList.Kind = Kind.All;

            // 非同期リクエスト
            if (!m_GetSecurityFileFolderList.AsyncRequest())
            {
                // Existing map entries are kept. The handler adds only keys it does not already
                // hold.
                return false;
            }

            // A true result only means the request started. The map is filled later in the
            // handler.
            return true;
        }

        // サムネイルURLダウンロード処理中画像非表示
        public void HideProcessingImage()
        {
            // This is called on every completion path so that the loading indicator does not stay
            // visible after success or failure.
            this.picImageLoading.Visible = false;
            // Only visibility changes. The image already in picFile, if any, stays.
            this.lblImageLoading.Visible = false;
        }

        // タグ処理中画像非表示
        public void HideProcessingTag()
        {
            // Hides only the indicator. The tag value field and its bordered label remain, so
            // DonotDisplayTagArea is what removes the row.
            this.picTagLoading.Visible = false;
            this.lblTagLoading.Visible = false;
        }

        // バイナリデータから画像作成
        public Image CreateImage(string strBase64Encoded)
        {
            // Turns a Base64 string into an Image. Returns null for null or empty input, and
            // throws for input that cannot be decoded.
            ImageConverter imgcnvt;
            Image img;
            byte[] bt = null;

            // 初期化
            imgcnvt = null;
            img = null;

            // チェック
            if (string.IsNullOrEmpty(strBase64Encoded))
            {
                // The info handlers treat this null as a display error and show MEPCZ903.
                return null;
            }

            // デコード
            bt = Convert.FromBase64String(strBase64Encoded);

            // 画像に変換
            imgcnvt = new ImageConverter();
            // Convert.FromBase64String above throws FormatException for text that is not valid
            // Base64, and ImageConverter throws for bytes it cannot read as an image. The method
            // therefore returns a null result only for empty input.
            img = (Image)imgcnvt.ConvertFrom(bt);
            return img;
        }

        // バイナリデータから画像作成
        public Image CreateImage(List<byte> lstByte)
        {
            // Same conversion as the string overload, starting from raw bytes such as those
            // returned by the thumbnail download.
            ImageConverter imgcnvt;
            Image img;
            byte[] bt = null;

            // 初期化
            imgcnvt = null;
            img = null;

            // チェック
            if (lstByte == null)
            {
                // A null list is checked first, because reading Count on it would throw.
                return null;
            }
            // An empty list returns null before conversion. The caller treats that as a display
            // error.
            if (lstByte.Count == 0)
            {
                return null;
            }

            // デコード
            bt = lstByte.ToArray();

            // 画像に変換
            imgcnvt = new ImageConverter();
            // ToArray above copies the list into a new array, which ImageConverter then reads as
            // image data.
            img = (Image)imgcnvt.ConvertFrom(bt);
            return img;
        }

        // ファイル種類名取得
        public string GetFileTypeName(string strExt)
        {
            // Matching ignores case, and a null or empty extension falls into "その他". Only the
            // dot-prefixed extensions listed here are recognised.
            string strTypeName = null;

            // 初期化
            strTypeName = null;

            // 画像か？
            if (string.Compare(".jpg", strExt, true) == 0
                || string.Compare(".jpeg", strExt, true) == 0
                || string.Compare(".gif", strExt, true) == 0
                || string.Compare(".png", strExt, true) == 0
                )
            { // yes...
                // Example: ".JPG" and ".Jpeg" both match here, because the third argument of
                // string.Compare turns on case-insensitive comparison.
                strTypeName = "画像";
            }
            // 動画か？
            else if (string.Compare(".mp4", strExt, true) == 0
                || string.Compare(".mov", strExt, true) == 0
                || string.Compare(".mpg", strExt, true) == 0
                || string.Compare(".avi", strExt, true) == 0
                || string.Compare(".3gp", strExt, true) == 0
                || string.Compare(".wmv", strExt, true) == 0
                || string.Compare(".3g2", strExt, true) == 0
                || string.Compare(".asf", strExt, true) == 0
                )
            { // yes...
                // Extensions are tested in a fixed order. An extension can match only one group,
                // because each group's list is distinct.
                strTypeName = "動画";
            }
            // 音声ファイルか？
            else if (string.Compare(".wav", strExt, true) == 0
                || string.Compare(".aif", strExt, true) == 0
                || string.Compare(".aiff", strExt, true) == 0
                || string.Compare(".m4a", strExt, true) == 0
                || string.Compare(".aac", strExt, true) == 0
                || string.Compare(".wma", strExt, true) == 0
                || string.Compare(".mid", strExt, true) == 0
                || string.Compare(".midi", strExt, true) == 0
                || string.Compare(".ra", strExt, true) == 0
                || string.Compare(".mp3", strExt, true) == 0
                || string.Compare(".3ga", strExt, true) == 0
                )
            { // yes...
                // Covers the audio extensions listed in this condition only. Other audio formats
                // fall through to "その他".
                strTypeName = "音声";
            }
            // Wordファイルか？
            else if (string.Compare(".doc", strExt, true) == 0
                || string.Compare(".docx", strExt, true) == 0
                )
            { // yes...
                // The Office groups match only the dotted old and new extensions listed here.
                strTypeName = "Word";
            }
            // PowerPointファイルか？
            else if (string.Compare(".ppt", strExt, true) == 0
                || string.Compare(".pptx", strExt, true) == 0
                )
            { // yes...
                strTypeName = "PowerPoint";
            }
            // Excelファイルか？
            else if (string.Compare(".xls", strExt, true) == 0
                || string.Compare(".xlsx", strExt, true) == 0
                )
            { // yes...
                strTypeName = "Excel";
            }
            // Pdfファイルか？
            else if (string.Compare(".pdf", strExt, true) == 0
                )
            { // yes...
                // Example: "report.PDF" has the extension ".PDF" from Path.GetExtension, which
                // maps here to "Pdf".
                strTypeName = "Pdf";
            }
            // テキストファイルか？
            else if (string.Compare(".txt", strExt, true) == 0
                )
            { // yes...
                // Only ".txt" maps to text. Extensions such as ".csv" or ".log" fall to "その他".
                strTypeName = "テキスト";
            }
            else
            { // その他ファイル...
                // A name without an extension gives "" from Path.GetExtension, and
                // "archive.tar.gz" gives ".gz". Both end up here.
                strTypeName = "その他";
            }

            // The result is never null. Every branch assigns one of the fixed labels.
            return strTypeName;
        }

        // サイズ文字列作成
        public string ComposeSizeText(decimal nSize)
        {
            // The constants are 1024 to the powers 1 to 4. The last one is long because 1024 to
            // the fourth power exceeds the int range.
            const int MIN_SIZE = 0;
            // BYTE_NUM is both the first threshold and the divisor used at every step of the
            // scaling below.
            const int BYTE_NUM = 1024;
            const int KBYTE_NUM = 1048576;
            const int MBYTE_NUM = 1073741824;
            const long GBYTE_NUM = 1099511627776;
            string strSize = null;

            // チェック
            if (nSize < MIN_SIZE)
            {
                // DisplayValue can pass a negative size when the text parses as one. The null
                // result then leaves the size label empty.
                return null;
            }

            // 初期化
            strSize = null;

            // The thresholds are 1024 to the powers 1 to 4, compared against the raw byte count.
            // For example, 1536 gives "1.5KB", 1048576 gives "1.0MB", and 1023 gives "1023B". The
            // text uses the current culture's decimal separator.
            if (nSize < BYTE_NUM)
            {
                // Values under 1024 print as whole bytes with no decimal place, such as "0B" or
                // "512B".
                strSize = string.Format("{0}B", nSize);
            }
            else if (nSize < KBYTE_NUM)
            {
                // Because of f1 rounding, a value just under the next threshold rounds up. For
                // example, 1048575 bytes is 1023.999 KB and prints "1024.0KB".
                strSize = string.Format("{0:f1}KB", ((double)nSize / BYTE_NUM));
            }
            else if (nSize < MBYTE_NUM)
            {
                // Example: 5242880 / 1024 / 1024 = 5, giving "5.0MB".
                strSize = string.Format("{0:f1}MB", ((double)nSize / BYTE_NUM / BYTE_NUM));
            }
            else if (nSize < GBYTE_NUM)
            {
                // Example: 1610612736 bytes is 1.5 times 1024 cubed, giving "1.5GB".
                strSize = string.Format("{0:f1}GB", ((double)nSize / BYTE_NUM / BYTE_NUM / BYTE_NUM));
            }
            else
            {
                // Anything at or above 1024 to the fourth power uses TB. For example,
                // 2199023255552 gives "2.0TB".
                strSize = string.Format("{0:f1}TB", ((double)nSize / BYTE_NUM / BYTE_NUM / BYTE_NUM / BYTE_NUM));
            }

            // Reached from every size branch, so the only null result is for a negative size.
            return strSize;
        }

        // 表示
        public void DisplayValue(string strFilePath, string strFileName, string strSaveTime, string strAutoDelete, string strAutoDeleteDate, string strAutoDeleteState, string strShareStatus, string strViewOnly, string strAttachment, string strFileSize, string strTags)
        {
            // Fills every attribute field from the response strings and lays out the badges. Each
            // call appends the file name to the current window title after an ideographic space.
            int xBaseLocation, xLocationMargin;
            string strTypeName = null;
            string strExt = null;

            // 初期化
            strTypeName = null;
            strExt = null;

            // ファイル名
            this.Text = this.Text + "　" + strFileName;

            // 自動削除か？
            if (string.Compare(strAutoDelete, "1", true) == 0)
            { // yes...
                // When auto-delete is not "1", the date label text is left untouched and is hidden
                // further down.
                if (string.IsNullOrEmpty(strAutoDeleteDate))
                {
                    // An auto-delete file without a date shows "-", and later gets black text.
                    this.lblAutoDeleteDate.Text = "-";
                }
                else
                {
                    // 削除中か？
                    if (string.Compare(strAutoDeleteState, "1", true) == 0)
                    { // yes...
                        // The in-progress text replaces the date itself. The red colour for this
                        // case is set further down.
                        this.lblAutoDeleteDate.Text = "削除処理中";
                    }
                    else
                    { // no...
                        // The date is shown exactly as the server sent it, with no reformatting.
                        this.lblAutoDeleteDate.Text = strAutoDeleteDate;
                    }
                }
            }

            // サイズ
            long nSize = 0;
            // If the value does not parse, nSize stays 0 and the label shows "0B".
            long.TryParse(strFileSize, out nSize);
            // The long is widened to decimal because ComposeSizeText takes a decimal. Example:
            // "1536" parses to 1536 and displays "1.5KB".
            decimal d_nSize;
            d_nSize = nSize;
            // A negative size returns null from ComposeSizeText, leaving this label empty.
            this.lblFileSize.Text = ComposeSizeText(d_nSize);

            // ファイル名
            this.lblFileNameValue.Text = strFileName;

            // バッジ配置
            xBaseLocation = this.picViewOnlyBadge.Left;
            // The gap comes from the designer positions: 345 - 326 = 19 px. Visible badges are
            // packed from right to left in the order view-only, auto-delete, attachment, share.
            // Two visible badges land at 345 and 326, whatever their designer slots were.
            xLocationMargin = this.picViewOnlyBadge.Left - this.picAutoDeleteBadge.Left;

            // 閲覧専用か？
            if (string.Compare(strViewOnly, "1") == 0)
            {
                // Example: if only the share flag is "1", the share badge moves from its designer
                // x of 288 to 345, the first slot.
                this.picViewOnlyBadge.Visible = true;
                this.picViewOnlyBadge.Left = xBaseLocation;
                xBaseLocation = xBaseLocation - xLocationMargin;
            }

            // 自動削除か？
            if (string.Compare(strAutoDelete, "1", true) == 0)
            { // yes...
                // The auto-delete badge uses the same flag test as the date row, so the badge and
                // the date row appear together.
                this.picAutoDeleteBadge.Visible = true;
                this.picAutoDeleteBadge.Left = xBaseLocation;
                xBaseLocation = xBaseLocation - xLocationMargin;
            }

            // 添付ファイルか？
            if (string.Compare(strAttachment, "1", true) == 0)
            { // yes...
                // Each badge that is shown moves xBaseLocation one gap to the left, so later
                // badges in this order sit further left.
                this.picAttachedFileBadge.Visible = true;
                this.picAttachedFileBadge.Left = xBaseLocation;
                xBaseLocation = xBaseLocation - xLocationMargin;
            }

            // 共有フォルダファイルか？
            if (string.Compare(strShareStatus, "1") == 0)
            { // yes...
                // Share is placed last, so it ends up leftmost when all four badges are visible:
                // 345, 326, 307 and 288 for view-only, auto-delete, attachment and share.
                this.picShareBadge.Visible = true;
                this.picShareBadge.Left = xBaseLocation;
                xBaseLocation = xBaseLocation - xLocationMargin;
            }

            // 種類設定...
            strExt = System.IO.Path.GetExtension(strFileName);
            // The type comes from the file name's extension, not from anything the server reports.
            strTypeName = GetFileTypeName(strExt);
            this.lblFileType.Text = strTypeName;

            // 最終保存日時
            if (!string.IsNullOrEmpty(strSaveTime) && strSaveTime.Length == 19) // "yyyy-MM-dd HH:mm:ss"
            {
                // A 19-character value loses its last three characters, the ":ss" seconds. Values
                // of any other length, including null, are shown unchanged.
                strSaveTime = strSaveTime.Substring(0, 16); // "yyyy-MM-dd HH:mm"
            }
            this.lblSaveTime.Text = strSaveTime;

            // 場所
            int nLastPos;
            // LastIndexOf finds the last occurrence, so a folder segment with the same text as the
            // file name earlier in the path does not confuse it. A null strFileName makes it
            // throw.
            nLastPos = strFilePath.LastIndexOf(strFileName);
            // The file name must appear in the path with at least one character before it. For
            // example, "//a/b/x.txt" with name "x.txt" gives LastIndexOf 6, and Substring(0, 5) is
            // "//a/b", which drops the separator. If the name is missing (-1) or sits at index 0,
            // the length is negative and Substring throws.
            this.lblFilePathValue.Text = strFilePath.Substring(0, nLastPos - 1);

            // タグ
            this.lblTagValue.Text = strTags;

            // タグ表示領域の処理中を非表示
            this.HideProcessingTag();

            // 自動削除か？
            if (string.Compare(strAutoDelete, "1", true) == 0)
            { // yes...
                // The title is shown together with the value label at the end of this block.
                this.lblAutoDeleteDateTitle.Visible = true;
                // Red is used only when a date is present and deletion is in progress. An empty
                // date shows "-" in black.
                if (!string.IsNullOrEmpty(strAutoDeleteDate) && string.Compare(strAutoDeleteState, "1", true) == 0) // 削除中は赤くする
                {
                    // Colour is set on every call, so a label that was red goes back to black when
                    // the state changes.
                    System.Drawing.Color colRed = System.Drawing.Color.Red;
                    this.lblAutoDeleteDate.ForeColor = colRed;
                }
                else
                {
                    System.Drawing.Color colBlack = System.Drawing.Color.Black;
                    this.lblAutoDeleteDate.ForeColor = colBlack;
                }
                // Shown only here. The else branch below keeps both auto-delete labels hidden.
                this.lblAutoDeleteDate.Visible = true;
            }
            else
            { // no...
                // With no auto-delete column, the tag row widens to the full row width. These
                // numbers match lblFilePath (481) and lblFilePathValue (450).
                this.lblTag.Width = 481;
                // These widths fill the space left by the hidden auto-delete date column to the
                // right of the tag row.
                this.lblTagValue.Width = 450;
                this.lblAutoDeleteDateTitle.Visible = false;
                this.lblAutoDeleteDate.Visible = false;
            }
        }

        // タグ表示領域を表示しない
        public void DonotDisplayTagArea()
        {
            // Hides the whole tag row, including its loading indicator, then moves the location
            // row up into the space it used.
            this.lblTag.Visible = false;
            this.lblTagTitle.Visible = false;
            this.lblTagValue.Visible = false;
            this.lblTagLoading.Visible = false;
            this.picTagLoading.Visible = false;

            // 場所を上げる
            this.lblFilePathTitle.Location = new System.Drawing.Point(10, 529);
            // The new y of 529 is the tag row's designer y, and 539 is the tag value's. The path
            // row therefore sits exactly where the tags were.
            this.lblFilePath.Location = new System.Drawing.Point(109, 529);
            this.lblFilePathValue.Location = new System.Drawing.Point(124, 539);

            // フォーム高さを下げる
            this.ClientSize = new System.Drawing.Size(604, 580);
        }

        // 起動直後処理
        void Form_OnLoad(object sender, EventArgs e)
        {
            // ファイル詳細処理
            this.GetFileDetail();
        }

        // サムネイルダウンロードイベントハンドラ
        void ThumbUrlDownload_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            // Handles the thumbnail URL download reply. Success puts the image into picFile, and
            // every other branch shows a message, with some also closing the dialog.
            CRequestResult requestResult = null;
            int nHeaderNum;
            List<byte> lstByte;
            string strFileName;
            string strFuncName;
            string strCodeSource = null;
            string strCodeFuncName = null;

            // 初期化
            requestResult = null;
            strFuncName = null;
            strCodeSource = null;
            strCodeFuncName = null;
            nHeaderNum = 0;
            lstByte = null;

            // リクエスト結果取得
            requestResult = e.RequestResult;

            // 非同期リクエスト結果確認
            if (requestResult.RequestStatus != RequestStatus.Success)
            { // faial...
                // These strings only label the entry written by WriteCodeErrLog. Nothing else in
                // the handler reads them.
                strFileName = "VELRINIXFileDetailForm2.cpp";
                strFuncName = "VELRINIX::VELRINIXFileDetailForm2::ThumbUrlDownload_OnAsyncRequestResultRetrieved";

                // 認証失敗か？
                if (requestResult.ResponseStatusCode == 401 && string.Compare(requestResult.ResponseStatusDescription, "Trust Failure") == 0)
                { // yes...
                    // Only a 401 whose description is exactly "Trust Failure" takes this branch.
                    // Other transport failures show MEPCZ903 below and leave the dialog open.
                    strCodeSource = strFileName;
                    strCodeFuncName = strFuncName;
                    int nCodeLine = 638;
                    int nHttpLine = 1299;

                    // メッセージを表示してログアウトする
                    CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ126, null);
                    // The message is shown before the log entry is written and before the dialog
                    // closes.
                    CErrorHandler.WriteCodeErrLog(strCodeSource, strCodeFuncName, nCodeLine, nHttpLine);

                    // サムネイルファイルダウンロード処理中画像を非表示
                    this.HideProcessingImage();

                    // 閉じる
                    this.Close();
                    // Close ends the modal ShowDialog in Show1. The return keeps the generic
                    // failure message below from also showing.
                    return;
                }

                // HTTPステータスコード4xxエラー：通信障害
                CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                // サムネイルファイルダウンロード処理中画像を非表示
                this.HideProcessingImage();
            }
            else if (requestResult.ResponseStatusCode != 200)
            { // もし、非同期リクエストに異常があったら、終わる
                // The response header is reduced to a number that, together with the status code,
                // selects the error message.
                nHeaderNum = CFBS2.isMyResponseError(requestResult.ResponseHeader);

                // HTTPレスポンスエラーか？
                VELRINIXMessageCode cret;
                // A zero result means the status code and header number match no known message.
                // That case falls through to the server failure handling below.
                cret = VELRINIXMessage.isHTTPResponseError(requestResult.ResponseStatusCode, nHeaderNum);
                // A recognised HTTP error goes through ShowErrorExit. The thumbnail handler then
                // leaves the dialog open. Unrecognised codes are treated as a server failure and
                // close it.
                if (cret != 0) // yes...
                {
                    // エラーにより終了
                    CErrorHandler.ShowErrorExit("VELRINIXFileDetailForm2.cpp", "VELRINIX::VELRINIXFileDetailForm2::ThumbUrlDownload_OnAsyncRequestResultRetrieved", 662, requestResult.ResponseStatusCode, nHeaderNum);

                    // サムネイルファイルダウンロード処理中画像を非表示
                    this.HideProcessingImage();
                    // This return skips the server failure branch. ShowErrorExit has already dealt
                    // with the message for this error.
                    return;
                }

                // Reached only when isHTTPResponseError returned zero for a status other than 200.
                strCodeSource = "VELRINIXFileDetailForm2.cpp";
                strCodeFuncName = "VELRINIX::VELRINIXFileDetailForm2::ThumbUrlDownload_OnAsyncRequestResultRetrieved";
                int nLine = 668;

                // サーバ障害を表示して終了
                CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ217, null);
                // The message appears before the log write, and both happen before Close.
                CErrorHandler.WriteCodeErrLog(strCodeSource, strCodeFuncName, nLine, 1106);

                // サムネイルファイルダウンロード処理中画像を非表示
                this.HideProcessingImage();

                // 閉じる
                this.Close();
                // After Close nothing else runs in this handler.
                return;
            }
            else if (requestResult.ByteData == null)
            { // もし、受信データに異常があったら、終わる
                // システムエラー表示
                CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                // サムネイルファイルダウンロード処理中画像を非表示
                this.HideProcessingImage();
            }
            else
            { // 正常...
                // 応答データチェック
                lstByte = requestResult.ByteData;

                // 画像設定
                this.picFile.Image = CreateImage(lstByte);
                // CreateImage returns null for empty data. Corrupt bytes make ImageConverter throw
                // instead of returning null.
                if (this.picFile.Image == null)
                {

                    // システムエラー表示
                    CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                    // サムネイルファイルダウンロード処理中画像を非表示
                    this.HideProcessingImage();
                }
                else
                {
                    // サムネイルファイルダウンロード処理中画像を非表示
                    this.HideProcessingImage();
                }

            } // 正常...
        }

        // ファイル情報取得イベントハンドラ
        void GetFileInfo_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            // Handles the plain file info reply. On success it builds the tag text, chooses a
            // thumbnail source, then calls DisplayValue.
            CRequestResult requestResult = null;
            int nHeaderNum;
            string strFileName;
            string strFuncName;
            string strCodeSource = null;
            string strCodeFuncName = null;
            CFileInfoRoot fileInfoRoot = null;
            CFileInfoFile fileInfoFile = null;
            string strTags = null;
            List<CFileInfoFileTag> lstFileTag = null;
            CFileInfoFileTag fileInfoFileTag = null;
            string strPreview = null;
            string strPreviewUrl = null;

            // 初期化
            requestResult = null;
            strFuncName = null;
            strCodeSource = null;
            strCodeFuncName = null;
            nHeaderNum = 0;
            fileInfoRoot = null;
            fileInfoFile = null;
            strTags = null;
            lstFileTag = null;
            fileInfoFileTag = null;
            strPreview = null;

            // リクエスト結果取得
            requestResult = e.RequestResult;

            // 非同期リクエスト結果確認
            if (requestResult.RequestStatus != RequestStatus.Success)
            { // faial...
                // Same labels as the thumbnail handler, naming this handler in the error log.
                strFileName = "VELRINIXFileDetailForm2.cpp";
                strFuncName = "VELRINIX::VELRINIXFileDetailForm2::GetFileInfo_OnAsyncRequestResultRetrieved";

                // 認証失敗か？
                if (requestResult.ResponseStatusCode == 401 && string.Compare(requestResult.ResponseStatusDescription, "Trust Failure") == 0)
                { // yes...
                    strCodeSource = strFileName;
                    strCodeFuncName = strFuncName;
                    int nCodeLine = 711;
                    int nHttpLine = 1299;

                    // メッセージを表示してログアウトする
                    CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ126, null);
                    // Both spinners are hidden here, because this handler is responsible for both
                    // the image and the tag areas.
                    CErrorHandler.WriteCodeErrLog(strCodeSource, strCodeFuncName, nCodeLine, nHttpLine);

                    // サムネイルファイルダウンロード処理中を非表示
                    this.HideProcessingImage();

                    // タグ表示領域の処理中を非表示
                    HideProcessingTag();

                    // 閉じる
                    this.Close();
                    // A transport failure other than the Trust Failure case drops through to
                    // MEPCZ903 with the dialog left open.
                    return;
                }
                // HTTPステータスコード4xxエラー：通信障害
                CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                // タグ表示領域の処理中を非表示
                HideProcessingTag();

                // サムネイルファイルダウンロード処理中を非表示
                this.HideProcessingImage();
            }
            else if (requestResult.ResponseStatusCode != 200)
            { // もし、非同期リクエストに異常があったら、終わる
                // エラーか？
                nHeaderNum = CFBS2.isMyResponseError(requestResult.ResponseHeader);
                // A 401 combined with header number 3 is handled separately from the generic
                // table, with its own message followed by closing.
                if (requestResult.ResponseStatusCode == 401 && nHeaderNum == 3)
                {
                    // This special case is tested before isHTTPResponseError, so that mapping is
                    // never consulted for this pair.
                    strCodeSource = "VELRINIXFileDetailForm2.cpp";
                    strCodeFuncName = "VELRINIX::VELRINIXFileDetailForm2::GetFileInfo_OnAsyncRequestResultRetrieved";
                    int nLine = 738;
                    int nCodeLine = 1106;

                    // メッセージを表示してログアウト
                    CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCA007, null);
                    // No return follows, but the outer else-if chain ends here, so nothing else in
                    // the handler runs.
                    CErrorHandler.WriteCodeErrLog(strCodeSource, strCodeFuncName, nLine, nCodeLine);

                    // タグ表示領域の処理中を非表示
                    this.HideProcessingTag();

                    // サムネイルファイルダウンロード処理中を非表示
                    this.HideProcessingImage();

                    // 閉じる
                    this.Close();
                }
                else
                {
                    // HTTPレスポンスエラーか？
                    VELRINIXMessageCode cret;
                    // Reached for every non-200 status except the 401 and header number 3 pair.
                    cret = VELRINIXMessage.isHTTPResponseError(requestResult.ResponseStatusCode, nHeaderNum);
                    if (cret != 0) // yes...
                    {
                        // エラーにより終了
                        CErrorHandler.ShowErrorExit("VELRINIXFileDetailForm2.cpp", "VELRINIX::VELRINIXFileDetailForm2::GetFileInfo_OnAsyncRequestResultRetrieved", 750, requestResult.ResponseStatusCode, nHeaderNum);

                        // タグ表示領域の処理中を非表示
                        this.HideProcessingTag();

                        // サムネイルファイルダウンロード処理中を非表示
                        this.HideProcessingImage();

                        // Only these two codes close the dialog. Every other recognised error
                        // keeps it open with the spinners hidden.
                        switch (cret)
                        {
                            // Any other non-zero code leaves the dialog open with blank attribute
                            // fields.
                            case VELRINIXMessageCode.MEPCA004:
                            case VELRINIXMessageCode.MEPCA007:
                                // 閉じる
                                this.Close();
                                break;
                        }
                        // Skips the server failure branch, which is only for unmapped codes.
                        return;
                    }
                    else
                    {
                        // Same message, log and close sequence as the thumbnail handler's
                        // unmapped-code path.
                        strCodeSource = "VELRINIXFileDetailForm2.cpp";
                        strCodeFuncName = "VELRINIX::VELRINIXFileDetailForm2::GetFileInfo_OnAsyncRequestResultRetrieved";
                        int nLine = 763;

                        // サーバ障害を表示して終了
                        CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ217, null);
                        CErrorHandler.WriteCodeErrLog(strCodeSource, strCodeFuncName, nLine, 1106);

                        // タグ表示領域の処理中を非表示
                        this.HideProcessingTag();

                        // サムネイルファイルダウンロード処理中を非表示
                        this.HideProcessingImage();

                        // 閉じる
                        this.Close();
                        // The dialog closes, so the attribute fields are never filled for this
                        // reply.
                        return;
                    }
                }
            }
            else if (requestResult.XmlData != null)
            { // 正常...
                // 応答データチェック
                fileInfoRoot = requestResult.XmlData as CFileInfoRoot;
                // A 200 reply with null XmlData matches no branch in this handler, so no message
                // is shown and both spinners stay visible.
                fileInfoFile = fileInfoRoot.File;
                // A root without a File element is reported as a system error. The dialog stays
                // open with its fields empty.
                if (fileInfoFile == null)
                {
                    // システムエラー表示
                    CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                    // タグ表示領域の処理中を非表示
                    this.HideProcessingTag();

                    // サムネイルファイルダウンロード処理中を非表示
                    this.HideProcessingImage();
                }
                else
                {
                    // タグ文字列生成
                    strTags = null;
                    // Example: tags "red" and "blue" give "red,blue". A null TagName concatenates
                    // as empty, so ["red", null] gives "red,".
                    if (fileInfoFile.Tags != null)
                    {
                        lstFileTag = fileInfoFile.Tags.Tag;
                        if (lstFileTag != null)
                        {
                            int i;
                            for (i = 0; i < lstFileTag.Count; i++)
                            {
                                fileInfoFileTag = lstFileTag[i];
                                if (i > 0)
                                {
                                    // Tags are joined with "," and no spaces. With no tags,
                                    // strTags stays null.
                                    strTags = strTags + ",";
                                }
                                // The first tag is appended to a null string, which C#
                                // concatenation treats as empty.
                                strTags = strTags + fileInfoFileTag.TagName;
                            }
                        }
                    }
                    // サムネイル文字列確認
                    strPreview = null;
                    // An inline preview is preferred. PreviewUrl is used only when Preview.Data is
                    // null or empty.
                    if (fileInfoFile.Preview != null)
                    {
                        // Preview.Data is expected to be Base64 text, which CreateImage decodes.
                        strPreview = fileInfoFile.Preview.Data;
                    }

                    // サムネイルファイルダウンロードを行うか？
                    if (!string.IsNullOrEmpty(strPreview)) // Preview...
                    {
                        // サムネイル文字列を画像に変換して表示...
                        this.picFile.Image = CreateImage(strPreview);
                        // picFile keeps the image that is set here. If CreateImage throws first,
                        // this handler ends with that exception.
                        if (this.picFile.Image == null)
                        {
                            // システムエラー表示
                            CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                            // サムネイルファイルダウンロード処理中を非表示
                            this.HideProcessingImage();
                            // This return comes before DisplayValue, so the tag spinner stays
                            // visible and the attribute fields stay blank.
                            return;
                        }

                        // サムネイルファイルダウンロード処理中を非表示
                        this.HideProcessingImage();
                    }
                    else if (!string.IsNullOrEmpty(fileInfoFile.PreviewUrl)) // PreviewUrl...
                    {
                        // URLからダウンロードする
                        strPreviewUrl = fileInfoFile.PreviewUrl;
                        // When the download starts, the image spinner stays visible until the
                        // thumbnail handler hides it, while DisplayValue below runs at once.
                        if (!string.IsNullOrEmpty(strPreviewUrl))
                        {
                            // A thumbnail request that cannot be started returns before
                            // DisplayValue, leaving the attributes unfilled and the tag spinner
                            // visible.
                            if (!ThumbUrlDownload(strPreviewUrl))
                            {
                                // Leaves both spinners visible, because neither
                                // HideProcessingImage nor DisplayValue has run on this path.
                                return;
                            }
                        }
                    }
                    else
                    {
                        // サムネイルなし: サムネイルファイルダウンロード処理中を非表示
                        this.HideProcessingImage();
                    }

                    // 属性表示
                    this.DisplayValue(fileInfoFile.FilePath, fileInfoFile.FileName, fileInfoFile.SaveTime, fileInfoFile.AutoDelete, fileInfoFile.AutoDeleteDate, fileInfoFile.AutoDeleteState, fileInfoFile.ShareStatus, fileInfoFile.ViewOnly, fileInfoFile.Attachment, fileInfoFile.FileSize, strTags);
                } // Preview...
            } // 正常...
        }

        // セキュリティバックアップファイル情報取得イベントハンドラ
        unsafe void GetSecuritybackupFileInfo_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            // Handles the security backup file info reply. It works like the plain handler but
            // also rewrites the displayed path from the account map and the login record.
            CRequestResult requestResult = null;
            int nHeaderNum;
            string strFileName;
            string strFuncName;
            string strCodeSource = null;
            string strCodeFuncName = null;
            CSecuritybackupFileInfoRoot fileInfoRoot = null;
            CSecuritybackupFileInfoFile fileInfoFile = null;
            string strTags = null;
            List<CSecuritybackupFileInfoFileTag> lstFileTag = null;
            CSecuritybackupFileInfoFileTag fileInfoFileTag = null;
            string strPreview = null;
            string strPreviewUrl = null;
            // Points to the native login record held in the static CParam field. It is read only
            // on the success path below.
            LoginData* pLoginData;

            // strAccountId is the file's account ID, strAccountId2 the login ID mapped from it,
            // strAccountId3 and strAccountId4 the logged-in user's account and login IDs, and
            // strAccountId5 the file's account ID again.
            string strAccountId;
            string strAccountId2;
            string strAccountId3;
            string strAccountId4;
            string strAccountId5;
            string strLoginIdFilePath;

            // 初期化
            requestResult = null;
            strFuncName = null;
            strCodeSource = null;
            strCodeFuncName = null;
            nHeaderNum = 0;
            fileInfoRoot = null;
            fileInfoFile = null;
            strTags = null;
            lstFileTag = null;
            fileInfoFileTag = null;
            strPreview = null;
            strAccountId = null;
            strAccountId2 = null;
            strAccountId3 = null;
            strAccountId4 = null;
            strAccountId5 = null;
            strLoginIdFilePath = null;

            // リクエスト結果取得
            requestResult = e.RequestResult;

            // 非同期リクエスト結果確認
            if (requestResult.RequestStatus != RequestStatus.Success)
            { // faial...
                // Same failure handling as the plain handler. Only the handler name in the log
                // differs.
                strFileName = "VELRINIXFileDetailForm2.cpp";
                strFuncName = "VELRINIX::VELRINIXFileDetailForm2::GetSecuritybackupFileInfo_OnAsyncRequestResultRetrieved";

                // 認証失敗か？
                if (requestResult.ResponseStatusCode == 401 && string.Compare(requestResult.ResponseStatusDescription, "Trust Failure") == 0)
                { // yes...
                    strCodeSource = strFileName;
                    strCodeFuncName = strFuncName;
                    int nCodeLine = 878;
                    int nHttpLine = 1299;

                    // メッセージを表示してログアウトする
                    CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ126, null);
                    CErrorHandler.WriteCodeErrLog(strCodeSource, strCodeFuncName, nCodeLine, nHttpLine);

                    // サムネイルファイルダウンロード処理中を非表示
                    this.HideProcessingImage();

                    // タグ表示領域の処理中を非表示
                    HideProcessingTag();

                    // 閉じる
                    this.Close();
                    // Close ends the modal dialog. The return keeps the generic message below from
                    // also appearing.
                    return;
                }
                // HTTPステータスコード4xxエラー：通信障害
                CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                // サムネイルファイルダウンロード処理中を非表示
                this.HideProcessingImage();

                // タグ表示領域の処理中を非表示
                HideProcessingTag();
            }
            else if (requestResult.ResponseStatusCode != 200)
            { // もし、非同期リクエストに異常があったら、終わる
                // エラーか？
                nHeaderNum = CFBS2.isMyResponseError(requestResult.ResponseHeader);
                // There is no separate 401 and header number 3 case here. Every non-200 status
                // goes through the mapping.
                VELRINIXMessageCode cret;
                cret = VELRINIXMessage.isHTTPResponseError(requestResult.ResponseStatusCode, nHeaderNum);
                if (cret != 0) // yes...
                {
                    // エラーにより終了
                    CErrorHandler.ShowErrorExit("VELRINIXFileDetailForm2.cpp", "VELRINIX::VELRINIXFileDetailForm2::GetSecuritybackupFileInfo_OnAsyncRequestResultRetrieved", 904, requestResult.ResponseStatusCode, nHeaderNum);

                    // サムネイルファイルダウンロード処理中を非表示
                    this.HideProcessingImage();

                    // タグ表示領域の処理中を非表示
                    HideProcessingTag();

                    // Any other recognised code leaves the dialog open with the spinners hidden
                    // and the fields blank.
                    switch (cret)
                    {
                        // This handler closes on a different pair of codes than the plain file
                        // info handler.
                        case VELRINIXMessageCode.MEPCA007:
                        case VELRINIXMessageCode.MEPCZ501:
                            // 閉じる
                            this.Close();
                            break;
                    }
                    // Skips the unmapped-code handling below.
                    return;
                }
                else
                {
                    // Unmapped non-200 status: show the server failure message, log it, hide both
                    // spinners and close.
                    strCodeSource = "VELRINIXFileDetailForm2.cpp";
                    strCodeFuncName = "VELRINIX::VELRINIXFileDetailForm2::GetSecuritybackupFileInfo_OnAsyncRequestResultRetrieved";
                    int nLine = 926;

                    // サーバ障害を表示して終了
                    CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ217, null);
                    CErrorHandler.WriteCodeErrLog(strCodeSource, strCodeFuncName, nLine, 1106);

                    // サムネイルファイルダウンロード処理中を非表示
                    this.HideProcessingImage();

                    // タグ表示領域の処理中を非表示
                    HideProcessingTag();

                    // 閉じる
                    this.Close();
                    return;
                }
            }
            else if (requestResult.XmlData != null)
            { // 正常...
                // 応答データチェック
                fileInfoRoot = requestResult.XmlData as CSecuritybackupFileInfoRoot;
                // As in the plain handler, a 200 reply with null XmlData falls through every
                // branch, so nothing is shown.
                fileInfoFile = fileInfoRoot.File;
                // When File is present, the handler maps the account, rewrites the path, and calls
                // DisplayValue with the rewritten path and a fixed "0" for view-only and
                // attachment. Those two badges therefore never appear for these files.
                if (fileInfoFile == null)
                {
                    // システムエラー表示
                    CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                    // サムネイルファイルダウンロード処理中を非表示
                    this.HideProcessingImage();

                    // タグ表示領域の処理中を非表示
                    HideProcessingTag();
                }
                else
                {
                    // アカウントIDからログインIDを取得する
                    strAccountId = fileInfoFile.AccountId;
                    // Stays null when the map has no entry for this account. ComposeClientFilePath
                    // then writes an empty pair of parentheses for another user's folder.
                    strAccountId2 = null;
                    if (m_dicAccount != null)
                    {
                        // Dictionary.ContainsKey throws ArgumentNullException on a null key, so
                        // the response must carry an AccountId.
                        if (m_dicAccount.ContainsKey(strAccountId))
                        {
                            // The map lookup uses the file's account ID as the key.
                            strAccountId2 = m_dicAccount[strAccountId];
                        }
                    }

                    // ログイン情報
                    pLoginData = Bratadex.VELRINIX.CParam.m_p_cLoginData;
                    char cLoginDataAuthority;
                    // Authority is a single char. Only '0' selects the administrator layouts in
                    // ComposeClientFilePath.
                    cLoginDataAuthority = CFBSStructDatabase.get_LoginData_m_cAuthority(pLoginData);
                    // Account and login IDs come from the native login record. An authority of '0'
                    // selects the administrator path layout.
                    strAccountId3 = new string(CFBSStructDatabase.get_LoginData_m_szAccountId(pLoginData));
                    // The logged-in login ID is what appears in parentheses for the user's own
                    // administrator or user folder.
                    strAccountId4 = new string(CFBSStructDatabase.get_LoginData_m_szLoginId(pLoginData));

                    // ファイルID
                    strAccountId5 = fileInfoFile.AccountId;

                    // ファイルパス
                    strLoginIdFilePath = fileInfoFile.FilePath;

                    // クライアントファイルパス生成
                    string strClientFilePath = null;
                    // Argument order matters. The logged-in user's login ID comes before their
                    // account ID. Next is the login ID looked up in m_dicAccount for the file's
                    // account, which is null when that account is not in the map. Last are the
                    // file's account ID and the server path.
                    strClientFilePath = ComposeClientFilePath(cLoginDataAuthority, strAccountId4, strAccountId3, strAccountId2, strAccountId5, strLoginIdFilePath);

                    // タグ文字列生成
                    strTags = null;
                    // Tags are joined exactly as in the plain handler, using "," with no spaces.
                    if (fileInfoFile.Tags != null)
                    {
                        lstFileTag = fileInfoFile.Tags.Tag;
                        if (lstFileTag != null)
                        {
                            int i;
                            for (i = 0; i < lstFileTag.Count; i++)
                            {
                                fileInfoFileTag = lstFileTag[i];
                                if (i > 0)
                                {
                                    strTags = strTags + ",";
                                }
                                strTags = strTags + fileInfoFileTag.TagName;
                            }
                        }
                    }

                    // サムネイル文字列確認
                    strPreview = null;
                    if (fileInfoFile.Preview != null)
                    {
                        // Preview.Data takes precedence over PreviewUrl, as in the plain handler.
                        strPreview = fileInfoFile.Preview.Data;
                    }

                    // サムネイルファイルダウンロードを行うか？
                    if (!string.IsNullOrEmpty(strPreview)) // Preview...
                    {
                        // サムネイル文字列を画像に変換して表示...
                        this.picFile.Image = CreateImage(strPreview);
                        // On a null image the handler returns before DisplayValue, so the
                        // rewritten path is never shown.
                        if (this.picFile.Image == null)
                        {
                            // システムエラー表示
                            CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                            // サムネイルファイルダウンロード処理中を非表示
                            this.HideProcessingImage();
                            // The tag spinner stays visible on this path, because
                            // HideProcessingTag runs only inside DisplayValue.
                            return;
                        }

                        // サムネイルファイルダウンロード処理中を非表示
                        this.HideProcessingImage();
                    }
                    else if (!string.IsNullOrEmpty(fileInfoFile.PreviewUrl)) // PreviewUrl...
                    {
                        // URLからダウンロードする
                        strPreviewUrl = fileInfoFile.PreviewUrl;
                        // The outer condition has already checked this same value, so this test
                        // passes whenever it is reached.
                        if (!string.IsNullOrEmpty(strPreviewUrl))
                        {
                            // Same rule as the plain file path: if the thumbnail request fails to
                            // start, the attributes are not displayed.
                            if (!ThumbUrlDownload(strPreviewUrl))
                            {
                                // Leaves both spinners visible and every field blank.
                                return;
                            }
                        }
                    }
                    else
                    {
                        // サムネイルなし: サムネイルファイルダウンロード処理中を非表示
                        this.HideProcessingImage();
                    }

                    // 属性表示
                    this.DisplayValue(strClientFilePath, fileInfoFile.FileName, fileInfoFile.SaveTime, fileInfoFile.AutoDelete, fileInfoFile.AutoDeleteDate, fileInfoFile.AutoDeleteState, fileInfoFile.ShareStatus, "0", "0", fileInfoFile.FileSize, strTags);
                } // Preview...
            } // 正常...
        }

        // セキュリティフォルダファイルリスト取得
        void GetSecurityFileFolderList_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            // Handles the full security folder list requested by CreateAccountDictionary. On
            // success it adds account ID to login ID entries to m_dicAccount and then requests the
            // security backup file info.
            CRequestResult requestResult = null;
            int i;
            int nHeaderNum;
            string strFileName;
            string strFuncName;
            string strCodeSource = null;
            string strCodeFuncName = null;
            CSecurityFileFolderListRoot folderListRoot = null;
            CSecurityFileFolderListFolders folders = null;
            List<CSecurityFileFolderListFolder> folderLst = null;
            CSecurityFileFolderListFolder folderInfo = null;
            string strAccountId = null;
            string strLoginId = null;

            // 初期化
            requestResult = null;
            strFuncName = null;
            strCodeSource = null;
            strCodeFuncName = null;
            nHeaderNum = 0;
            folderListRoot = null;
            folders = null;
            folderLst = null;
            folderInfo = null;
            strAccountId = null;
            strLoginId = null;

            // リクエスト結果取得
            requestResult = e.RequestResult;

            // 非同期リクエスト結果確認
            if (requestResult.RequestStatus != RequestStatus.Success)
            { // faial...
                // Same transport failure handling as the other handlers, naming this handler in
                // the log.
                strFileName = "VELRINIXFileDetailForm2.cpp";
                strFuncName = "VELRINIX::VELRINIXFileDetailForm2::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved";

                // 認証失敗か？
                if (requestResult.ResponseStatusCode == 401 && string.Compare(requestResult.ResponseStatusDescription, "Trust Failure") == 0)
                { // yes...
                    strCodeSource = strFileName;
                    strCodeFuncName = strFuncName;
                    int nCodeLine = 1044;
                    int nHttpLine = 1299;

                    // メッセージを表示してログアウトする
                    CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ126, null);
                    CErrorHandler.WriteCodeErrLog(strCodeSource, strCodeFuncName, nCodeLine, nHttpLine);

                    // タグ表示領域の処理中を非表示
                    HideProcessingTag();

                    // サムネイルファイルダウンロード処理中を非表示
                    this.HideProcessingImage();

                    // 閉じる
                    this.Close();
                    // The dialog closes before any map entries are added.
                    return;
                }
                // HTTPステータスコード4xxエラー：通信障害
                CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                // タグ表示領域の処理中を非表示
                HideProcessingTag();

                // サムネイルファイルダウンロード処理中を非表示
                this.HideProcessingImage();
            }
            else if (requestResult.ResponseStatusCode != 200)
            { // もし、ログイン処理に異常があったら、終わる
                // Converts the response header into the number that, with the status code, picks
                // the error message.
                nHeaderNum = CFBS2.isMyResponseError(requestResult.ResponseHeader);

                // HTTPレスポンスエラーか？
                VELRINIXMessageCode cret;
                cret = VELRINIXMessage.isHTTPResponseError(requestResult.ResponseStatusCode, nHeaderNum);
                if (cret != 0) // yes...
                {
                    // エラーにより終了
                    CErrorHandler.ShowErrorExit("VELRINIXFileDetailForm2.cpp", "VELRINIX::VELRINIXFileDetailForm2::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved", 1070, requestResult.ResponseStatusCode, nHeaderNum);

                    // タグ表示領域の処理中を非表示
                    HideProcessingTag();

                    // サムネイルファイルダウンロード処理中を非表示
                    this.HideProcessingImage();

                    switch (cret)
                    {
                        // For the folder list only MEPCA007 closes the dialog.
                        case VELRINIXMessageCode.MEPCA007:
                            // 閉じる
                            this.Close();
                            break;
                    }
                    // In every non-zero case the handler ends here without touching m_dicAccount.
                    return;
                }

                // Unmapped non-200 status: server failure message, log entry, spinners hidden and
                // the dialog closed.
                strCodeSource = "VELRINIXFileDetailForm2.cpp";
                strCodeFuncName = "VELRINIX::VELRINIXFileDetailForm2::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved";
                int nLine = 1080;

                // サーバ障害を表示して終了
                CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ217, null);
                // The message comes first, then the log entry, then the dialog closes.
                CErrorHandler.WriteCodeErrLog(strCodeSource, strCodeFuncName, nLine, 1106);

                // タグ表示領域の処理中を非表示
                HideProcessingTag();

                // サムネイルファイルダウンロード処理中を非表示
                this.HideProcessingImage();

                // 閉じる
                this.Close();
            }
            else if (requestResult.XmlData == null)
            { // もし、受信データに異常があったら、終わる
                // システムエラー表示
                CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                // タグ表示領域の処理中を非表示
                HideProcessingTag();

                // サムネイルファイルダウンロード処理中を非表示
                this.HideProcessingImage();
            }
            else
            { // 正常...
                // An as-cast that does not match gives null, and the Folders check below then
                // reads through that null.
                folderListRoot = requestResult.XmlData as CSecurityFileFolderListRoot;
                // The folder list must carry both Folders and Folder. Otherwise an error is shown
                // and the spinners are hidden, but the dialog stays open.
                if (folderListRoot.Folders == null)
                {
                    // システムエラー表示
                    CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                    // タグ表示領域の処理中を非表示
                    HideProcessingTag();

                    // サムネイルファイルダウンロード処理中を非表示
                    this.HideProcessingImage();
                }
                else
                {
                    folders = folderListRoot.Folders;
                    // A Folders element without any Folder list is reported as a system error. The
                    // map stays as it was.
                    if (folders.Folder == null)
                    {
                        // システムエラー表示
                        CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                        // タグ表示領域の処理中を非表示
                        HideProcessingTag();

                        // サムネイルファイルダウンロード処理中を非表示
                        this.HideProcessingImage();
                    }
                    else if (m_dicAccount == null)
                    {
                        // システムエラー表示
                        CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                        // タグ表示領域の処理中を非表示
                        HideProcessingTag();

                        // サムネイルファイルダウンロード処理中を非表示
                        this.HideProcessingImage();
                    }
                    else
                    {
                        // Only this branch adds to the map and then sends the follow-up info
                        // request.
                        folderLst = folders.Folder;
                        // Once the loop finishes, GetSecuritybackupFileInfo is called, so its
                        // handler sees every entry added here.
                        for (i = 0; i < folderLst.Count; i++)
                        {
                            folderInfo = folderLst[i];
                            strAccountId = folderInfo.AccountId;
                            strLoginId = folderInfo.LoginId;
                            if (string.IsNullOrEmpty(strAccountId))
                            {
                                continue;
                            }
                            if (string.IsNullOrEmpty(strLoginId))
                            {
                                continue;
                            }
                            // A key already present, whether from SetParam or an earlier list,
                            // keeps its first value.
                            if (m_dicAccount.ContainsKey(strAccountId))
                            {
                                continue;
                            }
                            // Entries map account ID to login ID, and the first one seen wins.
                            // Entries with an empty ID or login ID are skipped.
                            m_dicAccount.Add(strAccountId, strLoginId);
                        }

                        // プロパティ情報取得
                        if (!GetSecuritybackupFileInfo())
                        {
                            // システムエラー表示
                            CMessageDisplay.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);

                            // タグ表示領域の処理中を非表示
                            HideProcessingTag();

                            // サムネイルファイルダウンロード処理中を非表示
                            this.HideProcessingImage();
                        }
                    }
                }
            }
        }

        // コンストラクタ
        public VELRINIXFileDetailForm2()
        {
            // Stays false unless every step in the try block completes. The finally block reads it
            // to decide whether to dispose.
            bool bResult = false;

            try
            {
                // Initialised before InitializeComponent so that the value is fixed before any
                // handler can run.
                m_bSecurityFile = false;

                //
                // Windows フォーム デザイナで必要です。
                //
                InitializeComponent();

                // ダウンローダー作成
                m_ThumbUrlDownload = new CInterfaceThumbUrlDownload();
                // Each request object is created before its handler is attached below. Form_OnLoad
                // cannot run before then, because Load is raised only when the form is shown.
                m_GetFileInfo = new CInterfaceGetFileInfo();
                m_GetSecuritybackupFileInfo = new CInterfaceGetSecuritybackupFileInfo();
                m_GetSecurityFileFolderList = new CInterfaceGetSecurityFileFolderList();
                // The map must exist before SetParam or the folder list handler is used, since
                // both add to it without a null check.
                m_dicAccount = new Dictionary<string, string>();

                // 起動直後イベントハンドラ
                Load += new EventHandler(Form_OnLoad);

                // サムネイルダウンロードイベントハンドラ
                m_ThumbUrlDownload.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(ThumbUrlDownload_OnAsyncRequestResultRetrieved);

                // ファイル情報取得結果受信イベントハンドラ
                m_GetFileInfo.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(GetFileInfo_OnAsyncRequestResultRetrieved);

                // セキュリティバックアップファイル情報取得結果受信イベントハンドラ
                m_GetSecuritybackupFileInfo.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(GetSecuritybackupFileInfo_OnAsyncRequestResultRetrieved);

                // セキュリティフォルダファイルリスト取得結果受信イベントハンドラ
                m_GetSecurityFileFolderList.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(GetSecurityFileFolderList_OnAsyncRequestResultRetrieved);
                
                // Set last, so an exception from any earlier statement leaves it false.
                bResult = true;
            }
            finally
            {
                // If anything above throws, the partly built form is disposed before the exception
                // propagates.
                if (!bResult)
                {
                    // Disposes the partly built form through the base class, while the exception
                    // continues to the caller.
                    base.Dispose(true);
                }
            }
        }

        // Dispose
        protected override void Dispose(bool disposing)
        {
            // Designer components are released first. base.Dispose still runs in finally even if
            // that throws.
            if (disposing) {
                // Used only when disposing is true, that is, for an explicit Dispose rather than
                // finalization.
                try
                {
                    if (components != null)
                    {
                        // components is never assigned in InitializeComponent, so this null check
                        // skips the call.
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            } else {
                // On the finalizer path only the base class cleans up. Managed components are not
                // touched.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Designer container for non-control components. It stays null because InitializeComponent
        /// creates none.
        /// </summary>
        private System.ComponentModel.Container components = null;

        // デザイナ サポート メソッド - コード エディタで
        // このメソッドの内容を変更しないでください。
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXFileDetailForm2));
            this.lblAutoDeleteDate = new System.Windows.Forms.Label();
            this.lblAutoDeleteDateTitle = new System.Windows.Forms.Label();
            this.picImageLoading = new System.Windows.Forms.PictureBox();
            this.lblImageLoading = new System.Windows.Forms.Label();
            this.picTagLoading = new System.Windows.Forms.PictureBox();
            this.lblTagLoading = new System.Windows.Forms.Label();
            this.picViewOnlyBadge = new System.Windows.Forms.PictureBox();
            this.picAutoDeleteBadge = new System.Windows.Forms.PictureBox();
            this.picShareBadge = new System.Windows.Forms.PictureBox();
            this.picAttachedFileBadge = new System.Windows.Forms.PictureBox();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblFileSizeTitle = new System.Windows.Forms.Label();
            this.lblFileType = new System.Windows.Forms.Label();
            this.lblFileTypeTitle = new System.Windows.Forms.Label();
            this.picFile = new System.Windows.Forms.PictureBox();
            this.lblFilePathValue = new Bratadex.Ctrl.CDragableTextBox();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.lblTagValue = new Bratadex.Ctrl.CDragableTextBox();
            this.lblTag = new System.Windows.Forms.Label();
            this.lblSaveTime = new System.Windows.Forms.Label();
            this.lblFilePathTitle = new System.Windows.Forms.Label();
            this.lblTagTitle = new System.Windows.Forms.Label();
            this.lblSaveTimeTitle = new System.Windows.Forms.Label();
            this.lblFileNameValue = new Bratadex.Ctrl.CDragableTextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileNameTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picImageLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTagLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picViewOnlyBadge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoDeleteBadge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShareBadge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachedFileBadge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAutoDeleteDate
            // 
            this.lblAutoDeleteDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAutoDeleteDate.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblAutoDeleteDate.Location = new System.Drawing.Point(480, 529);
            this.lblAutoDeleteDate.Name = "lblAutoDeleteDate";
            this.lblAutoDeleteDate.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblAutoDeleteDate.Size = new System.Drawing.Size(110, 32);
            this.lblAutoDeleteDate.TabIndex = 119;
            this.lblAutoDeleteDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoDeleteDate.Visible = false;
            // 
            // lblAutoDeleteDateTitle
            // 
            this.lblAutoDeleteDateTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblAutoDeleteDateTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAutoDeleteDateTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblAutoDeleteDateTitle.Location = new System.Drawing.Point(371, 529);
            this.lblAutoDeleteDateTitle.Name = "lblAutoDeleteDateTitle";
            this.lblAutoDeleteDateTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblAutoDeleteDateTitle.Size = new System.Drawing.Size(110, 32);
            this.lblAutoDeleteDateTitle.TabIndex = 118;
            this.lblAutoDeleteDateTitle.Text = "自動削除予定日";
            this.lblAutoDeleteDateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoDeleteDateTitle.Visible = false;
            // 
            // picImageLoading
            // 
            this.picImageLoading.BackColor = System.Drawing.Color.Transparent;
            this.picImageLoading.Image = ((System.Drawing.Image)(resources.GetObject("picImageLoading.Image")));
            this.picImageLoading.Location = new System.Drawing.Point(276, 162);
            this.picImageLoading.Name = "picImageLoading";
            this.picImageLoading.Size = new System.Drawing.Size(80, 80);
            this.picImageLoading.TabIndex = 117;
            this.picImageLoading.TabStop = false;
            // 
            // lblImageLoading
            // 
            this.lblImageLoading.AutoSize = true;
            this.lblImageLoading.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblImageLoading.Location = new System.Drawing.Point(296, 245);
            this.lblImageLoading.Name = "lblImageLoading";
            this.lblImageLoading.Size = new System.Drawing.Size(41, 12);
            this.lblImageLoading.TabIndex = 116;
            this.lblImageLoading.Text = "取得中";
            // 
            // picTagLoading
            // 
            this.picTagLoading.BackColor = System.Drawing.Color.Transparent;
            this.picTagLoading.Image = ((System.Drawing.Image)(resources.GetObject("picTagLoading.Image")));
            this.picTagLoading.Location = new System.Drawing.Point(124, 536);
            this.picTagLoading.Name = "picTagLoading";
            this.picTagLoading.Size = new System.Drawing.Size(18, 18);
            this.picTagLoading.TabIndex = 115;
            this.picTagLoading.TabStop = false;
            // 
            // lblTagLoading
            // 
            this.lblTagLoading.AutoSize = true;
            this.lblTagLoading.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTagLoading.Location = new System.Drawing.Point(148, 539);
            this.lblTagLoading.Name = "lblTagLoading";
            this.lblTagLoading.Size = new System.Drawing.Size(41, 12);
            this.lblTagLoading.TabIndex = 114;
            this.lblTagLoading.Text = "取得中";
            // 
            // picViewOnlyBadge
            // 
            this.picViewOnlyBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picViewOnlyBadge.Image = ((System.Drawing.Image)(resources.GetObject("picViewOnlyBadge.Image")));
            this.picViewOnlyBadge.Location = new System.Drawing.Point(345, 473);
            this.picViewOnlyBadge.Name = "picViewOnlyBadge";
            this.picViewOnlyBadge.Size = new System.Drawing.Size(20, 20);
            this.picViewOnlyBadge.TabIndex = 113;
            this.picViewOnlyBadge.TabStop = false;
            this.picViewOnlyBadge.Visible = false;
            // 
            // picAutoDeleteBadge
            // 
            this.picAutoDeleteBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picAutoDeleteBadge.Image = ((System.Drawing.Image)(resources.GetObject("picAutoDeleteBadge.Image")));
            this.picAutoDeleteBadge.Location = new System.Drawing.Point(326, 473);
            this.picAutoDeleteBadge.Name = "picAutoDeleteBadge";
            this.picAutoDeleteBadge.Size = new System.Drawing.Size(20, 20);
            this.picAutoDeleteBadge.TabIndex = 112;
            this.picAutoDeleteBadge.TabStop = false;
            this.picAutoDeleteBadge.Visible = false;
            // 
            // picShareBadge
            // 
            this.picShareBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picShareBadge.Image = ((System.Drawing.Image)(resources.GetObject("picShareBadge.Image")));
            this.picShareBadge.Location = new System.Drawing.Point(288, 473);
            this.picShareBadge.Name = "picShareBadge";
            this.picShareBadge.Size = new System.Drawing.Size(20, 20);
            this.picShareBadge.TabIndex = 111;
            this.picShareBadge.TabStop = false;
            this.picShareBadge.Visible = false;
            // 
            // picAttachedFileBadge
            // 
            this.picAttachedFileBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picAttachedFileBadge.Image = ((System.Drawing.Image)(resources.GetObject("picAttachedFileBadge.Image")));
            this.picAttachedFileBadge.Location = new System.Drawing.Point(307, 473);
            this.picAttachedFileBadge.Name = "picAttachedFileBadge";
            this.picAttachedFileBadge.Size = new System.Drawing.Size(20, 20);
            this.picAttachedFileBadge.TabIndex = 112;
            this.picAttachedFileBadge.TabStop = false;
            this.picAttachedFileBadge.Visible = false;
            // 
            // lblFileSize
            // 
            this.lblFileSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileSize.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileSize.Location = new System.Drawing.Point(480, 498);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileSize.Size = new System.Drawing.Size(110, 32);
            this.lblFileSize.TabIndex = 110;
            this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileSizeTitle
            // 
            this.lblFileSizeTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFileSizeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileSizeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileSizeTitle.Location = new System.Drawing.Point(371, 498);
            this.lblFileSizeTitle.Name = "lblFileSizeTitle";
            this.lblFileSizeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileSizeTitle.Size = new System.Drawing.Size(110, 32);
            this.lblFileSizeTitle.TabIndex = 109;
            this.lblFileSizeTitle.Text = "サイズ";
            this.lblFileSizeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileType
            // 
            this.lblFileType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileType.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileType.Location = new System.Drawing.Point(480, 467);
            this.lblFileType.Name = "lblFileType";
            this.lblFileType.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileType.Size = new System.Drawing.Size(110, 32);
            this.lblFileType.TabIndex = 108;
            this.lblFileType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileTypeTitle
            // 
            this.lblFileTypeTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFileTypeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileTypeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileTypeTitle.Location = new System.Drawing.Point(371, 467);
            this.lblFileTypeTitle.Name = "lblFileTypeTitle";
            this.lblFileTypeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileTypeTitle.Size = new System.Drawing.Size(110, 32);
            this.lblFileTypeTitle.TabIndex = 107;
            this.lblFileTypeTitle.Text = "種類";
            this.lblFileTypeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picFile
            // 
            this.picFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picFile.Location = new System.Drawing.Point(10, 11);
            this.picFile.Name = "picFile";
            this.picFile.Size = new System.Drawing.Size(584, 427);
            this.picFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFile.TabIndex = 106;
            this.picFile.TabStop = false;
            // 
            // lblFilePathValue
            // 
            this.lblFilePathValue.BackColor = System.Drawing.Color.White;
            this.lblFilePathValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFilePathValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFilePathValue.Location = new System.Drawing.Point(124, 570);
            this.lblFilePathValue.Name = "lblFilePathValue";
            this.lblFilePathValue.ReadOnly = true;
            this.lblFilePathValue.Size = new System.Drawing.Size(450, 12);
            this.lblFilePathValue.TabIndex = 105;
            this.lblFilePathValue.TabStop = false;
            // 
            // lblFilePath
            // 
            this.lblFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFilePath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFilePath.Location = new System.Drawing.Point(109, 560);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFilePath.Size = new System.Drawing.Size(481, 32);
            this.lblFilePath.TabIndex = 104;
            this.lblFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTagValue
            // 
            this.lblTagValue.BackColor = System.Drawing.Color.White;
            this.lblTagValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTagValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTagValue.Location = new System.Drawing.Point(124, 539);
            this.lblTagValue.Name = "lblTagValue";
            this.lblTagValue.ReadOnly = true;
            this.lblTagValue.Size = new System.Drawing.Size(230, 12);
            this.lblTagValue.TabIndex = 103;
            this.lblTagValue.TabStop = false;
            // 
            // lblTag
            // 
            this.lblTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTag.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTag.Location = new System.Drawing.Point(109, 529);
            this.lblTag.Name = "lblTag";
            this.lblTag.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTag.Size = new System.Drawing.Size(263, 32);
            this.lblTag.TabIndex = 102;
            this.lblTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaveTime
            // 
            this.lblSaveTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSaveTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblSaveTime.Location = new System.Drawing.Point(109, 498);
            this.lblSaveTime.Name = "lblSaveTime";
            this.lblSaveTime.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblSaveTime.Size = new System.Drawing.Size(263, 32);
            this.lblSaveTime.TabIndex = 101;
            this.lblSaveTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFilePathTitle
            // 
            this.lblFilePathTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFilePathTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFilePathTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFilePathTitle.Location = new System.Drawing.Point(10, 560);
            this.lblFilePathTitle.Name = "lblFilePathTitle";
            this.lblFilePathTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFilePathTitle.Size = new System.Drawing.Size(100, 32);
            this.lblFilePathTitle.TabIndex = 100;
            this.lblFilePathTitle.Text = "場所";
            this.lblFilePathTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTagTitle
            // 
            this.lblTagTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTagTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTagTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTagTitle.Location = new System.Drawing.Point(10, 529);
            this.lblTagTitle.Name = "lblTagTitle";
            this.lblTagTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTagTitle.Size = new System.Drawing.Size(100, 32);
            this.lblTagTitle.TabIndex = 99;
            this.lblTagTitle.Text = "タグ";
            this.lblTagTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaveTimeTitle
            // 
            this.lblSaveTimeTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblSaveTimeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSaveTimeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblSaveTimeTitle.Location = new System.Drawing.Point(10, 498);
            this.lblSaveTimeTitle.Name = "lblSaveTimeTitle";
            this.lblSaveTimeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblSaveTimeTitle.Size = new System.Drawing.Size(100, 32);
            this.lblSaveTimeTitle.TabIndex = 98;
            this.lblSaveTimeTitle.Text = "最終保存日時";
            this.lblSaveTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileNameValue
            // 
            this.lblFileNameValue.BackColor = System.Drawing.Color.White;
            this.lblFileNameValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFileNameValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileNameValue.Location = new System.Drawing.Point(124, 477);
            this.lblFileNameValue.Name = "lblFileNameValue";
            this.lblFileNameValue.ReadOnly = true;
            this.lblFileNameValue.Size = new System.Drawing.Size(170, 12);
            this.lblFileNameValue.TabIndex = 97;
            this.lblFileNameValue.TabStop = false;
            // 
            // lblFileName
            // 
            this.lblFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileName.Location = new System.Drawing.Point(109, 467);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileName.Size = new System.Drawing.Size(263, 32);
            this.lblFileName.TabIndex = 96;
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileNameTitle
            // 
            this.lblFileNameTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFileNameTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileNameTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileNameTitle.Location = new System.Drawing.Point(10, 467);
            this.lblFileNameTitle.Name = "lblFileNameTitle";
            this.lblFileNameTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileNameTitle.Size = new System.Drawing.Size(100, 32);
            this.lblFileNameTitle.TabIndex = 95;
            this.lblFileNameTitle.Text = "ファイル名";
            this.lblFileNameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VELRINIXFileDetailForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(604, 602);
            this.Controls.Add(this.lblAutoDeleteDate);
            this.Controls.Add(this.lblAutoDeleteDateTitle);
            this.Controls.Add(this.picImageLoading);
            this.Controls.Add(this.lblImageLoading);
            this.Controls.Add(this.picTagLoading);
            this.Controls.Add(this.lblTagLoading);
            this.Controls.Add(this.picViewOnlyBadge);
            this.Controls.Add(this.picAutoDeleteBadge);
            this.Controls.Add(this.picShareBadge);
            this.Controls.Add(this.picAttachedFileBadge);
            this.Controls.Add(this.lblFileSize);
            this.Controls.Add(this.lblFileSizeTitle);
            this.Controls.Add(this.lblFileType);
            this.Controls.Add(this.lblFileTypeTitle);
            this.Controls.Add(this.picFile);
            this.Controls.Add(this.lblFilePathValue);
            this.Controls.Add(this.lblFilePath);
            this.Controls.Add(this.lblTagValue);
            this.Controls.Add(this.lblTag);
            this.Controls.Add(this.lblSaveTime);
            this.Controls.Add(this.lblFilePathTitle);
            this.Controls.Add(this.lblTagTitle);
            this.Controls.Add(this.lblSaveTimeTitle);
            this.Controls.Add(this.lblFileNameValue);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.lblFileNameTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELRINIXFileDetailForm2";
            this.Text = "フレッツ・あずけ〜る　専用ツール";
            ((System.ComponentModel.ISupportInitialize)(this.picImageLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTagLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picViewOnlyBadge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoDeleteBadge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShareBadge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachedFileBadge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
