/*
 * Holds one file part for a multipart form upload: the form field name, the file name, and the
 * file's bytes as a list. The three-argument constructor fills the fields only when every argument
 * passes its check, while the parameterless constructor and the setters accept any value,
 * including null. Nothing here formats or sends the part; it only carries the values for code that
 * does.
 */
using System.Collections.Generic;

namespace Bratadex.Http{
    /// <summary>
    /// マルチパートフォームデータファイルクラス
    /// </summary>
    public class CMultipartFormDataFile{
        #region private変数
        private string        m_strName;
        private string        m_strFileName;
        private List<byte>   m_lstByte;
        #endregion
        #region public メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strName">名前</param>
        /// <param name="strFileName">ファイル名</param>
        /// <param name="lstByte">バイトリスト</param>
        public CMultipartFormDataFile(string strName, string strFileName, List<byte> lstByte){
            // The checks run in order and any failure returns before a field is set, so an empty
            // name, an empty file name or a null list leaves all three properties null rather than
            // a partial mix.
            if(string.IsNullOrEmpty(strName)){
                return;
            }
            if(string.IsNullOrEmpty(strFileName)){
                return;
            }
            if(lstByte == null){
                return;
            }
            m_strName     = strName;
            m_strFileName = strFileName;
            // Stores the caller's list reference, so later changes made through that list or
            // through ByteList show up in this part.
            m_lstByte     = lstByte;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CMultipartFormDataFile(){
            m_strName     = null;
            m_strFileName = null;
            m_lstByte     = null;
        }
        #endregion
        #region public プロパティ
        /// <summary>
        /// プロパティ 名前
        /// </summary>
        /// <returns>プロパティ 名前</returns>
        public string Name{
            get{
                var strResult = m_strName;

                return strResult;
            }
            set{
                m_strName = value;
            }
        }
        /// <summary>
        /// プロパティ ファイル名
        /// </summary>
        /// <returns>プロパティ ファイル名</returns>
        public string FileName{
            get{
                var strResult = m_strFileName;

                return strResult;
            }
            set{
                m_strFileName = value;
            }
        }
        /// <summary>
        /// プロパティ バイトリスト
        /// </summary>
        /// <returns>プロティパ バイトリスト</returns>
        public List<byte> ByteList{
            get{
                var lstResult = m_lstByte;

                return lstResult;
            }
            set{
                m_lstByte = value;
            }
        }
        #endregion
    }
}
