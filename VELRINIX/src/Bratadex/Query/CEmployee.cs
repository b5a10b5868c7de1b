/*
 * Holds the filter values for a request: control type, number, department, name and kana parts,
 * address, three integer registration states and a registration-date range. It is a plain property
 * bag with no validation. Strings default to null and ints to 0, so code building the request
 * decides what an unset value means. It shares its class name with Bratadex.Data.CEmployee, which
 * is why CSearchEmployeeEventArgs refers to it as Bratadex.Query.CEmployee.
 */
namespace Bratadex.Query
{
    /// <summary>
    /// 個人番号Gｅｔのリクエスト条件用クラスです
    /// </summary>
    public class CEmployee
    {
        /// <summary>
        /// An int with default 0, so an unset condition cannot be told apart from an explicit 0.
        /// </summary>
        private int         m_nControlType;
        private string      m_strControlNumber;
        private string      m_strDepartment;
        private string      m_strLastName;
        private string      m_strFirstName;
        private string      m_strLastNameKana;
        private string      m_strFirstNameKana;
        private string      m_strAddress;
        /// <summary>
        /// These three states are ints defaulting to 0; Data.CEmployee's ToString shows 0 as 未登録 in
        /// its matching fields.
        /// </summary>
        private int         m_nMyNumberStatus;
        private int         m_nMyNumberFile;
        private int         m_nIdentityFile;
        /// <summary>
        /// Both bounds are strings; their format, and whether either may be null, is left to the
        /// code that builds the request.
        /// </summary>
        private string      m_strMyNumberDateFrom;
        private string      m_strMyNumberDateTo;

        /// <summary>
        /// 区分
        /// </summary>
        public int ControlType
        {
            get { return m_nControlType; }
            set { m_nControlType = value; }
        }

        /// <summary>
        /// 社員・管理番号
        /// </summary>
        public string ControlNumber
        {
            get { return m_strControlNumber; }
            set { m_strControlNumber = value; }
        }

        /// <summary>
        /// 部署
        /// </summary>
        public string Department
        {
            get { return m_strDepartment; }
            set { m_strDepartment = value; }
        }

        /// <summary>
        /// 氏名（姓）
        /// </summary>
        public string LastName
        {
            get { return m_strLastName; }
            set { m_strLastName = value; }
        }

        /// <summary>
        /// 氏名（名）
        /// </summary>
        public string FirstName
        {
            get { return m_strFirstName; }
            set { m_strFirstName = value; }
        }

        /// <summary>
        /// 氏名（セイ）
        /// </summary>
        public string LastNameKana
        {
            get { return m_strLastNameKana; }
            set { m_strLastNameKana = value; }
        }

        /// <summary>
        /// 氏名（メイ）
        /// </summary>
        public string FirstNameKana
        {
            get { return m_strFirstNameKana; }
            set { m_strFirstNameKana = value; }
        }

        /// <summary>
        /// 住所
        /// </summary>
        public string Address
        {
            get { return m_strAddress; }
            set { m_strAddress = value; }
        }

        /// <summary>
        /// 個人番号登録状態
        /// </summary>
        public int MyNumberStatus
        {
            get { return m_nMyNumberStatus; }
            set { m_nMyNumberStatus = value; }
        }

        /// <summary>
        /// 個人番号ファイルの登録状態
        /// </summary>
        public int MyNumberFile
        {
            get { return m_nMyNumberFile; }
            set { m_nMyNumberFile = value; }
        }

        /// <summary>
        /// 身元確認ファイルの登録状態
        /// </summary>
        public int IdentityFile
        {
            get { return m_nIdentityFile; }
            set { m_nIdentityFile = value; }
        }

        /// <summary>
        /// 個人番号登録開始日
        /// </summary>
        public string MyNumberDateFrom
        {
            // No check is made that From is not after To; each value is stored as given.
            get { return m_strMyNumberDateFrom; }
            set { m_strMyNumberDateFrom = value; }
        }

        /// <summary>
        /// 個人番号登録終了日
        /// </summary>
        public string MyNumberDateTo
        {
            get { return m_strMyNumberDateTo; }
            set { m_strMyNumberDateTo = value; }
        }
    }
}
