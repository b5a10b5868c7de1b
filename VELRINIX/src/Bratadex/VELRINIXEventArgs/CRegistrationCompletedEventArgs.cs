/*
 * Event data passed when a registration run finishes, carrying a result code and the CRegistration
 * that was submitted. The registration is held by reference, so handlers see the same object the
 * caller filled in, and disposing the args leaves that object untouched.
 */
using System;
using Bratadex.VELRINIXData;

namespace Bratadex.VELRINIXEventArgs
{
    public class CRegistrationCompletedEventArgs : System.EventArgs, IDisposable
    {
        // ***********************************************************************
        // * メンバー変数
        // ***********************************************************************

        int m_nRC;                                     // RC
        CRegistration m_Registration;

        // ***********************************************************************
        // * コンストラクタ
        // ***********************************************************************

        public CRegistrationCompletedEventArgs(int nRC, CRegistration data)
        { // [メソッド] コンストラクタ

            this.m_nRC = nRC;
            this.m_Registration = data;
        }

        // ***********************************************************************
        // * プロパティ
        // ***********************************************************************

        public int RC
        { // [プロパティ] RC

            // As set by CRegistrationThread, this is 0 for both a normal and a cancelled run, and
            // otherwise the integer read from the worker's error message.
            get
            {
                return this.m_nRC;
            }
            set
            {
                this.m_nRC = value;
            }
        }

        public CRegistration Registration
        { // [プロパティ] CRegistration

            get
            {
                return this.m_Registration;
            }
            set
            {
                this.m_Registration = value;
            }
        }

        private void Dispose_Complete(bool disposing)
        {
        }

        /// <summary>
        /// Nothing is released here: Dispose_Complete has no body and the referenced registration
        /// is not disposed, so the receiver decides its lifetime.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Dispose_Complete(disposing);
            }
        }

        #region " IDisposable Support "
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
