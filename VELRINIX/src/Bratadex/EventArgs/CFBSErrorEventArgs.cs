/*
 * Defines two event-argument classes: one holds an integer error code with a string parameter, and
 * the other holds a Bratadex.Query.CEmployee search condition. Both only store what their
 * constructor receives and expose it through read/write properties. Each has an empty
 * Dispose(bool) hook that Dispose() calls before GC.SuppressFinalize.
 */
using System;

namespace Bratadex.EventArgs
{
    /// <summary>
    /// エラー通知発生時引数クラスです。
    /// </summary>
    public class CFBSErrorEventArgs : global::System.EventArgs, IDisposable
    {
        private int m_nErrorCode;
        private string m_strParam;

        /// <summary>
        /// エラー通知発生時イベントデリゲートイベントタをコンストラクタです。
        /// パラメータをセットするだけです。
        /// </summary>
        /// <param name="nErrorCode"></param>
        /// <param name="strParam"></param>
        public CFBSErrorEventArgs(int nErrorCode, string strParam)
        {
            // Both values are stored unchecked, so the code and the text can be any value,
            // including null text.
            m_nErrorCode = nErrorCode;
            m_strParam = strParam;
        }

        /// <summary>
        /// エラーコードを取得・設定します
        /// </summary>
        public int ErrorCode
        {
            get { return m_nErrorCode; }
            set { m_nErrorCode = value; }
        }

        /// <summary>
        /// パラメータを取得・設定します
        /// </summary>
        public string Param
        {
            get { return m_strParam; }
            set { m_strParam = value; }
        }

        protected virtual void Dispose( bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// 「従業員」の検索イベント引数クラスです。
    /// </summary>
    public class CSearchEmployeeEventArgs : global::System.EventArgs, IDisposable
    {
        /// <summary>
        /// Fully qualified because Bratadex.Data also declares a class named CEmployee.
        /// </summary>
        private Bratadex.Query.CEmployee m_queryEmployee;

        /// <summary>
        /// 「従業員」の検索イベント引数クラスのコンストラクタです。
        /// インスタンス変数に値をコピーするだけです。
        /// </summary>
        /// <param name="queryEmployee"></param>
        public CSearchEmployeeEventArgs(Bratadex.Query.CEmployee queryEmployee)
        {
            // The reference is kept rather than copied, so later changes made through the caller's
            // reference are seen through Query.
            this.m_queryEmployee = queryEmployee;
        }

        /// <summary>
        /// リクエストパラメータを返却します。
        /// </summary>
        public Bratadex.Query.CEmployee Query
        {
            get { return m_queryEmployee; }
            set { m_queryEmployee = value; }
        }

        protected virtual void Dispose( bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
