/*
 * Maps a <response> reply into objects: title, purpose, request_start, request_end and comment as
 * plain text, plus an <employees> block listing employees. CMyNumberRequestDeleteRoot owns one
 * CMyNumberRequestDeleteEmployees, which holds a count attribute and a list built from repeated
 * <employee> elements, one CMyNumberRequestDeleteEmployee each. ToString on the root writes the
 * text fields and then appends the list's ToString, which appends each employee's.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using Bratadex.Http;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Root type named response; the serializer reads the five text elements and the employees
    /// block and skips any other children.
    /// </summary>
    [XmlRoot("response")]
    public class CMyNumberRequestDeleteRoot
    {
        /// <summary>
        /// <タイトル></タイトル>
        /// </summary>
        private string m_strTitle;
        /// <summary>
        /// <申請理由></申請理由>
        /// </summary>
        private string m_strPurpose;
        /// <summary>
        /// <申請開始日></申請開始日>
        /// </summary>
        private string m_strRequestStart;
        /// <summary>
        /// <申請締切日></申請締切日>
        /// </summary>
        private string m_strRequestEnd;
        /// <summary>
        /// <コメント></コメント>
        /// </summary>
        private string m_strComment;
        /// <summary>
        /// <従業員></従業員>
        /// </summary>
        private CMyNumberRequestDeleteEmployees m_Employees;



        [XmlElement("title")]
        public string Title
        {
            get
            {
                string value = m_strTitle;
                return value;
            }
            set
            {
                m_strTitle = value;
            }
        }

        [XmlElement("purpose")]
        public string Purpose
        {
            get
            {
                string value = m_strPurpose;
                return value;
            }
            set
            {
                m_strPurpose = value;
            }
        }

        /// <summary>
        /// The start and end dates are both kept as strings, so they are neither parsed nor
        /// compared with each other.
        /// </summary>
        [XmlElement("request_start")]
        public string RequestStart
        {
            get
            {
                string value = m_strRequestStart;
                return value;
            }
            set
            {
                m_strRequestStart = value;
            }
        }

        [XmlElement("request_end")]
        public string RequestEnd
        {
            get
            {
                string value = m_strRequestEnd;
                return value;
            }
            set
            {
                m_strRequestEnd = value;
            }
        }

        [XmlElement("comment")]
        public string Comment
        {
            get
            {
                string value = m_strComment;
                return value;
            }
            set
            {
                m_strComment = value;
            }
        }

        /// <summary>
        /// Filled from the single &lt;employees&gt; child; if it is absent this stays null.
        /// </summary>
        [XmlElement("employees")]
        public CMyNumberRequestDeleteEmployees Employees
        {
            get
            {
                CMyNumberRequestDeleteEmployees value = m_Employees;
                return value;
            }
            set
            {
                m_Employees = value;
            }
        }

        /// <summary>
        /// Unlike the list reply, this root writes the employees: label itself, because
        /// CMyNumberRequestDeleteEmployees.ToString starts straight with count:. m_Employees must
        /// be set before this is called, since its ToString is invoked directly.
        /// </summary>
        public override string ToString()
        {
            string strRtn = null;

            strRtn = null;
            strRtn = strRtn + "response:\n";
            strRtn = strRtn + string.Format("title: {0}\n", m_strTitle);
            strRtn = strRtn + string.Format("purpose: {0}\n", m_strPurpose);
            strRtn = strRtn + string.Format("request_start: {0}\n", m_strRequestStart);
            strRtn = strRtn + string.Format("request_end: {0}\n", m_strRequestEnd);
            strRtn = strRtn + string.Format("comment: {0}\n", m_strComment);
            strRtn = strRtn + string.Format("employees:\n{0}", m_Employees.ToString());

            return strRtn;
        }
    }

    /// <summary>
    /// Only a count attribute here, with no total, plus the employee list. Count is stored as sent
    /// and not checked against the list length.
    /// </summary>
    public class CMyNumberRequestDeleteEmployees
    {
        /// <summary>
        /// <件数></件数>
        /// </summary>
        private decimal m_nCount;
        /// <summary>
        /// <従業員></従業員>
        /// </summary>
        private List<CMyNumberRequestDeleteEmployee> m_lstEmployee;


        /// <summary>
        /// From the count attribute; a missing attribute leaves 0, and a non-decimal value makes
        /// deserialization throw.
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
        /// Every &lt;employee&gt; directly under &lt;employees&gt; becomes one entry, in document
        /// order, with no wrapper element.
        /// </summary>
        [XmlElement("employee")]
        public List<CMyNumberRequestDeleteEmployee> Employee
        {
            get
            {
                List<CMyNumberRequestDeleteEmployee> value = m_lstEmployee;
                return value;
            }
            set
            {
                m_lstEmployee = value;
            }
        }

        /// <summary>
        /// Writes count: and then each employee block; the list must be non-null because its Count
        /// is read before the loop.
        /// </summary>
        public override string ToString()
        {
            string strRtn = null;
            int nCounter;
            CMyNumberRequestDeleteEmployee cEmployee = null;

            strRtn = null;
            strRtn = strRtn + string.Format("count: {0}\n", m_nCount);
            // An empty list leaves just the count line.
            for(nCounter = 0;nCounter < m_lstEmployee.Count;nCounter = nCounter + 1)
            {
                cEmployee = m_lstEmployee[nCounter];
                strRtn = strRtn + cEmployee.ToString();
            }

            return strRtn;
        }
    }

    /// <summary>
    /// A reduced employee record: identifiers, names, department and email, but no my-number,
    /// status or file data.
    /// </summary>
    public class CMyNumberRequestDeleteEmployee
    {
        /// <summary>
        /// <従業員ＩＤ></従業員ＩＤ>
        /// </summary>
        private string m_strEmployeeId;
        /// <summary>
        /// <制御タイプ></制御タイプ>
        /// </summary>
        private int m_nControlType;
        /// <summary>
        /// <管理番号></管理番号>
        /// </summary>
        private string m_strControlNumber;
        /// <summary>
        /// <所属></所属>
        /// </summary>
        private string m_strDepartment;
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
        /// <Ｅメール></Ｅメール>
        /// </summary>
        private string m_strEmail;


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

        /// <summary>
        /// Parsed as an int. An empty or non-numeric element makes deserialization throw, while a
        /// missing one leaves 0.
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
        /// Writes employee: and the nine fields in declaration order, one per line; a null string
        /// prints as nothing after its label.
        /// </summary>
        public override string ToString()
        {
            string strRtn = null;

            strRtn = null;
            strRtn = strRtn + "employee:\n";
            strRtn = strRtn + string.Format("employee_id: {0}\n", m_strEmployeeId);
            strRtn = strRtn + string.Format("control_type: {0}\n", m_nControlType);
            strRtn = strRtn + string.Format("control_number: {0}\n", m_strControlNumber);
            strRtn = strRtn + string.Format("department: {0}\n", m_strDepartment);
            strRtn = strRtn + string.Format("last_name: {0}\n", m_strLastName);
            strRtn = strRtn + string.Format("first_name: {0}\n", m_strFirstName);
            strRtn = strRtn + string.Format("last_name_kana: {0}\n", m_strLastNameKana);
            strRtn = strRtn + string.Format("first_name_kana: {0}\n", m_strFirstNameKana);
            strRtn = strRtn + string.Format("email: {0}\n", m_strEmail);

            return strRtn;
        }
    }
}
