namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;
    using System.Collections.Generic;


    /// <summary>
    /// The CSyncGetFolderDetailMembers class.
    /// </summary>
    public class CSyncGetFolderDetailMembers {

        /// <summary>
        /// Name that holds the number of.
        /// </summary>
        private decimal m_nCount = 0;

        /// <summary>
        /// Name of the member.
        /// </summary>
        private List<CSyncGetFolderDetailMember> m_lstMember = null;

        /// <summary>
        /// Gets or sets the number of.
        /// </summary>
        [XmlAttribute("count")]
        public decimal Count {
            // Count comes from the count attribute and is never checked against the number of
            // member elements read.
            get {
                return m_nCount;
            }
            set {
                m_nCount = value;
            }
        }


        /// <summary>
        /// Gets or sets the member.
        /// </summary>
        [XmlElement("member")]
        public List<CSyncGetFolderDetailMember> Member {
            get {
                return m_lstMember;
            }
            set {
                m_lstMember = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;
            int nLoop = 0;
            CSyncGetFolderDetailMember pMember = null;

            strRet = null;
            strRet += "members:\n";
            strRet += string.Format("count: {0}\n", m_nCount);

            // The list is walked without a null check; when the reply has no member elements the
            // deserializer may leave it null and this loop throws.
            for (nLoop = 0; nLoop < m_lstMember.Count; nLoop++) {

                pMember = m_lstMember[nLoop];
                strRet += pMember.ToString();
            }

            return strRet;
        }
    }
}
