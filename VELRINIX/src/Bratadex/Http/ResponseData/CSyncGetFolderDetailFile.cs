namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CSyncGetFolderDetailFile class.
    /// </summary>
    public class CSyncGetFolderDetailFile {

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
        /// Name that holds the maximum capacity.
        /// </summary>
        private string m_strLimitCapacity = null;

        /// <summary>
        /// Name that holds the used capacity.
        /// </summary>
        private string m_strUsedCapacity = null;

        /// <summary>
        /// Name holding the message.
        /// </summary>
        private string m_strMessage = null;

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
        /// Name that holds the ID.
        /// </summary>
        private string m_strAccountId = null;

        /// <summary>
        /// Name that holds the login ID.
        /// </summary>
        private string m_strLoginId = null;

        /// <summary>
        /// Name that holds the email.
        /// </summary>
        private string m_strEmail = null;

        /// <summary>
        /// Name of the members.
        /// </summary>
        private CSyncGetFolderDetailMembers m_Members = null;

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
        /// Gets or sets the maximum capacity.
        /// </summary>
        [XmlElement("limit_capacity")]
        public string LimitCapacity {
            get {
                return m_strLimitCapacity;
            }
            set {
                m_strLimitCapacity = value;
            }
        }


        /// <summary>
        /// Gets or sets the used capacity.
        /// </summary>
        [XmlElement("used_capacity")]
        public string UsedCapacity {
            get {
                return m_strUsedCapacity;
            }
            set {
                m_strUsedCapacity = value;
            }
        }


        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        [XmlElement("message")]
        public string Message {
            get {
                return m_strMessage;
            }
            set {
                m_strMessage = value;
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
        /// Gets or sets the ID.
        /// </summary>
        [XmlElement("account_id")]
        public string AccountId {
            get {
                return m_strAccountId;
            }
            set {
                m_strAccountId = value;
            }
        }


        /// <summary>
        /// Gets or sets the login ID.
        /// </summary>
        [XmlElement("login_id")]
        public string LoginId {
            get {
                return m_strLoginId;
            }
            set {
                m_strLoginId = value;
            }
        }


        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        [XmlElement("email")]
        public string Email {
            get {
                return m_strEmail;
            }
            set {
                m_strEmail = value;
            }
        }


        /// <summary>
        /// Gets or sets the members.
        /// </summary>
        [XmlElement("members")]
        public CSyncGetFolderDetailMembers Members {
            get {
                return m_Members;
            }
            set {
                m_Members = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;

            strRet = null;
            strRet += "file:\n";
            // Keys repeat the XML element names so the dump can be matched against the raw reply
            // line by line.
            strRet += string.Format("file_id: {0}\n", m_strFileId);
            strRet += string.Format("file_path: {0}\n", m_strFilePath);
            strRet += string.Format("file_id_path: {0}\n", m_strFileIdPath);
            strRet += string.Format("file_type: {0}\n", m_strFileType);
            strRet += string.Format("parent_file_type: {0}\n", m_strParentFileType);
            strRet += string.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
            strRet += string.Format("storage_folder: {0}\n", m_strStorageFolder);
            strRet += string.Format("folder_name: {0}\n", m_strFolderName);
            strRet += string.Format("limit_capacity: {0}\n", m_strLimitCapacity);
            // Limit and used capacity are kept as strings, so any comparison between them needs
            // parsing by the caller.
            strRet += string.Format("used_capacity: {0}\n", m_strUsedCapacity);
            strRet += string.Format("message: {0}\n", m_strMessage);
            strRet += string.Format("create_date: {0}\n", m_strCreateDate);
            strRet += string.Format("update_date: {0}\n", m_strUpdateDate);
            strRet += string.Format("thumb_url: {0}\n", m_strThumbUrl);
            strRet += string.Format("sync_configuration: {0}\n", m_strSyncConfiguration);
            strRet += string.Format("account_id: {0}\n", m_strAccountId);
            strRet += string.Format("login_id: {0}\n", m_strLoginId);
            strRet += string.Format("email: {0}\n", m_strEmail);
            // Members is appended only when the reply has a members element.
            if (m_Members != null) {
                strRet += m_Members.ToString();
            }

            return strRet;
        }
    }
}
