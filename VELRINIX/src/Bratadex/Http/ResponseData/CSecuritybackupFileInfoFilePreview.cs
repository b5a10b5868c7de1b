/*
 * Maps the preview element of a backup file-info response, with the base64 attribute going to
 * Base64 and the element's text to Data, and prints them back as preview markup.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    
    public class CSecuritybackupFileInfoFilePreview{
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
            // Data sits on its own line between the tags and is copied without escaping; a null
            // Base64 gives base64 = "" and a null Data leaves an empty line.
            strResult += string.Format("<preview base64 = \"{0}\">\n", m_strBase64);
            strResult += m_strData;
            strResult += "\n</preview>\n";

            return strResult;
        }
        #endregion
    }
}
