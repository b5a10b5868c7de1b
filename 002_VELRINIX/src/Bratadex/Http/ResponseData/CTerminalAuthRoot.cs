using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Reply of the terminal authentication: the id this terminal sends from now on.
    /// </summary>
    [XmlRoot("response")]
    public class CTerminalAuthRoot
    {
        [XmlElement("terminal_auth_id")]
        public string TerminalAuthId { get; set; }
    }
}
