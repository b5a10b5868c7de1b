/*
 * Holds one row of a file and folder list. Each constructor takes one kind of source (a
 * search-result, security-list or plain folder-list record, a native FileData record, or bare type
 * and name values) and sets every field through the properties, copying what the source supplies
 * and filling the rest with empty strings or 0. FileFolderType records the row kind: folder
 * records give 1 or 3, file records 2 or 4, and native records always 1. GetDefaultImageIndex
 * later reads FileFolderType, FileType and Extension to pick an icon index, and ToString prints
 * the path and name fields as text.
 */
using System;

namespace Bratadex.FolderFileListData
{
    /// <summary>
    /// フォルダ/ファイルリスト表示データ
    /// </summary>
    public class CFolderFileListData
    {
        /// <summary>
        /// ファイルフォルダ区分
        /// </summary>
        private Int32   m_FileFolderType;

        /// <summary>
        /// アカウントID
        /// </summary>
        private String  m_strAccountId;

        /// <summary>
        /// ファイルフォルダID
        /// </summary>
        private String  m_strFileId;

        /// <summary>
        /// ファイルパス
        /// </summary>
        private String  m_strFilePath;

        /// <summary>
        /// ファイルフォルダIDパス
        /// </summary>
        private String  m_strFileIdPath;

        /// <summary>
        /// ファイルパス_ニックネーム名付き
        /// </summary>
        private String  m_strFilePathWithNickname;

        /// <summary>
        /// ファイル種別
        /// </summary>
        private String  m_strFileType;

        /// <summary>
        /// 親要素のファイル種別
        /// </summary>
        private String  m_strParentFileType;

        /// <summary>
        /// ストレージ配下のサブフォルダか
        /// </summary>
        private String  m_strStorageSubFolder;

        /// <summary>
        /// フォルダに自分のストレージ直下に設置されているか
        /// </summary>
        private String  m_strStorageFolder;

        /// <summary>
        /// アイテム名(フォルダ名）
        /// </summary>
        private String  m_strName;

        /// <summary>
        /// ファイル名
        /// </summary>
        private String  m_strFileName;

        /// <summary>
        /// フォルダ名
        /// </summary>
        private String  m_strFolderName;

        /// <summary>
        /// 作成登録時刻
        /// </summary>
        private String  m_strSaveTime;

        /// <summary>
        /// 更新時刻
        /// </summary>
        private String  m_strModifiedTime;

        /// <summary>
        /// ファイルサイズ
        /// </summary>
        private Decimal m_nFileSize;

        /// <summary>
        /// 拡張子
        /// </summary>
        private String  m_strExtension;

        /// <summary>
        /// サムネイルURLパス
        /// </summary>
        private String  m_strThumbUrl;

        /// <summary>
        /// プレビューURL
        /// </summary>
        private String  m_strPreviewUrl;

        /// <summary>
        /// ニックネーム
        /// </summary>
        private String  m_strNickname;

        /// <summary>
        /// ログインID
        /// </summary>
        private String  m_strLoginId;

        /// <summary>
        /// 自動削除日時
        /// </summary>
        private String  m_strAutoDeleteDate;

        /// <summary>
        /// 共有状態
        /// </summary>
        private Int32   m_lShareStatus;

        /// <summary>
        /// 最新メール添付
        /// </summary>
        private Int32   m_nAttachment;

        /// <summary>
        /// 独自除外設定
        /// </summary>
        private Int32   m_nExclusion;

        /// <summary>
        /// 参照のみ
        /// </summary>
        private Int32   m_lViewOnly;

        /// <summary>
        /// 自動削除権があるか
        /// </summary>
        private String  m_strAutoDelete;

        /// <summary>
        /// アップロード上限到達区分
        /// </summary>
        private String  m_strFilePlacementLimit;

        /// <summary>
        /// 自動削除情報
        /// </summary>
        private String  m_strAutoDeleteState;

        /// <summary>
        /// ファイル配布オプション:自動同期フォルダ配布設定
        /// </summary>
        private String  m_strSyncConfiguration;

        /// <summary>
        /// Officeファイルかどうか
        /// </summary>
        private Int32   m_nOfficeSupportFile;

        /// <summary>
        /// プレビュー対応
        /// </summary>
        private Int32   m_nPreviewSupportFile;

        /// <summary>
        /// 自動削除適用可否
        /// </summary>
        private Int32   m_lAutoDeletePropriety;

        /// <summary>
        /// 選択フラグ
        /// </summary>
        private Int32   m_lSelectFlg;


