/*
 * Gathers the employees element of an edit response: the count attribute and every employee child,
 * as XmlSerializer supplies them. ToString prints the count line and each entry's block in order,
 * and leaves the "employees:" header to CMyNumberRequestEditRoot.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{

    // マイナンバー申請
    // 編集レスポンス
    // 出力用データ格納
    public class CMyNumberRequestEditEmployees
    {
        // 対象者数
        private decimal m_nCount;
        // リクエスト（検索条件にHITしたレコード）
        private List<CMyNumberRequestEditEmployee> m_lstEmployee;

        // 対象者数
        [XmlAttribute("count")]
        public decimal Count
        {
            // Read from the count attribute as a decimal; absent means 0. It is independent of how
            // many entries the list holds.
            get
            {
                return m_nCount;
            }
            set
            {
                m_nCount = value;
            }
        }

        // リクエスト（検索条件にHITしたレコード）
        [XmlElement("employee")]
        public List<CMyNumberRequestEditEmployee> Employee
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
            CMyNumberRequestEditEmployee objRes = null;

            strResult = null;
            strResult += string.Format("count: {0}\n", m_nCount);
            // The list is read without a null check, so it must be set. An empty list produces
            // just the count line.
            for (i = 0; i < m_lstEmployee.Count; i++)
            {
                objRes = m_lstEmployee[i];
                strResult += objRes.ToString();
            }

            return strResult;
        }
    }

}
