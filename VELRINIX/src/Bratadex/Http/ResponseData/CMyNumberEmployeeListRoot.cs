/*
 * Maps an XML reply whose root is <response> holding one <employees> element into objects through
 * System.Xml.Serialization, and turns the result back into a readable text dump. XmlSerializer
 * works down from CMyNumberEmployeeListRoot to CMyNumberEmployees. That level takes count and
 * total from attributes and fills a list of CMyNumberEmployee records from the repeated <employee>
 * children, one record per element in document order. Every value reaches a private field through
 * a public property setter, with no checks or conversion beyond what the serializer does itself.
 * Each ToString appends the ToString of the level below it, so the dump follows the same nesting
 * as the XML.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Root type for XmlSerializer, so the document element must be named response or
    /// deserialization fails. The only child it reads is employees; the serializer skips other
    /// child elements of response by default instead of failing.
    /// </summary>
    [XmlRoot("response")]
    public class CMyNumberEmployeeListRoot
    {
        /// <summary>
        /// <従業員></従業員>
        /// </summary>
        private CMyNumberEmployees m_Employees;

        /// <summary>
        /// Filled from the single &lt;employees&gt; child of &lt;response&gt;. If that element is
        /// absent the field keeps its default of null.
        /// </summary>
        [XmlElement("employees")]
        public CMyNumberEmployees Employees
        {
            get
            {
                CMyNumberEmployees value = m_Employees;
                return value;
            }
            set
            {
                m_Employees = value;
            }
        }
        /// <summary>
        /// Writes the response: heading and then the employees dump with no separator, because
        /// CMyNumberEmployees.ToString opens with its own employees: line. m_Employees must be set
        /// before this is called, since its ToString is invoked on it directly.
        /// </summary>
        public override string ToString()
        {
            string strRtn = null;

            strRtn = null;
            // strRtn starts as null, and in C# null plus a string gives just that string, so the
            // first append needs no empty-string seed.
            strRtn = strRtn + string.Format("response:\n{0}", m_Employees.ToString());

            return strRtn;
        }
    }

    /// <summary>
    /// Container for the employee list. count and total are stored exactly as sent and are never
    /// compared with the number of list entries, so Count can differ from Employee.Count.
    /// </summary>
    public class CMyNumberEmployees
    {
        /// <summary>
        /// <件数></件数>
        /// </summary>
        private decimal m_nCount;
        /// <summary>
        /// <総数></総数>
        /// </summary>
        private decimal m_nTotal;
        /// <summary>
        /// <従業員></従業員>
        /// </summary>
        private List<CMyNumberEmployee> m_lstEmployee;


        /// <summary>
        /// Read from the count attribute of &lt;employees&gt;, not from a child element. A missing
        /// attribute leaves 0, and text that is not a valid decimal makes the whole deserialization
        /// throw.
        /// </summary>
        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                decimal value = m_nCount;
                return value;
            }
            set
            {
                m_nCount = value;
            }
        }

        /// <summary>
        /// Read from the total attribute and stored apart from count. This code uses neither value
        /// as an index or a loop bound.
        /// </summary>
        [XmlAttribute("total")]
        public decimal Total
        {
            get
            {
                decimal value = m_nTotal;
                return value;
            }
            set
            {
                m_nTotal = value;
            }
        }

        /// <summary>
        /// XmlElement on a List collects every &lt;employee&gt; element found directly under
        /// &lt;employees&gt; into one entry each, in document order, with no wrapper element around
        /// them. Changing the name in the attribute changes which elements are gathered.
        /// </summary>
        [XmlElement("employee")]
        public List<CMyNumberEmployee> Employee
        {
            get
            {
                List<CMyNumberEmployee> value = m_lstEmployee;
                return value;
            }
            set
            {
                m_lstEmployee = value;
            }
        }

        /// <summary>
        /// Writes the employees: heading, the count and total lines, then each employee block in
        /// list order. For example, count 2, total 10 and two entries give employees:, count: 2,
        /// total: 10 and two employee: blocks, with every line ending in a newline. The list must
        /// not be null, because its Count is read before the first pass of the loop.
        /// </summary>
        public override string ToString()
        {
            string strRtn = null;
            int nCounter;
            CMyNumberEmployee cEmployee = null;

            strRtn = null;
            strRtn = strRtn + "employees:\n";
            strRtn = strRtn + string.Format("count: {0}\n", m_nCount);
            strRtn = strRtn + string.Format("total: {0}\n", m_nTotal);
            // Plain index loop over the list. An empty list leaves only the three heading lines.
            for(nCounter = 0;nCounter < m_lstEmployee.Count;nCounter = nCounter + 1)
            {
                cEmployee = m_lstEmployee[nCounter];
                strRtn = strRtn + cEmployee.ToString();
            }

            return strRtn;
        }
    }

    /// <summary>
    /// One &lt;employee&gt; element of the list reply, with each child element mapped to one
    /// private field through its property. String fields take the element text as it stands. Int
    /// fields are parsed by the serializer, so an empty or non-numeric element makes
    /// deserialization throw, while a missing element leaves 0.
    /// </summary>
    public class CMyNumberEmployee
    {
        /// <summary>
        /// <従業員ＩＤ></従業員ＩＤ>
        /// </summary>
        private string m_strEmployeeId;
        /// <summary>
        /// <家族ＩＤ></家族ＩＤ>
        /// </summary>
        private string m_strFamilyId;
        /// <summary>
        /// <制御タイプ></制御タイプ>
        /// </summary>
        private int m_nControlType;
        /// <summary>
        /// <制御種別></制御種別>
        /// </summary>
        private int m_nControlKind;
        /// <summary>
        /// <姓></姓>
        /// </summary>
        private string m_strLastName;
        /// <summary>
        /// <名></名>
        /// </summary>
        private string m_strFirstName;
        /// <summary>
        /// <姓かな></姓かな>
        /// </summary>
        private string m_strLastNameKana;
        /// <summary>
        /// <名かな></名かな>
        /// </summary>
        private string m_strFirstNameKana;
        /// <summary>
        /// <マイナンバー></マイナンバー>
        /// </summary>
        private string m_strMyNumber;
        /// <summary>
        /// <ステータス></ステータス>
        /// </summary>
        private int m_nMyNumberStatus;
        /// <summary>
        /// <日付></日付>
        /// </summary>
        private string m_strMyNumberDate;
        /// <summary>
        /// <マイナンバーファイル></マイナンバーファイル>
        /// </summary>
        private int m_nMyNumberFile;
        /// <summary>
        /// <本人確認書類ファイル></本人確認書類ファイル>
        /// </summary>
        private int m_nIdentityFile;
        /// <summary>
        /// <管理番号></管理番号>
        /// </summary>
        private string m_strControlNumber;
        /// <summary>
        /// <所属></所属>
        /// </summary>
        private string m_strDepartment;
        /// <summary>
        /// <住所></住所>
        /// </summary>
        private string m_strAddress;
        /// <summary>
        /// <Ｅメール></Ｅメール>
        /// </summary>
        private string m_strEmail;
        /// <summary>
        /// <従業員姓></従業員姓>
        /// </summary>
        private string m_strEmployeeLastName;
        /// <summary>
        /// <従業員名></従業員名>
        /// </summary>
        private string m_strEmployeeFirstName;


        [XmlElement("employee_id")]
        public string EmployeeId
        {
            get
            {
                string value = m_strEmployeeId;
                return value;
            }
            set
            {
                m_strEmployeeId = value;
            }
        }

        [XmlElement("family_id")]
        public string FamilyId
        {
            get
            {
                string value = m_strFamilyId;
                return value;
            }
            set
            {
                m_strFamilyId = value;
            }
        }

        /// <summary>
        /// Parsed as an int and stored unchanged; the code gives no meaning to particular values.
        /// </summary>
        [XmlElement("control_type")]
        public int ControlType
        {
            get
            {
                int value = m_nControlType;
                return value;
            }
            set
            {
                m_nControlType = value;
            }
        }

        [XmlElement("control_kind")]
        public int ControlKind
        {
            get
            {
                int value = m_nControlKind;
                return value;
            }
            set
            {
                m_nControlKind = value;
            }
        }

        [XmlElement("last_name")]
        public string LastName
        {
            get
            {
                string value = m_strLastName;
                return value;
            }
            set
            {
                m_strLastName = value;
            }
        }

        [XmlElement("first_name")]
        public string FirstName
        {
            get
            {
                string value = m_strFirstName;
                return value;
            }
            set
            {
                m_strFirstName = value;
            }
        }

        [XmlElement("last_name_kana")]
        public string LastNameKana
        {
            get
            {
                string value = m_strLastNameKana;
                return value;
            }
            set
            {
                m_strLastNameKana = value;
            }
        }

        [XmlElement("first_name_kana")]
        public string FirstNameKana
        {
            get
            {
                string value = m_strFirstNameKana;
                return value;
            }
            set
            {
                m_strFirstNameKana = value;
            }
        }
        [XmlElement("mynumber")]
        public string MyNumber
        {
            get
            {
                string value = m_strMyNumber;
                return value;
            }
            set
            {
                m_strMyNumber = value;
            }
        }

        /// <summary>
        /// An int in this reply; the single-employee reply keeps its employee_status as a string
        /// instead.
        /// </summary>
        [XmlElement("mynumber_status")]
        public int MyNumberStatus
        {
            get
            {
                int value = m_nMyNumberStatus;
                return value;
            }
            set
            {
                m_nMyNumberStatus = value;
            }
        }

        /// <summary>
        /// Kept as text rather than a DateTime, so whatever date format arrives passes through
        /// unparsed and unchecked.
        /// </summary>
        [XmlElement("mynumber_date")]
        public string MyNumberDate
        {
            get
            {
                string value = m_strMyNumberDate;
                return value;
            }
            set
            {
                m_strMyNumberDate = value;
            }
        }

        /// <summary>
        /// In this list reply the file entry is a single int. The single-employee reply maps the
        /// files as a structured mynumbers_files element instead.
        /// </summary>
        [XmlElement("mynumber_file")]
        public int MyNumberFile
        {
            get
            {
                int value = m_nMyNumberFile;
                return value;
            }
            set
            {
                m_nMyNumberFile = value;
            }
        }

        [XmlElement("identity_file")]
        public int IdentityFile
        {
            get
            {
                int value = m_nIdentityFile;
                return value;
            }
            set
            {
                m_nIdentityFile = value;
            }
        }

        [XmlElement("control_number")]
        public string ControlNumber
        {
            get
            {
                string value = m_strControlNumber;
                return value;
            }
            set
            {
                m_strControlNumber = value;
            }
        }

        [XmlElement("department")]
        public string Department
        {
            get
            {
                string value = m_strDepartment;
                return value;
            }
            set
            {
                m_strDepartment = value;
            }
        }

        [XmlElement("address")]
        public string Address
        {
            get
            {
                string value = m_strAddress;
                return value;
            }
            set
            {
                m_strAddress = value;
            }
        }

        [XmlElement("email")]
        public string Email
        {
            get
            {
                string value = m_strEmail;
                return value;
            }
            set
            {
                m_strEmail = value;
            }
        }

        /// <summary>
        /// Stored separately from last_name and first_name; no code here copies one into the other.
        /// </summary>
        [XmlElement("employee_last_name")]
        public string EmployeeLastName
        {
            get
            {
                string value = m_strEmployeeLastName;
                return value;
            }
            set
            {
                m_strEmployeeLastName = value;
            }
        }

        [XmlElement("employee_first_name")]
        public string EmployeeFirstName
        {
            get
            {
                string value = m_strEmployeeFirstName;
                return value;
            }
            set
            {
                m_strEmployeeFirstName = value;
            }
        }

        /// <summary>
        /// Lists all nineteen fields under an employee: heading, one per line, in declaration
        /// order, with the XML element names as labels. A null string field prints as nothing after
        /// the colon, because string.Format turns a null argument into an empty string.
        /// </summary>
        public override string ToString()
        {
            string strRtn = null;

            strRtn = null;
            strRtn = strRtn + "employee:\n";
            strRtn = strRtn + string.Format("employee_id: {0}\n", m_strEmployeeId);
            strRtn = strRtn + string.Format("family_id: {0}\n", m_strFamilyId);
            strRtn = strRtn + string.Format("control_type: {0}\n", m_nControlType);
            strRtn = strRtn + string.Format("control_kind: {0}\n", m_nControlKind);
            strRtn = strRtn + string.Format("last_name: {0}\n", m_strLastName);
            strRtn = strRtn + string.Format("first_name: {0}\n", m_strFirstName);
            strRtn = strRtn + string.Format("last_name_kana: {0}\n", m_strLastNameKana);
            strRtn = strRtn + string.Format("first_name_kana: {0}\n", m_strFirstNameKana);
            strRtn = strRtn + string.Format("mynumber: {0}\n", m_strMyNumber);
            strRtn = strRtn + string.Format("mynumber_status: {0}\n", m_nMyNumberStatus);
            strRtn = strRtn + string.Format("mynumber_date: {0}\n", m_strMyNumberDate);
            strRtn = strRtn + string.Format("mynumber_file: {0}\n", m_nMyNumberFile);
            strRtn = strRtn + string.Format("identity_file: {0}\n", m_nIdentityFile);
            strRtn = strRtn + string.Format("control_number: {0}\n", m_strControlNumber);
            strRtn = strRtn + string.Format("department: {0}\n", m_strDepartment);
            strRtn = strRtn + string.Format("address: {0}\n", m_strAddress);
            strRtn = strRtn + string.Format("email: {0}\n", m_strEmail);
            strRtn = strRtn + string.Format("employee_last_name: {0}\n", m_strEmployeeLastName);
            strRtn = strRtn + string.Format("employee_first_name: {0}\n", m_strEmployeeFirstName);

            return strRtn;
        }
    }
}
