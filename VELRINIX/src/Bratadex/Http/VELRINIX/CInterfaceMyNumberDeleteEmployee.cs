/*
 * Builds the DELETE request that removes one employee record, identified by the employee ID placed
 * in the URL path. OnRequest requires both the employee ID and the session ID, sends no body, asks
 * for no typed response data, and adds the terminal auth header only under protocol '1'. Handling
 * of the result is left to the base class.
 */
using System.Diagnostics; //for Debug
using System.Runtime.InteropServices; //for ref object used

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// サーバサービスインターフェース-Fax基幹システム-マイナンバー対応-社員情報削除
    /// </summary>
    public class CInterfaceMyNumberDeleteEmployee : CInterface
    {
        #region メンバ変数

        // [m]社員ID
        private string m_strEmployeeId;

        // [m]Fax基幹システム用セッションID
        private string m_strSessionId;

        // [o]端末認証ID
        private string m_strTerminalAuthId;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceMyNumberDeleteEmployee()
        {
            m_strEmployeeId = null;
            m_strSessionId = null;
            m_strTerminalAuthId = null;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// [必須]社員ID
        /// </summary>
        public string EmployeeId
        {
            get { return m_strEmployeeId; }
            set { m_strEmployeeId = value; }
        }

        /// <summary>
        /// [必須]Fax基幹システム用セッションID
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
            get{return m_strTerminalAuthId;}
            set { m_strTerminalAuthId = value; }
        }

        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// サーバにリクエストを送信する
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        override protected bool OnRequest()
        {
            if (false == base.OnRequest())
            {
                return (false);
            }

            // The employee ID is checked before the session ID; a missing value in either sets
            // InvalidArgment and returns false before any request parameter is written.
            if (string.IsNullOrEmpty(m_strEmployeeId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return (false);
            }

            if (string.IsNullOrEmpty(m_strSessionId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return (false);
            }

            // The ID is inserted into the path as given; for example, "E01" gives
            // /service/velrinix/mynumber/employee/E01. The edit request posts to this same path.
            m_RequestParam.InterfaceUri
                = string.Format("/service/velrinix/mynumber/employee/{0}", m_strEmployeeId);
            m_RequestParam.RequestMethod = RequestMethod.DELETE_;
            // A null response type means no typed response data is requested for a delete.
            m_RequestParam.ResponseDataType = null;

            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            // As with the other requests, the terminal auth ID is sent only when
            // CInterface.Protocol is '1' and the ID is non-empty.
            if ((CInterface.Protocol == '1') && (!string.IsNullOrEmpty(m_strTerminalAuthId)))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }

            return (true);
        }

        /// <summary>
        /// リクエスト結果をオブジェクトに登録する
        /// </summary>
        /// <param name="rr">リクエストの結果</param>
        [return: MarshalAs(UnmanagedType.U1)]
        override protected bool OnRequestResultRetrieved(CRequestResult rr)
        {
            if (false == base.OnRequestResultRetrieved(rr))
            {
                return (false);
            }

            return (true);
        }

        #endregion
    }
}
