namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;
    using System.Collections.Generic;


    /// <summary>
    /// The CMyNumberUsers class.
    /// </summary>
    public class CMyNumberUsers {

        /// <summary>
        /// Name that holds the number of.
        /// </summary>
        private decimal m_nCount = 0;

        /// <summary>
        /// Name that holds the total number of.
        /// </summary>
        private decimal m_nTotal = 0;

        /// <summary>
        /// Name of the User.
        /// </summary>
        private List<CMyNumberUser> m_lstUser = null;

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
        /// Gets or sets the User.
        /// </summary>
        [XmlElement("user")]
        public List<CMyNumberUser> User {
            get {
                return m_lstUser;
            }
            set {
                m_lstUser = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;
            int nLoop = 0;
            CMyNumberUser pUser = null;

            strRet = null;
            strRet += "users:\n";
            strRet += string.Format("count: {0}\n", m_nCount);
            // Both count and total are printed; they are read from separate attributes and are not
            // checked against each other or the list.
            strRet += string.Format("total: {0}\n", m_nTotal);

            // The user list is read without a null check, so a reply with no user elements can
            // throw here.
            for (nLoop = 0; nLoop < m_lstUser.Count; nLoop++) {

                pUser = m_lstUser[nLoop];
                strRet += pUser.ToString();
            }

            return strRet;
        }
    }
}
