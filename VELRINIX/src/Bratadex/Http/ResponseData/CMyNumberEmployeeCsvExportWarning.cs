/*
 * Maps one warning element inside the export's warnings list, keeping control_number, item_name
 * and family_num as raw strings. XmlSerializer fills each property from the child element named in
 * its attribute, and ToString renders the three values as labelled lines for the warnings list to
 * concatenate.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    public class CMyNumberEmployeeCsvExportWarning{
        #region private変数
        private string m_strControlNumber;
        private string m_strItemName;
        /// <summary>
        /// Kept as a string, so the family_num text is stored as sent with no numeric parsing or
        /// range check.
        /// </summary>
        private string m_strFamilyNum;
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
        /// <summary>
        /// プロパティ item_name
        /// </summary>
        /// <returns>プロパティ item_name</returns>
        [XmlElement("item_name")]
        public string ItemName{
            get{
                var strResult = m_strItemName;
                return strResult;
            }
            set{
                m_strItemName = value;
            }
        }
        /// <summary>
        /// プロパティ family_num
        /// </summary>
        /// <returns>プロパティ family_num</returns>
        [XmlElement("family_num")]
        public string FamilyNum{
            get{
                var strResult = m_strFamilyNum;
                return strResult;
            }
            set{
                m_strFamilyNum = value;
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
            // Each warning starts with its own "warning:" header so several concatenated warnings
            // stay apart; absent elements print empty after their label, e.g. only control_number
            // "A1" gives warning:, control_number: A1, item_name: and family_num: on four lines.
            strResult += "warning:\n";
            strResult += string.Format("control_number: {0}\n", m_strControlNumber);
            strResult += string.Format("item_name: {0}\n", m_strItemName);
            strResult += string.Format("family_num: {0}\n", m_strFamilyNum);

            return strResult;
        }
        #endregion
    }
}