        /// <summary>
        /// Builds a row from a search-result file. A null argument returns at once and leaves every
        /// field at its default: FileFolderType 0, numbers 0, strings null. GetDefaultImageIndex
        /// then treats such a row as a file whose null extension matches nothing, and returns -1.
        /// </summary>
        public CFolderFileListData(Bratadex.Http.ResponseData.CFileSearchFile xmlFile)
        {
            if (xmlFile == null)
            {
                return;
            }

            // string.Compare accepts a null StorageFolder without throwing and returns nonzero for
            // it, so a missing value falls through to the plain file type. For example,
            // StorageFolder "3" gives type 4, while "1" or null gives type 2.
            if (string.Compare(xmlFile.StorageFolder, "3") == 0)
            {
                FileFolderType = 4;
            }
            else
            {
                FileFolderType = 2;
            }

            // A search record has no account, nickname path, nickname or login data, so these
            // fields are set to empty strings rather than left null; callers reading them get ""
            // instead of null.
            this.AccountId  = "";
            this.FileId     = xmlFile.FileId;
            this.FilePath   = xmlFile.FilePath;
            this.FileIdPath = xmlFile.FileIdPath;
            this.FilePathWithNickname = "";
            this.FileType   = xmlFile.FileType;
            this.ParentFileType = xmlFile.ParentFileType;
            this.StorageSubFolder = xmlFile.StorageSubFolder;
            this.StorageFolder = xmlFile.StorageFolder;
            // Name and FileName both take the file name and FolderName stays empty for a file row.
            // The folder constructors do the reverse, so Name always holds the display name
            // whichever kind the row is.
            this.Name       = xmlFile.FileName;
            this.FileName   = xmlFile.FileName;
            this.FolderName = "";
            this.SaveTime   = xmlFile.SaveTime;
            this.ModifiedTime = xmlFile.ModifiedTime;
            this.FileSize = xmlFile.FileSize;
            this.Extension  = xmlFile.Extension;
            this.ThumbUrl   = xmlFile.ThumbUrl;
            this.Nickname = "";
            this.LoginId = "";
            this.AutoDeleteDate = xmlFile.AutoDeleteDate;
            this.PreviewUrl = xmlFile.PreviewUrl;
            this.ShareStatus = xmlFile.ShareStatus;
            // Attachment, SelectFlg, FilePlacementLimit and SyncConfiguration are not copied from
            // a search record. They start at 0 or "", whereas the plain folder-list constructors
            // copy FilePlacementLimit and SyncConfiguration, and the plain list file constructor
            // also copies Attachment.
            this.Attachment = 0;
            this.Exclusion = xmlFile.Exclusion;
            this.ViewOnly = xmlFile.ViewOnly;
            this.AutoDelete = xmlFile.AutoDelete;
            this.AutoDeleteState = xmlFile.AutoDeleteState;
            this.OfficeSupportFile = xmlFile.OfficeSupportFile;
            this.PreviewSupportFile = xmlFile.PreviewSupportFile;
            this.AutoDeletePropriety = xmlFile.AutoDeletePropriety;
            this.SelectFlg = 0;
            this.FilePlacementLimit    = "";
            this.SyncConfiguration = "";
        }

        /// <summary>
        /// Builds a row from a search-result folder, following the same rules as the file
        /// constructor but with type 3 or 1. The file-only fields (FileName, ModifiedTime,
        /// FileSize, Extension, PreviewUrl, Exclusion, OfficeSupportFile, PreviewSupportFile) are
        /// cleared to empty or 0 instead of being copied.
        /// </summary>
        public CFolderFileListData(Bratadex.Http.ResponseData.CFileSearchFolder xmlFolder)
        {
            // The int local is passed to the Decimal FileSize property through the implicit
            // int-to-decimal conversion, which stores 0m.
            int nTmpZero = 0;

            if (xmlFolder == null)
            {
                return;
            }
            // The same test as for files: StorageFolder "3" marks the folder as type 3, and
            // anything else, including null, gives type 1.
            if (string.Compare(xmlFolder.StorageFolder, "3") == 0)
            {
                FileFolderType = 3;
            }
            else
            {
                FileFolderType = 1;
            }

            this.AccountId = "";
            this.FileId = xmlFolder.FileId;
            this.FilePath   = xmlFolder.FilePath;
            this.FileIdPath = xmlFolder.FileIdPath;
            this.FilePathWithNickname = "";
            this.FileType = xmlFolder.FileType;
            this.ParentFileType = xmlFolder.ParentFileType;
            this.StorageSubFolder = xmlFolder.StorageSubFolder;
            this.StorageFolder = xmlFolder.StorageFolder;
            this.Name     = xmlFolder.FolderName;
            this.FileName = "";
            this.FolderName = xmlFolder.FolderName;
            this.SaveTime = xmlFolder.SaveTime;
            this.ModifiedTime = "";
            this.FileSize = nTmpZero;
            this.Extension = "";
            this.ThumbUrl = xmlFolder.ThumbUrl;
            this.PreviewUrl = "";
            this.Nickname = "";
            this.LoginId = "";
            this.AutoDeleteDate = xmlFolder.AutoDeleteDate;
            this.ShareStatus = xmlFolder.ShareStatus;
            this.Attachment = 0;
            this.Exclusion = 0;
            this.ViewOnly = xmlFolder.ViewOnly;
            this.AutoDelete = xmlFolder.AutoDelete;
            this.AutoDeleteState = xmlFolder.AutoDeleteState;
            this.OfficeSupportFile = 0;
            this.PreviewSupportFile = 0;
            this.AutoDeletePropriety = xmlFolder.AutoDeletePropriety;
            this.SelectFlg = 0;
            this.FilePlacementLimit = "";
            this.SyncConfiguration = "";
        }

