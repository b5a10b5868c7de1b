namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CSyncCheckIdRoot class.
    /// </summary>
    [XmlRoot("response")]
    public class CSyncCheckIdRoot {

        /// <summary>
        /// Name that holds the ID.
        /// </summary>
        private string m_strAccountId = null;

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
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;

            strRet = null;
            strRet += "response:\n";
            // Only the account id is printed; a null id gives "account_id: " with nothing after
            // it.
            strRet += string.Format("account_id: {0}\n", m_strAccountId);

            return strRet;
        }
    }
}
