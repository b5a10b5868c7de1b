/*
 * Holds one plain text field for a multipart form, a name and its value, with a checking
 * constructor, a parameterless one and unchecked setters.
 */
namespace Bratadex.Http{
/// <summary>
    /// マルチパートフォームデータ文字列クラス
    /// </summary>
    public class CMultipartFormDataString{
        #region private変数
        private string m_strName;
        private string m_strValue;
        #endregion

        #region public メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strName">名前</param>
        /// <param name="strValue">値</param>
        public CMultipartFormDataString(string strName, string strValue){
            // Only the name is checked: a null or empty name leaves both fields null, while a null
            // value is kept as given once the name is valid, so readers of Value must allow null.
            if(string.IsNullOrEmpty(strName)){
                return;
            }
            m_strName  = strName;
            m_strValue = strValue;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CMultipartFormDataString(){
            m_strName  = null;
            m_strValue = null;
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
        /// プロパティ 値
        /// </summary>
        /// <returns>プロパティ 値</returns>
        public string Value{
            get{
                var strResult = m_strValue;

                return strResult;
            }
            set{
                m_strValue = value;
            }
        }
        #endregion
    }
}