        /// <summary>
        /// Builds a row from a security-list file. FileFolderType is fixed at 4 whatever
        /// StorageFolder holds. This constructor and the security-list folder constructor are the
        /// only record-based ones that copy AccountId and FilePathWithNickname; every other record
        /// source sets them to "".
        /// </summary>
        public CFolderFileListData(Bratadex.Http.ResponseData.CSecurityFileFolderListFile xmlFile)
        {
            if (xmlFile == null)
            {
                return;
            }

            FileFolderType = 4;
            this.AccountId = xmlFile.AccountId;
            this.FileId = xmlFile.FileId;
            this.FilePath   = xmlFile.FilePath;
            this.FileIdPath = xmlFile.FileIdPath;
            this.FilePathWithNickname = xmlFile.FilePathWithNickname;
            this.FileType   = xmlFile.FileType;
            this.ParentFileType = xmlFile.ParentFileType;
            this.StorageSubFolder = xmlFile.StorageSubFolder;
            this.StorageFolder = xmlFile.StorageFolder;
            this.Name       = xmlFile.FileName;
            this.FileName   = xmlFile.FileName;
            this.FolderName = "";
            this.SaveTime   = xmlFile.SaveTime;
            this.ModifiedTime = xmlFile.ModifiedTime;
            this.FileSize   = xmlFile.FileSize;
            this.Extension  = xmlFile.Extension;
            this.ThumbUrl   = xmlFile.ThumbUrl;
            this.Nickname = "";
            this.LoginId = "";
            this.AutoDeleteDate = xmlFile.AutoDeleteDate;
            this.PreviewUrl = xmlFile.PreviewUrl;
            this.ShareStatus = xmlFile.ShareStatus;
            this.Attachment = 0;
            this.Exclusion = xmlFile.Exclusion;
            // ViewOnly is forced to 0 for security-list rows instead of being copied, so for these
            // rows GetDefaultImageIndex and any reader of ViewOnly see 0.
            this.ViewOnly = 0;
            this.AutoDelete = xmlFile.AutoDelete;
            this.AutoDeleteState = xmlFile.AutoDeleteState;
            this.OfficeSupportFile = xmlFile.OfficeSupportFile;
            this.PreviewSupportFile = xmlFile.PreviewSupportFile;
            this.AutoDeletePropriety = xmlFile.AutoDeletePropriety;
            this.SelectFlg = 0;
            this.FilePlacementLimit = "";
            this.SyncConfiguration = "";
        }

        /// <summary>
        /// Builds a row from a security-list folder with FileFolderType fixed at 3. Apart from the
        /// native-record constructor, this is the only constructor that fills Nickname and LoginId;
        /// all others set them to "".
        /// </summary>
        public CFolderFileListData(Bratadex.Http.ResponseData.CSecurityFileFolderListFolder xmlFolder)
        {
            int nTmpZero = 0;

            if (xmlFolder == null)
            {
                return;
            }

            FileFolderType = 3;
            this.AccountId = xmlFolder.AccountId;
            this.FileId = xmlFolder.FileId;
            this.FilePath   = xmlFolder.FilePath;
            this.FileIdPath = xmlFolder.FileIdPath;
            this.FilePathWithNickname = xmlFolder.FilePathWithNickname;
            this.FileType   = xmlFolder.FileType;
            this.ParentFileType = xmlFolder.ParentFileType;
            this.StorageSubFolder = xmlFolder.StorageSubFolder;
            this.StorageFolder = xmlFolder.StorageFolder;
            this.Name       = xmlFolder.FolderName;
            this.FileName   = "";
            this.FolderName = xmlFolder.FolderName;
            this.SaveTime   = xmlFolder.SaveTime;
            this.ModifiedTime = "";
            this.FileSize   = nTmpZero;
            this.Extension  = "";
            this.ThumbUrl   = xmlFolder.ThumbUrl;
            this.PreviewUrl = "";
            this.Nickname   = xmlFolder.Nickname;
            this.LoginId    = xmlFolder.LoginId;
            this.AutoDeleteDate = xmlFolder.AutoDeleteDate;
            this.ShareStatus = xmlFolder.ShareStatus;
            this.Attachment = 0;
            this.Exclusion = 0;
            this.ViewOnly = 0;
            this.AutoDelete = xmlFolder.AutoDelete;
            this.AutoDeleteState = xmlFolder.AutoDeleteState;
            this.OfficeSupportFile = 0;
            this.PreviewSupportFile = 0;
            this.AutoDeletePropriety = xmlFolder.AutoDeletePropriety;
            this.SelectFlg = 0;
            this.FilePlacementLimit = "";
            this.SyncConfiguration = "";
        }

        /// <summary>
        /// Builds a row from a plain folder-list file with FileFolderType fixed at 2, regardless of
        /// StorageFolder. Unlike the search and security variants, it copies FilePlacementLimit and
        /// SyncConfiguration from the record, and it sets AutoDeleteState to "" instead of reading
        /// it.
        /// </summary>
        public CFolderFileListData(Bratadex.Http.ResponseData.CFileFolderListFile xmlFile)
        {
            if (xmlFile == null)
            {
                return;
            }

            FileFolderType = 2;
            this.AccountId  = "";
            this.FileId     = xmlFile.FileId;
            this.FilePath   = xmlFile.FilePath;
            this.FileIdPath = xmlFile.FileIdPath;
            this.FilePathWithNickname = "";
            this.FileType   = xmlFile.FileType;
            this.ParentFileType = xmlFile.ParentFileType;
            this.StorageSubFolder = xmlFile.StorageSubFolder;
            this.StorageFolder = xmlFile.StorageFolder;
            this.Name       = xmlFile.FileName;
            this.FileName   = xmlFile.FileName;
            this.FolderName = "";
            this.SaveTime   = xmlFile.SaveTime;
            this.ModifiedTime = xmlFile.ModifiedTime;
            this.FileSize   = xmlFile.FileSize;
            this.Extension  = xmlFile.Extension;
            this.ThumbUrl   = xmlFile.ThumbUrl;
            this.Nickname = "";
            this.LoginId = "";
            this.AutoDeleteDate = xmlFile.AutoDeleteDate;
            this.PreviewUrl = xmlFile.PreviewUrl;
            this.ShareStatus = xmlFile.ShareStatus;
            // This is the only constructor that copies Attachment from its source; every other
            // construction path sets it to 0.
            this.Attachment = xmlFile.Attachment;
            this.Exclusion = xmlFile.Exclusion;
            this.ViewOnly = xmlFile.ViewOnly;
            this.AutoDelete = xmlFile.AutoDelete;
            this.AutoDeleteState = "";
            this.OfficeSupportFile = xmlFile.OfficeSupportFile;
            this.PreviewSupportFile = xmlFile.PreviewSupportFile;
            this.AutoDeletePropriety = xmlFile.AutoDeletePropriety;
            this.SelectFlg = 0;
            this.FilePlacementLimit    = xmlFile.FilePlacementLimit;
            this.SyncConfiguration = xmlFile.SyncConfiguration;
        }

