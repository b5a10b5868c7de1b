/*
 * Maps the file element of a backup file-info response into one object: twenty-five scalar values
 * kept as raw strings, plus four optional child objects for tags, generations, Exif data and a
 * preview. XmlSerializer fills each property from the child element named in its attribute, so an
 * element missing from the response leaves that property null. ToString walks the scalars in a
 * fixed order and emits XML-like text, then appends each child object's own rendering when it is
 * present, all wrapped in file tags.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    /// <summary>
    /// No constructor is declared, so XmlSerializer creates instances through the implicit public
    /// parameterless constructor and then sets each property.
    /// </summary>
    public class CSecuritybackupFileInfoFile{
        #region private変数
        /// <summary>
        /// Each scalar field stores its element's text exactly as received; no parsing, conversion
        /// or validation happens in this class, so times, sizes and flags all need converting by
        /// whoever reads them.
        /// </summary>
        private string m_strAccountId;
        private string m_strFileId;
        /// <summary>
        /// file_path and file_id_path are separate values; nothing here derives one from the other
        /// or keeps them in step.
        /// </summary>
        private string m_strFilePath;
        private string m_strFileIdPath;
        /// <summary>
        /// Held independently of file_path; the code builds no value from the other path fields.
        /// </summary>
        private string m_strFilePathWithNickname;
        private string m_strFileType;
        private string m_strParentFileType;
        /// <summary>
        /// storage_sub_folder and storage_folder are stored side by side with no combining logic.
        /// </summary>
        private string m_strStorageSubFolder;
        private string m_strStorageFolder;
        /// <summary>
        /// Kept as text, so a check on it is a string comparison, not a bool test.
        /// </summary>
        private string m_strFolderFlg;
        private string m_strFileName;
        /// <summary>
        /// save_time and modified_time keep the response's text form; their format is not checked.
        /// </summary>
        private string m_strSaveTime;
        private string m_strModifiedTime;
        /// <summary>
        /// As a string, a size value of any length is kept without overflow, but arithmetic on it
        /// needs an explicit parse that can fail.
        /// </summary>
        private string m_strFileSize;
        private string m_strExtension;
        /// <summary>
        /// thumb_url and preview_url are plain strings; no Uri is built from them here.
        /// </summary>
        private string m_strThumbUrl;
        private string m_strPreviewUrl;
        private string m_strShareStatus;
        private string m_strExclusion;
        /// <summary>
        /// auto_delete and the three auto_delete_ fields further down are four independent strings;
        /// nothing here ties them together.
        /// </summary>
        private string m_strAutoDelete;
        private string m_strOfficeSupportFile;
        private string m_strPreviewSupportFile;
        private string m_strAutoDeletePropriety;
        private string m_strAutoDeleteDate;
        private string m_strAutoDeleteState;
        /// <summary>
        /// The four child references stay null unless the response contains the matching element;
        /// ToString checks each one before use.
        /// </summary>
        private CSecuritybackupFileInfoFileTags m_Tags;
        private CSecuritybackupFileInfoFileGenerations m_Generations;
        /// <summary>
        /// Holds the exif element when present; this class touches it only through its ToString.
        /// </summary>
        private CExif m_Exif;
        /// <summary>
        /// Uses the backup preview type, whose base64 attribute and text content map the same way
        /// as the plain file-info preview.
        /// </summary>
        private CSecuritybackupFileInfoFilePreview m_Preview;
        #endregion
        #region プロパティ
        /// <summary>
        /// プロパティ account_id
        /// </summary>
        /// <returns>プロパティ account_id</returns>
        [XmlElement("account_id")]
        public string AccountId{
            // Every accessor here only reads or writes its backing field; the string in
            // XmlElement, not the property name, decides which element fills it, so renaming a
            // property keeps the mapping while editing the attribute string changes it.
            get{
                var strResult = m_strAccountId;
                return strResult;
            }
            set{
                m_strAccountId = value;
            }
        }
        /// <summary>
        /// プロパティ file_id
        /// </summary>
        /// <returns>プロパティ file_id</returns>
        [XmlElement("file_id")]
        public string FileId{
            get{
                var strResult = m_strFileId;
                return strResult;
            }
            set{
                m_strFileId = value;
            }
        }
        /// <summary>
        /// プロパティ file_path
        /// </summary>
        /// <returns>プロパティ file_path</returns>
        [XmlElement("file_path")]
        public string FilePath{
            get{
                var strResult = m_strFilePath;
                return strResult;
            }
            set{
                m_strFilePath = value;
            }
        }
        /// <summary>
        /// プロパティ file_id_path
        /// </summary>
        /// <returns>プロパティ file_id_path</returns>
        [XmlElement("file_id_path")]
        public string FileIdPath{
            get{
                var strResult = m_strFileIdPath;
                return strResult;
            }
            set{
                m_strFileIdPath = value;
            }
        }
        /// <summary>
        /// プロパティ file_path_with_nickname
        /// </summary>
        /// <returns>プロパティ file_path_with_nickname</returns>
        [XmlElement("file_path_with_nickname")]
        public string FilePathWithNickname{
            get{
                var strResult = m_strFilePathWithNickname;
                return strResult;
            }
            set{
                m_strFilePathWithNickname = value;
            }
        }
        /// <summary>
        /// プロパティ file_type
        /// </summary>
        /// <returns>プロパティ file_type</returns>
        [XmlElement("file_type")]
        public string FileType{
            // file_type and parent_file_type are kept as separate raw strings with no check
            // between them.
            get{
                var strResult = m_strFileType;
                return strResult;
            }
            set{
                m_strFileType = value;
            }
        }
        /// <summary>
        /// プロパティ parent_file_type
        /// </summary>
        /// <returns>プロパティ parent_file_type</returns>
        [XmlElement("parent_file_type")]
        public string ParentFileType{
            get{
                var strResult = m_strParentFileType;
                return strResult;
            }
            set{
                m_strParentFileType = value;
            }
        }
        /// <summary>
        /// プロパティ storage_sub_folder
        /// </summary>
        /// <returns>プロパティ storage_sub_folder</returns>
        [XmlElement("storage_sub_folder")]
        public string StorageSubFolder{
            get{
                var strResult = m_strStorageSubFolder;
                return strResult;
            }
            set{
                m_strStorageSubFolder = value;
            }
        }
        /// <summary>
        /// プロパティ storage_folder
        /// </summary>
        /// <returns>プロパティ storage_folder</returns>
        [XmlElement("storage_folder")]
        public string StorageFolder{
            get{
                var strResult = m_strStorageFolder;
                return strResult;
            }
            set{
                m_strStorageFolder = value;
            }
        }
        /// <summary>
        /// プロパティ folder_flg
        /// </summary>
        /// <returns>プロパティ folder_flg</returns>
        [XmlElement("folder_flg")]
        public string FolderFlg{
            get{
                var strResult = m_strFolderFlg;
                return strResult;
            }
            set{
                m_strFolderFlg = value;
            }
        }
        /// <summary>
        /// プロパティ file_name
        /// </summary>
        /// <returns>プロパティ file_name</returns>
        [XmlElement("file_name")]
        public string FileName{
            get{
                var strResult = m_strFileName;
                return strResult;
            }
            set{
                m_strFileName = value;
            }
        }
        /// <summary>
        /// プロパティ save_time
        /// </summary>
        /// <returns>プロパティ save_time</returns>
        [XmlElement("save_time")]
        public string SaveTime{
            get{
                var strResult = m_strSaveTime;
                return strResult;
            }
            set{
                m_strSaveTime = value;
            }
        }
        /// <summary>
        /// プロパティ modified_time
        /// </summary>
        /// <returns>プロパティ modified_time</returns>
        [XmlElement("modified_time")]
        public string ModifiedTime{
            get{
                var strResult = m_strModifiedTime;
                return strResult;
            }
            set{
                m_strModifiedTime = value;
            }
        }
        /// <summary>
        /// プロパティ file_size
        /// </summary>
        /// <returns>プロパティ file_size</returns>
        [XmlElement("file_size")]
        public string FileSize{
            // Returned as stored text; the getter does no formatting or unit conversion.
            get{
                var strResult = m_strFileSize;
                return strResult;
            }
            set{
                m_strFileSize = value;
            }
        }
        /// <summary>
        /// プロパティ extension
        /// </summary>
        /// <returns>プロパティ extension</returns>
        [XmlElement("extension")]
        public string Extension{
            get{
                var strResult = m_strExtension;
                return strResult;
            }
            set{
                m_strExtension = value;
            }
        }
        /// <summary>
        /// プロパティ thumb_url
        /// </summary>
        /// <returns>プロパティ thumb_url</returns>
        [XmlElement("thumb_url")]
        public string ThumbUrl{
            get{
                var strResult = m_strThumbUrl;
                return strResult;
            }
            set{
                m_strThumbUrl = value;
            }
        }
        /// <summary>
        /// プロパティ preview_url
        /// </summary>
        /// <returns>プロパティ preview_url</returns>
        [XmlElement("preview_url")]
        public string PreviewUrl{
            get{
                var strResult = m_strPreviewUrl;
                return strResult;
            }
            set{
                m_strPreviewUrl = value;
            }
        }
        /// <summary>
        /// プロパティ share_status
        /// </summary>
        /// <returns>プロパティ share_status</returns>
        [XmlElement("share_status")]
        public string ShareStatus{
            get{
                var strResult = m_strShareStatus;
                return strResult;
            }
            set{
                m_strShareStatus = value;
            }
        }
        /// <summary>
        /// プロパティ exclusion
        /// </summary>
        /// <returns>プロパティ exclusion</returns>
        [XmlElement("exclusion")]
        public string Exclusion{
            // Any text in exclusion loads, since a string property accepts whatever the element
            // holds.
            get{
                var strResult = m_strExclusion;
                return strResult;
            }
            set{
                m_strExclusion = value;
            }
        }
        /// <summary>
        /// プロパティ auto_delete
        /// </summary>
        /// <returns>プロパティ auto_delete</returns>
        [XmlElement("auto_delete")]
        public string AutoDelete{
            get{
                var strResult = m_strAutoDelete;
                return strResult;
            }
            set{
                m_strAutoDelete = value;
            }
        }
        /// <summary>
        /// プロパティ office_support_file
        /// </summary>
        /// <returns>プロパティ office_support_file</returns>
        [XmlElement("office_support_file")]
        public string OfficeSupportFile{
            get{
                var strResult = m_strOfficeSupportFile;
                return strResult;
            }
            set{
                m_strOfficeSupportFile = value;
            }
        }
        /// <summary>
        /// プロパティ preview_support_file
        /// </summary>
        /// <returns>プロパティ preview_support_file</returns>
        [XmlElement("preview_support_file")]
        public string PreviewSupportFile{
            get{
                var strResult = m_strPreviewSupportFile;
                return strResult;
            }
            set{
                m_strPreviewSupportFile = value;
            }
        }
        /// <summary>
        /// プロパティ auto_delete_propriety
        /// </summary>
        /// <returns>プロパティ auto_delete_propriety</returns>
        [XmlElement("auto_delete_propriety")]
        public string AutoDeletePropriety{
            // Loading depends on the exact element name in the attribute; an element spelled any
            // other way is ignored by XmlSerializer and leaves this null.
            get{
                var strResult = m_strAutoDeletePropriety;
                return strResult;
            }
            set{
                m_strAutoDeletePropriety = value;
            }
        }
        /// <summary>
        /// プロパティ auto_delete_date
        /// </summary>
        /// <returns>プロパティ auto_delete_date</returns>
        [XmlElement("auto_delete_date")]
        public string AutoDeleteDate{
            get{
                var strResult = m_strAutoDeleteDate;
                return strResult;
            }
            set{
                m_strAutoDeleteDate = value;
            }
        }
        /// <summary>
        /// プロパティ auto_delete_state
        /// </summary>
        /// <returns>プロパティ auto_delete_state</returns>
        [XmlElement("auto_delete_state")]
        public string AutoDeleteState{
            get{
                var strResult = m_strAutoDeleteState;
                return strResult;
            }
            set{
                m_strAutoDeleteState = value;
            }
        }
        /// <summary>
        /// プロパティ tags
        /// </summary>
        /// <returns>プロパティ tags</returns>
        [XmlElement("tags")]
        public CSecuritybackupFileInfoFileTags Tags{
            // The setter accepts null, which ToString treats as no tags block.
            get{
                var cResult = m_Tags;
                return cResult;
            }
            set{
                m_Tags = value;
            }
        }
        /// <summary>
        /// プロパティ generations
        /// </summary>
        /// <returns>プロパティ generations</returns>
        [XmlElement("generations")]
        public CSecuritybackupFileInfoFileGenerations Generations{
            // The generations object carries its own count attribute and generation list; this
            // class passes it through untouched.
            get{
                var cResult = m_Generations;
                return cResult;
            }
            set{
                m_Generations = value;
            }
        }
        /// <summary>
        /// プロパティ exif
        /// </summary>
        /// <returns>プロパティ exif</returns>
        [XmlElement("exif")]
        public CExif Exif{
            // Stays null when the response has no exif element.
            get{
                var cResult = m_Exif;
                return cResult;
            }
            set{
                m_Exif = value;
            }
        }
        /// <summary>
        /// プロパティ preview
        /// </summary>
        /// <returns>プロパティ preview</returns>
        [XmlElement("preview")]
        public CSecuritybackupFileInfoFilePreview Preview{
            // Holds the attribute and text of the preview element as one object.
            get{
                var cResult = m_Preview;
                return cResult;
            }
            set{
                m_Preview = value;
            }
        }
        #endregion
        #region override メソッド
        /// <summary>
        /// このインスタンスのオブジェクトの文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override string ToString(){
            string strResult = null;

            // strResult starts at null, and string concatenation treats null as empty, so the
            // first += yields just the opening tag.
            strResult = null;
            strResult += "<file>\n";
            // Each scalar becomes one element line in field order with the value inserted as is;
            // string.Format renders null as empty, so an unset field yields a pair such as
            // <account_id></account_id>.
            strResult += string.Format("<account_id>{0}</account_id>\n", m_strAccountId);
            strResult += string.Format("<file_id>{0}</file_id>\n", m_strFileId);
            strResult += string.Format("<file_path>{0}</file_path>\n", m_strFilePath);
            strResult += string.Format("<file_id_path>{0}</file_id_path>\n", m_strFileIdPath);
            strResult += string.Format("<file_path_with_nickname>{0}</file_path_with_nickname>\n", m_strFilePathWithNickname);
            strResult += string.Format("<file_type>{0}</file_type>\n", m_strFileType);
            strResult += string.Format("<parent_file_type>{0}</parent_file_type>\n", m_strParentFileType);
            strResult += string.Format("<storage_sub_folder>{0}</storage_sub_folder>\n", m_strStorageSubFolder);
            strResult += string.Format("<storage_folder>{0}</storage_folder>\n", m_strStorageFolder);
            strResult += string.Format("<folder_flg>{0}</folder_flg>\n", m_strFolderFlg);
            // Values are not XML-escaped, so a file name containing < or & is copied raw and the
            // result is not always well-formed XML.
            strResult += string.Format("<file_name>{0}</file_name>\n", m_strFileName);
            strResult += string.Format("<save_time>{0}</save_time>\n", m_strSaveTime);
            strResult += string.Format("<modified_time>{0}</modified_time>\n", m_strModifiedTime);
            strResult += string.Format("<file_size>{0}</file_size>\n", m_strFileSize);
            strResult += string.Format("<extension>{0}</extension>\n", m_strExtension);
            strResult += string.Format("<thumb_url>{0}</thumb_url>\n", m_strThumbUrl);
            strResult += string.Format("<preview_url>{0}</preview_url>\n", m_strPreviewUrl);
            strResult += string.Format("<share_status>{0}</share_status>\n", m_strShareStatus);
            strResult += string.Format("<exclusion>{0}</exclusion>\n", m_strExclusion);
            strResult += string.Format("<auto_delete>{0}</auto_delete>\n", m_strAutoDelete);
            strResult += string.Format("<office_support_file>{0}</office_support_file>\n", m_strOfficeSupportFile);
            strResult += string.Format("<preview_support_file>{0}</preview_support_file>\n", m_strPreviewSupportFile);
            strResult += string.Format("<auto_delete_propriety>{0}</auto_delete_propriety>\n", m_strAutoDeletePropriety);
            strResult += string.Format("<auto_delete_date>{0}</auto_delete_date>\n", m_strAutoDeleteDate);
            strResult += string.Format("<auto_delete_state>{0}</auto_delete_state>\n", m_strAutoDeleteState);
            // Each child is appended only when non-null, so a response missing tags, generations,
            // exif or preview omits that block instead of failing.
            if(m_Tags != null){
                // The tags ToString loops over its tag list, so Tags.Tag must also be non-null
                // here.
                strResult += m_Tags.ToString();
            }
            if(m_Generations != null){
                // Likewise, Generations.Generation must be non-null because its ToString loops
                // over that list.
                strResult += m_Generations.ToString();
            }
            if(m_Exif != null){
                strResult += m_Exif.ToString();
            }
            if(m_Preview != null){
                // Preview comes last and copies its Data raw, so a large Data value makes the
                // whole result at least that large.
                strResult += m_Preview.ToString();
            }
            // The closing tag follows all optional blocks, so the child renderings always sit
            // inside the file element.
            strResult += "</file>\n";

            return strResult;
        }
        #endregion
    }
}
