using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Reply of the registration: the account's new login id and mail address.
    /// </summary>
    [XmlRoot("response")]
    public class CRegistrationRoot
    {
        [XmlElement("login_id")]
        public string LoginId { get; set; }

        [XmlElement("email")]
        public string Email { get; set; }
    }
}
