/*
 * Holds one address group as a plain record: an id, a display name and a check flag, each read and
 * written through a property with no validation.
 */
namespace Bratadex.Data {
    public class CAdrGroup {

        #region 変数
        protected string m_strGroupId;
        protected string m_strGroupName;
        protected bool m_bChecked;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Id and name start as empty strings rather than null; the check flag keeps the default
        /// false.
        /// </summary>
        public CAdrGroup() {
            this.m_strGroupId = "";
            this.m_strGroupName = "";
        }
        #endregion

        #region プロパティ
        public string GroupId {
            get {
                return this.m_strGroupId;
            }
            set {
                this.m_strGroupId = value;
            }
        }
        public string GroupName {
            get {
                return this.m_strGroupName;
            }
            set {
                this.m_strGroupName = value;
            }
        }
        public bool Checked {
            get {
                return this.m_bChecked;
            }
            set {
                this.m_bChecked = value;
            }
        }

        #endregion
    }
}
