/*
 * Holds one request target's identity, contact details and status as plain settable properties,
 * with no validation or behaviour of its own.
 */
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Bratadex.Data
{	
	#region クラス定義：CMNCollectionTarget
	/// <summary>
	/// MNCollectionTarget
	/// </summary>
	public class CMNCollectionTarget
	{
        public CMNCollectionTarget()
        {
        }

        #region 構造体定義
        #endregion

        #region メンバー変数定義
		private string	m_strEmployeeId;
		/// <summary>
		/// An int field starts at 0 on construction, a value the ControlType summary does not list.
		/// So a target whose type was never set reads as 0 rather than 1 or 2.
		/// </summary>
		private int	m_nControlType;
		private string	m_strControlNumber;
        private string m_strDepartment;
        private string m_strName;
        private string m_strNameKana;
        private string m_strEmail;
        /// <summary>
        /// Also starts at 0, so a new target reads as the first state in the Status summary until a
        /// caller sets it.
        /// </summary>
        private int m_nStatus;
		#endregion

        #region プロパティ
		/// <summary>依頼先ID</summary>
        public string EmployeeId
		{
			get { return m_strEmployeeId; }
			set { m_strEmployeeId = value; }
		}

		/// <summary>[マスキング]管理区分種別（PERSON_ID) 1:個人番号　2:基礎年金番号</summary>
        public int ControlType
		{
			get { return m_nControlType; }
			set { m_nControlType = value; }
		}

		/// <summary>[マスキング]管理区分ナンバー（PERSON_ID)</summary>
		public string ControlNumber
		{
			get { return m_strControlNumber; }
			set { m_strControlNumber = value; }
		}

		/// <summary>部門</summary>
        public string Department
		{
			get { return m_strDepartment; }
			set { m_strDepartment = value; }
		}

		/// <summary>氏名(漢字)</summary>
        public string Name
		{
			get { return m_strName; }
			set { m_strName = value; }
		}

		/// <summary>氏名(カナ)</summary>
        public string NameKana
		{
			get { return m_strNameKana; }
			set { m_strNameKana = value; }
		}

		/// <summary>メールアドレス</summary>
        public string Email
		{
			get { return m_strEmail; }
			set { m_strEmail = value; }
		}

		/// <summary>状態（0:未疎明　1:疎明済 2:依頼キャンセル 3:疎明キャンセル）</summary>
        public int Status
		{
			get { return m_nStatus; }
			set { m_nStatus = value; }
		}

		#endregion
	}
	#endregion
}
