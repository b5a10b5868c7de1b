using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// XmlRoot fixes the expected document element name, so XmlSerializer for this type reads only
    /// a root named response. A root with any other name makes Deserialize throw
    /// InvalidOperationException.
    /// </summary>
    [XmlRoot("response")]
    public class CFileInfoRoot
    {
        private CFileInfoFile m_File;

        [XmlElement("file")]
        public CFileInfoFile File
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
        /// Wraps the file's text in &lt;response&gt; lines. m_File.ToString() is called without a
        /// null check, so File must be set first or a NullReferenceException is thrown.
        /// </summary>
        public override string ToString()
        {
            string strData = null;
            strData = null;
            // Starting from null works because C# concatenation treats null as empty, so after
            // this line strData is exactly "<response>\n". The same pattern opens every ToString
            // below.
            strData += "<response>\n";
            strData += m_File.ToString();
            strData += "</response>\n";
            return strData;
        }
    }

    public class CFileInfoFile
    {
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

        /// <summary>
        /// file_path and file_id_path are separate elements read independently; nothing here keeps
        /// them consistent with each other.
        /// </summary>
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

        private string m_strFileType;

        /// <summary>
        /// Kept as text, so a type code such as "1" stays the string "1"; comparing it with a
        /// number needs an explicit parse.
        /// </summary>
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
        /// A flag stored as a string, not a bool: XmlSerializer copies "0" or "true" verbatim
        /// instead of converting it.
        /// </summary>
        private string m_strFolderFlg;
        
        [XmlElement("folder_flg")]
        public string FolderFlg
        {
            get
            {
                return m_strFolderFlg;
            }
            set
            {
                m_strFolderFlg = value;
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
        /// Times are left as the server's text with no DateTime parsing, so their format and time
        /// zone are whatever the reply carries.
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
        /// &lt;file_size&gt;2048&lt;/file_size&gt; gives the string "2048", not a number.
        /// Arithmetic needs a parse, and an empty element gives "" rather than 0.
        /// </summary>
        private string m_strFileSize;

        [XmlElement("file_size")]
        public string FileSize
        {
            get
            {
                return m_strFileSize;
            }
            set
            {
                m_strFileSize = value;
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

        /// <summary>
        /// URLs stay as plain strings; nothing here checks that they form a valid Uri.
        /// </summary>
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
        /// Status and permission values such as share_status and view_only are raw strings, and
        /// their code meanings are not interpreted in this class.
        /// </summary>
        private string m_strShareStatus;

        [XmlElement("share_status")]
        public string ShareStatus
        {
            get
            {
                return m_strShareStatus;
            }
            set
            {
                m_strShareStatus = value;
            }
        }

        private string m_strAttachment;

        [XmlElement("attachment")]
        public string Attachment
        {
            get
            {
                return m_strAttachment;
            }
            set
            {
                m_strAttachment = value;
            }
        }

        private string m_strExclusion;

        [XmlElement("exclusion")]
        public string Exclusion
        {
            get
            {
                return m_strExclusion;
            }
            set
            {
                m_strExclusion = value;
            }
        }

        private string m_strViewOnly;

        [XmlElement("view_only")]
        public string ViewOnly
        {
            get
            {
                return m_strViewOnly;
            }
            set
            {
                m_strViewOnly = value;
            }
        }

        /// <summary>
        /// auto_delete and the auto_delete_* fields below are independent strings; no rule in this
        /// class ties the date or state to the flag.
        /// </summary>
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

        /// <summary>
        /// Read as text even though it names a limit. An absent element leaves null, and an empty
        /// one gives "".
        /// </summary>
        private string m_strFilePlacementLimit;

        [XmlElement("file_placement_limit")]
        public string FilePlacementLimit
        {
            get
            {
                return m_strFilePlacementLimit;
            }
            set
            {
                m_strFilePlacementLimit = value;
            }
        }

        private string m_strAutoDeletePropriety;

        [XmlElement("auto_delete_propriety")]
        public string AutoDeletePropriety
        {
            get
            {
                return m_strAutoDeletePropriety;
            }
            set
            {
                m_strAutoDeletePropriety = value;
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

        private string m_strSyncConfiguration;

        [XmlElement("sync_configuration")]
        public string SyncConfiguration
        {
            get
            {
                return m_strSyncConfiguration;
            }
            set
            {
                m_strSyncConfiguration = value;
            }
        }

        /// <summary>
        /// The optional nested elements use auto-properties with no m_ backing field. Each stays
        /// null when its element is absent, which ToString checks before appending.
        /// </summary>
        [XmlElement("tags")]
        public CFileInfoFileTags Tags
        {
            get;
            set;
        }

        [XmlElement("generations")]
        public CFileInfoFileGenerations Generations
        {
            get;
            set;
        }

        [XmlElement("exif")]
        public CExif Exif
        {
            get;
            set;
        }

        /// <summary>
        /// Preview, like Exif, is printed through its own ToString, so its text format is set by
        /// its own class, not here.
        /// </summary>
        [XmlElement("preview")]
        public CFileInfoFilePreview Preview
        {
            get;
            set;
        }

        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "<file>\n";
            // Each line uses string.Format with one placeholder, so m_strFileId "42" gives
            // "<file_id>42</file_id>\n".
            strData += string.Format("<file_id>{0}</file_id>\n", m_strFileId);
            strData += string.Format("<file_path>{0}</file_path>\n", m_strFilePath);
            strData += string.Format("<file_id_path>{0}</file_id_path>\n", m_strFileIdPath);
            strData += string.Format("<file_type>{0}</file_type>\n", m_strFileType);
            strData += string.Format("<parent_file_type>{0}</parent_file_type>\n", m_strParentFileType);
            strData += string.Format("<storage_sub_folder>{0}</storage_sub_folder>\n", m_strStorageSubFolder);
            strData += string.Format("<storage_folder>{0}</storage_folder>\n", m_strStorageFolder);
            strData += string.Format("<folder_flg>{0}</folder_flg>\n", m_strFolderFlg);
            strData += string.Format("<file_name>{0}</file_name>\n", m_strFileName);
            strData += string.Format("<save_time>{0}</save_time>\n", m_strSaveTime);
            strData += string.Format("<modified_time>{0}</modified_time>\n", m_strModifiedTime);
            strData += string.Format("<file_size>{0}</file_size>\n", m_strFileSize);
            strData += string.Format("<extension>{0}</extension>\n", m_strExtension);
            strData += string.Format("<thumb_url>{0}</thumb_url>\n", m_strThumbUrl);
            strData += string.Format("<preview_url>{0}</preview_url>\n", m_strPreviewUrl);
            strData += string.Format("<share_status>{0}</share_status>\n", m_strShareStatus);
            strData += string.Format("<attachment>{0}</attachment>\n", m_strAttachment);
            strData += string.Format("<exclusion>{0}</exclusion>\n", m_strExclusion);
            strData += string.Format("<view_only>{0}</view_only>\n", m_strViewOnly);
            strData += string.Format("<auto_delete>{0}</auto_delete>\n", m_strAutoDelete);
            strData += string.Format("<office_support_file>{0}</office_support_file>\n", m_strOfficeSupportFile);
            strData += string.Format("<preview_support_file>{0}</preview_support_file>\n", m_strPreviewSupportFile);
            strData += string.Format("<file_placement_limit>{0}</file_placement_limit>\n", m_strFilePlacementLimit);
            strData += string.Format("<auto_delete_propriety>{0}</auto_delete_propriety>\n", m_strAutoDeletePropriety);
            strData += string.Format("<auto_delete_date>{0}</auto_delete_date>\n", m_strAutoDeleteDate);
            strData += string.Format("<auto_delete_state>{0}</auto_delete_state>\n", m_strAutoDeleteState);
            strData += string.Format("<sync_configuration>{0}</sync_configuration>\n", m_strSyncConfiguration);
            // The four nested elements are optional, so each is appended only when present. Unlike
            // m_File in the root, a missing one drops out of the text instead of throwing.
            if (Tags != null)
            {
                strData = strData + Tags.ToString();
            }
            if (Generations != null)
            {
                strData = strData + Generations.ToString();
            }
            if (Exif != null)
            {
                strData = strData + Exif.ToString();
            }            
            if (Preview != null)
            {
                strData = strData + Preview.ToString();
            }            
            strData += "</file>\n";
            return strData;
        }
    }

    /// <summary>
    /// Maps &lt;tags count="n"&gt; with repeated &lt;tag&gt; children. The count attribute is kept
    /// as text and is not checked against how many &lt;tag&gt; elements were read.
    /// </summary>
    public class CFileInfoFileTags
    {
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

        private List<CFileInfoFileTag> m_lstTag;

        /// <summary>
        /// XmlElement on a List makes each &lt;tag&gt; sitting directly under &lt;tags&gt; one
        /// entry, in document order, with no extra wrapper element.
        /// </summary>
        [XmlElement("tag")]
        public List<CFileInfoFileTag> Tag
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
        /// Prints the count attribute as read, then each tag in list order. The loop reads
        /// m_lstTag.Count, so the list must be non-null. With count="3" and two &lt;tag&gt;
        /// children, the header says 3 and two tag blocks follow.
        /// </summary>
        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += string.Format("<tags count = \"{0}\">\n", m_strCount);
            // The index loop runs in list order; an empty list prints just the opening and closing
            // tags.
            for (int i = 0; i < m_lstTag.Count; i++)
            {
                CFileInfoFileTag tag = m_lstTag[i];
                strData = strData + tag.ToString();
            }
            strData += "</tags>\n";
            return strData;
        }
    }

    /// <summary>
    /// One &lt;tag&gt;, whose ToString yields three lines. For example, TagName "work" gives
    /// "&lt;tag&gt;", "&lt;tag_name&gt;work&lt;/tag_name&gt;" and "&lt;/tag&gt;".
    /// </summary>
    public class CFileInfoFileTag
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

        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "<tag>\n";
            strData += string.Format("<tag_name>{0}</tag_name>\n", m_strTagName);
            strData += "</tag>\n";
            return strData;
        }
    }

    /// <summary>
    /// Same shape as CFileInfoFileTags: a text count attribute plus a flat list of
    /// &lt;generation&gt; children in document order.
    /// </summary>
    public class CFileInfoFileGenerations
    {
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

        private List<CFileInfoFileGeneration> m_lstGeneration;

        [XmlElement("generation")]
        public List<CFileInfoFileGeneration> Generation
        {
            get
            {
                return m_lstGeneration;
            }
            set
            {
                m_lstGeneration = value;
            }
        }

        /// <summary>
        /// Loops over m_lstGeneration without a null check, so the list must be set before
        /// printing. The count shown is the attribute, not the list length.
        /// </summary>
        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += string.Format("<generations count = \"{0}\">\n", m_strCount);
            // Each generation adds five lines: <generation>, three field lines and </generation>.
            // Two generations add ten lines between the header and </generations>.
            for (int i = 0; i < m_lstGeneration.Count; i++)
            {
                CFileInfoFileGeneration generation = m_lstGeneration[i];
                strData = strData + generation.ToString();
            }
            strData += "</generations>\n";
            return strData;
        }
    }

    /// <summary>
    /// One stored generation. All three fields are strings, so when sorted as text, generation "10"
    /// comes before "9"; numeric ordering needs a parse.
    /// </summary>
    public class CFileInfoFileGeneration
    {
        private string m_strTargetDate;

        [XmlElement("target_date")]
        public string TargetDate
        {
            get
            {
                return m_strTargetDate;
            }
            set
            {
                m_strTargetDate = value;
            }
        }

        private string m_strGenerationNumber;

        [XmlElement("generation_number")]
        public string GenerationNumber
        {
            get
            {
                return m_strGenerationNumber;
            }
            set
            {
                m_strGenerationNumber = value;
            }
        }
        
        private string m_strFileSize;

        [XmlElement("file_size")]
        public string FileSize
        {
            get
            {
                return m_strFileSize;
            }
            set
            {
                m_strFileSize = value;
            }
        }

        /// <summary>
        /// Fields print in element order (target_date, generation_number, file_size), and null
        /// values appear as empty elements.
        /// </summary>
        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "<generation>\n";
            strData += string.Format("<target_date>{0}</target_date>\n", m_strTargetDate);
            strData += string.Format("<generation_number>{0}</generation_number>\n", m_strGenerationNumber);
            strData += string.Format("<file_size>{0}</file_size>\n", m_strFileSize);
            strData += "</generation>\n";
            return strData;
        }
    }
}
