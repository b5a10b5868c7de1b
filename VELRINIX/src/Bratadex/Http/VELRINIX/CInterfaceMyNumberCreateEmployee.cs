/*
 * Builds the POST request that adds an employee record to the server's my-number service, together
 * with an optional list of family members. Callers set the properties, which are stored in the
 * private fields. OnRequest then runs the base class check, requires a session ID, and writes the
 * URI, method, expected response type, headers and URL-encoded body into the shared
 * m_RequestParam. Apart from the session ID, every employee value is optional and is sent only
 * when set. Family members are sent with numbered field names, and at most ten are sent.
 * OnRequestResultRetrieved adds nothing to the base class handling.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics; //for Debug
using System.Runtime.InteropServices; //for ref object used

//マイナンバーシステム対応
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// サーバサービスインターフェース-Fax基幹システム-マイナンバー対応-社員情報追加
    /// </summary>
    public class CInterfaceMyNumberCreateEmployee : CInterface
    {
        #region メンバ変数

        // [o]Fax基幹システム用セッションID
        private string m_strSessionId;

        // [o]端末認証ID
        private string m_strTerminalAuthId;

        // [o]管理区分
        private int m_nControlType;

        // [o]管理番号
        private string m_strControlNumber;

        // [o]部署
        private string m_strDepartment;

        // [o]以下、担当者情報
        // 姓
        private string m_strLastName;
        // 名
        private string m_strFirstName;
        // 姓ﾌﾘｶﾞﾅ
        private string m_strLastNameKana;
        // 名ﾌﾘｶﾞﾅ
        private string m_strFirstNameKana;
        // eメール
        private string m_strEmail;
        // 住所
        private string m_strAddress;
        // 生年月日
        private string m_strBirthday;

        // [o]世帯主の家族
        private List<CInterfaceDataMyNumberEmployeeFamily> m_lstFamily;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceMyNumberCreateEmployee()
        {
            // The value -1 means "not set": OnRequest leaves control_type out of the body while
            // the field still holds -1, so -1 itself can never be sent.
            m_nControlType = -1;
            m_strControlNumber = null;
            m_strDepartment = null;
            m_strLastName = null;
            m_strFirstName = null;
            m_strLastNameKana = null;
            m_strFirstNameKana = null;
            m_strEmail = null;
            m_strAddress = null;
            m_strBirthday = null;
            m_lstFamily = null;

            // The session ID has no default; OnRequest refuses to build the request until it holds
            // a non-empty string.
            m_strSessionId = null;;
            m_strTerminalAuthId = null; ;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// [o]Fax基幹システム用セッションID
        /// </summary>
        public string SessionId
        {
            get { return m_strSessionId; }
            set { m_strSessionId = value; }
        }

        /// <summary>
        /// [o]端末認証ID
        /// </summary>
        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }

        /// <summary>
        /// [o]管理区分
        /// </summary>
        public int ControlType
        {
            get { return m_nControlType; }
            set { m_nControlType = value; }
        }

        /// <summary>
        /// [o]管理番号
        /// </summary>
        public string ControlNumber
        {
            get { return m_strControlNumber; }
            set { m_strControlNumber = value; }
        }

        /// <summary>
        /// [o]部署
        /// </summary>
        public string Department
        {
            get { return m_strDepartment; }
            set { m_strDepartment = value; }
        }

        /// <summary>
        /// [o]姓
        /// </summary>
        public string LastName
        {
            get { return m_strLastName; }
            set { m_strLastName = value; }
        }

        /// <summary>
        /// [o]名
        /// </summary>
        public string FirstName
        {
            get { return m_strFirstName; }
            set { m_strFirstName = value; }
        }

        /// <summary>
        /// [o]姓ﾌﾘｶﾞﾅ
        /// </summary>
        public string LastNameKana
        {
            get { return m_strLastNameKana; }
            set { m_strLastNameKana = value; }
        }

        /// <summary>
        /// [o]名ﾌﾘｶﾞﾅ
        /// </summary>
        public string FirstNameKana
        {
            get { return m_strFirstNameKana; }
            set { m_strFirstNameKana = value; }
        }

        /// <summary>
        /// [o]登録者eメール
        /// </summary>
        public string Email
        {
            get { return m_strEmail; }
            set { m_strEmail = value; }
        }

        /// <summary>
        /// [o]住所
        /// </summary>
        public string Address
        {
            get { return m_strAddress; }
            set { m_strAddress = value; }
        }

        /// <summary>
        /// [o]生年月日
        /// </summary>
        public string Birthday
        {
            get { return m_strBirthday; }
            set { m_strBirthday = value; }
        }

        /// <summary>
        /// [o]世帯主の家族リスト
        /// </summary>
        public List<CInterfaceDataMyNumberEmployeeFamily> FamilyList
        {
            get { return m_lstFamily; }
            set { m_lstFamily = value; }
        }

        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// サーバにリクエストを送信する
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        override protected bool OnRequest()
        {
            // If the base class reports failure, the request stops before anything is validated or
            // written into m_RequestParam here.
            if (false == base.OnRequest())
            {
                return (false);
            }

            // The session ID is the only value this request requires; a null or empty ID sets
            // InvalidArgment and returns false before any URI, header or body is written.
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return (false);
            }

            m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/employee";
            m_RequestParam.RequestMethod = RequestMethod.POST;
            // The server's reply is expected to match CMyNumberEmployeeCreationRoot, so that type
            // is passed on for the response data.
            m_RequestParam.ResponseDataType = typeof(CMyNumberEmployeeCreationRoot);

            // ヘッダ
            m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            // The terminal auth header is added only when CInterface.Protocol is '1' and an ID is
            // set; under any other protocol a set ID is ignored.
            if ((CInterface.Protocol == '1') && (!string.IsNullOrEmpty(m_strTerminalAuthId)))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }

            // 管理区分
            if (m_nControlType != -1)
            {
                // The number is sent as decimal text; for example, ControlType 3 becomes
                // control_type=3.
                string strControlType = Convert.ToString(m_nControlType);
                m_RequestParam.AddRequestBody("control_type", null, strControlType);
            }
            // 管理番号
            if (!string.IsNullOrEmpty(m_strControlNumber))
            {
                // An empty string is treated like null, so an employee value can't be sent as
                // blank; it is left out of the body instead.
                string controlNumber = m_strControlNumber;
                m_RequestParam.AddRequestBody("control_number", null, controlNumber);
            }
            // 部署名
            if (!string.IsNullOrEmpty(m_strDepartment))
            {
                string department = m_strDepartment;
                m_RequestParam.AddRequestBody("department", null, department);
            }

            // 担当者
            // 姓
            if (!string.IsNullOrEmpty(m_strLastName))
            {
                string lastName = m_strLastName;
                m_RequestParam.AddRequestBody("last_name", null, lastName);
            }

            // 名
            if (!string.IsNullOrEmpty(m_strFirstName))
            {
                string firstName = m_strFirstName;
                m_RequestParam.AddRequestBody("first_name", null, firstName);
            }

            // 姓ﾌﾘｶﾞﾅ
            if (!string.IsNullOrEmpty(m_strLastNameKana))
            {
                string lastNameKana = m_strLastNameKana;
                m_RequestParam.AddRequestBody("last_name_kana", null, lastNameKana);
            }

            // 名ﾌﾘｶﾞﾅ
            if (!string.IsNullOrEmpty(m_strFirstNameKana))
            {
                string firstNameKana = m_strFirstNameKana;
                m_RequestParam.AddRequestBody("first_name_kana", null, firstNameKana);
            }

            // eメール
            if (!string.IsNullOrEmpty(m_strEmail))
            {
                string email = m_strEmail;
                m_RequestParam.AddRequestBody("email", null, email);
            }

            // 住所
            if (!string.IsNullOrEmpty(m_strAddress))
            {
                string address = m_strAddress;
                m_RequestParam.AddRequestBody("address", null, address);
            }

            // 生年月日
            if (!string.IsNullOrEmpty(m_strBirthday))
            {
                string birthday = m_strBirthday;
                m_RequestParam.AddRequestBody("birthday", null, birthday);
            }

            // 家族
            if (null != m_lstFamily)
            {
                // Only the first ten family members are sent. With 12 entries, max is 10 and
                // entries 11 and 12 are dropped; with 3 entries, max is 3.
                int count = m_lstFamily.Count;
                int max = (10 <= count) ? 10 : count; // 最大10件
                for (int i = 0; i < max; ++i)
                {
                    // Each entry's properties are read directly, so every entry in the first ten
                    // must be non-null.
                    CInterfaceDataMyNumberEmployeeFamily data = m_lstFamily[i];
                    // The suffix is 1-based: i = 0 gives last_name_1 through birthday_1. Unlike
                    // the employee's own values, family values are added even when they are null
                    // or empty.
                    m_RequestParam.AddRequestBody(string.Format("last_name_{0}", (i + 1)), null, data.LastName);
                    m_RequestParam.AddRequestBody(string.Format("first_name_{0}", (i + 1)), null, data.FirstName);
                    m_RequestParam.AddRequestBody(string.Format("last_name_kana_{0}", (i + 1)), null, data.LastNameKana);
                    m_RequestParam.AddRequestBody(string.Format("first_name_kana_{0}", (i + 1)), null, data.FirstNameKana);
                    m_RequestParam.AddRequestBody(string.Format("birthday_{0}", (i + 1)), null, data.Birthday);
                }
            }
            // Returning true means the URI, headers and body are all set and the request can go
            // ahead.
            return (true);
        }

        /// <summary>
        /// リクエスト結果をオブジェクトに登録する
        /// </summary>
        /// <param name="rr">リクエストの結果</param>
        [return: MarshalAs(UnmanagedType.U1)]
        override protected bool OnRequestResultRetrieved(CRequestResult rr)
        {
            // No response data is read here beyond what the base class handles, so the outcome is
            // whatever the base class returns.
            if (false == base.OnRequestResultRetrieved(rr))
            {
                return (false);
            }

            return (true);
        }

        #endregion
    }
}
