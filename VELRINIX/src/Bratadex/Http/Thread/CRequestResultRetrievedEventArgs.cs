/*
 * Carries a CRequestResult from the request threads to OnRequestResultRetrieved subscribers; the
 * result can be replaced through its setter, and disposing releases nothing because Dispose(bool)
 * is empty.
 */
using System;
using System.Runtime.InteropServices;

namespace Bratadex.Http.Thread
{
    public class CRequestResultRetrievedEventArgs : System.EventArgs, IDisposable
    {
        private CRequestResult m_RequestResult;

        public CRequestResultRetrievedEventArgs(CRequestResult RequestResult)
        {
            this.RequestResult = RequestResult;
        }

        public CRequestResult RequestResult
        {
            get { return m_RequestResult; }
            set { m_RequestResult = value; }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
