namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CSyncGetHistoryListRoot class.
    /// </summary>
    [XmlRoot("response")]
    public class CSyncGetHistoryListRoot {

        /// <summary>
        /// Name of the members.
        /// </summary>
        private CSyncGetHistoryListMembers m_Members = null;

        /// <summary>
        /// Gets or sets the members.
        /// </summary>
        [XmlElement("members")]
        public CSyncGetHistoryListMembers Members {
            get {
                return m_Members;
            }
            set {
                m_Members = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;

            strRet = null;
            // Members must be non-null here, or this call throws a NullReferenceException.
            strRet += string.Format("response:\n{0}", m_Members.ToString());

            return strRet;
        }
    }
}
