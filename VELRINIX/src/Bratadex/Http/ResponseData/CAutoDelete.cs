/*
 * Holds auto-delete replies read as XML: two flat records, one for a folder and one for a file,
 * and a three-level tree for a mail user list whose root element is named response. Each public
 * property carries an XmlSerializer attribute that names the element or attribute it maps to. Each
 * getter and setter only reads or writes one private string or list field, so values arrive as raw
 * text with no parsing or checks. Each class overrides ToString to write a header line and then
 * one "name: value" line per field. The user-list root passes its users block into that text, and
 * the users block appends each user's dump in list order, giving one flat multi-line string with
 * no indentation.
 */
using System.Collections.Generic;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Flat record of one folder's auto-delete settings. It has no XmlRoot attribute, so a
    /// serializer built for this type on its own expects a root element named after the class.
    /// Every field is a string, so dates, periods and day counts are kept exactly as the reply
    /// spells them, and any comparison or date arithmetic needs the caller to parse them first.
    /// </summary>
    public class CAutoDeleteDetailFolder
    {
        /// <summary>
        /// Each backing field starts null and stays null when its element is missing from the XML,
        /// and ToString then prints an empty value after the label.
        /// </summary>
        private string m_strAccountId;

        private string m_strFileId;

        private string m_strFilePath;

        private string m_strFileIdPath;

        private string m_strFileType;

        private string m_strParentFileType;

        private string m_strStorageSubFolder;

        private string m_strStorageFolder;

        private string m_strFolderName;

        private string m_strSaveTime;

        private string m_strThumbUrl;

        private string m_strNickname;

        private string m_strLoginId;

        private string m_strAutoDelete;

        /// <summary>
        /// The field and the element both spell "propriety". The XmlElement string has to match the
        /// reply character for character, so editing that string breaks the mapping, while renaming
        /// the C# property does not.
        /// </summary>
        private string m_strAutoDeletePropriety;

        private string m_strCountStartDateSet;

        private string m_strCountStartDate;

        private string m_strAutoDeleteDate;

        private string m_strAutoDeleteState;

        private string m_strRetentionPeriodUnit;

        private string m_strRetentionPeriod;

        private string m_strAutoDeleteDays;

        /// <summary>
        /// The XmlElement name, not the property name, decides which child element fills this
        /// property. XmlSerializer binds only public read-write properties like this one, never the
        /// private fields behind them.
        /// </summary>
        [System.Xml.Serialization.XmlElement("account_id")]
        public string AccountId
        {
            get
            {
                return this.m_strAccountId;
            }
            set
            {
                this.m_strAccountId = value;
            }
        }

        [System.Xml.Serialization.XmlElement("file_id")]
        public string FileId
        {
            get
            {
                return this.m_strFileId;
            }
            set
            {
                this.m_strFileId = value;
            }
        }

        [System.Xml.Serialization.XmlElement("file_path")]
        public string FilePath
        {
            get
            {
                return this.m_strFilePath;
            }
            set
            {
                this.m_strFilePath = value;
            }
        }

        [System.Xml.Serialization.XmlElement("file_id_path")]
        public string FileIdPath
        {
            get
            {
                return this.m_strFileIdPath;
            }
            set
            {
                this.m_strFileIdPath = value;
            }
        }

        [System.Xml.Serialization.XmlElement("file_type")]
        public string FileType
        {
            get
            {
                return this.m_strFileType;
            }
            set
            {
                this.m_strFileType = value;
            }
        }

        [System.Xml.Serialization.XmlElement("parent_file_type")]
        public string ParentFileType
        {
            get
            {
                return this.m_strParentFileType;
            }
            set
            {
                this.m_strParentFileType = value;
            }
        }

        [System.Xml.Serialization.XmlElement("storage_sub_folder")]
        public string StorageSubFolder
        {
            get
            {
                return this.m_strStorageSubFolder;
            }
            set
            {
                this.m_strStorageSubFolder = value;
            }
        }

        [System.Xml.Serialization.XmlElement("storage_folder")]
        public string StorageFolder
        {
            get
            {
                return this.m_strStorageFolder;
            }
            set
            {
                this.m_strStorageFolder = value;
            }
        }

        /// <summary>
        /// This property is named FileName, but it maps to the folder_name element and stores into
        /// m_strFolderName. Code that needs the folder's name must read FileName, and ToString
        /// prints the same value under the folder_name label.
        /// </summary>
        [System.Xml.Serialization.XmlElement("folder_name")]
        public string FileName
        {
            get
            {
                return this.m_strFolderName;
            }
            set
            {
                this.m_strFolderName = value;
            }
        }

        [System.Xml.Serialization.XmlElement("save_time")]
        public string SaveTime
        {
            get
            {
                return this.m_strSaveTime;
            }
            set
            {
                this.m_strSaveTime = value;
            }
        }

        /// <summary>
        /// The thumbnail address is stored as received, with no URL parsing or validation at this
        /// point.
        /// </summary>
        [System.Xml.Serialization.XmlElement("thumb_url")]
        public string ThumbUrl
        {
            get
            {
                return this.m_strThumbUrl;
            }
            set
            {
                this.m_strThumbUrl = value;
            }
        }

        [System.Xml.Serialization.XmlElement("nickname")]
        public string Nickname
        {
            get
            {
                return this.m_strNickname;
            }
            set
            {
                this.m_strNickname = value;
            }
        }

        [System.Xml.Serialization.XmlElement("login_id")]
        public string LoginId
        {
            get
            {
                return this.m_strLoginId;
            }
            set
            {
                this.m_strLoginId = value;
            }
        }

        [System.Xml.Serialization.XmlElement("auto_delete")]
        public string AutoDelete
        {
            get
            {
                return this.m_strAutoDelete;
            }
            set
            {
                this.m_strAutoDelete = value;
            }
        }

        [System.Xml.Serialization.XmlElement("auto_delete_propriety")]
        public string AutoDeletePropriety
        {
            get
            {
                return this.m_strAutoDeletePropriety;
            }
            set
            {
                this.m_strAutoDeletePropriety = value;
            }
        }

        [System.Xml.Serialization.XmlElement("count_start_date_set")]
        public string CountStartDateSet
        {
            get
            {
                return this.m_strCountStartDateSet;
            }
            set
            {
                this.m_strCountStartDateSet = value;
            }
        }

        [System.Xml.Serialization.XmlElement("count_start_date")]
        public string CountStartDate
        {
            get
            {
                return this.m_strCountStartDate;
            }
            set
            {
                this.m_strCountStartDate = value;
            }
        }

        [System.Xml.Serialization.XmlElement("auto_delete_date")]
        public string AutoDeleteDate
        {
            get
            {
                return this.m_strAutoDeleteDate;
            }
            set
            {
                this.m_strAutoDeleteDate = value;
            }
        }

        [System.Xml.Serialization.XmlElement("auto_delete_state")]
        public string AutoDeleteState
        {
            get
            {
                return this.m_strAutoDeleteState;
            }
            set
            {
                this.m_strAutoDeleteState = value;
            }
        }

        [System.Xml.Serialization.XmlElement("retention_period_unit")]
        public string RetentionPeriodUnit
        {
            get
            {
                return this.m_strRetentionPeriodUnit;
            }
            set
            {
                this.m_strRetentionPeriodUnit = value;
            }
        }

        [System.Xml.Serialization.XmlElement("retention_period")]
        public string RetentionPeriod
        {
            get
            {
                return this.m_strRetentionPeriod;
            }
            set
            {
                this.m_strRetentionPeriod = value;
            }
        }

        [System.Xml.Serialization.XmlElement("auto_delete_days")]
        public string AutoDeleteDays
        {
            get
            {
                return this.m_strAutoDeleteDays;
            }
            set
            {
                this.m_strAutoDeleteDays = value;
            }
        }

        /// <summary>
        /// Builds the dump by appending one line per field, in declaration order, after a "folder:"
        /// header. For example, with only AccountId "7" and FileId "12" set, the text starts
        /// "folder:\naccount_id: 7\nfile_id: 12\nfile_path: \n" and carries on with an empty value
        /// for each remaining field.
        /// </summary>
        public override string ToString()
        {
            // Starting from null works because C# string concatenation treats null as an empty
            // string, so the first append yields just the header.
            string strText = null;

            strText = null;
            strText = strText + "folder:\n";
            // string.Format renders a null argument as an empty string, so a missing field never
            // throws here. The label text is typed out separately from the XmlElement names, so
            // both need updating when a field is added or renamed.
            strText = strText + string.Format("account_id: {0}\n", m_strAccountId);
            strText = strText + string.Format("file_id: {0}\n", m_strFileId);
            strText = strText + string.Format("file_path: {0}\n", m_strFilePath);
            strText = strText + string.Format("file_id_path: {0}\n", m_strFileIdPath);
            strText = strText + string.Format("file_type: {0}\n", m_strFileType);
            strText = strText + string.Format("parent_file_type: {0}\n", m_strParentFileType);
            strText = strText + string.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
            strText = strText + string.Format("storage_folder: {0}\n", m_strStorageFolder);
            strText = strText + string.Format("folder_name: {0}\n", m_strFolderName);
            strText = strText + string.Format("save_time: {0}\n", m_strSaveTime);
            strText = strText + string.Format("thumb_url: {0}\n", m_strThumbUrl);
            strText = strText + string.Format("nickname: {0}\n", m_strNickname);
            strText = strText + string.Format("login_id: {0}\n", m_strLoginId);
            strText = strText + string.Format("auto_delete: {0}\n", m_strAutoDelete);
            strText = strText + string.Format("auto_delete_propriety: {0}\n", m_strAutoDeletePropriety);
            strText = strText + string.Format("count_start_date_set: {0}\n", m_strCountStartDateSet);
            strText = strText + string.Format("count_start_date: {0}\n", m_strCountStartDate);
            strText = strText + string.Format("auto_delete_date: {0}\n", m_strAutoDeleteDate);
            strText = strText + string.Format("auto_delete_state: {0}\n", m_strAutoDeleteState);
            strText = strText + string.Format("retention_period_unit: {0}\n", m_strRetentionPeriodUnit);
            strText = strText + string.Format("retention_period: {0}\n", m_strRetentionPeriod);
            // Every line, this last one included, ends with \n, so a caller can append another
            // dump straight after this one without adding a separator.
            strText = strText + string.Format("auto_delete_days: {0}\n", m_strAutoDeleteDays);

            return (strText);
        }
    }

    /// <summary>
    /// File counterpart of the folder record. It has the same auto-delete fields plus modification
    /// time, size, extension and a preview URL, and it takes its name from file_name instead of
    /// folder_name. Like the folder class it has no XmlRoot, so as a standalone document its root
    /// element must carry the class name.
    /// </summary>
    public class CAutoDeleteDetailFile
    {
        private string m_strAccountId;

        private string m_strFileId;

        private string m_strFilePath;

        private string m_strFileIdPath;

        private string m_strFileType;

        private string m_strParentFileType;

        private string m_strStorageSubFolder;

        private string m_strStorageFolder;

        private string m_strFileName;

        private string m_strSaveTime;

        private string m_strModifiedTime;

        /// <summary>
        /// The size is text, not a number, so sorting or summing by size needs the caller to parse
        /// it, and a missing file_size element leaves it null.
        /// </summary>
        private string m_strFileSize;

        private string m_strExtension;

        private string m_strThumbUrl;

        private string m_strPreviewUrl;

        private string m_strNickname;

        private string m_strLoginId;

        private string m_strAutoDelete;

        private string m_strAutoDeletePropriety;

        private string m_strCountStartDateSet;

        private string m_strCountStartDate;

        private string m_strAutoDeleteDate;

        private string m_strAutoDeleteState;

        private string m_strRetentionPeriodUnit;

        private string m_strRetentionPeriod;

        private string m_strAutoDeleteDays;

        /// <summary>
        /// The fields this class shares with the folder record use the same element names, but the
        /// two classes share no code. A mapping change made in one class is therefore not seen by
        /// the other.
        /// </summary>
        [System.Xml.Serialization.XmlElement("account_id")]
        public string AccountId
        {
            get
            {
                return this.m_strAccountId;
            }
            set
            {
                this.m_strAccountId = value;
            }
        }

        [System.Xml.Serialization.XmlElement("file_id")]
        public string FileId
        {
            get
            {
                return this.m_strFileId;
            }
            set
            {
                this.m_strFileId = value;
            }
        }

        [System.Xml.Serialization.XmlElement("file_path")]
        public string FilePath
        {
            get
            {
                return this.m_strFilePath;
            }
            set
            {
                this.m_strFilePath = value;
            }
        }

        [System.Xml.Serialization.XmlElement("file_id_path")]
        public string FileIdPath
        {
            get
            {
                return this.m_strFileIdPath;
            }
            set
            {
                this.m_strFileIdPath = value;
            }
        }

        [System.Xml.Serialization.XmlElement("file_type")]
        public string FileType
        {
            get
            {
                return this.m_strFileType;
            }
            set
            {
                this.m_strFileType = value;
            }
        }

        [System.Xml.Serialization.XmlElement("parent_file_type")]
        public string ParentFileType
        {
            get
            {
                return this.m_strParentFileType;
            }
            set
            {
                this.m_strParentFileType = value;
            }
        }

        [System.Xml.Serialization.XmlElement("storage_sub_folder")]
        public string StorageSubFolder
        {
            get
            {
                return this.m_strStorageSubFolder;
            }
            set
            {
                this.m_strStorageSubFolder = value;
            }
        }

        [System.Xml.Serialization.XmlElement("storage_folder")]
        public string StorageFolder
        {
            get
            {
                return this.m_strStorageFolder;
            }
            set
            {
                this.m_strStorageFolder = value;
            }
        }

        /// <summary>
        /// Unlike in the folder class, FileName here maps to file_name and to its own m_strFileName
        /// field.
        /// </summary>
        [System.Xml.Serialization.XmlElement("file_name")]
        public string FileName
        {
            get
            {
                return this.m_strFileName;
            }
            set
            {
                this.m_strFileName = value;
            }
        }

        [System.Xml.Serialization.XmlElement("save_time")]
        public string SaveTime
        {
            get
            {
                return this.m_strSaveTime;
            }
            set
            {
                this.m_strSaveTime = value;
            }
        }

        [System.Xml.Serialization.XmlElement("modified_time")]
        public string ModifiedTime
        {
            get
            {
                return this.m_strModifiedTime;
            }
            set
            {
                this.m_strModifiedTime = value;
            }
        }

        [System.Xml.Serialization.XmlElement("file_size")]
        public string FileSize
        {
            get
            {
                return this.m_strFileSize;
            }
            set
            {
                this.m_strFileSize = value;
            }
        }

        [System.Xml.Serialization.XmlElement("extension")]
        public string Extension
        {
            get
            {
                return this.m_strExtension;
            }
            set
            {
                this.m_strExtension = value;
            }
        }

        [System.Xml.Serialization.XmlElement("thumb_url")]
        public string ThumbUrl
        {
            get
            {
                return this.m_strThumbUrl;
            }
            set
            {
                this.m_strThumbUrl = value;
            }
        }

        [System.Xml.Serialization.XmlElement("preview_url")]
        public string PreviewUrl
        {
            get
            {
                return this.m_strPreviewUrl;
            }
            set
            {
                this.m_strPreviewUrl = value;
            }
        }

        [System.Xml.Serialization.XmlElement("nickname")]
        public string Nickname
        {
            get
            {
                return this.m_strNickname;
            }
            set
            {
                this.m_strNickname = value;
            }
        }

        [System.Xml.Serialization.XmlElement("login_id")]
        public string LoginId
        {
            get
            {
                return this.m_strLoginId;
            }
            set
            {
                this.m_strLoginId = value;
            }
        }

        [System.Xml.Serialization.XmlElement("auto_delete")]
        public string AutoDelete
        {
            get
            {
                return this.m_strAutoDelete;
            }
            set
            {
                this.m_strAutoDelete = value;
            }
        }

        [System.Xml.Serialization.XmlElement("auto_delete_propriety")]
        public string AutoDeletePropriety
        {
            get
            {
                return this.m_strAutoDeletePropriety;
            }
            set
            {
                this.m_strAutoDeletePropriety = value;
            }
        }

        [System.Xml.Serialization.XmlElement("count_start_date_set")]
        public string CountStartDateSet
        {
            get
            {
                return this.m_strCountStartDateSet;
            }
            set
            {
                this.m_strCountStartDateSet = value;
            }
        }

        [System.Xml.Serialization.XmlElement("count_start_date")]
        public string CountStartDate
        {
            get
            {
                return this.m_strCountStartDate;
            }
            set
            {
                this.m_strCountStartDate = value;
            }
        }

        [System.Xml.Serialization.XmlElement("auto_delete_date")]
        public string AutoDeleteDate
        {
            get
            {
                return this.m_strAutoDeleteDate;
            }
            set
            {
                this.m_strAutoDeleteDate = value;
            }
        }

        [System.Xml.Serialization.XmlElement("auto_delete_state")]
        public string AutoDeleteState
        {
            get
            {
                return this.m_strAutoDeleteState;
            }
            set
            {
                this.m_strAutoDeleteState = value;
            }
        }

        [System.Xml.Serialization.XmlElement("retention_period_unit")]
        public string RetentionPeriodUnit
        {
            get
            {
                return this.m_strRetentionPeriodUnit;
            }
            set
            {
                this.m_strRetentionPeriodUnit = value;
            }
        }

        [System.Xml.Serialization.XmlElement("retention_period")]
        public string RetentionPeriod
        {
            get
            {
                return this.m_strRetentionPeriod;
            }
            set
            {
                this.m_strRetentionPeriod = value;
            }
        }

        [System.Xml.Serialization.XmlElement("auto_delete_days")]
        public string AutoDeleteDays
        {
            get
            {
                return this.m_strAutoDeleteDays;
            }
            set
            {
                this.m_strAutoDeleteDays = value;
            }
        }

        /// <summary>
        /// Uses the same layout as the folder dump but with a "file:" header and the extra fields
        /// placed at their declaration positions. After storage_folder come file_name, save_time,
        /// modified_time, file_size and extension in that order, and preview_url comes right after
        /// thumb_url.
        /// </summary>
        public override string ToString()
        {
            string strText = null;

            // Starting from null, the first concatenation produces just the "file:" header line.
            strText = null;
            strText = strText + "file:\n";
            strText = strText + string.Format("account_id: {0}\n", m_strAccountId);
            strText = strText + string.Format("file_id: {0}\n", m_strFileId);
            strText = strText + string.Format("file_path: {0}\n", m_strFilePath);
            strText = strText + string.Format("file_id_path: {0}\n", m_strFileIdPath);
            strText = strText + string.Format("file_type: {0}\n", m_strFileType);
            strText = strText + string.Format("parent_file_type: {0}\n", m_strParentFileType);
            strText = strText + string.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
            strText = strText + string.Format("storage_folder: {0}\n", m_strStorageFolder);
            strText = strText + string.Format("file_name: {0}\n", m_strFileName);
            strText = strText + string.Format("save_time: {0}\n", m_strSaveTime);
            strText = strText + string.Format("modified_time: {0}\n", m_strModifiedTime);
            strText = strText + string.Format("file_size: {0}\n", m_strFileSize);
            strText = strText + string.Format("extension: {0}\n", m_strExtension);
            strText = strText + string.Format("thumb_url: {0}\n", m_strThumbUrl);
            strText = strText + string.Format("preview_url: {0}\n", m_strPreviewUrl);
            strText = strText + string.Format("nickname: {0}\n", m_strNickname);
            strText = strText + string.Format("login_id: {0}\n", m_strLoginId);
            strText = strText + string.Format("auto_delete: {0}\n", m_strAutoDelete);
            strText = strText + string.Format("auto_delete_propriety: {0}\n", m_strAutoDeletePropriety);
            strText = strText + string.Format("count_start_date_set: {0}\n", m_strCountStartDateSet);
            strText = strText + string.Format("count_start_date: {0}\n", m_strCountStartDate);
            strText = strText + string.Format("auto_delete_date: {0}\n", m_strAutoDeleteDate);
            strText = strText + string.Format("auto_delete_state: {0}\n", m_strAutoDeleteState);
            strText = strText + string.Format("retention_period_unit: {0}\n", m_strRetentionPeriodUnit);
            strText = strText + string.Format("retention_period: {0}\n", m_strRetentionPeriod);
            // Each value goes through string.Format, so a null field prints as "auto_delete_days:
            // " rather than throwing, exactly as in the folder dump.
            strText = strText + string.Format("auto_delete_days: {0}\n", m_strAutoDeleteDays);

            return (strText);
        }
    }

    /// <summary>
    /// Top of the mail user list reply. XmlRoot binds this class to a root element named response
    /// that holds a notification text and one users block. The create, edit, delete and withdrawal
    /// root classes in this namespace also use response as their root name, so the type handed to
    /// the serializer, not the XML itself, decides how a reply is read.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("response")]
    public class CAutoDeleteMailUserListRoot
    {
        private string m_strNotification;

        /// <summary>
        /// Stays null when the reply has no users element.
        /// </summary>
        private CAutoDeleteMailUserListUsers m_Users;

        [System.Xml.Serialization.XmlElement("notification")]
        public string Notification
        {
            get
            {
                return this.m_strNotification;
            }
            set
            {
                this.m_strNotification = value;
            }
        }

        [System.Xml.Serialization.XmlElement("users")]
        public CAutoDeleteMailUserListUsers Users
        {
            get
            {
                return this.m_Users;
            }
            set
            {
                this.m_Users = value;
            }
        }


        /// <summary>
        /// Passes m_Users as a Format argument instead of calling its ToString directly, so a
        /// missing users block prints an empty line rather than throwing. When the block is
        /// present, Format calls its ToString, which adds its own trailing newline before this
        /// "\n". For example, one user "a" with email "b" and notification "on" gives
        /// "response:\nnotification: on\nusers:\ncount: 1\nuser:\nuser_name: a\nemail: b\n\n".
        /// </summary>
        public override string ToString()
        {
            string strText = null;

            strText = null;
            strText = strText + "response:\n";
            strText = strText + string.Format("notification: {0}\n", m_strNotification);
            strText = strText + string.Format("{0}\n", m_Users);

            return (strText);
        }
    }
    /// <summary>
    /// Users block of the mail user list. Its count comes from an attribute on the users element
    /// itself, and each user child element becomes one list item.
    /// </summary>
    public class CAutoDeleteMailUserListUsers
    {
        /// <summary>
        /// The count is read from the count attribute as a decimal and stays 0 when the attribute
        /// is absent. Nothing here compares it with the number of list items, so the two can
        /// disagree.
        /// </summary>
        private decimal m_nCount;

        private List<CAutoDeleteMailUserListUser> m_lstUser;

        [System.Xml.Serialization.XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                return this.m_nCount;
            }
            set
            {
                this.m_nCount = value;
            }
        }

        /// <summary>
        /// XmlElement on a list property means the user elements sit directly inside users with no
        /// extra wrapper element. Each one is deserialized into one CAutoDeleteMailUserListUser, in
        /// document order.
        /// </summary>
        [System.Xml.Serialization.XmlElement("user")]
        public List<CAutoDeleteMailUserListUser> User
        {
            get
            {
                return this.m_lstUser;
            }
            set
            {
                this.m_lstUser = value;
            }
        }

        /// <summary>
        /// Writes the header and count, then appends each user's own dump in list order, with no
        /// separator beyond the newlines each dump already ends with.
        /// </summary>
        public override string ToString()
        {
            string strText = null;

            strText = null;
            strText = strText + "users:\n";
            // Format with no format provider uses the current culture, so a fractional count such
            // as 1.5 can print as 1,5 on some systems.
            strText = strText + string.Format("count: {0}\n", m_nCount);

            // The loop reads m_lstUser.Count directly, so the list must be assigned before
            // ToString is called. A users object built in code without setting User still has a
            // null list.
            for (int i = 0; i < m_lstUser.Count; i++)
            {
                CAutoDeleteMailUserListUser item = m_lstUser[i];

                strText = strText + item.ToString();
            }

            return (strText);
        }
    }
    /// <summary>
    /// One entry of the mail user list: a display name and an email address, both kept as plain
    /// text.
    /// </summary>
    public class CAutoDeleteMailUserListUser
    {
        private string m_strUserName;

        private string m_strEmail;

        [System.Xml.Serialization.XmlElement("user_name")]
        public string UserName
        {
            get
            {
                return this.m_strUserName;
            }
            set
            {
                this.m_strUserName = value;
            }
        }

        [System.Xml.Serialization.XmlElement("email")]
        public string Email
        {
            get
            {
                return this.m_strEmail;
            }
            set
            {
                this.m_strEmail = value;
            }
        }

        /// <summary>
        /// For example, UserName "a" with no email element gives "user:\nuser_name: a\nemail: \n".
        /// </summary>
        public override string ToString()
        {
            string strText = null;

            strText = null;
            strText = strText + "user:\n";
            strText = strText + string.Format("user_name: {0}\n", m_strUserName);
            strText = strText + string.Format("email: {0}\n", m_strEmail);

            return (strText);
        }
    }
}
