/*
 * Defines the classes that XmlSerializer fills from XML responses: a file or folder listing
 * record, a single backed-up file with its tags and exif data, paged preview content, and
 * auto-delete settings with folder and file lists. Each root class carries [XmlRoot("response")],
 * and its child objects are reached through element- or attribute-mapped properties, so
 * deserializing the root builds the whole object graph in one pass. Every class overrides ToString
 * to dump its fields for display or logging. Containers call the ToString of each child in turn,
 * so the dump follows the same nesting as the XML.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    #region CSecurityFileFolderList

    /// <summary>
    /// Maps one file element from a listing: each property takes the text of the snake_case child
    /// element named in its XmlElement attribute. Times, dates and paths stay as raw strings, while
    /// size, share status, exclusion and the support and propriety flags are parsed into numeric
    /// types.
    /// </summary>
    public class CSecurityFileFolderListFile
    {
        private string m_strAccountId;
        [XmlElement("account_id")]
        public string AccountId
        {
            get
            {
                return m_strAccountId;
            }

            set
            {
                m_strAccountId = value;
            }
        }

        private string m_strFileId;
        [XmlElement("file_id")]
        public string FileId
        {
            get
            {
                return m_strFileId;
            }

            set
            {
                m_strFileId = value;
            }
        }

        private string m_strFilePath;
        [XmlElement("file_path")]
        public string FilePath
        {
            get
            {
                return m_strFilePath;
            }

            set
            {
                m_strFilePath = value;
            }
        }

        private string m_strFileIdPath;
        [XmlElement("file_id_path")]
        public string FileIdPath
        {
            get
            {
                return m_strFileIdPath;
            }

            set
            {
                m_strFileIdPath = value;
            }
        }

        private string m_strFilePathWithNickname;
        [XmlElement("file_path_with_nickname")]
        public string FilePathWithNickname
        {
            get
            {
                return m_strFilePathWithNickname;
            }

            set
            {
                m_strFilePathWithNickname = value;
            }
        }

        private string m_strFileType;
        [XmlElement("file_type")]
        public string FileType
        {
            get
            {
                return m_strFileType;
            }

            set
            {
                m_strFileType = value;
            }
        }

        private string m_strParentFileType;
        [XmlElement("parent_file_type")]
        public string ParentFileType
        {
            get
            {
                return m_strParentFileType;
            }

            set
            {
                m_strParentFileType = value;
            }
        }

        private string m_strStorageSubFolder;
        [XmlElement("storage_sub_folder")]
        public string StorageSubFolder
        {
            get
            {
                return m_strStorageSubFolder;
            }

            set
            {
                m_strStorageSubFolder = value;
            }
        }

        private string m_strStorageFolder;
        [XmlElement("storage_folder")]
        public string StorageFolder
        {
            get
            {
                return m_strStorageFolder;
            }

            set
            {
                m_strStorageFolder = value;
            }
        }

        private string m_strFileName;
        [XmlElement("file_name")]
        public string FileName
        {
            get
            {
                return m_strFileName;
            }

            set
            {
                m_strFileName = value;
            }
        }

        /// <summary>
        /// Save and modified times are kept as the raw element text, with no date parsing. Any
        /// format the server sends passes through unchanged, and an absent element leaves the
        /// property null.
        /// </summary>
        private string m_strSaveTime;
        [XmlElement("save_time")]
        public string SaveTime
        {
            get
            {
                return m_strSaveTime;
            }

            set
            {
                m_strSaveTime = value;
            }
        }

        private string m_strModifiedTime;
        [XmlElement("modified_time")]
        public string ModifiedTime
        {
            get
            {
                return m_strModifiedTime;
            }

            set
            {
                m_strModifiedTime = value;
            }
        }

        /// <summary>
        /// Parsed as decimal rather than int. A size beyond the int range still deserializes, and a
        /// value such as 1536.50 keeps its two decimal places when printed later.
        /// </summary>
        private decimal m_nFileSize;
        [XmlElement("file_size")]
        public decimal FileSize
        {
            get
            {
                return m_nFileSize;
            }

            set
            {
                m_nFileSize = value;
            }
        }

        private string m_strExtension;
        [XmlElement("extension")]
        public string Extension
        {
            get
            {
                return m_strExtension;
            }

            set
            {
                m_strExtension = value;
            }
        }

        private string m_strThumbUrl;
        [XmlElement("thumb_url")]
        public string ThumbUrl
        {
            get
            {
                return m_strThumbUrl;
            }

            set
            {
                m_strThumbUrl = value;
            }
        }

        private string m_strPreviewUrl;
        [XmlElement("preview_url")]
        public string PreviewUrl
        {
            get
            {
                return m_strPreviewUrl;
            }

            set
            {
                m_strPreviewUrl = value;
            }
        }

        /// <summary>
        /// Stored as int, so the element text must be a valid integer or deserialization throws. If
        /// the element is absent, the value stays 0.
        /// </summary>
        private int m_nShareStatus;
        [XmlElement("share_status")]
        public int ShareStatus
        {
            get
            {
                return m_nShareStatus;
            }

            set
            {
                m_nShareStatus = value;
            }
        }

        private int m_nExclusion;
        [XmlElement("exclusion")]
        public int Exclusion
        {
            get
            {
                return m_nExclusion;
            }

            set
            {
                m_nExclusion = value;
            }
        }

        private string m_strAutoDelete;
        [XmlElement("auto_delete")]
        public string AutoDelete
        {
            get
            {
                return m_strAutoDelete;
            }

            set
            {
                m_strAutoDelete = value;
            }
        }

        /// <summary>
        /// Here this flag is an int, while CSecuritybackupFileFile maps the same element name to a
        /// string. The two classes therefore accept different content for office_support_file and
        /// preview_support_file.
        /// </summary>
        private int m_nOfficeSupportFile;
        [XmlElement("office_support_file")]
        public int OfficeSupportFile
        {
            get
            {
                return m_nOfficeSupportFile;
            }

            set
            {
                m_nOfficeSupportFile = value;
            }
        }

        private int m_nPreviewSupportFile;
        [XmlElement("preview_support_file")]
        public int PreviewSupportFile
        {
            get
            {
                return m_nPreviewSupportFile;
            }

            set
            {
                m_nPreviewSupportFile = value;
            }
        }

        private int m_nAutoDeletePropriety;
        [XmlElement("auto_delete_propriety")]
        public int AutoDeletePropriety
        {
            get
            {
                return m_nAutoDeletePropriety;
            }

            set
            {
                m_nAutoDeletePropriety = value;
            }
        }

        private string m_strAutoDeleteDate;
        [XmlElement("auto_delete_date")]
        public string AutoDeleteDate
        {
            get
            {
                return m_strAutoDeleteDate;
            }

            set
            {
                m_strAutoDeleteDate = value;
            }
        }

        private string m_strAutoDeleteState;
        [XmlElement("auto_delete_state")]
        public string AutoDeleteState
        {
            get
            {
                return m_strAutoDeleteState;
            }

            set
            {
                m_strAutoDeleteState = value;
            }
        }

        /// <summary>
        /// Produces a "name: value" line per field, not the XML-like tags that
        /// CSecuritybackupFileFile emits. Fields are printed in a fixed order under a "file:"
        /// header.
        /// </summary>
        public override string ToString()
        {
            // Starting from null works because string concatenation in C# treats a null operand as
            // empty. The first += therefore yields just "file:\n".
            string strRet = null;

            strRet = null;
            strRet += "file:\n";
            // string.Format prints a null argument as an empty string, so a missing element
            // produces a line such as "account_id: " rather than throwing.
            strRet += string.Format("account_id: {0}\n", m_strAccountId);
            strRet += string.Format("file_id: {0}\n", m_strFileId);
            strRet += string.Format("file_path: {0}\n", m_strFilePath);
            strRet += string.Format("file_id_path: {0}\n", m_strFileIdPath);
            strRet += string.Format("file_path_with_nickname: {0}\n", m_strFilePathWithNickname);
            strRet += string.Format("file_type: {0}\n", m_strFileType);
            strRet += string.Format("parent_file_type: {0}\n", m_strParentFileType);
            strRet += string.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
            strRet += string.Format("storage_folder: {0}\n", m_strStorageFolder);
            strRet += string.Format("file_name: {0}\n", m_strFileName);
            strRet += string.Format("save_time: {0}\n", m_strSaveTime);
            strRet += string.Format("modified_time: {0}\n", m_strModifiedTime);
            // The decimal is formatted with the current culture. A size of 1536.50 prints as
            // "1536.50" under an English culture, but may print with a comma separator under
            // others.
            strRet += string.Format("file_size: {0}\n", m_nFileSize);
            strRet += string.Format("extension: {0}\n", m_strExtension);
            strRet += string.Format("thumb_url: {0}\n", m_strThumbUrl);
            strRet += string.Format("preview_url: {0}\n", m_strPreviewUrl);
            strRet += string.Format("share_status: {0}\n", m_nShareStatus);
            strRet += string.Format("exclusion: {0}\n", m_nExclusion);
            strRet += string.Format("auto_delete: {0}\n", m_strAutoDelete);
            strRet += string.Format("office_support_file: {0}\n", m_nOfficeSupportFile);
            strRet += string.Format("preview_support_file: {0}\n", m_nPreviewSupportFile);
            strRet += string.Format("auto_delete_propriety: {0}\n", m_nAutoDeletePropriety);
            strRet += string.Format("auto_delete_date: {0}\n", m_strAutoDeleteDate);
            strRet += string.Format("auto_delete_state: {0}\n", m_strAutoDeleteState);

            return strRet;
        }
    }

    #endregion CSecurityFileFolderList

    #region CSecurityBackupFile

    [XmlRoot("response")]
    public class CSecuritybackupFileRoot
    {
        private CSecuritybackupFileFile m_File;
        [XmlElement("file")]
        public CSecuritybackupFileFile File
        {
            get
            {
                return m_File;
            }

            set
            {
                m_File = value;
            }
        }

        /// <summary>
        /// Wraps the file dump between &lt;response&gt; and &lt;/response&gt; lines, so the output
        /// mirrors the XML structure.
        /// </summary>
        public override string ToString()
        {
            string strRet = null;

            strRet = null;
            strRet += "<response>\n";
            strRet += m_File.ToString();
            strRet += "</response>\n";

            return strRet;
        }
    }

    public class CSecuritybackupFileFile
    {
        private string m_strAccountId;
        [XmlElement("account_id")]
        public string AccountId
        {
            get
            {
                return m_strAccountId;
            }

            set
            {
                m_strAccountId = value;
            }
        }

        private string m_strFileId;
        [XmlElement("file_id")]
        public string FileId
        {
            get
            {
                return m_strFileId;
            }

            set
            {
                m_strFileId = value;
            }
        }

        private string m_strFilePath;
        [XmlElement("file_path")]
        public string FilePath
        {
            get
            {
                return m_strFilePath;
            }

            set
            {
                m_strFilePath = value;
            }
        }

        private string m_strFileIdPath;
        [XmlElement("file_id_path")]
        public string FileIdPath
        {
            get
            {
                return m_strFileIdPath;
            }

            set
            {
                m_strFileIdPath = value;
            }
        }

        private string m_strFilePathWithNickname;
        [XmlElement("file_path_with_nickname")]
        public string FilePathWithNickname
        {
            get
            {
                return m_strFilePathWithNickname;
            }

            set
            {
                m_strFilePathWithNickname = value;
            }
        }

        private string m_strFileType;
        [XmlElement("file_type")]
        public string FileType
        {
            get
            {
                return m_strFileType;
            }

            set
            {
                m_strFileType = value;
            }
        }

        private string m_strParentFileType;
        [XmlElement("parent_file_type")]
        public string ParentFileType
        {
            get
            {
                return m_strParentFileType;
            }

            set
            {
                m_strParentFileType = value;
            }
        }

        private string m_strStorageSubFolder;
        [XmlElement("storage_sub_folder")]
        public string StorageSubFolder
        {
            get
            {
                return m_strStorageSubFolder;
            }

            set
            {
                m_strStorageSubFolder = value;
            }
        }

        private string m_strStorageFolder;
        [XmlElement("storage_folder")]
        public string StorageFolder
        {
            get
            {
                return m_strStorageFolder;
            }

            set
            {
                m_strStorageFolder = value;
            }
        }

        /// <summary>
        /// Parsed as an integer flag. Only this class among the file records maps folder_flg.
        /// </summary>
        private int m_nFolderFlg;
        [XmlElement("folder_flg")]
        public int FolderFlg
        {
            get
            {
                return m_nFolderFlg;
            }

            set
            {
                m_nFolderFlg = value;
            }
        }

        private string m_strFileName;
        [XmlElement("file_name")]
        public string FileName
        {
            get
            {
                return m_strFileName;
            }

            set
            {
                m_strFileName = value;
            }
        }

        private string m_strSaveTime;
        [XmlElement("save_time")]
        public string SaveTime
        {
            get
            {
                return m_strSaveTime;
            }

            set
            {
                m_strSaveTime = value;
            }
        }

        private string m_strModifiedTime;
        [XmlElement("modified_time")]
        public string ModifiedTime
        {
            get
            {
                return m_strModifiedTime;
            }

            set
            {
                m_strModifiedTime = value;
            }
        }

        private decimal m_nFileSize;
        [XmlElement("file_size")]
        public decimal FileSize
        {
            get
            {
                return m_nFileSize;
            }

            set
            {
                m_nFileSize = value;
            }
        }

        private string m_strExtension;
        [XmlElement("extension")]
        public string Extension
        {
            get
            {
                return m_strExtension;
            }

            set
            {
                m_strExtension = value;
            }
        }

        private string m_strThumbUrl;
        [XmlElement("thumb_url")]
        public string ThumbUrl
        {
            get
            {
                return m_strThumbUrl;
            }

            set
            {
                m_strThumbUrl = value;
            }
        }

        private string m_strPreviewUrl;
        [XmlElement("preview_url")]
        public string PreviewUrl
        {
            get
            {
                return m_strPreviewUrl;
            }

            set
            {
                m_strPreviewUrl = value;
            }
        }

        private int m_nShareStatus;
        [XmlElement("share_status")]
        public int ShareStatus
        {
            get
            {
                return m_nShareStatus;
            }

            set
            {
                m_nShareStatus = value;
            }
        }

        private int m_nExclusion;
        [XmlElement("exclusion")]
        public int Exclusion
        {
            get
            {
                return m_nExclusion;
            }

            set
            {
                m_nExclusion = value;
            }
        }

        private string m_strAutoDelete;
        [XmlElement("auto_delete")]
        public string AutoDelete
        {
            get
            {
                return m_strAutoDelete;
            }

            set
            {
                m_strAutoDelete = value;
            }
        }

        /// <summary>
        /// Kept as a string, so whatever text the element holds, including an empty element, is
        /// accepted as-is without integer parsing.
        /// </summary>
        private string m_strOfficeSupportFile;
        [XmlElement("office_support_file")]
        public string OfficeSupportFile
        {
            get
            {
                return m_strOfficeSupportFile;
            }

            set
            {
                m_strOfficeSupportFile = value;
            }
        }

        private string m_strPreviewSupportFile;
        [XmlElement("preview_support_file")]
        public string PreviewSupportFile
        {
            get
            {
                return m_strPreviewSupportFile;
            }

            set
            {
                m_strPreviewSupportFile = value;
            }
        }

        private int m_nAutoDeletePropriety;
        [XmlElement("auto_delete_propriety")]
        public int AutoDeletePropriety
        {
            get
            {
                return m_nAutoDeletePropriety;
            }

            set
            {
                m_nAutoDeletePropriety = value;
            }
        }

        private string m_strAutoDeleteDate;
        [XmlElement("auto_delete_date")]
        public string AutoDeleteDate
        {
            get
            {
                return m_strAutoDeleteDate;
            }

            set
            {
                m_strAutoDeleteDate = value;
            }
        }

        private string m_strAutoDeleteState;
        [XmlElement("auto_delete_state")]
        public string AutoDeleteState
        {
            get
            {
                return m_strAutoDeleteState;
            }

            set
            {
                m_strAutoDeleteState = value;
            }
        }

        /// <summary>
        /// Filled from an optional &lt;tags&gt; element. It stays null when the file has no tags
        /// element, which ToString checks for.
        /// </summary>
        private CSecuritybackupFileFileTags m_Tags;
        [XmlElement("tags")]
        public CSecuritybackupFileFileTags Tags
        {
            get
            {
                return m_Tags;
            }

            set
            {
                m_Tags = value;
            }
        }

        /// <summary>
        /// Filled from an optional &lt;exif&gt; element of type CExif, whose layout is defined
        /// elsewhere. It stays null when the element is absent.
        /// </summary>
        private CExif m_Exif;
        [XmlElement("exif")]
        public CExif Exif
        {
            get
            {
                return m_Exif;
            }

            set
            {
                m_Exif = value;
            }
        }

        /// <summary>
        /// Rebuilds an XML-like text of the file, with one tag per line in declaration order. Field
        /// values are inserted as-is, with no XML escaping, so this output is for reading rather
        /// than for feeding back to a parser.
        /// </summary>
        public override string ToString()
        {
            string strRet = null;

            strRet = null;
            strRet += "<file>\n";
            strRet += string.Format("<account_id>{0}</account_id>\n", m_strAccountId);
            strRet += string.Format("<file_id>{0}</file_id>\n", m_strFileId);
            strRet += string.Format("<file_path>{0}</file_path>\n", m_strFilePath);
            strRet += string.Format("<file_id_path>{0}</file_id_path>\n", m_strFileIdPath);
            strRet += string.Format("<file_path_with_nickname>{0}</file_path_with_nickname>\n", m_strFilePathWithNickname);
            strRet += string.Format("<file_type>{0}</file_type>\n", m_strFileType);
            strRet += string.Format("<parent_file_type>{0}</parent_file_type>\n", m_strParentFileType);
            strRet += string.Format("<storage_sub_folder>{0}</storage_sub_folder>\n", m_strStorageSubFolder);
            strRet += string.Format("<storage_folder>{0}</storage_folder>\n", m_strStorageFolder);
            strRet += string.Format("<folder_flg>{0}</folder_flg>\n", m_nFolderFlg);
            strRet += string.Format("<file_name>{0}</file_name>\n", m_strFileName);
            strRet += string.Format("<save_time>{0}</save_time>\n", m_strSaveTime);
            strRet += string.Format("<modified_time>{0}</modified_time>\n", m_strModifiedTime);
            strRet += string.Format("<file_size>{0}</file_size>\n", m_nFileSize);
            strRet += string.Format("<extension>{0}</extension>\n", m_strExtension);
            strRet += string.Format("<thumb_url>{0}</thumb_url>\n", m_strThumbUrl);
            strRet += string.Format("<preview_url>{0}</preview_url>\n", m_strPreviewUrl);
            strRet += string.Format("<share_status>{0}</share_status>\n", m_nShareStatus);
            strRet += string.Format("<exclusion>{0}</exclusion>\n", m_nExclusion);
            strRet += string.Format("<auto_delete>{0}</auto_delete>\n", m_strAutoDelete);
            strRet += string.Format("<office_support_file>{0}</office_support_file>\n", m_strOfficeSupportFile);
            strRet += string.Format("<preview_support_file>{0}</preview_support_file>\n", m_strPreviewSupportFile);
            strRet += string.Format("<auto_delete_propriety>{0}</auto_delete_propriety>\n", m_nAutoDeletePropriety);
            strRet += string.Format("<auto_delete_date>{0}</auto_delete_date>\n", m_strAutoDeleteDate);
            strRet += string.Format("<auto_delete_state>{0}</auto_delete_state>\n", m_strAutoDeleteState);
            if (m_Tags != null)
            {
                strRet += m_Tags.ToString();
            }
            if (m_Exif != null)
            {
                strRet += m_Exif.ToString();
            }
            strRet += "</file>\n";

            return strRet;
        }
    }

    /// <summary>
    /// Maps the &lt;tags&gt; element: its count attribute plus each repeated &lt;tag&gt; child.
    /// </summary>
    public class CSecuritybackupFileFileTags
    {
        /// <summary>
        /// The count attribute is kept as text, unlike the decimal counts in the preview and
        /// auto-delete containers. An absent attribute leaves it null, which prints as count = "".
        /// </summary>
        private string m_strCount;
        [XmlAttribute("count")]
        public string Count
        {
            get
            {
                return m_strCount;
            }

            set
            {
                m_strCount = value;
            }
        }

        /// <summary>
        /// With XmlElement on a List, the &lt;tag&gt; elements sit directly inside &lt;tags&gt;
        /// with no extra wrapper. Each one becomes a list entry in document order.
        /// </summary>
        private System.Collections.Generic.List<CSecuritybackupFileFileTag> m_lstTag;
        [XmlElement("tag")]
        public System.Collections.Generic.List<CSecuritybackupFileFileTag> Tag
        {
            get
            {
                return m_lstTag;
            }

            set
            {
                m_lstTag = value;
            }
        }

        /// <summary>
        /// Emits an opening tags line with the count, each tag's own block, then a closing line.
        /// For count "2" with names a and b, the output is the opening line, then &lt;tag&gt;,
        /// &lt;tag_name&gt;a&lt;/tag_name&gt;, &lt;/tag&gt;, the same three lines for b, and
        /// finally &lt;/tags&gt;.
        /// </summary>
        public override string ToString()
        {
            string strRet = null;
            int idx;

            CSecuritybackupFileFileTag refTag = null;

            strRet = null;
            strRet += string.Format("<tags count = \"{0}\">\n", m_strCount);
            // The loop walks the real list length, not the count attribute. A count that disagrees
            // with the number of <tag> elements is printed unchanged. The list is read without a
            // null check, so it must have been populated.
            for (idx = 0;idx < m_lstTag.Count;++idx)
            {
                refTag = m_lstTag[idx];
                strRet += refTag.ToString();
            }
            strRet += "</tags>\n";

            return strRet;
        }
    }

    /// <summary>
    /// Maps one &lt;tag&gt; element, holding only its tag_name text.
    /// </summary>
    public class CSecuritybackupFileFileTag
    {
        private string m_strTagName;
        [XmlElement("tag_name")]
        public string TagName
        {
            get
            {
                return m_strTagName;
            }

            set
            {
                m_strTagName = value;
            }
        }

        /// <summary>
        /// Prints the tag as three lines: &lt;tag&gt;, the tag_name element with its value, and
        /// &lt;/tag&gt;. A null name gives an empty tag_name element.
        /// </summary>
        public override string ToString()
        {
            string strRet = null;

            strRet = null;
            strRet += "<tag>\n";
            strRet += string.Format("<tag_name>{0}</tag_name>\n", m_strTagName);
            strRet += "</tag>\n";

            return strRet;
        }
    }
    #endregion CSecurityBackupFile

    #region CPreviewDownload

    /// <summary>
    /// Root for a paged preview response: a &lt;pages&gt; block of page content plus a next_page
    /// number.
    /// </summary>
    [XmlRoot("response")]
    public class CPreviewDownloadRoot
    {
        private CPreviewDownloadPages m_Pages;
        [XmlElement("pages")]
        public CPreviewDownloadPages Pages
        {
            get
            {
                return m_Pages;
            }

            set
            {
                m_Pages = value;
            }
        }

        /// <summary>
        /// Parsed as int. When the response has no next_page element, it keeps the default 0.
        /// </summary>
        private int m_nNextPage;
        [XmlElement("next_page")]
        public int NextPage
        {
            get
            {
                return m_nNextPage;
            }

            set
            {
                m_nNextPage = value;
            }
        }

        /// <summary>
        /// Uses the "name: value" style. This method supplies the "pages:" header itself, because
        /// CPreviewDownloadPages prints only its count and pages.
        /// </summary>
        public override string ToString()
        {
            string strRet = null;

            strRet = null;
            strRet += "response:\n";
            // Pages is dereferenced without a check, so a response lacking <pages> makes this call
            // throw NullReferenceException.
            strRet += string.Format("pages:\n{0}", m_Pages.ToString());
            strRet += string.Format("next_page: {0}\n", m_nNextPage);

            return strRet;
        }
    }

    /// <summary>
    /// Maps the &lt;pages&gt; element: a decimal count attribute and the repeated &lt;page&gt;
    /// children collected into Page.
    /// </summary>
    public class CPreviewDownloadPages
    {
        /// <summary>
        /// The count attribute must parse as a decimal, or deserialization fails. If the attribute
        /// is absent, the count is 0.
        /// </summary>
        private decimal m_nCount;
        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                return m_nCount;
            }

            set
            {
                m_nCount = value;
            }
        }

        private System.Collections.Generic.List<CPreviewDownloadPage> m_lstPage;
        [XmlElement("page")]
        public System.Collections.Generic.List<CPreviewDownloadPage> Page
        {
            get
            {
                return m_lstPage;
            }

            set
            {
                m_lstPage = value;
            }
        }

        /// <summary>
        /// Prints the count line, then each page's dump in list order. There is no header or
        /// closing line; the root adds the "pages:" header.
        /// </summary>
        public override string ToString()
        {
            string strRet = null;
            int idx;

            CPreviewDownloadPage refPage = null;

            strRet = null;
            strRet += string.Format("count: {0}\n", m_nCount);
            // The loop bound is the list's own Count, not m_nCount, so the printed page blocks
            // follow the actual <page> elements. For example, count 3 with two <page> elements
            // prints count: 3 followed by two page blocks.
            for (idx = 0;idx < m_lstPage.Count;++idx)
            {
                refPage = m_lstPage[idx];
                strRet += refPage.ToString();
            }

            return strRet;
        }
    }

    /// <summary>
    /// Maps one &lt;page&gt; element: its page_no integer and a &lt;preview&gt; child.
    /// </summary>
    public class CPreviewDownloadPage
    {
        private int m_nPageNo;
        [XmlElement("page_no")]
        public int PageNo
        {
            get
            {
                return m_nPageNo;
            }

            set
            {
                m_nPageNo = value;
            }
        }

        private CPreviewDownloadPagePreview m_Preview;
        [XmlElement("preview")]
        public CPreviewDownloadPagePreview Preview
        {
            get
            {
                return m_Preview;
            }

            set
            {
                m_Preview = value;
            }
        }

        /// <summary>
        /// Prints a "page:" header and the page number, then the preview's dump.
        /// </summary>
        public override string ToString()
        {
            string strRet = null;

            strRet = null;
            strRet += "page:\n";
            strRet += string.Format("page_no: {0}\n", m_nPageNo);
            // Preview is dereferenced without a check, so every page printed here must have had a
            // <preview> element.
            strRet += m_Preview.ToString();

            return strRet;
        }
    }

    /// <summary>
    /// Maps the &lt;preview&gt; element: a boolean base64 attribute and the element's text content.
    /// </summary>
    public class CPreviewDownloadPagePreview
    {
        /// <summary>
        /// XmlSerializer reads this attribute as an XML boolean, accepting true, false, 1 or 0. An
        /// absent attribute leaves it false.
        /// </summary>
        private bool m_bBase64;
        [XmlAttribute("base64")]
        public bool Base64
        {
            get
            {
                return m_bBase64;
            }

            set
            {
                m_bBase64 = value;
            }
        }

        /// <summary>
        /// XmlText binds the element's character content, not a child element, to Data. Nothing in
        /// this class decodes it, even when Base64 is true.
        /// </summary>
        private string m_strData;
        [XmlText()]
        public string Data
        {
            get
            {
                return m_strData;
            }

            set
            {
                m_strData = value;
            }
        }

        /// <summary>
        /// Prints the flag and the raw data on separate lines. With Base64 true and Data "xyz", the
        /// output is preview:, base64: True and data: xyz, using bool's capitalised ToString.
        /// </summary>
        public override string ToString()
        {
            string strRet = null;

            strRet = null;
            strRet += "preview:\n";
            strRet += string.Format("base64: {0}\n", m_bBase64);
            strRet += string.Format("data: {0}\n", m_strData);

            return strRet;
        }
    }

    #endregion CPreviewDownload

    #region CAutoDeleteDetail

    /// <summary>
    /// Root for the auto-delete detail response: limit and status settings as text, plus the
    /// &lt;folders&gt; and &lt;files&gt; containers.
    /// </summary>
    [XmlRoot("response")]
    public class CAutoDeleteDetailRoot
    {
        /// <summary>
        /// The years and days limits are kept as strings, so the serializer parses no numbers here.
        /// Any conversion is left to the code that reads these properties.
        /// </summary>
        private string m_strAutoDeleteYearsLimit;
        [XmlElement("auto_delete_years_limit")]
        public string AutoDeleteYearsLimit
        {
            get
            {
                return m_strAutoDeleteYearsLimit;
            }

            set
            {
                m_strAutoDeleteYearsLimit = value;
            }
        }

        private string m_strAutoDeleteDaysLimit;
        [XmlElement("auto_delete_days_limit")]
        public string AutoDeleteDaysLimit
        {
            get
            {
                return m_strAutoDeleteDaysLimit;
            }

            set
            {
                m_strAutoDeleteDaysLimit = value;
            }
        }

        private string m_strAutoDeleteSettingStatus;
        [XmlElement("auto_delete_setting_status")]
        public string AutoDeleteSettingStatus
        {
            get
            {
                return m_strAutoDeleteSettingStatus;
            }

            set
            {
                m_strAutoDeleteSettingStatus = value;
            }
        }

        private string m_strNotification;
        [XmlElement("notification")]
        public string Notification
        {
            get
            {
                return m_strNotification;
            }

            set
            {
                m_strNotification = value;
            }
        }

        /// <summary>
        /// Filled from the &lt;folders&gt; child. It stays null if the response has none.
        /// </summary>
        private CAutoDeleteDetailFolders m_Folders;
        [XmlElement("folders")]
        public CAutoDeleteDetailFolders Folders
        {
            get
            {
                return m_Folders;
            }

            set
            {
                m_Folders = value;
            }
        }

        private CAutoDeleteDetailFiles m_Files;
        [XmlElement("files")]
        public CAutoDeleteDetailFiles Files
        {
            get
            {
                return m_Files;
            }

            set
            {
                m_Files = value;
            }
        }

        /// <summary>
        /// Prints the four setting lines, then the folders and files dumps in that order.
        /// </summary>
        public override string ToString()
        {
            string strRet = null;

            strRet = null;
            strRet += "response:\n";
            strRet += string.Format("auto_delete_years_limit: {0}\n", m_strAutoDeleteYearsLimit);
            strRet += string.Format("auto_delete_days_limit: {0}\n", m_strAutoDeleteDaysLimit);
            strRet += string.Format("auto_delete_setting_status: {0}\n", m_strAutoDeleteSettingStatus);
            strRet += string.Format("notification: {0}\n", m_strNotification);
            // Each container's text already ends in a newline, and the format adds another, so a
            // blank line separates folders from files. Both containers are dereferenced unchecked,
            // so the response must include <folders> and <files>.
            strRet += string.Format("{0}\n", m_Folders.ToString());
            strRet += string.Format("{0}\n", m_Files.ToString());

            return strRet;
        }
    }

    /// <summary>
    /// Maps the &lt;folders&gt; element: a decimal count attribute and the repeated &lt;folder&gt;
    /// children gathered into Folder.
    /// </summary>
    public class CAutoDeleteDetailFolders
    {
        private decimal m_nCount;
        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                return m_nCount;
            }

            set
            {
                m_nCount = value;
            }
        }

        private System.Collections.Generic.List<CAutoDeleteDetailFolder> m_lstFolder;
        [XmlElement("folder")]
        public System.Collections.Generic.List<CAutoDeleteDetailFolder> Folder
        {
            get
            {
                return m_lstFolder;
            }

            set
            {
                m_lstFolder = value;
            }
        }

        /// <summary>
        /// Prints its own "folders:" header and count, then each folder's dump. Unlike
        /// CPreviewDownloadPages, this container names itself rather than relying on the root to do
        /// so.
        /// </summary>
        public override string ToString()
        {
            string strRet = null;
            int idx;

            CAutoDeleteDetailFolder refFolder = null;

            strRet = null;
            strRet += "folders:\n";
            strRet += string.Format("count: {0}\n", m_nCount);
            // Iterates the actual list, which must be non-null. The count attribute is only
            // printed and never compared with the list length.
            for (idx = 0;idx < m_lstFolder.Count;++idx)
            {
                refFolder = m_lstFolder[idx];
                strRet += refFolder.ToString();
            }

            return strRet;
        }
    }

    public class CAutoDeleteDetailFiles
    {
        private decimal m_nCount;
        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                return m_nCount;
            }

            set
            {
                m_nCount = value;
            }
        }

        private System.Collections.Generic.List<CAutoDeleteDetailFile> m_lstFile;
        [XmlElement("file")]
        public System.Collections.Generic.List<CAutoDeleteDetailFile> File
        {
            get
            {
                return m_lstFile;
            }

            set
            {
                m_lstFile = value;
            }
        }

        /// <summary>
        /// Prints a "files:" header and the count, then each file's dump. The loop reads the list
        /// without a null check, so it expects at least the list to be present.
        /// </summary>
        public override string ToString()
        {
            string strRet = null;
            int idx;

            CAutoDeleteDetailFile refFile = null;

            strRet = null;
            strRet += "files:\n";
            strRet += string.Format("count: {0}\n", m_nCount);
            for (idx = 0;idx < m_lstFile.Count;++idx)
            {
                refFile = m_lstFile[idx];
                strRet += refFile.ToString();
            }

            return strRet;
        }
    }

    #endregion CAutoDeleteDetail
}
