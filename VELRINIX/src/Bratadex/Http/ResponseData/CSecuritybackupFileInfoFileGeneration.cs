/*
 * Maps one generation element of a file's generation list, keeping target_date and
 * generation_number as strings, and renders them as a generation block for the enclosing list's
 * ToString.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    public class CSecuritybackupFileInfoFileGeneration{
        #region private変数
        private string m_strTargetDate;
        /// <summary>
        /// As text, generation numbers compare as strings unless parsed first; e.g. "10" sorts
        /// before "9" in an ordinal comparison.
        /// </summary>
        private string m_strGenerationNumber;
        #endregion
        #region プロパティ
        /// <summary>
        /// プロパティ target_date
        /// </summary>
        /// <returns>プロパティ target_date</returns>
        [XmlElement("target_date")]
        public string TargetDate{
            get{
                var strResult = m_strTargetDate;
                return strResult;
            }
            set{
                m_strTargetDate = value;
            }
        }
        /// <summary>
        /// プロパティ generation_number
        /// </summary>
        /// <returns>プロパティ generation_number</returns>
        [XmlElement("generation_number")]
        public string GenerationNumber{
            get{
                var strResult = m_strGenerationNumber;
                return strResult;
            }
            set{
                m_strGenerationNumber = value;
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
            // Values are inserted unescaped and a null field gives an empty element, so a
            // generation with only target_date "d" renders <target_date>d</target_date> and an
            // empty generation_number pair between the generation tags.
            strResult += "<generation>\n";
            strResult += string.Format("<target_date>{0}</target_date>\n", m_strTargetDate);
            strResult += string.Format("<generation_number>{0}</generation_number>\n", m_strGenerationNumber);
            strResult += "</generation>\n";

            return strResult;
        }
        #endregion
    }
}
