/*
 * Maps the response to an email update request, reading nickname and email from the response root
 * and printing them as labelled lines.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    [XmlRoot("response")]
    public class CPutEmail{
        #region private変数
        private string  m_strNickname;
        /// <summary>
        /// Stored as sent, with no format check on the address.
        /// </summary>
        private string  m_strEmail;
        #endregion
        #region プロパティ
        /// <summary>
        /// プロパティ nickname
        /// </summary>
        /// <returns>プロパティ nickname</returns>
        [XmlElement(ElementName = "nickname")]
        public string Nickname{
            get{
                var strResult = m_strNickname;
                return strResult;
            }
            set{
                m_strNickname = value;
            }
        }
        /// <summary>
        /// プロパティ email
        /// </summary>
        /// <returns>プロパティ email</returns>
        [XmlElement(ElementName = "email")]
        public string Email{
            get{
                var strResult = m_strEmail;
                return strResult;
            }
            set{
                m_strEmail = value;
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
            // Starting from null is harmless because string concatenation treats null as empty;
            // missing elements print blank, so an empty response gives "response:", "nickname: "
            // and "email: ".
            strResult += "response:\n";
            strResult += string.Format("nickname: {0}\n", m_strNickname);
            strResult += string.Format("email: {0}\n", m_strEmail);

            return strResult;
        }
        #endregion
    }
}
