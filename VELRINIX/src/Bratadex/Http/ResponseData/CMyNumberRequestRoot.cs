/*
 * Top level of a My Number request lookup response, bound to a <response> root. Besides the title,
 * purpose, dates and comment it adds a creation date, an integer request step, two integer flags
 * and the nested employees object. Dates and the creation timestamp stay as strings, and the
 * integers must parse as int. ToString prints the scalar fields, then the employees section, then
 * the two flag lines.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    // マイナンバー申請取得
    // 取得レスポンス
    // 出力用データ格納
    [XmlRoot("response")]
    public class CMyNumberRequestRoot
    {
        // マイナンバー申請件名
        private string m_strTitle;
        // マイナンバー申請用途
        private string m_strPurpose;
        // 利用開始日
        private string m_strRequestStart;
        // 利用終了日
        private string m_strRequestEnd;
        // 差戻しコメント
        private string m_strComment;
        // 作成日時
        private string m_strCreateDate;
        // 申請ステップ（マイナンバー申請状態）
        private int m_nRequestStep;
        // 対象者
        private CMyNumberRequestEmployees m_Employees;
        // マイナンバー申請取消フラグ
        private int m_nCancel;
        // 始末フラグ
        private int m_nCancelPropriety;

        // マイナンバー申請件名
        [XmlElement("title")]
        public string Title
        {
            get
            {
                return m_strTitle;
            }
            set
            {
                m_strTitle = value;
            }
        }

        // マイナンバー申請用途
        [XmlElement("purpose")]
        public string Purpose
        {
            get
            {
                return m_strPurpose;
            }
            set
            {
                m_strPurpose = value;
            }
        }

        // 利用開始日
        [XmlElement("request_start")]
        public string RequestStart
        {
            // Date text is passed through unparsed, so its format is whatever the response
            // contains.
            get
            {
                return m_strRequestStart;
            }
            set
            {
                m_strRequestStart = value;
            }
        }

        // 利用終了日
        [XmlElement("request_end")]
        public string RequestEnd
        {
            get
            {
                return m_strRequestEnd;
            }
            set
            {
                m_strRequestEnd = value;
            }
        }

        // 差戻しコメント
        [XmlElement("comment")]
        public string Comment
        {
            get
            {
                return m_strComment;
            }
            set
            {
                m_strComment = value;
            }
        }

        // 作成日時
        [XmlElement("create_date")]
        public string CreateDate
        {
            // Also kept as a string; it is not converted to a DateTime.
            get
            {
                return m_strCreateDate;
            }
            set
            {
                m_strCreateDate = value;
            }
        }

        // 申請ステップ（マイナンバー申請状態）
        [XmlElement("request_step")]
        public int RequestStep
        {
            // No step values are defined here. A missing element leaves 0, and non-integer text
            // fails deserialization.
            get
            {
                return m_nRequestStep;
            }
            set
            {
                m_nRequestStep = value;
            }
        }

        // 対象者
        [XmlElement("employees")]
        public CMyNumberRequestEmployees Employees
        {
            get
            {
                return m_Employees;
            }
            set
            {
                m_Employees = value;
            }
        }

        // マイナンバー申請取消フラグ
        [XmlElement("cancel")]
        public int Cancel
        {
            // Stored as an int and not limited to 0 or 1; an absent element gives 0.
            get
            {
                return m_nCancel;
            }
            set
            {
                m_nCancel = value;
            }
        }

        // 始末フラグ
        [XmlElement("cancel_propriety")]
        public int CancelPropriety
        {
            // Stored as parsed and not checked against Cancel.
            get
            {
                return m_nCancelPropriety;
            }
            set
            {
                m_nCancelPropriety = value;
            }
        }

        // 文字列表現
        public override string ToString()
        {
            string strResult = null;

            // += onto null behaves as if it were empty, so output starts with "response:".
            strResult = null;
            strResult += "response:\n";
            strResult += string.Format("title: {0}\n", m_strTitle);
            strResult += string.Format("purpose: {0}\n", m_strPurpose);
            strResult += string.Format("request_start: {0}\n", m_strRequestStart);
            strResult += string.Format("request_end: {0}\n", m_strRequestEnd);
            strResult += string.Format("comment: {0}\n", m_strComment);
            strResult += string.Format("create_date: {0}\n", m_strCreateDate);
            strResult += string.Format("request_step: {0}\n", m_nRequestStep);
            // The header is written here because CMyNumberRequestEmployees prints none. Employees
            // must be non-null or this call throws. The nested output ends in a newline, even with
            // an empty list ("total: n\n"), so the cancel line that follows starts on its own
            // line.
            strResult += string.Format("employees:\n{0}", m_Employees.ToString());
            strResult += string.Format("cancel: {0}\n", m_nCancel);
            // The flags come after the employees block, so they appear last in the text even
            // though they are top-level fields.
            strResult += string.Format("cancel_propriety: {0}\n", m_nCancelPropriety);

            return strResult;
        }
    }

}
