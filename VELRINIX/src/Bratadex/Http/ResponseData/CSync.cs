/*
 * Holds the XML replies for folder create, edit and delete and for withdrawal. Each reply is read
 * through a root class bound to a response element that wraps one file element. The create and
 * edit trees have the same shape but separate types: a file record with id, name, two capacity
 * figures and a message, plus a members block whose count attribute and member list are filled
 * independently. The delete file record keeps only the id, the name and the two capacity figures.
 * Each ToString calls the level below it directly, so every level down to the member list must be
 * present before a create or edit root is printed.
 */
using System.Collections.Generic;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Root for the create-folder reply. Only the file child is bound, and XmlSerializer skips any
    /// other elements under response.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("response")]
    public class CSyncCreateFolderRoot
    {
        private CSyncCreateFolderFile m_File;

        [System.Xml.Serialization.XmlElement("file")]
        public CSyncCreateFolderFile File
        {
            get
            {
                return this.m_File;
            }
            set
            {
                this.m_File = value;
            }
        }

        /// <summary>
        /// Calls m_File.ToString() directly, so a reply with no file element leaves m_File null and
        /// this throws. When a file is present, the result is "response:" followed by the file
        /// dump.
        /// </summary>
        public override string ToString()
        {
            string strText = null;

            strText = null;
            strText = strText + string.Format("response:\n{0}", m_File.ToString());

            return (strText);
        }
    }
    /// <summary>
    /// File record returned after a folder is created: its id and name, the limit and used
    /// capacity, a message, and the members block.
    /// </summary>
    public class CSyncCreateFolderFile
    {
        private string m_strFileId;

        private string m_strFolderName;

        /// <summary>
        /// Both capacity figures are stored as the reply sends them, so comparing used against
        /// limit needs the caller to parse both first.
        /// </summary>
        private string m_strLimitCapacity;

        private string m_strUsedCapacity;

        private string m_strMessage;

        private CSyncCreateFolderMembers m_Members;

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

        [System.Xml.Serialization.XmlElement("folder_name")]
        public string FolderName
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

        [System.Xml.Serialization.XmlElement("limit_capacity")]
        public string LimitCapacity
        {
            get
            {
                return this.m_strLimitCapacity;
            }
            set
            {
                this.m_strLimitCapacity = value;
            }
        }

        [System.Xml.Serialization.XmlElement("used_capacity")]
        public string UsedCapacity
        {
            get
            {
                return this.m_strUsedCapacity;
            }
            set
            {
                this.m_strUsedCapacity = value;
            }
        }

        [System.Xml.Serialization.XmlElement("message")]
        public string Message
        {
            get
            {
                return this.m_strMessage;
            }
            set
            {
                this.m_strMessage = value;
            }
        }

        [System.Xml.Serialization.XmlElement("members")]
        public CSyncCreateFolderMembers Members
        {
            get
            {
                return this.m_Members;
            }
            set
            {
                this.m_Members = value;
            }
        }

        /// <summary>
        /// Writes the "file:" header and five labelled lines, then the members dump. A null string
        /// field prints as an empty value after its label.
        /// </summary>
        public override string ToString()
        {
            string strText = null;

            strText = null;
            strText = strText + "file:\n";
            strText = strText + string.Format("file_id: {0}\n", m_strFileId);
            strText = strText + string.Format("folder_name: {0}\n", m_strFolderName);
            strText = strText + string.Format("limit_capacity: {0}\n", m_strLimitCapacity);
            strText = strText + string.Format("used_capacity: {0}\n", m_strUsedCapacity);
            strText = strText + string.Format("message: {0}\n", m_strMessage);
            // Appends the members dump by calling its ToString directly, so the members element
            // must be present or this line throws. The member text follows the message line with
            // no blank line between them.
            strText = strText + m_Members.ToString();

            return (strText);
        }
    }
    /// <summary>
    /// Members block of the create reply. The count attribute and the member list are filled
    /// independently, so count 3 alongside two member elements is kept exactly as sent.
    /// </summary>
    public class CSyncCreateFolderMembers
    {
        private decimal m_nCount;

        private List<CSyncCreateFolderMember> m_lstMember;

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

        [System.Xml.Serialization.XmlElement("member")]
        public List<CSyncCreateFolderMember> Member
        {
            get
            {
                return this.m_lstMember;
            }
            set
            {
                this.m_lstMember = value;
            }
        }

        public override string ToString()
        {
            string strText = null;

            strText = null;
            strText = strText + "members:\n";
            // The decimal count is formatted with the current culture, like the count in the mail
            // user list.
            strText = strText + string.Format("count: {0}\n", m_nCount);

            // Reads m_lstMember.Count directly, so the member list must be assigned before this
            // runs.
            for (int i = 0; i < m_lstMember.Count; i++)
            {
                CSyncCreateFolderMember item = m_lstMember[i];

                strText = strText + item.ToString();
            }

            return (strText);
        }
    }
    public class CSyncCreateFolderMember
    {
        private string m_strLoginId;

        private string m_strEmail;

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
        /// For example, login "u1" with email "x" gives "member:\nlogin_id: u1\nemail: x\n".
        /// </summary>
        public override string ToString()
        {
            string strText = null;

            strText = null;
            strText = strText + "member:\n";
            strText = strText + string.Format("login_id: {0}\n", m_strLoginId);
            strText = strText + string.Format("email: {0}\n", m_strEmail);

            return (strText);
        }
    }

    /// <summary>
    /// Root for the edit-folder reply. Its tree has the same element names and ToString layout as
    /// the create reply but uses separate types, so changing one tree leaves the other unchanged.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("response")]
    public class CSyncEditFolderRoot
    {
        private CSyncEditFolderFile m_File;

        [System.Xml.Serialization.XmlElement("file")]
        public CSyncEditFolderFile File
        {
            get
            {
                return this.m_File;
            }
            set
            {
                this.m_File = value;
            }
        }

        /// <summary>
        /// Like the create root, this calls the file dump directly and therefore needs File to be
        /// set.
        /// </summary>
        public override string ToString()
        {
            string strText = null;

            strText = null;
            strText = strText + string.Format("response:\n{0}", m_File.ToString());

            return (strText);
        }
    }
    public class CSyncEditFolderFile
    {
        private string m_strFileId;

        private string m_strFolderName;

        private string m_strLimitCapacity;

        private string m_strUsedCapacity;

        private string m_strMessage;

        private CSyncEditFolderMembers m_Members;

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

        [System.Xml.Serialization.XmlElement("folder_name")]
        public string FolderName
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

        [System.Xml.Serialization.XmlElement("limit_capacity")]
        public string LimitCapacity
        {
            get
            {
                return this.m_strLimitCapacity;
            }
            set
            {
                this.m_strLimitCapacity = value;
            }
        }

        [System.Xml.Serialization.XmlElement("used_capacity")]
        public string UsedCapacity
        {
            get
            {
                return this.m_strUsedCapacity;
            }
            set
            {
                this.m_strUsedCapacity = value;
            }
        }

        [System.Xml.Serialization.XmlElement("message")]
        public string Message
        {
            get
            {
                return this.m_strMessage;
            }
            set
            {
                this.m_strMessage = value;
            }
        }

        [System.Xml.Serialization.XmlElement("members")]
        public CSyncEditFolderMembers Members
        {
            get
            {
                return this.m_Members;
            }
            set
            {
                this.m_Members = value;
            }
        }

        /// <summary>
        /// Prints the same labels in the same order as the create file record, ending with the
        /// members dump, which has to be non-null.
        /// </summary>
        public override string ToString()
        {
            string strText = null;

            strText = null;
            strText = strText + "file:\n";
            strText = strText + string.Format("file_id: {0}\n", m_strFileId);
            strText = strText + string.Format("folder_name: {0}\n", m_strFolderName);
            strText = strText + string.Format("limit_capacity: {0}\n", m_strLimitCapacity);
            strText = strText + string.Format("used_capacity: {0}\n", m_strUsedCapacity);
            strText = strText + string.Format("message: {0}\n", m_strMessage);
            strText = strText + m_Members.ToString();

            return (strText);
        }
    }
    /// <summary>
    /// Members block of the edit reply. The count attribute and the member list are not compared
    /// with each other.
    /// </summary>
    public class CSyncEditFolderMembers
    {
        private decimal m_nCount;

        private List<CSyncEditFolderMember> m_lstMember;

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

        [System.Xml.Serialization.XmlElement("member")]
        public List<CSyncEditFolderMember> Member
        {
            get
            {
                return this.m_lstMember;
            }
            set
            {
                this.m_lstMember = value;
            }
        }

        public override string ToString()
        {
            string strText = null;

            strText = null;
            strText = strText + "members:\n";
            strText = strText + string.Format("count: {0}\n", m_nCount);

            // Walks the member list by index, so a null list throws here. An empty list prints
            // only the header and the count.
            for (int i = 0; i < m_lstMember.Count; i++)
            {
                CSyncEditFolderMember item = m_lstMember[i];

                strText = strText + item.ToString();
            }

            return (strText);
        }
    }
    public class CSyncEditFolderMember
    {
        private string m_strLoginId;

        private string m_strEmail;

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

        public override string ToString()
        {
            string strText = null;

            strText = null;
            strText = strText + "member:\n";
            strText = strText + string.Format("login_id: {0}\n", m_strLoginId);
            strText = strText + string.Format("email: {0}\n", m_strEmail);

            return (strText);
        }
    }

    /// <summary>
    /// Root for the delete-folder reply, holding one file element.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("response")]
    public class CSyncDeleteFolderRoot
    {
        private CSyncDeleteFolderFile m_File;

        [System.Xml.Serialization.XmlElement("file")]
        public CSyncDeleteFolderFile File
        {
            get
            {
                return this.m_File;
            }
            set
            {
                this.m_File = value;
            }
        }

        public override string ToString()
        {
            string strText = null;

            strText = null;
            // A missing file element leaves m_File null, and this call then throws.
            strText = strText + string.Format("response:\n{0}", m_File.ToString());

            return (strText);
        }
    }
    /// <summary>
    /// The delete reply's file record has no message or members, only the id, the name and the two
    /// capacity figures. Its ToString formats strings only, so it cannot throw on missing elements.
    /// For example, a reply with just file_id 5 gives "file:\nfile_id: 5\nfolder_name:
    /// \nlimit_capacity: \nused_capacity: \n".
    /// </summary>
    public class CSyncDeleteFolderFile
    {
        private string m_strFileId;

        private string m_strFolderName;

        private string m_strLimitCapacity;

        private string m_strUsedCapacity;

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

        [System.Xml.Serialization.XmlElement("folder_name")]
        public string FolderName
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

        [System.Xml.Serialization.XmlElement("limit_capacity")]
        public string LimitCapacity
        {
            get
            {
                return this.m_strLimitCapacity;
            }
            set
            {
                this.m_strLimitCapacity = value;
            }
        }

        [System.Xml.Serialization.XmlElement("used_capacity")]
        public string UsedCapacity
        {
            get
            {
                return this.m_strUsedCapacity;
            }
            set
            {
                this.m_strUsedCapacity = value;
            }
        }

        public override string ToString()
        {
            string strText = null;

            strText = null;
            strText = strText + "file:\n";
            strText = strText + string.Format("file_id: {0}\n", m_strFileId);
            strText = strText + string.Format("folder_name: {0}\n", m_strFolderName);
            strText = strText + string.Format("limit_capacity: {0}\n", m_strLimitCapacity);
            strText = strText + string.Format("used_capacity: {0}\n", m_strUsedCapacity);

            return (strText);
        }
    }

    /// <summary>
    /// Root for the withdrawal reply, using the same response-wraps-file layout as the folder
    /// replies.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("response")]
    public class CSyncWithdrawalRoot
    {
        private CSyncWithdrawalFile m_File;

        [System.Xml.Serialization.XmlElement("file")]
        public CSyncWithdrawalFile File
        {
            get
            {
                return this.m_File;
            }
            set
            {
                this.m_File = value;
            }
        }

        /// <summary>
        /// Calls m_File.ToString() directly, so File has to be set before this reply is printed.
        /// </summary>
        public override string ToString()
        {
            string strText = null;

            strText = null;
            strText = strText + string.Format("response:\n{0}", m_File.ToString());

            return (strText);
        }
    }
}
