/*
 * Stores one target person from a My Number request edit response, as XmlSerializer fills it from
 * an <employee> element. The fields and element names match the creation response entry one for
 * one, with strings kept as received and control_type parsed as an int. ToString writes an
 * "employee:" header and one "name: value" line per field, in a fixed order, and
 * CMyNumberRequestEditEmployees concatenates these blocks for its entries.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    // マイナンバー申請
    // 編集レスポンス
    // 出力用データ格納
    public class CMyNumberRequestEditEmployee
    {
        // 被通知者ID（社員ID・顧客ID・取引先ID）
        private string m_strEmployeeId;
        // 被通知者ID区分 1:社員ID, 2:顧客ID、3:取引先ID
        private int m_nControlType;
        // 被通知者ID判別用番号
        private string m_strControlNumber;
        // 部署
        private string m_strDepartment;
        // 姓
        private string m_strLastName;
        // 名
        private string m_strFirstName;
        // 姓（フリガナ）
        private string m_strLastNameKana;
        // 名（フリガナ）
        private string m_strFirstNameKana;
        // メールアドレス
        private string m_strEmail;

        // 被通知者ID（社員ID・顧客ID・取引先ID）
        [XmlElement("employee_id")]
        public string EmployeeId
        {
            // An absent element leaves this null and an empty one gives an empty string; no format
            // is imposed on the identifier.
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
            // Text in control_type that is not an int makes deserialization fail. A missing
            // element leaves 0, which is outside the listed codes.
            get
            {
                return m_nControlType;
            }
            set
            {
                m_nControlType = value;
            }
        }

        // 被通知者ID判別用番号
        [XmlElement("control_number")]
        public string ControlNumber
        {
            // Stored as text, so leading zeros are kept.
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

        // メールアドレス
        [XmlElement("email")]
        public string Email
        {
            // The address is stored without validation.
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

            // Concatenating onto null with += treats it as empty, so the result begins with
            // "employee:".
            strResult = null;
            strResult += "employee:\n";
            strResult += string.Format("employee_id: {0}\n", m_strEmployeeId);
            strResult += string.Format("control_type: {0}\n", m_nControlType);
            // The order is control_number, department, then the names, matching the creation entry
            // so both print identically for the same data.
            strResult += string.Format("control_number: {0}\n", m_strControlNumber);
            strResult += string.Format("department: {0}\n", m_strDepartment);
            // A null name prints as its label followed by nothing.
            strResult += string.Format("last_name: {0}\n", m_strLastName);
            strResult += string.Format("first_name: {0}\n", m_strFirstName);
            strResult += string.Format("last_name_kana: {0}\n", m_strLastNameKana);
            strResult += string.Format("first_name_kana: {0}\n", m_strFirstNameKana);
            // The final newline lets the next block start on its own line when the list class
            // joins them.
            strResult += string.Format("email: {0}\n", m_strEmail);

            return strResult;
        }
    }

}
