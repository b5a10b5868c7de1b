namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CSyncNotifyRoot class.
    /// </summary>
    [XmlRoot("response")]
    public class CSyncNotifyRoot {

        /// <summary>
        /// Name of the folders.
        /// </summary>
        private CSyncNotifyFolders m_Folders = null;

        /// <summary>
        /// Gets or sets the folders.
        /// </summary>
        [XmlElement("folders")]
        public CSyncNotifyFolders Folders {
            get {
                return m_Folders;
            }
            set {
                m_Folders = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;

            strRet = null;
            // The folders element must be present, because a null here throws before any text is
            // returned.
            strRet += string.Format("response:\n{0}", m_Folders.ToString());

            return strRet;
        }
    }
}
