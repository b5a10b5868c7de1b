/*
 * Holds the parsed reply of a My Number subject lookup. XmlSerializer fills
 * CMyNumberEmployeeSubjectListRoot from a <response> root, turns its employees element into
 * CMyNumberEmployeeSubjects, and turns each repeated employee element into one
 * CMyNumberEmployeeSubject in that list. count and total come from attributes on the employees
 * element, not from child elements. Nothing is computed; the classes only keep what the serializer
 * assigns through their setters. ToString on the root calls down through the nested objects, so
 * one call prints the whole tree as "name: value" lines.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{

    // マイナンバー申請者対象取得レスポンス
    // 取得レスポンス
    // 出力用データ格納
    [XmlRoot("response")]
    public class CMyNumberEmployeeSubjectListRoot
    {
        // 対象者情報
        private CMyNumberEmployeeSubjects m_Employees;

        // 対象者情報
        [XmlElement("employees")]
        public CMyNumberEmployeeSubjects Employees
        {
            // Returns the stored object itself rather than a copy, so changes made through it show
            // up in this response and in its ToString output.
            get
            {
                return m_Employees;
            }
            set
            {
                m_Employees = value;
            }
        }

        // 文字列表現
        public override string ToString()
        {
            string strResult = null;
            
            strResult = null;
            // Appending with += to a null string treats null as empty, so the result starts with
            // "response:". No "employees:" header is added here because the nested ToString writes
            // its own. Employees must be set, since a null reference here throws
            // NullReferenceException.
            strResult += string.Format("response:\n{0}", m_Employees.ToString());

            return strResult;
        }
    }

    // マイナンバー申請者対象取得レスポンス
    // 対象者情報
    // 出力用データ格納
    public class CMyNumberEmployeeSubjects
    {
        // 取得件数
        private decimal m_nCount;
        // 検索条件でHIT数
        private decimal m_nTotal;
        // リクエスト（検索条件にHITしたレコード）
        private List<CMyNumberEmployeeSubject> m_lstEmployee;

        // 取得件数
        [XmlAttribute("count")]
        public decimal Count
        {
            // XmlSerializer parses the count attribute as a decimal. Text that is not a number
            // makes deserialization fail, and an absent attribute leaves the default 0.
            get
            {
                return m_nCount;
            }
            set
            {
                m_nCount = value;
            }
        }

        // 検索条件でHIT数
        [XmlAttribute("total")]
        public decimal Total
        {
            // Kept as received; nothing ties Total to Count or to the number of entries in the
            // list.
            get
            {
                return m_nTotal;
            }
            set
            {
                m_nTotal = value;
            }
        }

        // リクエスト（検索条件にHITしたレコード）
        [XmlElement("employee")]
        public List<CMyNumberEmployeeSubject> Employee
        {
            // With XmlElement on a List, each <employee> element directly inside <employees>
            // becomes one entry, in document order, with no wrapper element between them.
            get
            {
                return m_lstEmployee;
            }
            set
            {
                m_lstEmployee = value;
            }
        }

        // 文字列表現
        public override string ToString()
        {
            string strResult = null;
            int i;
            CMyNumberEmployeeSubject objRes = null;

            strResult = null;
            // This list class writes its own "employees:" header, unlike the creation and edit
            // lists.
            strResult += string.Format("employees:\n");
            strResult += string.Format("count: {0}\n", m_nCount);
            strResult += string.Format("total: {0}\n", m_nTotal);
            // The loop reads m_lstEmployee.Count directly, so the list must not be null. For count
            // 2, total 5 and two entries, the output is the "employees:", "count: 2" and "total:
            // 5" lines followed by the two employee blocks.
            for (i = 0; i < m_lstEmployee.Count; i++)
            {
                objRes = m_lstEmployee[i];
                strResult += objRes.ToString();
            }

            return strResult;
        }
    }

    // マイナンバー申請者対象取得レスポンス
    // 取得レスポンス単体
    // 出力用データ格納
    public class CMyNumberEmployeeSubject
    {
        // 被通知者ID
        private string m_strEmployeeId;
        // 被通知者ID区分 1:社員ID, 2:顧客ID、3:取引先ID
        private int m_nControlType;
        // 姓
        private string m_strLastName;
        // 名
        private string m_strFirstName;
        // 姓（フリガナ）
        private string m_strLastNameKana;
        // 名（フリガナ）
        private string m_strFirstNameKana;
        // 被通知者ID判別用番号
        private string m_strControlNumber;
        // 部署
        private string m_strDepartment;
        // メールアドレス
        private string m_strEmail;

        // 被通知者ID
        [XmlElement("employee_id")]
        public string EmployeeId
        {
            // An absent element leaves this null and an empty element gives an empty string;
            // nothing is trimmed or validated.
            get
            {
                return m_strEmployeeId;
            }
            set
            {
                m_strEmployeeId = value;
            }
        }

        // 被通知者ID区分 1:社員ID, 2:顧客ID、3:取引先ID
        [XmlElement("control_type")]
        public int ControlType
        {
            // The element text must parse as an int or deserialization fails. If the element is
            // absent, the value stays 0, which is none of the listed codes.
            get
            {
                return m_nControlType;
            }
            set
            {
                m_nControlType = value;
            }
        }

        // 姓
        [XmlElement("last_name")]
        public string LastName
        {
            get
            {
                return m_strLastName;
            }
            set
            {
                m_strLastName = value;
            }
        }

        // 名
        [XmlElement("first_name")]
        public string FirstName
        {
            get
            {
                return m_strFirstName;
            }
            set
            {
                m_strFirstName = value;
            }
        }

        // 姓（フリガナ）
        [XmlElement("last_name_kana")]
        public string LastNameKana
        {
            get
            {
                return m_strLastNameKana;
            }
            set
            {
                m_strLastNameKana = value;
            }
        }

        // 名（フリガナ）
        [XmlElement("first_name_kana")]
        public string FirstNameKana
        {
            get
            {
                return m_strFirstNameKana;
            }
            set
            {
                m_strFirstNameKana = value;
            }
        }

        // 被通知者ID判別用番号
        [XmlElement("control_number")]
        public string ControlNumber
        {
            get
            {
                return m_strControlNumber;
            }
            set
            {
                m_strControlNumber = value;
            }
        }

        // 部署
        [XmlElement("department")]
        public string Department
        {
            get
            {
                return m_strDepartment;
            }
            set
            {
                m_strDepartment = value;
            }
        }

        // メールアドレス
        [XmlElement("email")]
        public string Email
        {
            get
            {
                return m_strEmail;
            }
            set
            {
                m_strEmail = value;
            }
        }

        // 文字列表現
        public override string ToString()
        {
            string strResult = null;
            
            strResult = null;
            // A null field formats as empty text, so a missing value prints as its label with
            // nothing after the colon.
            strResult += "employee:\n";
            strResult += string.Format("employee_id: {0}\n", m_strEmployeeId);
            strResult += string.Format("control_type: {0}\n", m_nControlType);
            strResult += string.Format("last_name: {0}\n", m_strLastName);
            strResult += string.Format("first_name: {0}\n", m_strFirstName);
            strResult += string.Format("last_name_kana: {0}\n", m_strLastNameKana);
            strResult += string.Format("first_name_kana: {0}\n", m_strFirstNameKana);
            strResult += string.Format("control_number: {0}\n", m_strControlNumber);
            strResult += string.Format("department: {0}\n", m_strDepartment);
            // Every line, the last included, ends in a newline, so the blocks of several subjects
            // join cleanly inside the list output.
            strResult += string.Format("email: {0}\n", m_strEmail);

            return strResult;
        }

    }

}
