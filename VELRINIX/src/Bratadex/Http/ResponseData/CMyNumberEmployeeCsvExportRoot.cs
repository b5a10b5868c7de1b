/*
 * Maps the response root of an employee CSV export request: the request_id text and an optional
 * warnings element holding the warning list. ToString prints a header line and then hands off to
 * the warnings object, which prints its count and each warning in turn.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    [XmlRoot("response")]
    public class CMyNumberEmployeeCsvExportRoot{
        #region private変数
        private string m_strRequestId;
        private CMyNumberEmployeeCsvExportWarnings m_Warnings;
        #endregion
        #region プロパティ
        /// <summary>
        /// プロパティ request_id
        /// </summary>
        /// <returns>プロパティ request_id</returns>
        [XmlElement("request_id")]
        public string RequestId{
            get{
                var strResult = m_strRequestId;
                return strResult;
            }
            set{
                m_strRequestId = value;
            }
        }
        /// <summary>
        /// プロパティ warnings
        /// </summary>
        /// <returns>プロパティ warnings</returns>
        [XmlElement("warnings")]
        public CMyNumberEmployeeCsvExportWarnings Warnings{
            get{
                var cResult = m_Warnings;
                return cResult;
            }
            set{
                m_Warnings = value;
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
            // The null-conditional call yields null when no warnings element was present, and
            // appending null adds nothing, so the output is then just "response:" and a newline;
            // RequestId is not part of this text.
            strResult += m_Warnings?.ToString();

            return strResult;
        }
        #endregion
    }
}
