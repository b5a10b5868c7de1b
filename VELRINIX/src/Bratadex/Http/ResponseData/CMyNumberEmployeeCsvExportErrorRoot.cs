/*
 * Maps an error response whose response root holds a control_number element, and ToString prints
 * that value as a two-line text block.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    [XmlRoot("response")]
    public class CMyNumberEmployeeCsvExportErrorRoot{
        #region private変数
        private string m_strControlNumber;
        #endregion
        #region override メソッド
        /// <summary>
        /// このインスタンスのオブジェクトの文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override string ToString(){
            string strResult = null;

            strResult = null;
            strResult += "response\n";
            // A missing control_number leaves the field null, and string.Format prints null as
            // empty, giving "control_number: " on the second line.
            strResult += string.Format("control_number: {0}\n", m_strControlNumber);

            return strResult;
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// プロパティ control_number
        /// </summary>
        /// <returns>プロパティ control_number</returns>
        [XmlElement("control_number")]
        public string ControlNumber{
            get{
                var strResult = m_strControlNumber;
                return strResult;
            }
            set{
                m_strControlNumber = value;
            }
        }
        #endregion
    }
}
