/*
 * Maps the generations element: the count attribute as text and the generation children as a list
 * placed directly under generations, because the list uses XmlElement. ToString wraps each
 * generation's own rendering in a generations element that repeats the count.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    public class CSecuritybackupFileInfoFileGenerations{
        #region private変数
        /// <summary>
        /// count is kept as the attribute text, not parsed, and nothing checks it against the list
        /// length.
        /// </summary>
        private string m_strCount;
        private List<CSecuritybackupFileInfoFileGeneration> m_lstGeneration;
        #endregion
        #region プロパティ
        /// <summary>
        /// プロパティ count
        /// </summary>
        /// <returns>プロパティ count</returns>
        [XmlAttribute("count")]
        public string Count{
            get{
                var strResult = m_strCount;
                return strResult;
            }
            set{
                m_strCount = value;
            }
        }
        /// <summary>
        /// プロパティ generation
        /// </summary>
        /// <returns>プロパティ generation</returns>
        [XmlElement("generation")]
        public List<CSecuritybackupFileInfoFileGeneration> Generation{
            get{
                var lstResult = m_lstGeneration;
                return lstResult;
            }
            set{
                m_lstGeneration = value;
            }
        }
        #endregion
        #region override メソッド
        /// <summary>
        /// このインスタンスのオブジェクトの文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override string ToString(){
            string                                       strResult = null;
            int                                          nCount;
            CSecuritybackupFileInfoFileGeneration cGeneration = null;

            strResult = null;
            // The count printed is the stored attribute text, e.g. count "2" with three
            // generations still prints count = "2".
            strResult += string.Format("<generations count = \"{0}\">\n", m_strCount);
            // The loop reads Generation.Count, so the list must be non-null; a null list throws
            // NullReferenceException here.
            for(nCount = 0; nCount < m_lstGeneration.Count; nCount++){
                cGeneration = m_lstGeneration[nCount];
                strResult += cGeneration.ToString();
            }
            strResult += "</generations>\n";

            return strResult;
        }
        #endregion
    }
}
