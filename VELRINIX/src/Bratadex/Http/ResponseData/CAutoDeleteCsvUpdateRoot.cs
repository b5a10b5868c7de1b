namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CAutoDeleteCsvUpdateRoot class.
    /// </summary>
    [XmlRoot("response")]
    public class CAutoDeleteCsvUpdateRoot {

        /// <summary>
        /// Name of the requests.
        /// </summary>
        private CAutoDeleteCsvUpdateRequests m_Requests = null;

        /// <summary>
        /// Gets or sets the requests.
        /// </summary>
        [XmlElement("requests")]
        public CAutoDeleteCsvUpdateRequests Requests {
            get {
                return m_Requests;
            }
            set {
                m_Requests = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;

            strRet = null;
            strRet += "<response>\n";
            // The requests element must be present, or this call throws before the closing tag is
            // added.
            strRet += m_Requests.ToString();
            strRet += "</response>\n";

            return strRet;
        }
    }
}
