/*
 * Binds a <response> XML reply that holds one group_id element to a string through XmlSerializer,
 * and prints it back as two lines. If the element is absent the id stays null and prints as
 * "group_id: ".
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    [XmlRoot("response")]
    public class CAddressBookGroupRoot
    {
        private string m_strGroupId;

        [XmlElement("group_id")]
        public string GroupId
        {
            get
            {
                return m_strGroupId;
            }
            set
            {
                m_strGroupId = value;
            }
        }

        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "response:\n";
            strData += string.Format("group_id: {0}\n", m_strGroupId);
            return strData;
        }
    }
}
