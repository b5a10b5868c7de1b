using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Reply of the terminal authentication: the id this terminal sends from now on.
    /// </summary>
    [XmlRoot("response")]
    public class CTerminalAuthRoot
    {
        private string m_strTerminalAuthId;

        /// <summary>
        /// 端末認証ID
        /// </summary>
        [XmlElement("terminal_auth_id")]
        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }
    }
}
