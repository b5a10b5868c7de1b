/*
 * Maps the response to an agreement update request, reading nickname and registration from the
 * response root and printing them as labelled lines.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    [XmlRoot("response")]
    public class CPutAgreement{
        #region private変数
        private string  m_strNickname;
        /// <summary>
        /// As an int, registration is parsed as an integer; a missing element leaves 0, which looks
        /// the same as a sent 0, and non-integer text fails deserialization.
        /// </summary>
        private int       m_nRegistration;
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
        /// プロパティ registration
        /// </summary>
        /// <returns>プロパティ registration</returns>
        [XmlElement(ElementName = "registration")]
        public int Registration{
            get{
                var nResult = m_nRegistration;
                return nResult;
            }
            set{
                m_nRegistration = value;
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
            strResult += "response:\n";
            strResult += string.Format("nickname: {0}\n", m_strNickname);
            // A null nickname prints as empty while registration always prints a number, e.g.
            // nickname "n" and registration 1 give "response:", "nickname: n" and "registration:
            // 1" on three lines.
            strResult += string.Format("registration: {0}\n", m_nRegistration);

            return strResult;
        }
        #endregion
    }
}
