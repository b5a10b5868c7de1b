/*
 * Maps the tags element: a count attribute kept as text and the tag children gathered into a list
 * directly under tags. ToString wraps each tag's own rendering in a tags element showing that
 * count.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    public class CSecuritybackupFileInfoFileTags{
        #region private変数
        /// <summary>
        /// The count is the attribute text and is never compared with the list size.
        /// </summary>
        private string m_strCount;
        private List<CSecuritybackupFileInfoFileTag> m_lstTag;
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
        /// プロパティ tag
        /// </summary>
        /// <returns>プロパティ tag</returns>
        [XmlElement("tag")]
        public List<CSecuritybackupFileInfoFileTag> Tag{
            get{
                var lstResult = m_lstTag;
                return lstResult;
            }
            set{
                m_lstTag = value;
            }
        }
        #endregion
        #region override メソッド
        /// <summary>
        /// このインスタンスのオブジェクトの文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override string ToString(){
            string                                  strResult = null;
            int                                     nCount;
            CSecuritybackupFileInfoFileTag  cTag = null;

            strResult = null;
            strResult += string.Format("<tags count = \"{0}\">\n", m_strCount);
            // The loop needs Tag to be non-null, as a null list throws NullReferenceException when
            // Count is read; tags print in list order, which follows the document order
            // XmlSerializer reads them in.
            for(nCount = 0; nCount < m_lstTag.Count; nCount++){
                cTag = m_lstTag[nCount];
                strResult += cTag.ToString();
            }
            strResult += "</tags>\n";

            return strResult;
        }
        #endregion
    }
}
