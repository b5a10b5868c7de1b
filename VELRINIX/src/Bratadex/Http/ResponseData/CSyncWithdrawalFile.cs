namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CSyncWithdrawalFile class.
    /// </summary>
    public class CSyncWithdrawalFile {

        /// <summary>
        /// Name holding the file id.
        /// </summary>
        private string m_strFileId = null;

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
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;

            // Starting from null is harmless because string concatenation in C# treats a null
            // operand as an empty string, so the first append yields just "file:\n".
            strRet = null;
            strRet += "file:\n";
            // Each field prints as "name: value" on its own line; a null field prints as an empty
            // value, for example "file_id: \n".
            strRet += string.Format("file_id: {0}\n", m_strFileId);
            strRet += string.Format("folder_name: {0}\n", m_strFolderName);
            // Capacities stay as the raw text from the reply, so they print exactly as the service
            // sent them and are never parsed as numbers here.
            strRet += string.Format("limit_capacity: {0}\n", m_strLimitCapacity);
            strRet += string.Format("used_capacity: {0}\n", m_strUsedCapacity);

            return strRet;
        }
    }
}
