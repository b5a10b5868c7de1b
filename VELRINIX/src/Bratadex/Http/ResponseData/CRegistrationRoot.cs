using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Reply of the registration: the account's new login id and mail address.
    /// </summary>
    [XmlRoot("response")]
    public class CRegistrationRoot
    {
        private string m_strLoginId;
        private string m_strEmail;

        /// <summary>
        /// ログインID
        /// </summary>
        [XmlElement("login_id")]
        public string LoginId
        {
            get { return m_strLoginId; }
            set { m_strLoginId = value; }
        }

        /// <summary>
        /// メールアドレス
        /// </summary>
        [XmlElement("email")]
        public string Email
        {
            get { return m_strEmail; }
            set { m_strEmail = value; }
        }
    }
}