        /// <summary>
        /// Builds a row from a plain folder-list folder with FileFolderType fixed at 1. Like the
        /// file variant, it copies FilePlacementLimit and SyncConfiguration and sets
        /// AutoDeleteState to "". The file-only fields are cleared to empty or 0.
        /// </summary>
        public CFolderFileListData(Bratadex.Http.ResponseData.CFileFolderListFolder xmlFolder)
        {
            int nTmpZero = 0;

            if (xmlFolder == null)
            {
                return;
            }

            FileFolderType = 1;

            this.AccountId = "";
            this.FileId = xmlFolder.FileId;
            this.FilePath   = xmlFolder.FilePath;
            this.FileIdPath = xmlFolder.FileIdPath;
            this.FilePathWithNickname = "";
            this.FileType = xmlFolder.FileType;
            this.ParentFileType = xmlFolder.ParentFileType;
            this.StorageSubFolder = xmlFolder.StorageSubFolder;
            this.StorageFolder = xmlFolder.StorageFolder;
            this.Name     = xmlFolder.FolderName;
            this.FileName = "";
            this.FolderName = xmlFolder.FolderName;
            this.SaveTime = xmlFolder.SaveTime;
            this.ModifiedTime = "";
            this.FileSize = nTmpZero;
            this.Extension = "";
            this.ThumbUrl = xmlFolder.ThumbUrl;
            this.PreviewUrl = "";
            this.Nickname = "";
            this.LoginId = "";
            this.AutoDeleteDate = xmlFolder.AutoDeleteDate;
            this.ShareStatus = xmlFolder.ShareStatus;
            this.Attachment = 0;
            this.Exclusion = 0;
            this.ViewOnly = xmlFolder.ViewOnly;
            this.AutoDelete = xmlFolder.AutoDelete;
            this.AutoDeleteState = "";
            this.OfficeSupportFile = 0;
            this.PreviewSupportFile = 0;
            this.AutoDeletePropriety = xmlFolder.AutoDeletePropriety;
            this.SelectFlg = 0;
            this.FilePlacementLimit = xmlFolder.FilePlacementLimit;
            this.SyncConfiguration = xmlFolder.SyncConfiguration;
        }

        /// <summary>
        /// Builds a row from bare values. The given type and FileType are stored and the folder
        /// name goes into both Name and FolderName; every other string is "" and every number 0.
        /// nFileFolderType is stored unchecked. GetDefaultImageIndex treats only 1 and 3 as
        /// folders, so any other value is shown with a file icon.
        /// </summary>
        public CFolderFileListData(Int32 nFileFolderType, String strFileType, String strFolderName)
        {
            int nTmpZero = 0;
            FileFolderType  = nFileFolderType;
            this.AccountId  = "";
            this.FileId     = "";
            this.FilePath   = "";
            this.FileIdPath = "";
            this.FilePathWithNickname = "";
            this.FileType   = strFileType;
            this.ParentFileType = "";
            this.StorageSubFolder = "";
            this.StorageFolder = "";
            this.Name       = strFolderName;
            this.FileName   = "";
            this.FolderName = strFolderName;
            this.SaveTime   = "";
            this.ModifiedTime = "";
            this.FileSize   = nTmpZero;
            this.Extension  = "";
            this.ThumbUrl   = "";
            this.PreviewUrl = "";
            this.Nickname   = "";
            this.LoginId    = "";
            this.AutoDeleteDate = "";
            this.ShareStatus = 0;
            this.Attachment  = 0;
            this.Exclusion  = 0;
            this.ViewOnly = 0;
            this.AutoDelete = "";
            this.AutoDeleteState = "";
            this.OfficeSupportFile = 0;
            this.PreviewSupportFile = 0;
            this.AutoDeletePropriety = 0;
            this.SelectFlg  = 0;
            this.FilePlacementLimit = "";
            this.SyncConfiguration = "";
        }

