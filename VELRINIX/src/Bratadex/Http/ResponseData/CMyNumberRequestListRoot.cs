namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CMyNumberRequestListRoot class.
    /// </summary>
    [XmlRoot("response")]
    public class CMyNumberRequestListRoot {

        /// <summary>
        /// Name of the requests.
        /// </summary>
        private CMyNumberRequests m_Requests = null;

        /// <summary>
        /// Gets or sets the requests.
        /// </summary>
        [XmlElement("requests")]
        public CMyNumberRequests Requests {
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
            // Requests must be non-null, or this call throws a NullReferenceException.
            strRet += string.Format("response:\n{0}", m_Requests.ToString());

            return strRet;
        }
    }
}
