/*
 * Holds the request list of a My Number request search reply. XmlSerializer fills
 * CMyNumberRequests from an element with count and total attributes and repeated request children,
 * and each request child becomes one CMyNumberRequest. CMyNumberRequest holds per-request values:
 * identifier, step, title, purpose, dates, creation time, two counts and two flags, with dates
 * kept as strings and the rest parsed as int. ToString on the list prints a "requests:" header and
 * the two counters, then calls each request's ToString in list order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{

    // マイナンバー申請取得
    // 出力用データ格納
    public class CMyNumberRequests
    {
        // 取得件数
        private decimal m_nCount;
        // 検索条件でHIT数
        private decimal m_nTotal;
        // リクエスト（検索条件にHITしたレコード）
        private List<CMyNumberRequest> m_lstRequest;

        // 取得件数
        [XmlAttribute("count")]
        public decimal Count
        {
            // Parsed from the count attribute as a decimal; a missing attribute leaves 0.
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
            // Taken from the total attribute as is; it is not compared with Count or with the list
            // length.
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
        [XmlElement("request")]
        public List<CMyNumberRequest> Request
        {
            // With XmlElement on a List, every <request> element directly inside the parent
            // becomes one entry, in document order, without a wrapper element.
            get
            {
                return m_lstRequest;
            }
            set
            {
                m_lstRequest = value;
            }
        }

        // 文字列表現
        public override string ToString()
        {
            string strResult = null;
            int i;
            CMyNumberRequest objReq = null;

            // += onto a null string treats it as empty, so the text begins with "requests:".
            strResult = null;
            strResult += "requests:\n";
            strResult += string.Format("count: {0}\n", m_nCount);
            strResult += string.Format("total: {0}\n", m_nTotal);
            // The list is read without a null check, so it must be set. For count 2, total 10 and
            // two requests, the output is the header, "count: 2", "total: 10" and two request
            // blocks.
            for (i = 0; i < m_lstRequest.Count; i++)
            {
                objReq = m_lstRequest[i];
                strResult += objReq.ToString();
            }

            return strResult;
        }

    }

    // マイナンバー申請取得
    // 取得レスポンス
    // 出力用データ格納
    public class CMyNumberRequest
    {
        // マイナンバー申請番号
        private string m_strRequestId;
        // 申請ステップ（マイナンバー申請状態）
        private int m_nRequestStep;
        // マイナンバー申請件名
        private string m_strTitle;
        // マイナンバー申請用途
        private string m_strPurpose;
        // 開始日（有効期間の開始日）
        private string m_strRequestStart;
        // 終了日（有効期間の終了日）
        private string m_strRequestEnd;
        // 作成日時
        private string m_strCreateDate;
        // 被通知対象者総数
        private int m_nRegistrationCount;
        // 取得時の有効な被通知者数
        private int m_nRequestCount;
        // マイナンバー申請取消フラグ
        private int m_nCancel;
        // 始末フラグ
        private int m_nCancelPropriety;

        // マイナンバー申請番号
        [XmlElement("request_id")]
        public string RequestId
        {
            // Kept as text; an absent element leaves null and an empty one gives an empty string.
            get
            {
                return m_strRequestId;
            }
            set
            {
                m_strRequestId = value;
            }
        }

        // 申請ステップ（マイナンバー申請状態）
        [XmlElement("request_step")]
        public int RequestStep
        {
            // No step meanings are defined here. Non-integer text fails deserialization and a
            // missing element gives 0.
            get
            {
                return m_nRequestStep;
            }
            set
            {
                m_nRequestStep = value;
            }
        }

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

        // 開始日（有効期間の開始日）
        [XmlElement("request_start")]
        public string RequestStart
        {
            // Date strings are stored unparsed, so no range or ordering between start and end is
            // checked.
            get
            {
                return m_strRequestStart;
            }
            set
            {
                m_strRequestStart = value;
            }
        }

        // 終了日（有効期間の終了日）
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

        // 作成日時
        [XmlElement("create_date")]
        public string CreateDate
        {
            get
            {
                return m_strCreateDate;
            }
            set
            {
                m_strCreateDate = value;
            }
        }

        // 被通知対象者総数
        [XmlElement("registration_count")]
        public int RegistrationCount
        {
            // Parsed as int and stored separately from RequestCount; nothing keeps either below or
            // equal to the other.
            get
            {
                return m_nRegistrationCount;
            }
            set
            {
                m_nRegistrationCount = value;
            }
        }

        // 取得時の有効な被通知者数
        [XmlElement("request_count")]
        public int RequestCount
        {
            get
            {
                return m_nRequestCount;
            }
            set
            {
                m_nRequestCount = value;
            }
        }

        // マイナンバー申請取消フラグ
        [XmlElement("cancel")]
        public int Cancel
        {
            // Any integer is accepted here, not only 0 or 1.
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
            // Stored as received and not checked against Cancel.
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

            // += onto null treats null as empty, so the block starts with "request:".
            strResult = null;
            strResult += "request:\n";
            strResult += string.Format("request_id: {0}\n", m_strRequestId);
            strResult += string.Format("request_step: {0}\n", m_nRequestStep);
            strResult += string.Format("title: {0}\n", m_strTitle);
            strResult += string.Format("purpose: {0}\n", m_strPurpose);
            strResult += string.Format("request_start: {0}\n", m_strRequestStart);
            strResult += string.Format("request_end: {0}\n", m_strRequestEnd);
            strResult += string.Format("create_date: {0}\n", m_strCreateDate);
            // The two counts print on adjacent lines, registration first, in the same order as the
            // fields.
            strResult += string.Format("registration_count: {0}\n", m_nRegistrationCount);
            strResult += string.Format("request_count: {0}\n", m_nRequestCount);
            strResult += string.Format("cancel: {0}\n", m_nCancel);
            // The trailing newline lets the list class append the next request block directly.
            strResult += string.Format("cancel_propriety: {0}\n", m_nCancelPropriety);

            return strResult;
        }
    }

}
