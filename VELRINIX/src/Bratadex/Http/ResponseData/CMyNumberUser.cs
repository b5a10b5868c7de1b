namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CMyNumberUser class.
    /// </summary>
    public class CMyNumberUser {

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
        /// Name that holds the nickname.
        /// </summary>
        private string m_strNickname = null;

        /// <summary>
        /// Name that holds the my number auth.
        /// </summary>
        private int m_nMyNumberAuth = 0;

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
        /// Gets or sets the nickname.
        /// </summary>
        [XmlElement("nickname")]
        public string Nickname {
            get {
                return m_strNickname;
            }
            set {
                m_strNickname = value;
            }
        }


        /// <summary>
        /// Gets or sets the my number auth.
        /// </summary>
        [XmlElement("mynumber_auth")]
        public int MyNumberAuth {
            // This is an int, so the deserializer throws on mynumber_auth text that is not an
            // integer; a missing element leaves it at 0.
            get {
                return m_nMyNumberAuth;
            }
            set {
                m_nMyNumberAuth = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;

            strRet = null;
            strRet += "user:\n";
            strRet += string.Format("account_id: {0}\n", m_strAccountId);
            strRet += string.Format("login_id: {0}\n", m_strLoginId);
            strRet += string.Format("email: {0}\n", m_strEmail);
            strRet += string.Format("nickname: {0}\n", m_strNickname);
            // The int prints in the current culture's default format, for example "mynumber_auth:
            // 1".
            strRet += string.Format("mynumber_auth: {0}\n", m_nMyNumberAuth);

            return strRet;
        }
    }
}
