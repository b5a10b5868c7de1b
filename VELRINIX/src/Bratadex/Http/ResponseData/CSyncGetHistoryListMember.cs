namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CSyncGetHistoryListMember class.
    /// </summary>
    public class CSyncGetHistoryListMember {

        /// <summary>
        /// Name that holds the ID.
        /// </summary>
        private string m_strAccountId = null;

        /// <summary>
        /// Name that holds the login ID.
        /// </summary>
        private string m_strLoginId = null;

        /// <summary>
        /// Name that holds the email.
        /// </summary>
        private string m_strEmail = null;

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        [XmlElement("account_id")]
        public string AccountId {
            get {
                return m_strAccountId;
            }
            set {
                m_strAccountId = value;
            }
        }


        /// <summary>
        /// Gets or sets the login ID.
        /// </summary>
        [XmlElement("login_id")]
        public string LoginId {
            get {
                return m_strLoginId;
            }
            set {
                m_strLoginId = value;
            }
        }


        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        [XmlElement("email")]
        public string Email {
            get {
                return m_strEmail;
            }
            set {
                m_strEmail = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;

            strRet = null;
            strRet += "member:\n";
            strRet += string.Format("account_id: {0}\n", m_strAccountId);
            strRet += string.Format("login_id: {0}\n", m_strLoginId);
            strRet += string.Format("email: {0}\n", m_strEmail);

            return strRet;
        }
    }
}
