namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CMyNumberAuthListRoot class.
    /// </summary>
    [XmlRoot("response")]
    public class CMyNumberAuthListRoot {

        /// <summary>
        /// Name of the Users.
        /// </summary>
        private CMyNumberUsers m_Users = null;

        /// <summary>
        /// Gets or sets the Users.
        /// </summary>
        [XmlElement("users")]
        public CMyNumberUsers Users {
            get {
                return m_Users;
            }
            set {
                m_Users = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;

            strRet = null;
            // Users must be non-null, or this call throws.
            strRet += string.Format("response:\n{0}", m_Users.ToString());

            return strRet;
        }
    }
}
