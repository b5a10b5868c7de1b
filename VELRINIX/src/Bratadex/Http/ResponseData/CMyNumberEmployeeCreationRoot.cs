/*
 * Binds a <response> reply that holds one employee_id element to a string through XmlSerializer,
 * and prints it as two lines. With the element absent the id stays null and prints as
 * "employee_id: ".
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    [XmlRoot("response")]
    public class CMyNumberEmployeeCreationRoot
    {
        private string m_strEmployeeId;

        [XmlElement("employee_id")]
        public string EmployeeId
        {
            get
            {
                return m_strEmployeeId;
            }
            set
            {
                m_strEmployeeId = value;
            }
        }

        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "response:\n";
            strData += string.Format("employee_id: {0}\n", m_strEmployeeId);
            return strData;
        }
    }
}
