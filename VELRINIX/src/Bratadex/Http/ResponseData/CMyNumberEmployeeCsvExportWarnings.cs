/*
 * Maps the warnings element of the export response: a count attribute and the warning children
 * collected into a list. Because the list uses XmlElement rather than XmlArray, the warning
 * elements sit directly under warnings with no extra wrapper. ToString prints the count and then
 * each warning's own text in list order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    public class CMyNumberEmployeeCsvExportWarnings{
        #region private変数
        /// <summary>
        /// Being decimal, the count attribute is parsed as a number by XmlSerializer; non-numeric
        /// text makes deserialization fail, and an absent attribute leaves zero.
        /// </summary>
        private decimal m_nCount;
        private List<CMyNumberEmployeeCsvExportWarning> m_lstWarning;
        #endregion
        #region プロパティ
        /// <summary>
        /// プロパティ count
        /// </summary>
        /// <returns>プロパティ count</returns>
        [XmlAttribute("count")]
        public decimal Count{
            get{
                var nResult = m_nCount;
                return nResult;
            }
            set{
                m_nCount = value;
            }
        }
        /// <summary>
        /// プロパティ warning
        /// </summary>
        /// <returns>プロパティ warning</returns>
        [XmlElement("warning")]
        public List<CMyNumberEmployeeCsvExportWarning> Warning{
            get{
                var lstResult = m_lstWarning;
                return lstResult;
            }
            set{
                m_lstWarning = value;
            }
        }
        #endregion
        #region override メソッド
        /// <summary>
        /// このインスタンスのオブジェクトの文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override string ToString(){
            string                                                strResult = null;
            int                                                   nCount;
            CMyNumberEmployeeCsvExportWarning  cWarning = null;

            strResult = null;
            strResult += "warnings:\n";
            // The printed count is the attribute value, not the list length, so the two can
            // differ, e.g. count 3 with two warnings still prints count: 3.
            strResult += string.Format("count: {0}\n", m_nCount);
            // The loop reads Warning.Count, so the list must be non-null; a null list throws
            // NullReferenceException here.
            for(nCount = 0; nCount < m_lstWarning.Count; nCount++){
                cWarning   = m_lstWarning[nCount];
                strResult += cWarning.ToString();
            }

            return strResult;
        }
        #endregion
    }
}