        /// <summary>
        /// Builds a row from a native FileData record read through a pointer, so the memory it
        /// points to must stay valid for the whole call. A null pointer returns early and leaves
        /// every field at its default.
        /// </summary>
        public unsafe CFolderFileListData(Bratadex.FolderFileListData.FileData* pFileData)
        {
            String  strTmp              = null;

            if (pFileData == null)
            {
                return;
            }
            // Type 1 is set for every native record. GetDefaultImageIndex therefore takes its
            // folder branch for these rows and reads only FileType, never Extension.
            FileFolderType          = 1;
            // Each single-argument string constructor copies a text field out of the pointed-to
            // record, up to its terminating zero, into a new managed string. Once the constructor
            // returns, the row holds no reference into native memory.
            this.AccountId          = new string(pFileData->AccountId);
            this.FileId             = new string(pFileData->FileId);
            this.FilePath           = new string(pFileData->FilePath);
            this.FileIdPath         = new string(pFileData->FileIdPath);
            this.FilePathWithNickname        = new string(pFileData->FilePathWithNickname);
            // The two-argument form new string(c, 1) repeats one character once. FileType,
            // ParentFileType, StorageSubFolder, StorageFolder and AutoDeleteState therefore each
            // come out exactly one character long. For example, the character '9' becomes the
            // string "9", which GetDefaultImageIndex compares against its codes.
            this.FileType           = new string(pFileData->FileType, 1);
            this.ParentFileType     = new string(pFileData->ParentFileType, 1);
            this.StorageSubFolder   = new string(pFileData->StorageSubFolder, 1);
            this.StorageFolder      = new string(pFileData->StorageFolder, 1);
            // The record's name is converted once, and that same string is stored in Name,
            // FileName and FolderName.
            strTmp                  = new string(pFileData->Name);
            this.Name               = strTmp;
            this.FileName           = strTmp;
            this.FolderName         = strTmp;
            this.SaveTime           = new string(pFileData->SaveTime);
            this.ModifiedTime       = new string(pFileData->ModifiedTime);
            this.FileSize           = pFileData->FileSize;
            this.Extension          = new string(pFileData->Extension);
            this.ThumbUrl           = new string(pFileData->ThumbUrl);
            this.PreviewUrl         = new string(pFileData->PreviewUrl);
            this.Nickname           = new string(pFileData->Nickname);
            this.LoginId            = new string(pFileData->LoginId);
            this.AutoDeleteDate     = new string(pFileData->AutoDeleteDate);
            // Convert.ToInt32 widens the native share status to Int32.
            this.ShareStatus        = Convert.ToInt32(pFileData->ShareStatus);
            this.Attachment         = 0;
            // Convert.ToBoolean is true for any nonzero value, so each flag below is normalised to
            // exactly 0 or 1. For example, a stored 2 in ViewOnly gives ViewOnly 1, and 0 gives 0.
            this.Exclusion          = (Convert.ToBoolean(pFileData->Exclusion)) ? 1 : 0;
            this.ViewOnly           = (Convert.ToBoolean(pFileData->ViewOnly)) ? 1 : 0;
            this.AutoDeleteState    = new string(pFileData->AutoDeleteState, 1);
            this.OfficeSupportFile  = (Convert.ToBoolean( pFileData->OfficeSupportFile )) ? 1 : 0;
            this.PreviewSupportFile = (Convert.ToBoolean( pFileData->PreviewSupportFile )) ? 1 : 0;
            this.AutoDeletePropriety= (Convert.ToBoolean( pFileData->AutoDeletePropriety )) ? 1 : 0;
            // The record's limit flag is tested directly as a condition and becomes the string "1"
            // when set and "" when not.
            this.FilePlacementLimit = (pFileData->FilePlacementLimit) ? "1" : "";
            this.SyncConfiguration        = "";
            this.SelectFlg          = 0;
        }

        /// <summary>
        /// Leaves every field at its default: FileFolderType, FileSize and the flags 0, and every
        /// string null. The instance can then be filled through the properties or
        /// ComposeRootFolder.
        /// </summary>
        public CFolderFileListData()
        {
        }

        /// <summary>
        /// Refills an existing instance from a plain folder-list folder as a type-1 row and returns
        /// true. On null it returns false and leaves the instance untouched. Compared with the
        /// folder-list constructor, it sets AutoDeleteDate, FilePlacementLimit and
        /// SyncConfiguration to "" and does not touch SelectFlg. MarshalAs U1 makes the bool return
        /// cross an interop boundary as a single byte, 1 or 0.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool ComposeRootFolder(Bratadex.Http.ResponseData.CFileFolderListFolder xmlFolder)
        {
            int nTmpZero = 0;

            if (xmlFolder == null)
            {
                return false;
            }

            FileFolderType = 1;

            this.AccountId = "";
            this.FileId = xmlFolder.FileId;
            this.FilePath = xmlFolder.FilePath;
            this.FileIdPath = xmlFolder.FileIdPath;
            this.FilePathWithNickname = "";
            this.FileType = xmlFolder.FileType;
            this.ParentFileType = xmlFolder.ParentFileType;
            this.StorageSubFolder = xmlFolder.StorageSubFolder;
            this.StorageFolder = xmlFolder.StorageFolder;
            this.Name = xmlFolder.FolderName;
            this.FileName = "";
            this.FolderName = xmlFolder.FolderName;
            this.SaveTime = xmlFolder.SaveTime;
            this.ModifiedTime = "";
            this.FileSize        = nTmpZero;
            this.Extension  = "";
            this.ThumbUrl = xmlFolder.ThumbUrl;
            this.Nickname = "";
            this.LoginId = "";
            this.AutoDeleteDate = "";
            this.PreviewUrl = "";
            this.ShareStatus = xmlFolder.ShareStatus;
            this.Attachment  = 0;
            this.Exclusion  = 0;
            this.ViewOnly = xmlFolder.ViewOnly;
            this.AutoDelete = xmlFolder.AutoDelete;
            this.AutoDeleteState = "";
            this.OfficeSupportFile = 0;
            this.PreviewSupportFile = 0;
            this.AutoDeletePropriety = xmlFolder.AutoDeletePropriety;
            this.FilePlacementLimit = "";
            this.SyncConfiguration = "";
            
            // true only means the argument was non-null; no copied field is checked.
            return true;
        }

