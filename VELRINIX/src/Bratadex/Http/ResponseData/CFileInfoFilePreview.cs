/*
 * Maps an XML preview element for XmlSerializer, sending its base64 attribute to Base64 and its
 * text content to Data, and ToString renders them back as preview markup.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    
    public class CFileInfoFilePreview{
        #region private変数
        private string m_strBase64;
        private string m_strData;
        #endregion
        #region プロパティ
        /// <summary>
        /// プロパティ base64
        /// </summary>
        /// <returns>プロパティ base64</returns>
        [XmlAttribute("base64")]
        public string Base64{
            get{
                var strResult = m_strBase64;
                return strResult;
            }
            set{
                m_strBase64 = value;
            }
        }
        /// <summary>
        /// プロパティ data
        /// </summary>
        /// <returns>プロパティ data</returns>
        [XmlText]
        public string Data{
            get{
                var strResult = m_strData;
                return strResult;
            }
            set{
                m_strData = value;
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
            // Values are inserted without XML escaping and a null field prints as nothing, so
            // Base64 "x" and Data "abc" give <preview base64 = "x">, a line with abc, then
            // </preview>.
            strResult += string.Format("<preview base64 = \"{0}\">\n", m_strBase64);
            strResult += m_strData;
            strResult += "\n</preview>\n";

            return strResult;
        }
        #endregion
    }
}
