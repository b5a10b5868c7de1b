/*
 * Maps one tag element holding a single tag_name and renders it as a tag block for the tag list's
 * ToString.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    public class CSecuritybackupFileInfoFileTag{
        #region private変数
        private string    m_strTagName;
        #endregion
        #region プロパティ
        /// <summary>
        /// プロパティ tag_name
        /// </summary>
        /// <returns>プロパティ tag_name</returns>
        [XmlElement("tag_name")]
        public string TagName{
            get{
                var strResult = m_strTagName;
                return strResult;
            }
            set{
                m_strTagName = value;
            }
        }
        #endregion
        #region override メソッド
        /// <summary>
        /// このインスタンスのオブジェクトの文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override string ToString(){
            string strResult = null;

            strResult = null;
            strResult += "<tag>\n";
            // The name is inserted unescaped and a null name gives an empty tag_name element, so
            // tag "a" renders <tag>, <tag_name>a</tag_name> and </tag> on three lines.
            strResult += string.Format("<tag_name>{0}</tag_name>\n", m_strTagName);
            strResult += "</tag>\n";

            return strResult;
        }
        #endregion
    }
}