        /// <summary>
        /// ExtraImageListのインデックスをファイル/フォルダの種別により分配指定。
        /// デフォルトの最初の手前の16個(0-15)を使用。
        /// </summary>
        /// <returns></returns>
        public Int32 GetDefaultImageIndex()
        {
            // A match's position in this table, not the string itself, chooses the icon, so the
            // order matters: 0-3 images, 4-11 video, 12-22 audio, 23-24 Word, 25-26 PowerPoint,
            // 27-28 Excel, 29 PDF and 30 text (31 entries). Inserting or removing an entry shifts
            // every later position and changes the icon the ranges below return.
            String[] astrFileExt = new string[]
                    {   // JPEG画像
                        "jpg", "jpeg",
                        // GIF画像
                        "gif",
                        // PNG画像
                        "png",
                        // MP4動画
                        "mp4",
                        // QuickTime 動画
                        "mov",
                        // MPEG動画
                        "mpg",
                        // Microsoft動画
                        "avi",
                        // 3GP動画
                        "3gp",
                        // Windows Media 動画
                        "wmv",
                        // 3GP動画
                        "3g2",
                        // ストリーム形式の音声、視聴覚動画
                        "asf",
                        // 音声
                        "wav",
                        // 音声
                        "aif",
                        // 音声
                        "aiff",
                        // 音声
                        "m4a",
                        // 音声
                        "aac",
                        // 音声
                        "wma",
                        // 音声
                        "mid",
                        // 音声
                        "midi",
                        // 音声
                        "ra",
                        // 音声
                        "mp3",
                        // 音声
                        "3ga",

                        // Word 97 - 2003
                        "doc",
                        // Word 2007
                        "docx",
                        // PowerPoint 97 - 2003
                        "ppt",
                        // PowerPoint 2007
                        "pptx",
                        // Excel 97 - 2003
                        "xls",
                        // Excel 2007
                        "xlsx",
                        // Adobe(R) PDF
                        "pdf",
                        // テキスト
                        "txt"
            };
                                        
            // Every branch below assigns the result, so the method returns -1 or a value from 2 to
            // 14, and never 0 or 1.
            Int32   nImageIndex = 0;
            Int32   i;
            // lTmpIndex holds the matched table position. It starts at -1 so that "no match" can
            // be told apart from position 0 ("jpg").
            Int32   lTmpIndex   = 0;

            // フォルダの場合
            if (m_FileFolderType == 1 ||
                m_FileFolderType == 3)
            {
                // 公開フォルダ
                if (string.Compare(m_strFileType, "1") == 0)
                {
                    // For folder types 1 and 3, only FileType is compared and Extension is
                    // ignored. string.Compare tolerates a null FileType; null matches none of the
                    // codes and falls to the final else, which gives 6.
                    nImageIndex = 2;
                }
                // 開封フォルダ
                else if (string.Compare(m_strFileType, "2") == 0)
                {
                    nImageIndex = 3;
                }
                // 監査フォルダ
                else if (string.Compare(m_strFileType, "3") == 0)
                {
                    nImageIndex = 5;
                }
                // ごみ箱フォルダ
                else if (string.Compare(m_strFileType, "d") == 0)
                {
                    nImageIndex = 4;
                }
                // ファイル一時配信フォルダ
                else if (string.Compare(m_strFileType, "4") == 0)
                {
                    // The codes "4", "5", "7", "8", "9", "a", "b" and "c", and any unlisted code,
                    // all give 6. Only "1", "2", "3" and "d" get their own icons: 2, 3, 5 and 4.
                    nImageIndex = 6;
                }
                // 添付ファイル配信（送受信）
                else if (string.Compare(m_strFileType, "5") == 0)
                {
                    nImageIndex = 6;
                }
                // サポート情報ログフォルダ
                else if (string.Compare(m_strFileType, "7") == 0)
                {
                    nImageIndex = 6;
                }
                // 添付ファイル配信
                else if (string.Compare(m_strFileType, "8") == 0)
                {
                    nImageIndex = 6;
                }
                // ファイル配布(受信）
                else if (string.Compare(m_strFileType, "9") == 0)
                {
                    nImageIndex = 6;
                }
                // ファイル配布(送信）
                else if (string.Compare(m_strFileType, "a") == 0)
                {
                    nImageIndex = 6;
                }
                // ファイル配布ゴミ箱
                else if (string.Compare(m_strFileType, "b") == 0)
                {
                    nImageIndex = 6;
                }
                // ファイル配布保存フォルダ
                else if (string.Compare(m_strFileType, "c") == 0)
                {
                    nImageIndex = 6;
                }
                // (予備)
                else
                {
                    nImageIndex = 6;
                }
            }
            else
            {
                // Every FileFolderType other than 1 or 3 is handled as a file here, including 2
                // and 4 and the 0 of a default-constructed row.
                lTmpIndex = -1;
                for (i = 0; i < astrFileExt.Length; i++)
                {
                    // String == is an ordinal, case-sensitive comparison with no trimming. "JPG"
                    // or ".jpg" therefore does not match "jpg", and a null Extension matches no
                    // entry.
                    if (astrFileExt[i] == m_strExtension)
                    {
                        lTmpIndex   = i;
                        // The table entries are all distinct, so the first hit is the only one
                        // possible.
                        break;
                    }
                }

                // An unknown extension gives -1 whatever FileType holds, because this test runs
                // before FileType is looked at.
                if (lTmpIndex < 0)
                {
                    nImageIndex = -1;
                }
                else if (string.Compare(m_strFileType, "9") == 0)
                {
                    // 0～3
                    if (0 <= lTmpIndex && lTmpIndex <= 3)
                    {
                        // Only FileType "9" gets a per-format icon chosen by the extension's table
                        // range. For example, "png" is at position 3, inside 0-3, so it gives 14;
                        // "pptx" is at position 26, inside 25-26, so it gives 11.
                        nImageIndex = 14;
                    }
                    // 4～11
                    else if (4 <= lTmpIndex && lTmpIndex <= 11)
                    {
                        nImageIndex = 12;
                    }
                    // 12～22
                    else if (12 <= lTmpIndex && lTmpIndex <= 22)
                    {
                        nImageIndex = 13;
                    }
                    // 23～24
                    else if (23 <= lTmpIndex && lTmpIndex <= 24)
                    {
                        nImageIndex = 9;
                    }
                    // 25～26
                    else if (25 <= lTmpIndex && lTmpIndex <= 26)
                    {
                        nImageIndex = 11;
                    }
                    // 27～28
                    else if (27 <= lTmpIndex && lTmpIndex <= 28)
                    {
                        nImageIndex = 8;
                    }
                    // 29
                    else if (29 == lTmpIndex)
                    {
                        nImageIndex = 10;
                    }
                    // 30
                    else if (30 == lTmpIndex)
                    {
                        nImageIndex = 7;
                    }
                    // その他
                    else
                    {
                        nImageIndex = 7;
                    }
                }
                else
                {
                    // Any other file FileType with a known extension gets the generic icon 7. For
                    // example, "png" with FileType "2" returns 7, not 14.
                    nImageIndex = 7;
                }
            }

            return  nImageIndex;
        }

