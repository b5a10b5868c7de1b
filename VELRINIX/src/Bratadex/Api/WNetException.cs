/*
 * Exception carrying the outcome of a WNet network-connection call. The two-argument constructor
 * stores which API failed and its return code, and looks up a description through the matching
 * Module1 text function. The message-only constructors reset both fields through Clear instead.
 * ToString appends the code and the description to the base text, and Dispose only calls Clear
 * again.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace Bratadex.Api
{
    [Serializable()]
    public class WNetException : System.Exception, IDisposable
    {
        #region フィールド変数

        /// <summary>WnnetAPIの種類</summary>
        private Win32ApiWNet m_enumWin32ApiWNet;

        /// <summary>Win32API戻り値</summary>
        private UInt32 m_dwWin32ApiReturnValue;

        /// <summary>Win32API戻り値の詳細</summary>
        private string m_strWin32ApiReturnValueDescription;

        #endregion

        #region コンストラクタ、デストラクタ

        /// <summary>
        /// An API value that matches no case below leaves the description null, and Clear is not
        /// called here. string.Format then prints the null description as empty in ToString.
        /// </summary>
        public WNetException(Win32ApiWNet enumWin32ApiWNet, UInt32 dwReturnValue)
        {
            m_enumWin32ApiWNet = enumWin32ApiWNet;
            m_dwWin32ApiReturnValue = dwReturnValue;
            switch (m_enumWin32ApiWNet)
            {
                case Win32ApiWNet.WNETADDCONNECTION2:
                    m_strWin32ApiReturnValueDescription = Module1.GetWNetAddConnection2ErrorText(m_dwWin32ApiReturnValue);
                    break;
                case Win32ApiWNet.WNETUSECONNECTION:
                    m_strWin32ApiReturnValueDescription = Module1.GetWNetUseConnectionErrorText(m_dwWin32ApiReturnValue);
                    break;
                case Win32ApiWNet.WNETCANCELCONNECTION2:
                    m_strWin32ApiReturnValueDescription = Module1.GetWNetCancelConnection2ErrorText(m_dwWin32ApiReturnValue);
                    break;
                case Win32ApiWNet.WNETGETUNIVERSALNAME:
                    m_strWin32ApiReturnValueDescription = Module1.GetWNetGetUniversalNameErrorText(m_dwWin32ApiReturnValue);
                    break;
                case Win32ApiWNet.WNETGETRESOURCEINFORMATION:
                    m_strWin32ApiReturnValueDescription = Module1.GetWNetGetResourceInformationErrorText(m_dwWin32ApiReturnValue);
                    break;
            }
        }
        public WNetException(string strMessage, System.Exception expInner)
            : base(strMessage, expInner)
        {
            // Clear does not touch the API kind, so Win32ApiWNet reports the enum's zero value for
            // exceptions built this way.
            this.Clear();
        }

        public WNetException(string strMessage)
            : base(strMessage)
        {
            this.Clear();
        }

        public WNetException()
        {
            this.Clear();
        }

        #endregion

        #region メソッド

        /// <summary>リソースを解放する。</summary>
        private void Dispose2()
        {
            this.Clear();
        }

        /// <summary>フィールドを初期化する。</summary>
        public void Clear()
        {
            // Constructors without an API code end up with this value, which ToString prints in
            // decimal as 4294967295, followed by an empty description.
            m_dwWin32ApiReturnValue = 0xFFFFFFFF;
            m_strWin32ApiReturnValueDescription = string.Empty;
        }

        /// <summary>WNETException情報を文字列化する。</summary>
        /// <returns>WNETException情報</returns>
        public override string ToString()
        {
            string strMessage = null;

            strMessage = base.ToString();
            // Example: code 5 with description "X" appends a line break and then "API ReturnValue
            // [5]:X". The code is formatted in decimal.
            strMessage += string.Format("\nAPI ReturnValue [{0}]:{1}", this.m_dwWin32ApiReturnValue, this.m_strWin32ApiReturnValueDescription);

            string rc_strMessage = strMessage;
            return rc_strMessage;
        }

        #endregion

        #region プロパティ

        /// <summary>Win32API utility（Afx.Api.WNet）</summary>
        public Win32ApiWNet Win32ApiWNet
        {
            get { return m_enumWin32ApiWNet; }
            set { m_enumWin32ApiWNet = value; }
        }

        /// <summary>ErrorCode</summary>
        public UInt32 Win32ApiReturnValue
        {
            get { return m_dwWin32ApiReturnValue; }
            set { m_dwWin32ApiReturnValue = value; }
        }

        /// <summary>ErrorCodeの詳細説明</summary>
        public string Win32ApiReturnValueDescription
        {
            get { return m_strWin32ApiReturnValueDescription; }
            set { m_strWin32ApiReturnValueDescription = value; }
        }

        #endregion

        #region デストラクタ

        /// <summary>
        /// A false argument leaves the fields as they are.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean bDisposing)
        {
            if (true == bDisposing)
            {
                this.Dispose2();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Dispose can be called more than once; each call just resets the code and the
            // description again.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
