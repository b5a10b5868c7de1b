namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;
    using System.Collections.Generic;


    /// <summary>
    /// The CSyncNotifyFolders class.
    /// </summary>
    public class CSyncNotifyFolders {

        /// <summary>
        /// Name that holds the number of.
        /// </summary>
        private decimal m_nCount = 0;

        /// <summary>
        /// Name of the folder.
        /// </summary>
        private List<CSyncNotifyFolder> m_lstFolder = null;

        /// <summary>
        /// Gets or sets the number of.
        /// </summary>
        [XmlAttribute("count")]
        public decimal Count {
            // Count is taken from the count attribute as sent and may differ from the number of
            // folder elements.
            get {
                return m_nCount;
            }
            set {
                m_nCount = value;
            }
        }


        /// <summary>
        /// Gets or sets the folder.
        /// </summary>
        [XmlElement("folder")]
        public List<CSyncNotifyFolder> Folder {
            get {
                return m_lstFolder;
            }
            set {
                m_lstFolder = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;
            int nLoop = 0;
            CSyncNotifyFolder pFolder = null;

            strRet = null;
            strRet += "folders:\n";
            strRet += string.Format("count: {0}\n", m_nCount);

            // The folder list stays null when the reply holds no folder elements.
            for (nLoop = 0; m_lstFolder != null && nLoop < m_lstFolder.Count; nLoop++) {

                pFolder = m_lstFolder[nLoop];
                strRet += pFolder.ToString();
            }

            return strRet;
        }
    }
}
