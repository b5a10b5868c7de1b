/*
 * Binds a <response> reply that holds one data_id element to a string via XmlSerializer, and
 * prints it as "response:" plus "data_id: value". With no data_id element the value stays null and
 * prints empty.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    [XmlRoot("response")]
    public class CMyNumberEmployeeCsvListRoot
    {
        private string m_strDataId;

        [XmlElement("data_id")]
        public string DataId
        {
            get
            {
                return m_strDataId;
            }
            set
            {
                m_strDataId = value;
            }
        }

        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "response:\n";
            strData += string.Format("data_id: {0}\n", m_strDataId);
            return strData;
        }
    }
}
