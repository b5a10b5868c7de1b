namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CAutoDeleteCsvRoot class.
    /// </summary>
    [XmlRoot("response")]
    public class CAutoDeleteCsvRoot {

        /// <summary>
        /// Name that holds the request ID.
        /// </summary>
        private string m_strRequestId = null;

        /// <summary>
        /// Name that holds the file name.
        /// </summary>
        private string m_strFileName = null;

        /// <summary>
        /// Gets or sets the request ID.
        /// </summary>
        [XmlElement("request_id")]
        public string RequestId {
            get {
                return m_strRequestId;
            }
            set {
                m_strRequestId = value;
            }
        }


        /// <summary>
        /// Gets or sets the file name.
        /// </summary>
        [XmlElement("file_name")]
        public string FileName {
            get {
                return m_strFileName;
            }
            set {
                m_strFileName = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;

            strRet = null;
            // Unlike the sync classes, this dump is written as XML-like tags, and the values are
            // not escaped, so a value holding "<" or "&" makes the text malformed as XML.
            strRet += "<response>\n";
            strRet += string.Format("<request_id>{0}</request_id>\n", m_strRequestId);
            strRet += string.Format("<file_name>{0}</file_name>\n", m_strFileName);
            strRet += "</response>\n";

            return strRet;
        }
    }
}
