namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;
    using System.Collections.Generic;


    /// <summary>
    /// The CAutoDeleteCsvUpdateRequests class.
    /// </summary>
    public class CAutoDeleteCsvUpdateRequests {

        /// <summary>
        /// Name that holds the number of.
        /// </summary>
        private decimal m_nCount = 0;

        /// <summary>
        /// Name that holds the total number of.
        /// </summary>
        private decimal m_nTotal = 0;

        /// <summary>
        /// Name of the request.
        /// </summary>
        private List<CAutoDeleteCsvUpdateRequest> m_lstRequest = null;

        /// <summary>
        /// Gets or sets the number of.
        /// </summary>
        [XmlAttribute("count")]
        public decimal Count {
            get {
                return m_nCount;
            }
            set {
                m_nCount = value;
            }
        }


        /// <summary>
        /// Gets or sets the total number of.
        /// </summary>
        [XmlAttribute("total")]
        public decimal Total {
            get {
                return m_nTotal;
            }
            set {
                m_nTotal = value;
            }
        }


        /// <summary>
        /// Gets or sets the request.
        /// </summary>
        [XmlElement("request")]
        public List<CAutoDeleteCsvUpdateRequest> Request {
            get {
                return m_lstRequest;
            }
            set {
                m_lstRequest = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;
            int nLoop = 0;
            CAutoDeleteCsvUpdateRequest pRequest = null;

            strRet = null;
            // Count and total come from the reply attributes; for example count "2" with total
            // "10" prints as count="2" total="10".
            strRet += string.Format("<requests count=\"{0}\" total=\"{1}\">\n", m_nCount, m_nTotal);

            // The request list is used without a null check, so a reply with no request elements
            // can throw here.
            for (nLoop = 0; nLoop < m_lstRequest.Count; nLoop++) {

                pRequest = m_lstRequest[nLoop];
                strRet += pRequest.ToString();
            }

            strRet += "</requests>\n";

            return strRet;
        }
    }
}