        /// <summary>
        /// ファイルフォルダ区分属性
        /// ファイルフォルダ区分識別用
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public Int32 FileFolderType
        {
            // The setter stores any value unchecked. GetDefaultImageIndex treats only 1 and 3 as
            // folders, so a new type code is drawn as a file unless that method's test is changed.
            get
            {
                return  m_FileFolderType;
            }
            set
            {
                m_FileFolderType = value;
            }
        }

        /// <summary>
        /// アカウントID属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String AccountId
        {
            get
            {
                return  m_strAccountId;
            }
            set
            {
                m_strAccountId = value;
            }
        }

        /// <summary>
        /// ファイルフォルダID属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String FileId
        {
            get
            {
                return  m_strFileId;
            }
            set
            {
                m_strFileId = value;
            }
        }

        /// <summary>
        /// ファイルパス属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String FilePath
        {
            get
            {
                return  m_strFilePath;
            }
            set
            {
                m_strFilePath = value;
            }
        }

        /// <summary>
        /// ファイルフォルダIDパス属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String FileIdPath
        {
            get
            {
                return  m_strFileIdPath;
            }
            set
            {
                m_strFileIdPath = value;
            }
        }

        /// <summary>
        /// ファイルパス_ニックネーム名付き属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String FilePathWithNickname
        {
            get
            {
                return  m_strFilePathWithNickname;
            }
            set
            {
                m_strFilePathWithNickname = value;
            }
        }

        /// <summary>
        /// ファイル種別属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String FileType
        {
            // GetDefaultImageIndex compares this code with string.Compare: for folders it picks
            // the icon directly, and for files only "9" turns on per-extension icons.
            get
            {
                return  m_strFileType;
            }
            set
            {
                m_strFileType = value;
            }
        }

        /// <summary>
        /// 親要素のファイル種別属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String ParentFileType
        {
            get
            {
                return  m_strParentFileType;
            }
            set
            {
                m_strParentFileType = value;
            }
        }
        
        /// <summary>
        /// ストレージ配下のサブフォルダか属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String StorageSubFolder
        {
            get
            {
                return  m_strStorageSubFolder;
            }
            set
            {
                m_strStorageSubFolder = value;
            }
        }

        /// <summary>
        /// フォルダに自分のストレージ直下に設置されているか属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String StorageFolder
        {
            get
            {
                return  m_strStorageFolder;
            }
            set
            {
                m_strStorageFolder = value;
            }
        }

        /// <summary>
        /// アイテム名(フォルダ名)属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String Name
        {
            // Constructors copy the file name here for file rows and the folder name for folder
            // rows. The native-record constructor stores the same name here and in both FileName
            // and FolderName.
            get
            {
                return  m_strName;
            }
            set
            {
                m_strName = value;
            }
        }

        /// <summary>
        /// ファイル名属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String FileName
        {
            get
            {
                return  m_strFileName;
            }
            set
            {
                m_strFileName = value;
            }
        }

        /// <summary>
        /// フォルダ名属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String FolderName
        {
            get
            {
                return  m_strFolderName;
            }
            set
            {
                m_strFolderName = value;
            }
        }

        /// <summary>
        /// 作成登録時刻属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String SaveTime
        {
            get
            {
                return  m_strSaveTime;
            }
            set
            {
                m_strSaveTime = value;
            }
        }

        /// <summary>
        /// 更新時刻属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String ModifiedTime
        {
            get
            {
                return  m_strModifiedTime;
            }
            set
            {
                m_strModifiedTime = value;
            }
        }

        /// <summary>
        /// ファイルサイズ属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public Decimal FileSize
        {
            // The folder and bare-value constructors set this to 0. The record-based file
            // constructors copy the record's size, and the native constructor copies the native
            // value.
            get
            {
                return  m_nFileSize;
            }
            set
            {
                m_nFileSize = value;
            }
        }

