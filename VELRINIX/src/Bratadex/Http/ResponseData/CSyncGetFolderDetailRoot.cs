namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CSyncGetFolderDetailRoot class.
    /// </summary>
    [XmlRoot("response")]
    public class CSyncGetFolderDetailRoot {

        /// <summary>
        /// Name that holds the file.
        /// </summary>
        private CSyncGetFolderDetailFile m_File = null;

        /// <summary>
        /// Gets or sets the file.
        /// </summary>
        [XmlElement("file")]
        public CSyncGetFolderDetailFile File {
            get {
                return m_File;
            }
            set {
                m_File = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;

            strRet = null;
            // The nested file is printed through its own ToString, which throws a
            // NullReferenceException when the reply held no file element.
            strRet += string.Format("response:\n{0}", m_File.ToString());

            return strRet;
        }
    }
}
