namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CSyncNotifyFolder class.
    /// </summary>
    public class CSyncNotifyFolder {

        /// <summary>
        /// Name holding the file id.
        /// </summary>
        private string m_strFileId = null;

        /// <summary>
        /// Name holding the path to the file.
        /// </summary>
        private string m_strFilePath = null;

        /// <summary>
        /// Name that holds the id path of the file.
        /// </summary>
        private string m_strFileIdPath = null;

        /// <summary>
        /// Name that holds the type of the file.
        /// </summary>
        private string m_strFileType = null;

        /// <summary>
        /// Name that holds the parent file's type.
        /// </summary>
        private string m_strParentFileType = null;

        /// <summary>
        /// Name that holds the file's sub folder.
        /// </summary>
        private string m_strStorageSubFolder = null;

        /// <summary>
        /// Name that holds the file's folder.
        /// </summary>
        private string m_strStorageFolder = null;

        /// <summary>
        /// Name of the folder.
        /// </summary>
        private string m_strFolderName = null;

        /// <summary>
        /// Name that holds the date and time the file was created.
        /// </summary>
        private string m_strCreateDate = null;

        /// <summary>
        /// Name that holds the update date and time.
        /// </summary>
        private string m_strUpdateDate = null;

        /// <summary>
        /// Name holding the URL of the thumbnail.
        /// </summary>
        private string m_strThumbUrl = null;

        /// <summary>
        /// Name of the synchronization configuration.
        /// </summary>
        private string m_strSyncConfiguration = null;

        /// <summary>
        /// Gets or sets the file id.
        /// </summary>
        [XmlElement("file_id")]
        public string FileId {
            get {
                return m_strFileId;
            }
            set {
                m_strFileId = value;
            }
        }


        /// <summary>
        /// Gets or sets the path to the file.
        /// </summary>
        [XmlElement("file_path")]
        public string FilePath {
            get {
                return m_strFilePath;
            }
            set {
                m_strFilePath = value;
            }
        }


        /// <summary>
        /// Gets or sets the id path of the file.
        /// </summary>
        [XmlElement("file_id_path")]
        public string FileIdPath {
            get {
                return m_strFileIdPath;
            }
            set {
                m_strFileIdPath = value;
            }
        }


        /// <summary>
        /// Gets or sets the type of the file.
        /// </summary>
        [XmlElement("file_type")]
        public string FileType {
            get {
                return m_strFileType;
            }
            set {
                m_strFileType = value;
            }
        }


        /// <summary>
        /// Gets or sets the parent file's type.
        /// </summary>
        [XmlElement("parent_file_type")]
        public string ParentFileType {
            get {
                return m_strParentFileType;
            }
            set {
                m_strParentFileType = value;
            }
        }


        /// <summary>
        /// Gets or sets the file's sub folder.
        /// </summary>
        [XmlElement("storage_sub_folder")]
        public string StorageSubFolder {
            get {
                return m_strStorageSubFolder;
            }
            set {
                m_strStorageSubFolder = value;
            }
        }


        /// <summary>
        /// Gets or sets the file's folder.
        /// </summary>
        [XmlElement("storage_folder")]
        public string StorageFolder {
            get {
                return m_strStorageFolder;
            }
            set {
                m_strStorageFolder = value;
            }
        }


        /// <summary>
        /// Gets or sets the folder name.
        /// </summary>
        [XmlElement("folder_name")]
        public string FolderName {
            get {
                return m_strFolderName;
            }
            set {
                m_strFolderName = value;
            }
        }


        /// <summary>
        /// Gets or sets the date and time the file was created.
        /// </summary>
        [XmlElement("create_date")]
        public string CreateDate {
            get {
                return m_strCreateDate;
            }
            set {
                m_strCreateDate = value;
            }
        }


        /// <summary>
        /// Gets or sets the update date and time.
        /// </summary>
        [XmlElement("update_date")]
        public string UpdateDate {
            get {
                return m_strUpdateDate;
            }
            set {
                m_strUpdateDate = value;
            }
        }


        /// <summary>
        /// Gets or sets the URL of the thumbnail.
        /// </summary>
        [XmlElement("thumb_url")]
        public string ThumbUrl {
            get {
                return m_strThumbUrl;
            }
            set {
                m_strThumbUrl = value;
            }
        }


        /// <summary>
        /// Gets or sets the synchronization configuration.
        /// </summary>
        [XmlElement("sync_configuration")]
        public string SyncConfiguration {
            get {
                return m_strSyncConfiguration;
            }
            set {
                m_strSyncConfiguration = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;

            strRet = null;
            // Folder output uses the same "name: value" lines as the folder detail file, without
            // the capacity, message and account fields.
            strRet += "folder:\n";
            // Null fields print as empty values rather than being left out, so every key always
            // appears.
            strRet += string.Format("file_id: {0}\n", m_strFileId);
            strRet += string.Format("file_path: {0}\n", m_strFilePath);
            strRet += string.Format("file_id_path: {0}\n", m_strFileIdPath);
            strRet += string.Format("file_type: {0}\n", m_strFileType);
            strRet += string.Format("parent_file_type: {0}\n", m_strParentFileType);
            strRet += string.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
            strRet += string.Format("storage_folder: {0}\n", m_strStorageFolder);
            strRet += string.Format("folder_name: {0}\n", m_strFolderName);
            strRet += string.Format("create_date: {0}\n", m_strCreateDate);
            strRet += string.Format("update_date: {0}\n", m_strUpdateDate);
            strRet += string.Format("thumb_url: {0}\n", m_strThumbUrl);
            strRet += string.Format("sync_configuration: {0}\n", m_strSyncConfiguration);

            return strRet;
        }
    }
}
