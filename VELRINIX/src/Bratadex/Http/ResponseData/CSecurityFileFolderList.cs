/*
 * Maps, for XmlSerializer, a response element with a folders section and a files section, each
 * with a count attribute and repeated entries. Every level has a ToString that prints labelled
 * plain-text lines: the root prints folders and then files, and each section prints its count and
 * then every entry in list order. A folder entry carries account, id and path fields, storage
 * location fields, a save time, a thumbnail URL, sharing, nickname and login fields, and
 * auto-delete settings. Nearly all of these are kept as strings, so values such as times and dates
 * are passed through without parsing.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Root of the mapping; its two properties match the folders and files child elements.
    /// </summary>
    [XmlRoot("response")]
    public class CSecurityFileFolderListRoot
    {
        private CSecurityFileFolderListFolders m_Folders;
        private CSecurityFileFolderListFiles m_Files;

        [XmlElement("folders")]
        public CSecurityFileFolderListFolders Folders
        {
            get { return m_Folders; }
            set { m_Folders = value; }
        }

        [XmlElement("files")]
        public CSecurityFileFolderListFiles Files
        {
            get { return m_Files; }
            set { m_Files = value; }
        }

        public override string ToString()
        {
            string strRet = null;

            strRet = null;
            strRet += "response:\n";
            // Folders and Files are both dereferenced without a check, so both must be set before
            // this is called.
            strRet += string.Format("folders:\n{0}", m_Folders.ToString());
            strRet += string.Format("files:\n{0}", m_Files.ToString());

            return strRet;
        }
    }

    /// <summary>
    /// Folder section: the count attribute is kept as decimal, and each folder child element
    /// becomes one list entry in document order.
    /// </summary>
    public class CSecurityFileFolderListFolders
    {
        private decimal m_nCount;
        private List<CSecurityFileFolderListFolder> m_lstFolder;

        [XmlAttribute("count")]
        public decimal Count
        {
            get { return m_nCount; }
            set { m_nCount = value; }
        }

        [XmlElement("folder")]
        public List<CSecurityFileFolderListFolder> Folder
        {
            get { return m_lstFolder; }
            set { m_lstFolder = value; }
        }

        public override string ToString()
        {
            string strRet = null;
            CSecurityFileFolderListFolder folder = null;
            int i;

            strRet = null;
            strRet += "folders:\n";
            // Prints the count attribute as it was read, not the number of folder entries in the
            // list.
            strRet += string.Format("count: {0}\n", m_nCount);

            // m_lstFolder is used without a null check, so it must exist before ToString is
            // called.
            for (i = 0; i < m_lstFolder.Count; i++)
            {
                folder = m_lstFolder[i];
                strRet += folder.ToString();
            }

            return strRet;
        }
    }

    /// <summary>
    /// Same shape as the folder section but for file elements; entries are printed only through
    /// their own ToString.
    /// </summary>
    public class CSecurityFileFolderListFiles
    {
        private decimal m_nCount;
        private List<CSecurityFileFolderListFile> m_lstFile;

        [XmlAttribute("count")]
        public decimal Count
        {
            get { return m_nCount; }
            set { m_nCount = value; }
        }

        [XmlElement("file")]
        public List<CSecurityFileFolderListFile> File
        {
            get { return m_lstFile; }
            set { m_lstFile = value; }
        }

        public override string ToString()
        {
            string strRet = null;
            CSecurityFileFolderListFile file = null;
            int i;

            strRet = null;
            strRet += "files:\n";
            // As for folders, this is the read count attribute, not the list size.
            strRet += string.Format("count: {0}\n", m_nCount);

            // m_lstFile is used without a null check, so it must exist before ToString is called.
            for (i = 0; i < m_lstFile.Count; i++)
            {
                file = m_lstFile[i];
                strRet += file.ToString();
            }

            return strRet;
        }
    }

    /// <summary>
    /// One folder element; each child element maps to one field by its XmlElement name, and an
    /// element that is missing leaves its string null or its int 0.
    /// </summary>
    public class CSecurityFileFolderListFolder
    {
        private string m_strAccountId = null;
        private string m_strFileId = null;
        private string m_strFilePath = null;
        private string m_strFileIdPath = null;
        private string m_strFilePathWithNickname = null;
        private string m_strFileType = null;
        private string m_strParentFileType = null;
        private string m_strStorageSubFolder = null;
        private string m_strStorageFolder = null;
        private string m_strFolderName = null;
        private string m_strSaveTime = null;
        private string m_strThumbUrl = null;
        private int m_nShareStatus;
        private string m_strNickname = null;
        private string m_strLoginId = null;
        private string m_strAutoDelete = null;
        private int m_nAutoDeletePropriety;
        private string m_strAutoDeleteDate = null;
        private string m_strAutoDeleteState = null;

        [XmlElement("account_id")]
        public string AccountId
        {
            get { return m_strAccountId; }
            set { m_strAccountId = value; }
        }

        [XmlElement("file_id")]
        public string FileId
        {
            get { return m_strFileId; }
            set { m_strFileId = value; }
        }

        [XmlElement("file_path")]
        public string FilePath
        {
            get { return m_strFilePath; }
            set { m_strFilePath = value; }
        }

        [XmlElement("file_id_path")]
        public string FileIdPath
        {
            get { return m_strFileIdPath; }
            set { m_strFileIdPath = value; }
        }

        [XmlElement("file_path_with_nickname")]
        public string FilePathWithNickname
        {
            get { return m_strFilePathWithNickname; }
            set { m_strFilePathWithNickname = value; }
        }

        [XmlElement("file_type")]
        public string FileType
        {
            get { return m_strFileType; }
            set { m_strFileType = value; }
        }

        [XmlElement("parent_file_type")]
        public string ParentFileType
        {
            get { return m_strParentFileType; }
            set { m_strParentFileType = value; }
        }

        [XmlElement("storage_sub_folder")]
        public string StorageSubFolder
        {
            get { return m_strStorageSubFolder; }
            set { m_strStorageSubFolder = value; }
        }

        [XmlElement("storage_folder")]
        public string StorageFolder
        {
            get { return m_strStorageFolder; }
            set { m_strStorageFolder = value; }
        }

        [XmlElement("folder_name")]
        public string FolderName
        {
            get { return m_strFolderName; }
            set { m_strFolderName = value; }
        }

        /// <summary>
        /// Kept as the raw save_time text; nothing here parses it.
        /// </summary>
        [XmlElement("save_time")]
        public string SaveTime
        {
            get { return m_strSaveTime; }
            set { m_strSaveTime = value; }
        }

        [XmlElement("thumb_url")]
        public string ThumbUrl
        {
            get { return m_strThumbUrl; }
            set { m_strThumbUrl = value; }
        }

        /// <summary>
        /// share_status is one of only two int fields, so its text must parse as an integer or
        /// deserialization fails.
        /// </summary>
        [XmlElement("share_status")]
        public int ShareStatus
        {
            get { return m_nShareStatus; }
            set { m_nShareStatus = value; }
        }

        [XmlElement("nickname")]
        public string Nickname
        {
            get { return m_strNickname; }
            set { m_strNickname = value; }
        }

        [XmlElement("login_id")]
        public string LoginId
        {
            get { return m_strLoginId; }
            set { m_strLoginId = value; }
        }

        [XmlElement("auto_delete")]
        public string AutoDelete
        {
            get { return m_strAutoDelete; }
            set { m_strAutoDelete = value; }
        }

        /// <summary>
        /// The second int field; the same integer parsing rule applies as for share_status.
        /// </summary>
        [XmlElement("auto_delete_propriety")]
        public int AutoDeletePropriety
        {
            get { return m_nAutoDeletePropriety; }
            set { m_nAutoDeletePropriety = value; }
        }

        /// <summary>
        /// Kept as the raw auto_delete_date text, like the save time.
        /// </summary>
        [XmlElement("auto_delete_date")]
        public string AutoDeleteDate
        {
            get { return m_strAutoDeleteDate; }
            set { m_strAutoDeleteDate = value; }
        }

        [XmlElement("auto_delete_state")]
        public string AutoDeleteState
        {
            get { return m_strAutoDeleteState; }
            set { m_strAutoDeleteState = value; }
        }

        /// <summary>
        /// Prints one "label: value" line per field in declaration order, and a null string prints
        /// as nothing after the colon.
        /// </summary>
        public override string ToString()
        {
            string strRet;

            strRet = null;
            strRet += "folder:\n";
            strRet += string.Format("account_id: {0}\n", m_strAccountId);
            strRet += string.Format("file_id: {0}\n", m_strFileId);
            strRet += string.Format("file_path: {0}\n", m_strFilePath);
            strRet += string.Format("file_id_path: {0}\n", m_strFileIdPath);
            strRet += string.Format("file_path_with_nickname: {0}\n", m_strFilePathWithNickname);
            strRet += string.Format("file_type: {0}\n", m_strFileType);
            strRet += string.Format("parent_file_type: {0}\n", m_strParentFileType);
            strRet += string.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
            strRet += string.Format("storage_folder: {0}\n", m_strStorageFolder);
            strRet += string.Format("folder_name: {0}\n", m_strFolderName);
            strRet += string.Format("save_time: {0}\n", m_strSaveTime);
            strRet += string.Format("thumb_url: {0}\n", m_strThumbUrl);
            strRet += string.Format("share_status: {0}\n", m_nShareStatus);
            strRet += string.Format("nickname: {0}\n", m_strNickname);
            // This label is "loginid" while the element name is login_id, so anything that matches
            // on these labels must use this spelling.
            strRet += string.Format("loginid: {0}\n", m_strLoginId);
            strRet += string.Format("auto_delete: {0}\n", m_strAutoDelete);
            strRet += string.Format("auto_delete_propriety: {0}\n", m_nAutoDeletePropriety);
            strRet += string.Format("auto_delete_date: {0}\n", m_strAutoDeleteDate);
            strRet += string.Format("auto_delete_state: {0}\n", m_strAutoDeleteState);

            return strRet;
        }
    }
}
