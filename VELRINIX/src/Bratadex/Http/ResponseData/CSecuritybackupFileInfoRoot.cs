/*
 * Maps the backup file-info response root, which wraps a single file element, and prints that
 * file's rendering between response tags.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData{
    [XmlRoot("response")]
    public class CSecuritybackupFileInfoRoot{
        #region private変数
        private CSecuritybackupFileInfoFile m_File;
        #endregion
        #region プロパティ
        /// <summary>
        /// プロパティ file
        /// </summary>
        /// <returns>プロパティ file</returns>
        [XmlElement("file")]
        public CSecuritybackupFileInfoFile File{
            get{
                var cResult = m_File;
                return cResult;
            }
            set{
                m_File = value;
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
            strResult += "<response>\n";
            // File must be set before ToString runs: a response with no file element leaves it
            // null, and this call then throws NullReferenceException.
            strResult += m_File.ToString();
            strResult += "</response>\n";

            return strResult;
        }
        #endregion
    }
}
