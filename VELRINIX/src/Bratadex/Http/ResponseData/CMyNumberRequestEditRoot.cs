/*
 * Top level of an edit response, bound to a <response> root, with the same fields and element
 * names as the creation response. Title, purpose, the start and end dates and the comment are kept
 * as strings, and the employees element becomes a CMyNumberRequestEditEmployees. ToString prints
 * the scalar fields, then an "employees:" header followed by the nested list's output.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    // マイナンバー申請
    // 編集レスポンス
    // 出力用データ格納
    [XmlRoot("response")]
    public class CMyNumberRequestEditRoot
    {
        // マイナンバー申請件名
        private string m_strTitle;
        // マイナンバー申請用途
        private string m_strPurpose;
        // 利用開始日
        private string m_strRequestStart;
        // 利用終了日
        private string m_strRequestEnd;
        // 申請コメント
        private string m_strComment;
        // 対象者
        private CMyNumberRequestEditEmployees m_Employees;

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
            // The start date stays as text; no parsing means an invalid date is not caught here.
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

        // 申請コメント
        [XmlElement("comment")]
        public string Comment
        {
            // A missing comment element leaves null, which prints as an empty "comment: " line.
            get
            {
                return m_strComment;
            }
            set
            {
                m_strComment = value;
            }
        }

        // 対象者
        [XmlElement("employees")]
        public CMyNumberRequestEditEmployees Employees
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

        // 文字列表現
        public override string ToString()
        {
            string strResult = null;

            // += onto a null string acts as if it were empty, so the output begins with
            // "response:".
            strResult = null;
            strResult += "response:\n";
            strResult += string.Format("title: {0}\n", m_strTitle);
            strResult += string.Format("purpose: {0}\n", m_strPurpose);
            strResult += string.Format("request_start: {0}\n", m_strRequestStart);
            strResult += string.Format("request_end: {0}\n", m_strRequestEnd);
            strResult += string.Format("comment: {0}\n", m_strComment);
            // This header is added here because the edit list class writes none. Employees must
            // not be null, or the ToString call throws. With count 2, this adds
            // "employees:\ncount: 2\n" followed by two employee blocks.
            strResult += string.Format("employees:\n{0}", m_Employees.ToString());

            return strResult;
        }
    }

}
