using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Reply of the version check: the newest version of the tool the service offers.
    /// </summary>
    [XmlRoot("response")]
    public class CVersionRoot
    {
        private string m_strVersion;

        /// <summary>
        /// バージョン
        /// </summary>
        [XmlElement("version")]
        public string Version
        {
            get { return m_strVersion; }
            set { m_strVersion = value; }
        }
    }
}