        /// <summary>
        /// 拡張子属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String Extension
        {
            // Stored exactly as given. To match the lookup table in GetDefaultImageIndex it must
            // be lowercase and have no leading dot, for example "pdf" rather than ".PDF".
            get
            {
                return  m_strExtension;
            }
            set
            {
                m_strExtension = value;
            }
        }

        /// <summary>
        /// サムネイルURLパス属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String ThumbUrl
        {
            get
            {
                return  m_strThumbUrl;
            }
            set
            {
                m_strThumbUrl = value;
            }
        }

        /// <summary>
        /// プレビューURL属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String PreviewUrl
        {
            get
            {
                return  m_strPreviewUrl;
            }
            set
            {
                m_strPreviewUrl = value;
            }
        }

        /// <summary>
        /// ニックネーム属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String Nickname
        {
            get
            {
                return  m_strNickname;
            }
            set
            {
                m_strNickname = value;
            }
        }

        /// <summary>
        /// ログインID属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String LoginId
        {
            get
            {
                return  m_strLoginId;
            }
            set
            {
                m_strLoginId = value;
            }
        }

        /// <summary>
        /// 自動削除日時属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String AutoDeleteDate
        {
            get
            {
                return  m_strAutoDeleteDate;
            }
            set
            {
                m_strAutoDeleteDate = value;
            }
        }

        /// <summary>
        /// 共有状態属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public Int32 ShareStatus
        {
            get
            {
                return  m_lShareStatus;
            }
            set
            {
                m_lShareStatus = value;
            }
        }

        /// <summary>
        /// 最新メール添付属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public Int32 Attachment
        {
            get
            {
                return  m_nAttachment;
            }
            set
            {
                m_nAttachment = value;
            }
        }

        /// <summary>
        /// 独自除外対象属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public Int32 Exclusion
        {
            get
            {
                return  m_nExclusion;
            }
            set
            {
                m_nExclusion = value;
            }
        }

        /// <summary>
        /// 参照のみ属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public Int32 ViewOnly
        {
            // Copied from search and plain folder-list records, forced to 0 for security-list
            // rows, and normalised to 0 or 1 from the native record.
            get
            {
                return  m_lViewOnly;
            }
            set
            {
                m_lViewOnly = value;
            }
        }

        /// <summary>
        /// 自動削除権があるか属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String AutoDelete
        {
            get
            {
                return  m_strAutoDelete;
            }
            set
            {
                m_strAutoDelete = value;
            }
        }

        /// <summary>
        /// アップロード上限到達区分属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String FilePlacementLimit
        {
            // Kept as a string: copied from plain folder-list records, "1" or "" from the native
            // record, and "" from every other source, including ComposeRootFolder.
            get
            {
                return  m_strFilePlacementLimit;
            }
            set
            {
                m_strFilePlacementLimit = value;
            }
        }

        /// <summary>
        /// 自動削除情報属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String AutoDeleteState
        {
            // Copied from search and security-list records, one character from the native record,
            // and "" from the plain folder-list constructors, the bare-value constructor and
            // ComposeRootFolder.
            get
            {
                return  m_strAutoDeleteState;
            }
            set
            {
                m_strAutoDeleteState = value;
            }
        }

        /// <summary>
        /// ファイル配布オプション:自動同期フォルダ配布設定
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public String SyncConfiguration
        {
            // Only the plain folder-list constructors copy this value. Every other construction
            // path sets it to "", except the parameterless constructor, which leaves it null.
            get
            {
                return  m_strSyncConfiguration;
            }
            set
            {
                m_strSyncConfiguration = value;
            }
        }

        /// <summary>
        /// Officeファイルかどうか
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public Int32 OfficeSupportFile
        {
            get
            {
                return  m_nOfficeSupportFile;
            }
            set
            {
                m_nOfficeSupportFile = value;
            }
        }

        /// <summary>
        /// プレビュー対応
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public Int32 PreviewSupportFile
        {
            get
            {
                return  m_nPreviewSupportFile;
            }
            set
            {
                m_nPreviewSupportFile = value;
            }
        }

        /// <summary>
        /// ファイルの自動削除機能が適用可能なファイル種別属性
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public Int32 AutoDeletePropriety
        {
            get
            {
                return  m_lAutoDeletePropriety;
            }
            set
            {
                m_lAutoDeletePropriety = value;
            }
        }

        /// <summary>
        /// 選択フラグ属性
        /// </summary>
        /// <returns></returns>
        public Int32 SelectFlg
        {
            // Every constructor starts this at 0, and ComposeRootFolder leaves its current value
            // as it is, so only this setter changes it after construction.
            get
            {
                return  m_lSelectFlg;
            }
            set
            {
                m_lSelectFlg = value;
            }
        }

        /// <summary>
        /// Builds a multi-line dump: a fixed header line, then the file path and the three name
        /// fields, each line ending in "\n". Starting from null works because string concatenation
        /// treats a null operand as empty, and String.Format prints a null field as an empty value
        /// after its label.
        /// </summary>
        public override String ToString()
        {
            String  strTmp = null;

            strTmp  = null;

            // ヘッダ
            strTmp += String.Format("### {0}\n", "class System::String ^__clrcall Afx::FolderFileListData::CFolderFileListData::ToString(void)");

            // メンバ
            strTmp += String.Format("file_path: {0}\n", this.m_strFilePath);
            strTmp += String.Format("name: {0}\n", this.m_strName);
            strTmp += String.Format("file_name: {0}\n", this.m_strFileName);
            strTmp += String.Format("folder_name: {0}\n", this.m_strFolderName);

            return strTmp;
        }

    }
}
