using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Reply of the version check: the newest version of the tool the service offers.
    /// </summary>
    [XmlRoot("response")]
    public class CVersionRoot
    {
        [XmlElement("version")]
        public string Version { get; set; }
    }
}
