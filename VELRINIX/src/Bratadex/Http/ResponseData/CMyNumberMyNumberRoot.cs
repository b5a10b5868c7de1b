/*
 * Binds a <response> reply that holds one mynumber element to a string via XmlSerializer. The
 * value is kept as raw text, and ToString prints it in full after a "response:" line.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    [XmlRoot("response")]
    public class CMyNumberMyNumberRoot
    {
        private string m_strMyNumber;

        [XmlElement("mynumber")]
        public string MyNumber
        {
            get
            {
                return m_strMyNumber;
            }
            set
            {
                m_strMyNumber = value;
            }
        }

        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "response:\n";
            strData += string.Format("mynumber: {0}\n", m_strMyNumber);
            return strData;
        }
    }
}
