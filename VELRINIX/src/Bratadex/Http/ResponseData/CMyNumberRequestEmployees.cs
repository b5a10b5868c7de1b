/*
 * Gathers the employees element of a request lookup response: the count and total attributes and
 * every employee child, as XmlSerializer supplies them. ToString prints the count and total lines
 * and then each entry's block, and leaves the "employees:" header to CMyNumberRequestRoot.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{

    // マイナンバー申請取得
    // 取得レスポンス
    // 出力用データ格納
    public class CMyNumberRequestEmployees
    {
        // 取得件数
        private decimal m_nCount;
        // 検索条件でHIT数
        private decimal m_nTotal;
        // リクエスト（検索条件にHITしたレコード）
        private List<CMyNumberRequestEmployee> m_lstEmployee;

        // 取得件数
        [XmlAttribute("count")]
        public decimal Count
        {
            // Parsed from the count attribute as a decimal; an absent attribute gives 0.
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
            // Parsed from the total attribute. Nothing relates it to Count or to the list size.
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
        public List<CMyNumberRequestEmployee> Employee
        {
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
            CMyNumberRequestEmployee objRes = null;

            strResult = null;
            strResult += string.Format("count: {0}\n", m_nCount);
            strResult += string.Format("total: {0}\n", m_nTotal);
            // The list must be set, since Count is read directly. For count 1, total 3 and one
            // entry, the output is "count: 1\ntotal: 3\n" followed by that employee's block.
            for (i = 0; i < m_lstEmployee.Count; i++)
            {
                objRes = m_lstEmployee[i];
                strResult += objRes.ToString();
            }

            return strResult;
        }
    }

}
