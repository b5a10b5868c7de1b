/*
 * Reads the error report of an employee CSV import from a <response> reply. The root holds one
 * <errors> element with a count attribute and repeated <error> entries, each describing one failed
 * line. XmlSerializer fills the tree, and ToString walks it from root to leaf, each level
 * appending its lines and delegating to its children. Numeric elements are typed, so the
 * serializer parses them and rejects non-numeric text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    [XmlRoot("response")]
    public class CMyNumberEmployeeCsvImportRoot
    {
        /// <summary>
        /// Stays null if the reply has no &lt;errors&gt; element. ToString dereferences it, so it
        /// must be set before printing.
        /// </summary>
        private CMyNumberEmployeeCsvImportErrors m_Errors;

        [XmlElement("errors")]
        public CMyNumberEmployeeCsvImportErrors Errors
        {
            get
            {
                return m_Errors;
            }
            set
            {
                m_Errors = value;
            }
        }

        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "response:\n";
            strData += m_Errors.ToString();
            return strData;
        }
    }

    public class CMyNumberEmployeeCsvImportErrors
    {
        /// <summary>
        /// count is read as decimal, so "2" becomes 2m and prints as "2". It is the figure given in
        /// the reply, separate from the length of m_lstError.
        /// </summary>
        private decimal m_nCount;
        private List<CMyNumberEmployeeCsvImportError> m_lstError;

        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                return m_nCount;
            }
            set
            {
                m_nCount = value;
            }
        }

        /// <summary>
        /// Each &lt;error&gt; directly under &lt;errors&gt; becomes one entry, in document order.
        /// </summary>
        [XmlElement("error")]
        public List<CMyNumberEmployeeCsvImportError> Error
        {
            get
            {
                return m_lstError;
            }
            set
            {
                m_lstError = value;
            }
        }

        /// <summary>
        /// Prints "errors:", the count, then each error block in list order. The loop reads
        /// m_lstError.Count, so the list must be non-null.
        /// </summary>
        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "errors:\n";
            strData = strData + string.Format("count: {0}\n", m_nCount);
            for (int i = 0; i < m_lstError.Count; i++)
            {
                CMyNumberEmployeeCsvImportError error = m_lstError[i];
                strData += error.ToString();
            }
            return strData;
        }
    }

    /// <summary>
    /// One &lt;error&gt;. The int fields default to 0 when their element is absent, so a 0 cannot
    /// be told apart from a missing value, and non-integer text makes Deserialize throw.
    /// </summary>
    public class CMyNumberEmployeeCsvImportError
    {
        private int m_nErrorLine;
        private int m_nControlKind;
        private string m_strErrorKind;
        private int m_nErrorStatus;
        private string m_strFamilyNum;

        [XmlElement("error_line")]
        public int ErrorLine
        {
            get
            {
                return m_nErrorLine;
            }
            set
            {
                m_nErrorLine = value;
            }
        }

        [XmlElement("control_kind")]
        public int ControlKind
        {
            get
            {
                return m_nControlKind;
            }
            set
            {
                m_nControlKind = value;
            }
        }

        [XmlElement("error_kind")]
        public string ErrorKind
        {
            get
            {
                return m_strErrorKind;
            }
            set
            {
                m_strErrorKind = value;
            }
        }

        [XmlElement("error_status")]
        public int ErrorStatus
        {
            get
            {
                return m_nErrorStatus;
            }
            set
            {
                m_nErrorStatus = value;
            }
        }

        [XmlElement("family_num")]
        public string FamilyNum
        {
            get
            {
                return m_strFamilyNum;
            }
            set
            {
                m_strFamilyNum = value;
            }
        }

        /// <summary>
        /// A missing error_kind prints as "error_kind: ", while a missing int prints 0, for example
        /// "error_line: 0".
        /// </summary>
        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "error:\n";
            strData = strData + string.Format("error_line: {0}\n", m_nErrorLine);
            strData = strData + string.Format("control_kind: {0}\n", m_nControlKind);
            strData = strData + string.Format("error_kind: {0}\n", m_strErrorKind);
            strData = strData + string.Format("error_status: {0}\n", m_nErrorStatus);
            return strData;
        }
    }
}
